/*
 * Describes a toolbar separator that keeps an optional image URL in view state. It gives one class
 * name for its default, hover and selected looks and writes no style rules, so hovering or
 * selecting never changes it.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// A separator between toolbar items: a bar, or an image when one is set.
	/// </summary>
	[Serializable]
	public class TBSeparator : TBObject
	{
		[LocalizedCategory("LC_Images")]
		[UrlProperty]
		public string Image
		{
			// Null until an image is set.
			get { return this.ViewState["Image"] as string; }
			set { this.ViewState["Image"] = value; }
		}

		/// <summary>
		/// Copies only the image, Key and Tag; declared with new, it runs only when called through
		/// a TBSeparator reference.
		/// </summary>
		public new object Clone()
		{
			TBSeparator separator = new TBSeparator();
			separator.Image = this.Image;
			separator.Key = this.Key;
			separator.Tag = this.Tag;
			return separator;
		}

		protected internal override string GetDefStyleClsName()
		{
			return "igtb_Separator";
		}

		protected internal override string GetHovStyleClsName()
		{
			return "igtb_Separator";
		}

		protected internal override string GetSelStyleClsName()
		{
			return "igtb_Separator";
		}

		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			return string.Empty;
		}

		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			return string.Empty;
		}

		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			return string.Empty;
		}
	}
}
