using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources.Editor
{
	/// <summary>
	/// Available selections in the <see cref="UltraGaugeResourceEditor"/>.
	/// </summary>
	public enum SupportedComponentProperties
	{
        /// <summary>
        /// None of the properties are supported (i.e. the <see cref="UltraGaugeResourceEditor"/> is supporting a 
        /// shared style set).
        /// </summary>
        None = 0
	}
}
