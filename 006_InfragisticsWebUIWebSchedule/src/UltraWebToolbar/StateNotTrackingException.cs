/*
 * An exception with a fixed message, thrown by StatefulDictionary.GetStateBag when its StateBag is
 * requested before Track has created it.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    using System;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    internal class StateNotTrackingException : Exception
    {
        public StateNotTrackingException() : base("StateBag has not been initialized through a call to Track().")
        {
        }
    }
}
