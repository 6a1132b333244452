/*
 * A style whose two extra colours are stored in the StateBag given to the base style, alongside
 * the inherited format settings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// The format of the tab strip, with the colours of the selected tab.
	/// </summary>
	public class HighlightStyle : BaseStyle
	{
		internal HighlightStyle(StateBag bag) : base(bag) { }

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		public Color HighlightBackColor
		{
			get
			{
				object value = this.ViewState["HighlightBackColor"];
				// An unset key reads as Color.Empty, which matches the DefaultValue of "", so the
				// designer does not persist an untouched colour.
				return value is Color ? (Color)value : Color.Empty;
			}
			set { this.ViewState["HighlightBackColor"] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		public Color HighlightForeColor
		{
			get
			{
				object value = this.ViewState["HighlightForeColor"];
				return value is Color ? (Color)value : Color.Empty;
			}
			set { this.ViewState["HighlightForeColor"] = value; }
		}
	}
}
