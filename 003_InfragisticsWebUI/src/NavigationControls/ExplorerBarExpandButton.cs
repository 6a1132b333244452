using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Represents a ExpandButton in the ExplorerBar web control.
	/// </summary>
    [ToolboxItem(false)]
#pragma warning disable 1591      
	public class ExplorerBarExpandButton : ImageButton
	{	
		public ExplorerBarExpandButton
			(
			RunBot			runbot, 
			string			markerName, 
			string			defaultAltText
			) : base( runbot, markerName, defaultAltText )
		{
		}

		protected ExplorerBarExpandButton( bool trackViewState ) : base( trackViewState )
		{
		}

		/// <summary>
		/// Image to be used by a button image or by a hyperlink
		/// </summary>
		[
		Browsable( true ),
		LocalizedDescription("LD_WEB_EXPB_P_ImageUrl"),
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
		LocalizedDescription("LD_WEB_EXPB_P_HoverImageUrl"),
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
			get
			{
				// No pressed image is ever used for this button. The getter always returns empty.
				return string.Empty;
			}
			set
			{
				// Assigning any value throws, which is why the property is hidden from
				// serialization so that markup never sets it.
				throw new System.NotSupportedException(SR.GetString("LD_WEB_E_PressedImageNotSupported"));
			}
		}

		/// <summary>
		/// if set to false, it hides the image button.
		/// </summary>
		[Browsable(false)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				// The override only hides Visible from the property grid. The behaviour stays that
				// of the base button.
				base.Visible = value;
			}
		}
	}
#pragma warning restore
}
