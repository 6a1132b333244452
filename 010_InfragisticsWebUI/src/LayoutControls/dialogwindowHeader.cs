using System;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Design = System.Web.UI.Design;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents a <see cref="LayoutHeader"/> that is used by the <see cref="WebDialogWindow"/> client control.
	/// </summary>
	public class DialogWindowHeader : LayoutHeader
	{
		#region Constants

		/// <summary>
		/// This is in pixels. It is also the designer default, so a value of 100 is not persisted.
		/// </summary>
		private const int DefaultMinimizedWidth = 100;
		/// <summary>
		/// This slot follows the base header's slots. ID_PropCount must stay one past the highest
		/// ID, or the new value has no storage.
		/// </summary>
		private const int ID_MinimizedWidth = 3;
		private const int ID_PropCount = 4;
		#endregion //Constants

		#region Member Variables

		// 8/20/09 TFS18061
		private string _roundedLeftCssClass, _roundedRightCssClass, _roundedCenterCssClass;

		#endregion //Member Variables

		// 8/17/09 TFS18061
		#region Client Markers Constants

		private const string ClientMarkerContent	=	"7",
							 ClientMarkerRoundedLeft		=	"8",
							 ClientMarkerRoundedRight	=	"9",
							 ClientMarkerModalBackground = "7";
		#endregion //Client Markers Constants

		#region Properties

		#region Public Properties

		#region  MinimizedWidth

		/// <summary>
		/// Returns or sets a value that determines the width of the window when the control is minimized
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <b>MinimizedWidth</b> specifies an alternative width to use when the <see cref="WebDialogWindow"/> is minimized.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebDialogWindow.Width"/>
		/// <seealso cref="WebDialogWindow.MinimizedHeight"/>
		[LocalizedDescription("LD_DialogWindowHeader_P_MinimizedWidth")]
		[DefaultValue(DefaultMinimizedWidth)]
		[NotifyParentProperty(true)]
		public int MinimizedWidth
		{
			get 
			{
				return this.GetValue(ID_MinimizedWidth, DefaultMinimizedWidth);
			}
			set
			{
				this.SetValue(ID_MinimizedWidth, value);
			}
		}
		#endregion //MinimizedWidth
		#endregion //Public Properties

		#region Private Properties

		protected override int PropCount { get { return ID_PropCount; } }
		#endregion // Private Properties
		#endregion // Properties

		#region Methods

		// 8/20/09 TFS18061
		internal void RoundedCorners(string leftCss, string centerCss, string rightCss)
		{
			_roundedLeftCssClass = leftCss;
			_roundedCenterCssClass = centerCss;
			_roundedRightCssClass = rightCss;
		}

		#region Base Class Overrides

		protected override void RenderContents(HtmlTextWriter writer)
		{
			bool visible = this.Visible;
			// 2/8/08 BR30067
			// Add the cellpadding/cellspacing attributes since we don't render
			// when we don't have an image or text.
			//
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");

			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");

			// A hidden header still renders a full-width table with rounded cells. It only drops
			// the 100% height and fixed layout.
			if (visible)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");

				// 8/20/09 TFS18061
				writer.AddStyleAttribute("table-layout", "fixed");
			}

			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			//Render Top Left Rounded Corner
			AddXAttribute(writer, "mkr", ClientMarkerRoundedLeft);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedLeftCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();// </td>

			//Render Top Center 
			AddXAttribute(writer, "mkr", ClientMarkerContent);

			if (visible)
			{
				RenderContentsVisible(writer);
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedCenterCssClass);

				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write("&nbsp;");
				writer.RenderEndTag();//</td>
			}

			//Render Top Right Rounded Corner
			AddXAttribute(writer, "mkr", ClientMarkerRoundedRight);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedRightCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();// </td>

			writer.RenderEndTag();//</tr>
			writer.RenderEndTag(); //</Table>
		}
		#endregion //Base Class Overrides

		#region Private Methods

		private void RenderContentsVisible( HtmlTextWriter writer )
		{
			if ( CaptionAlignment != HorizontalAlign.NotSet )
				writer.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, CaptionAlignment.ToString().ToLowerInvariant() );		

			// note: specifying NowWrap so that when the control is designtime we can properly resize the boxes
			writer.AddStyleAttribute( HtmlTextWriterStyle.WhiteSpace, "nowrap" );
			string imageUrl = ImageUrl;
			string captionText = CaptionText;
			
			// 8/20/09 TFS18061
			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedCenterCssClass);

			//Title
			// 2/8/08 BR30067
			// Overflow needs to be hidden so in the case of the fixed width dialog (which has a smaller
			// minimum width in IE7), we will do nothing. This way we will still be able to support the
			// ellipsis renderings in other browsers where appropriate.
			//
			writer.AddStyleAttribute( HtmlTextWriterStyle.Overflow, "hidden" );

			writer.RenderBeginTag( HtmlTextWriterTag.Td );

			// 1/30/08 -- Need to determine whether the image is to the left of the caption
			if ( imageUrl.Length > 0 )
			{
				imageUrl = ResolveUrlOfImage( imageUrl );

				if ( ImageAlignment != HorizontalAlign.Right )
				{
					WriteImage( writer, imageUrl );

					// 3/3/08 BR30680
					// We need to separate by space otherwise they would show up adjacent to each other.
					//
					imageUrl = " ";
				}
			}

			if ( captionText.Length > 0 )
			{
				AddXAttribute(writer, "mkr", "1");
				AddCssClassAttribute(writer, CaptionTextCssClass, _captionCss);
				AddTextAttributes(writer, this);

				writer.RenderBeginTag( HtmlTextWriterTag.Span );

				writer.Write( captionText );

				writer.RenderEndTag();
			}

			//Image
			if ( imageUrl.Length > 1 )	// 1/30/08 -- the " " is length 1 but we don't want to render it.
			{
				WriteImage( writer, imageUrl );
            }

			writer.RenderEndTag(); //</td>
			
			//Calculate Total Width of the button area. Add 15 for the close button
			int buttonWidth = (CloseBox.Visible)? 15 : 0;

			if ( MinimizeBox.Visible ) 
				buttonWidth += 20;

			if ( MaximizeBox.Visible )
				buttonWidth += 20;

			if ( buttonWidth == 0 ) 
				return;

			// 8/20/09 TFS18061
			string cssClass = ButtonAreaCssClass;

			// The rounded center class is appended after any ButtonAreaCssClass, so that the
			// button cell matches the caption cell's background.
			if (_roundedCenterCssClass.Length > 0)
			{
				if (cssClass.Length == 0)
					cssClass = _roundedCenterCssClass;
				else
					cssClass += " " + _roundedCenterCssClass;
			}

			AddCssClassAttribute(writer, cssClass, _buttonsContainerCss);
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width, string.Format( CultureInfo.InvariantCulture, "{0}px", buttonWidth ) );
			writer.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, "right" );
			// 3/12/08 BR31089
			writer.AddStyleAttribute( HtmlTextWriterStyle.WhiteSpace, "nowrap" );
			
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
            
			// wdw is dereferenced below with no null check, so this header must be owned by a
			// WebDialogWindow whenever a minimize or maximize box is visible.
			WebDialogWindow wdw = this.ControlMain as WebDialogWindow;
			int designerRegion = 0;

			if ( MinimizeBox.Visible ) 
			{
				// 2/26/08 Designer Support
				// only include the first resize button which will be the one that is
				// located to the immediate left of the maximize/restore button
				if ( this.DesignMode )
				{
					writer.AddAttribute( System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, designerRegion.ToString() );
					designerRegion++;
				}

				MinimizeBox.Render(writer, wdw.WindowState == DialogWindowState.Minimized);
			}

			if ( MaximizeBox.Visible )
            {
				MaximizeBox.Render(writer, wdw.WindowState == DialogWindowState.Maximized);
			}

			if ( CloseBox.Visible )
            {
				// 2/26/08 Designer Support
				if ( this.DesignMode )
				{
					writer.AddAttribute( System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, designerRegion.ToString() );
				}

				CloseBox.Render( writer );
			}

			writer.RenderEndTag();// </td>
		}

		internal string GetButtonScript()
		{
			StringBuilder sb = new StringBuilder();

			WebDialogWindow window = this.ControlMain as WebDialogWindow;

			if (null != window && window.Modal)
			{
				// 8/20/09 TFS18061
				sb.Append(ClientMarkerModalBackground).Append(GetCssClassAttribute(window.ModalBackgroundCssClass, 7).Replace(" ", "&nbsp;"));
			}

			return sb.ToString();
		}
		#endregion //Private Methods

		#endregion //Methods
	}
}
