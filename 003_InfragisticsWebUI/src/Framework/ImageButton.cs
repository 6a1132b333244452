/*
 * Stores a button image's URLs, texts, visibility and CSS class as id-keyed values through
 * ObjectBase, and writes them as an img tag. Image URLs left empty fall back to the defaults given
 * to SetupDefaultImages, and are then resolved through the run bot's style bot when that bot has a
 * control. Before client state is written, SaveClientProperties queues the resolved normal, hover
 * and pressed URLs as client-only properties. DisabledImageButton makes the protected disabled-URL
 * value public, and TextImageButton adds only constructors.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// An image that a control renders as a button, with images for its hover and pressed states.
	/// An image that is not set falls back to the default image of its state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ImageButton : ObjectBase
	{
		/// <summary>
		/// Each id is both the value's key and its index in the array that GetClientProperties
		/// sends to the client, so ids run 0 to 7 with no gaps.
		/// </summary>
		private const int ImageUrlID = 0;
		private const int HoverImageUrlID = 1;
		private const int PressedImageUrlID = 2;
		private const int AltTextID = 3;
		private const int ToolTipID = 4;
		private const int VisibleID = 5;
		private const int CssClassID = 6;
		private const int DisabledImageUrlID = 7;

		private RunBot _runBot;
		private string _markerName = string.Empty;
		private string _defaultAltText = string.Empty;
		private string _defaultImageUrl = string.Empty;
		private string _defaultHoverImageUrl = string.Empty;
		private string _defaultPressedImageUrl = string.Empty;

		/// <summary>
		/// A null run bot leaves every URL unresolved, and a null marker or alt text becomes empty.
		/// </summary>
		public ImageButton(RunBot runbot, string markerName, string defaultAltText)
		{
			_runBot = runbot;
			_markerName = markerName ?? string.Empty;
			_defaultAltText = defaultAltText ?? string.Empty;
		}

		protected ImageButton(bool trackViewState)
			: base(trackViewState)
		{
		}

		/// <summary>
		/// Must equal the number of ids above, so that slots 0 to 7, the disabled URL included, are
		/// sent and loaded back.
		/// </summary>
		protected override int PropCount
		{
			get { return 8; }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string ImageUrl
		{
			// An unset value reads as the empty default, so the Length checks in Render and
			// Resolve get a string.
			get { return this.GetValue(ImageUrlID, string.Empty); }
			set { this.SetValue(ImageUrlID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string HoverImageUrl
		{
			get { return this.GetValue(HoverImageUrlID, string.Empty); }
			set { this.SetValue(HoverImageUrlID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string PressedImageUrl
		{
			get { return this.GetValue(PressedImageUrlID, string.Empty); }
			set { this.SetValue(PressedImageUrlID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string AltText
		{
			get { return this.GetValue(AltTextID, string.Empty); }
			set { this.SetValue(AltTextID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string ToolTip
		{
			get { return this.GetValue(ToolTipID, string.Empty); }
			set { this.SetValue(ToolTipID, value); }
		}

		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public virtual bool Visible
		{
			get { return this.GetValue(VisibleID, true); }
			set { this.SetValue(VisibleID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string CssClass
		{
			get { return this.GetValue(CssClassID, string.Empty); }
			set { this.SetValue(CssClassID, value); }
		}

		/// <summary>
		/// Kept protected so that only DisabledImageButton exposes slot 7; Render and
		/// SaveClientProperties here never read it.
		/// </summary>
		protected string GetDisabledImageUrl()
		{
			return this.GetValue(DisabledImageUrlID, string.Empty);
		}

		protected void SetDisabledImageUrl(string value)
		{
			this.SetValue(DisabledImageUrlID, value);
		}

		/// <summary>
		/// The image that shows when no image is set.
		/// </summary>
		public string DefaultImageName
		{
			get { return _defaultImageUrl; }
		}

		/// <summary>
		/// Sets the images that the states show when no image is set.
		/// </summary>
		public void SetupDefaultImages(string imageUrl, string hoverImageUrl, string pressedImageUrl)
		{
			// Only the normal, hover and pressed states get defaults; the disabled image has none.
			_defaultImageUrl = imageUrl ?? string.Empty;
			_defaultHoverImageUrl = hoverImageUrl ?? string.Empty;
			_defaultPressedImageUrl = pressedImageUrl ?? string.Empty;
		}

		/// <summary>
		/// The alt text that renders: the one set, else the default.
		/// </summary>
		protected string GetRenderAltText()
		{
			string text = this.AltText;
			// For example, an unset AltText with a default of "Clear" renders "Clear".
			return text.Length > 0 ? text : _defaultAltText;
		}

		/// <summary>
		/// An empty URL takes the default: an ImageUrl of "" with a default of "x.gif" gives
		/// "x.gif", which is resolved only when the run bot has a control and otherwise returned as
		/// it is.
		/// </summary>
		private string Resolve(string url, string defaultUrl)
		{
			if (url.Length == 0)
				url = defaultUrl;
			if (_runBot != null && _runBot.Control != null)
				return _runBot.StyleBot.ResolveImageUrl(url, true);
			return url;
		}

		/// <summary>
		/// GetClientState clears the client-only queue before calling this, so each call writes
		/// these three entries afresh under "img", "hoverImg" and "pressedImg".
		/// </summary>
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			this.WriteClientOnlyProperty("img", this.Resolve(this.ImageUrl, _defaultImageUrl));
			this.WriteClientOnlyProperty("hoverImg", this.Resolve(this.HoverImageUrl, _defaultHoverImageUrl));
			this.WriteClientOnlyProperty("pressedImg", this.Resolve(this.PressedImageUrl, _defaultPressedImageUrl));
		}

		/// <summary>
		/// Writes the button's image with the marker by which the client finds it.
		/// </summary>
		public virtual void Render(HtmlTextWriter writer)
		{
			// This returns before any AddAttribute call, so a hidden button writes nothing at all.
			if (!this.Visible)
				return;
			// The writer gives queued attributes to the next tag it begins, so every attribute
			// must be added before RenderBeginTag.
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.Resolve(this.ImageUrl, _defaultImageUrl));
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, this.GetRenderAltText());
			if (this.ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, this.ToolTip);
			if (this.CssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, this.CssClass);
			if (_markerName.Length > 0)
				writer.AddAttribute(RendererBase.ClientAttributeMarker, _markerName);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// An image button with an image for its disabled state.
	/// </summary>
	public class DisabledImageButton : ImageButton
	{
		public DisabledImageButton(RunBot runbot, string markerName, string defaultAltText)
			: base(runbot, markerName, defaultAltText)
		{
		}

		protected DisabledImageButton(bool trackViewState)
			: base(trackViewState)
		{
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public virtual string DisabledImageUrl
		{
			// Reads and writes slot 7 through the base's protected accessors.
			get { return this.GetDisabledImageUrl(); }
			set { this.SetDisabledImageUrl(value); }
		}
	}

	/// <summary>
	/// An image button of a text editor.
	/// </summary>
	public class TextImageButton : DisabledImageButton
	{
		public TextImageButton(RunBot runbot, string markerName, string defaultAltText)
			: base(runbot, markerName, defaultAltText)
		{
		}

		protected TextImageButton(bool trackViewState)
			: base(trackViewState)
		{
		}
	}
}
