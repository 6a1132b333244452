using System;
using System.Web.UI;
using System.ComponentModel;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents the captchaImage button in the editor.
	/// </summary>
	public class CaptchaImageButton : DisabledImageButton
	{
		/// <summary>
		/// Creates a new instance of Captcha Image Button
		/// </summary>
		/// <param name="runbot"></param>
		/// <param name="markerName"></param>
		/// <param name="defaultAltText"></param>
		public CaptchaImageButton(RunBot runbot, String markerName, String defaultAltText) : base(runbot, markerName, defaultAltText) 
		{ }

		#region Properties

		/// <summary>
		/// Gets or sets the image url to use when the image is in the hover state.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string HoverImageUrl
		{
			// The hover, disabled and pressed images are not supported on this button, so every
			// get or set throws NotSupportedException. They are hidden from the property grid and
			// from designer serialization so design-time code does not read them.
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		
		/// <summary>
		/// Gets or sets the image url to dispaly when the image is disabled.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string DisabledImageUrl
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Gets or sets the image url to use when the image is in the pressed state.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string PressedImageUrl
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		#endregion
	}
}
