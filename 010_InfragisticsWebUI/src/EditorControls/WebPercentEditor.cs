using System;
using System.Globalization;
using System.Text;
using System.Web.UI;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A numeric editor for percentages: its value is the number of percent, shown with the
	/// culture's percent symbol and patterns, and kept between -10000 and 10000 unless set.
	/// </summary>
	[ToolboxData("<{0}:WebPercentEditor runat=\"server\"></{0}:WebPercentEditor>")]
	[Infragistics.Web.UI.Framework.UltraLicense("WebPercentEditor")]
	public class WebPercentEditor : WebNumericEditor
	{
		public WebPercentEditor()
		{
			this._editType = (int)WebTextEditType.Percent;
			this.MinValue = -10000;
			this.MaxValue = 10000;
		}

		/// <summary>
		/// The value with the culture's percent decimals (or MaxDecimalPlaces), separators, symbol
		/// and patterns.
		/// </summary>
		protected override string GetTxt(object val)
		{
			NumberFormatInfo info = this.NumberFormat;
			int decimals = this.MaxDecimalPlaces.HasValue && this.MaxDecimalPlaces.Value >= 0 ? this.MaxDecimalPlaces.Value : info.PercentDecimalDigits;
			StringBuilder number = this.NumberToString(val, decimals, ".");
			decimal percent;
			if (number == null || !decimal.TryParse(number.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out percent))
				return string.Empty;
			return (percent / 100).ToString("P" + decimals, info);
		}
	}
}
