/*
 * A style for pop-up menus that keeps two extra colours in its StateBag and carries them over when
 * copied from another MenuStyle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// The format of a pop-up menu: the colour of the image column and of the row under the mouse.
	/// </summary>
	public class MenuStyle : BaseStyle
	{
		internal MenuStyle(StateBag bag) : base(bag) { }

		internal MenuStyle(bool trackViewState) : base(trackViewState) { }

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		public Color ImageColumnColor
		{
			get
			{
				object value = this.ViewState["ImageColumnColor"];
				// An unset key reads as Color.Empty, matching the DefaultValue of "".
				return value is Color ? (Color)value : Color.Empty;
			}
			set { this.ViewState["ImageColumnColor"] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		public Color MouseOverColor
		{
			get
			{
				object value = this.ViewState["MouseOverColor"];
				return value is Color ? (Color)value : Color.Empty;
			}
			set { this.ViewState["MouseOverColor"] = value; }
		}

		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			// Only non-empty colours are copied, so an empty colour on s leaves this style's own
			// value in place; a plain Style copies just the base settings.
			base.CopyFrom(s);
			MenuStyle menuStyle = s as MenuStyle;
			if (menuStyle == null)
				return;
			if (!menuStyle.ImageColumnColor.IsEmpty)
				ImageColumnColor = menuStyle.ImageColumnColor;
			if (!menuStyle.MouseOverColor.IsEmpty)
				MouseOverColor = menuStyle.MouseOverColor;
		}
	}
}
