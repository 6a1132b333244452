using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Represents a CollapseButton in the ExplorerBar web control.
	/// </summary>
    [ToolboxItem(false)]
#pragma warning disable 1591 // until doc comments finished
	public class ExplorerBarCollapseButton : ImageButton
	{	
		public ExplorerBarCollapseButton
			(
			RunBot			runbot, 
			string			markerName, 
			string			defaultAltText
			) : base( runbot, markerName, defaultAltText )
		{
		}

		protected ExplorerBarCollapseButton( bool trackViewState ) : base( trackViewState )
		{
		}

		/// <summary>
		/// Image to be used by a button image or by a hyperlink
		/// </summary>
		[
		Browsable( true ),
		LocalizedDescription("LD_WEB_CLPSB_P_ImageUrl"),
		LocalizedCategory("LC_Appearance")
		]
		[Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public override string ImageUrl
		{
			get
			{
				return base.ImageUrl;
			}
			set
			{
				base.ImageUrl = value;
			}
		}

		/// <summary>
		/// URL of the image to use as the image-button's hover image. Set to empty string if there is no
		/// hoveri image.
		/// </summary>
		[
		Browsable( true ),
		LocalizedDescription("LD_WEB_CLPSB_P_HoverImageUrl"),
		LocalizedCategory("LC_Appearance")
		]
		[Editor(typeof(System.Web.UI.Design.ImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public override string HoverImageUrl
		{
			get
			{
				return base.HoverImageUrl;
			}
			set
			{
				base.HoverImageUrl = value;
			}
		}

		/// <summary>
		/// Image to be used by a button image or by a hyperlink
		/// </summary>
		/// <remarks>
		/// Note:
		/// Pressed images are not supported by this button; setting this property throws a NotSupportedException.
		/// </remarks>
		[
		DefaultValue( "" ),
		Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		LocalizedDescription("LD_WEB_P_ImageButtonPressedUrl"),
		LocalizedCategory("LC_Appearance")
		]
		public override string PressedImageUrl
		{
			// The getter always returns an empty string, so no pressed image is ever rendered for
			// this button.
			get
			{
				return string.Empty;
			}
			set
			{
				// The setter always throws, even when the value is empty. This is why the property
				// is hidden from the designer and from serialization, because writing it back from
				// markup would fail.
				throw new System.NotSupportedException(SR.GetString("LD_WEB_E_PressedImageNotSupported"));
			}
		}

		/// <summary>
		/// if set to false, it hides the image button.
		/// </summary>
		[Browsable(false)]
		public override bool Visible
		{
			// The Visible override only passes the value through. Its purpose is to carry
			// [Browsable(false)] and hide the property from the designer.
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
	}
#pragma warning restore 1591 // until doc comments finished

}
