/*
 * Supplies the caption bar of a layout control and the buttons it shows. HeaderButton keeps an
 * image, a pressed image and alt text fixed at construction. It renders an img tag, or a span
 * carrying the alt text when no usable image is set. LayoutHeader stores its caption and image
 * settings by name through GetValue and SetValue. It owns a close button, visible by default, and
 * minimize and maximize buttons, hidden by default. Its helpers resolve image URLs, build CSS
 * classes and write attributes through the owning ControlMain when one is set, and fall back or
 * skip that step when ControlMain is null.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A button of a layout header: minimize, maximize or close.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class HeaderButton
	{
		/// <summary>
		/// Render never reads Visible, so whether to render a button is left to its caller.
		/// </summary>
		private bool _visible;
		/// <summary>
		/// Both URL setters turn null into an empty string, so Render can test Length without a
		/// null check.
		/// </summary>
		private string _imageUrl = string.Empty;
		private string _pressedImageUrl = string.Empty;
		/// <summary>
		/// The alt text has no setter. It serves as the img alt, or as both the title and the text
		/// of the fallback span.
		/// </summary>
		private string _altText;

		/// <summary>
		/// The constructor is internal, so only code in this assembly creates buttons, as
		/// LayoutHeader does for its three.
		/// </summary>
		internal HeaderButton(bool visible, string altText)
		{
			_visible = visible;
			_altText = altText;
		}

		[NotifyParentProperty(true)]
		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageUrl
		{
			get { return _imageUrl; }
			set { _imageUrl = value ?? string.Empty; }
		}

		/// <summary>
		/// The image shown while the window is in the state that the button sets.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string PressedImageUrl
		{
			get { return _pressedImageUrl; }
			set { _pressedImageUrl = value ?? string.Empty; }
		}

		internal void Render(HtmlTextWriter writer)
		{
			this.Render(writer, false);
		}

		internal void Render(HtmlTextWriter writer, bool pressed)
		{
			// The pressed image is used only when pressed is true and it is non-empty. For
			// example, pressed=true with no PressedImageUrl falls back to ImageUrl.
			string url = pressed && _pressedImageUrl.Length > 0 ? _pressedImageUrl : _imageUrl;
			// With no image at all, the alt text is written as visible, encoded span text so the
			// button still shows.
			if (url.Length == 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Title, _altText);
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.WriteEncodedText(_altText);
				writer.RenderEndTag();
				return;
			}
			// Attributes must be added before RenderBeginTag, because HtmlTextWriter attaches
			// pending attributes to the next opening tag. The URL is written as stored,
			// unresolved.
			writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, _altText);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Returning an empty string leaves the collapsed designer entry without text.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// The caption bar of a layout control: an image, a caption and the window's buttons.
	/// </summary>
	public class LayoutHeader : LayoutPane
	{
		/// <summary>
		/// A value of -1 means no app-styling index, and GetCssClassAttribute then returns the
		/// class unchanged.
		/// </summary>
		internal int _captionCss = -1;
		internal int _buttonsContainerCss = -1;
		private HeaderButton _closeBox = new HeaderButton(true, "close");
		private HeaderButton _minimizeBox = new HeaderButton(false, "minimize");
		private HeaderButton _maximizeBox = new HeaderButton(false, "maximize");

		[DefaultValue("")]
		public string CaptionText
		{
			// The default is supplied on each read, so an unset caption reads as an empty string.
			get { return this.GetValue("CaptionText", string.Empty); }
			set { this.SetValue("CaptionText", value); }
		}

		[DefaultValue(HorizontalAlign.NotSet)]
		public HorizontalAlign CaptionAlignment
		{
			get { return this.GetValue("CaptionAlignment", HorizontalAlign.NotSet); }
			set { this.SetValue("CaptionAlignment", value); }
		}

		[DefaultValue("")]
		public string CaptionTextCssClass
		{
			get { return this.GetValue("CaptionTextCssClass", string.Empty); }
			set { this.SetValue("CaptionTextCssClass", value); }
		}

		[DefaultValue("")]
		public string ImageUrl
		{
			get { return this.GetValue("ImageUrl", string.Empty); }
			set { this.SetValue("ImageUrl", value); }
		}

		[DefaultValue(HorizontalAlign.NotSet)]
		public HorizontalAlign ImageAlignment
		{
			get { return this.GetValue("ImageAlignment", HorizontalAlign.NotSet); }
			set { this.SetValue("ImageAlignment", value); }
		}

		[DefaultValue("")]
		public string ImageAltText
		{
			get { return this.GetValue("ImageAltText", string.Empty); }
			set { this.SetValue("ImageAltText", value); }
		}

		[DefaultValue("")]
		public string ButtonAreaCssClass
		{
			get { return this.GetValue("ButtonAreaCssClass", string.Empty); }
			set { this.SetValue("ButtonAreaCssClass", value); }
		}

		/// <summary>
		/// Read-only, so the designer persists the button's own properties as inner content instead
		/// of replacing the object.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderButton CloseBox
		{
			get { return _closeBox; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderButton MinimizeBox
		{
			get { return _minimizeBox; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderButton MaximizeBox
		{
			get { return _maximizeBox; }
		}

		protected string ResolveUrlOfImage(string url)
		{
			// With no owning control or no StyleBot, the URL is resolved by ResolveClientUrl
			// instead.
			StyleBot styleBot = this.ControlMain == null ? null : this.ControlMain.StyleBot;
			return styleBot == null ? this.ResolveClientUrl(url) : styleBot.ResolveImageUrl(url);
		}

		protected void WriteImage(HtmlTextWriter writer, string url)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
			// The alt text comes from ImageAltText, not from any button's alt text.
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, this.ImageAltText);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

		protected void AddXAttribute(HtmlTextWriter writer, string attribute, string value)
		{
			// When the header has no owner, nothing is written.
			if (this.ControlMain != null)
				this.ControlMain.RunBot.AddXAttribute(writer, attribute, value);
		}

		protected string GetCssClassAttribute(string cssClass, int appStylingIndex)
		{
			if (appStylingIndex < 0 || this.ControlMain == null)
				return cssClass;
			return this.ControlMain.StyleBot.GetCssClassAttribute(cssClass, appStylingIndex);
		}

		protected void AddCssClassAttribute(HtmlTextWriter writer, string cssClass, int appStylingIndex)
		{
			cssClass = this.GetCssClassAttribute(cssClass, appStylingIndex);
			// An empty class writes no class attribute at all.
			if (cssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
		}

		/// <summary>
		/// Writes the font and color of the header onto the text element.
		/// </summary>
		protected static void AddTextAttributes(HtmlTextWriter writer, WebControl control)
		{
			// Only set values are written. ColorTranslator.ToHtml gives a name for named colors
			// and a #RRGGBB form for others.
			if (!control.ForeColor.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, System.Drawing.ColorTranslator.ToHtml(control.ForeColor));
			// Bold is only ever added; a false Bold writes nothing.
			if (control.Font.Bold)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			// FontUnit.ToString keeps the unit, so 12pt is written as "12pt".
			if (!control.Font.Size.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, control.Font.Size.ToString());
		}
	}
}
