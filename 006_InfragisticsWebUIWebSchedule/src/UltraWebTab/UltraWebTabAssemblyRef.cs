/*
 * Declares a single constant string, the base resource name, on an internal class that exists only
 * to hold it.
 */
#region Using directives

using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Web;

using Infragistics;
using Infragistics.WebUI;
using Infragistics.WebUI.Design;

#endregion //Using directives

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    #region UltraWebTabAssemblyRef Class

	internal class UltraWebTabAssemblyRef
	{
        /// <summary>
        /// As a const, this value is compiled into every place that uses it, so changing it means
        /// rebuilding those callers.
        /// </summary>
        public const string BaseResourceName = "Infragistics.WebUI.WebSchedule.WebTab.Strings";
	}
    #endregion //UltraWebTabAssemblyRef Class
}
