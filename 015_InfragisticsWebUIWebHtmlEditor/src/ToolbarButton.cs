using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Represents a button in a toolbar.
	/// </summary>
	[ToolboxItem(false)]
	public class ToolbarButton : BaseToolbarButton
	{
		/// <summary>
		/// Constructs a <see cref="ToolbarButton"/> instance.
		/// </summary>
		public ToolbarButton()
		{

		}

		/// <summary>
		/// Constructs a <see cref="ToolbarButton"/> instance and specifies its <see cref="Type"/>.
		/// </summary>
		/// <param name="type"></param>
		public ToolbarButton( ToolbarButtonType type )
		{
			// The type is stored as an action, and DoButtonInit resets it to None when the action
			// is not a plain toolbar command. The true argument lets Save turn on RaisePostback.
			Act = (ActionType)type;
			DoButtonInit( true );
		}

		/// <summary>
		/// Returns <see cref="ActName"/>.
		/// </summary>
		public override string ActName
		{
			get
			{
				// A ":_0" suffix marks a button that posts back, so a Bold button with
				// RaisePostback set yields the base name plus ":_0".
				string act = base.ActName;
				if( RaisePostback )
					return act + ":_0";
				return act;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the type of this button.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( ToolbarButtonType.NotSet )]
		[LocalizedDescription( "LD_ToolbarButton_P_Type" )]
		public ToolbarButtonType Type
		{
			get
			{
				return (ToolbarButtonType)Act;
			}

			set
			{
				// Setting the type from markup passes false, so Save does not force RaisePostback;
				// only the typed constructor does.
				Act = (ActionType)value;
				DoButtonInit( false );
			}
		}

		/// <summary>
		/// Gets or sets a value indicating if a postback should be raised after this button is pressed.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( false )]
		[LocalizedDescription( "LD_ToolbarButton_P_RaisePostback" )]
		public bool RaisePostback
		{
			get
			{
				// Missing view state means no postback, so a button never assigned reads false.
				object val = ViewState[ "RaisePostback" ];
				return val != null && (bool)val;
			}

			set
			{
				ViewState[ "RaisePostback" ] = value;
			}
		}

		#region Base class overrides

		/// <summary>
		/// Overridden. Specifies attributes to be added to <see cref="BaseHTMLControl.TagKey"/>.
		/// </summary>
		/// <param name="writer"></param>
		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			base.AddAttributesToRender( writer );
		}

		/// <summary>
		/// Overridden. Renders the button to the specified writer.
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents( HtmlTextWriter writer )
		{
			// Without an owning editor there are no image URLs or scripts, so nothing is rendered.
			WebHtmlEditor wb = OwnerEditor;
			if( wb == null )
				return;

			base.RenderContents(writer);

			string async = wb.ActToString( this );

			// HTML mode renders its own markup and skips the image attributes below.
			if( wb.ButtonMode == ButtonMode.HTML )
			{
				RenderHTMLButton( writer, wb, async );
				return;
			}

			if( ImageHeightMerged > 0 )
				writer.AddAttribute( HtmlTextWriterAttribute.Height, ImageHeightMerged.ToString( CultureInfo.InvariantCulture ) );

			if( ImageWidthMerged > 0 )
				writer.AddAttribute( HtmlTextWriterAttribute.Width, ImageWidthMerged.ToString( CultureInfo.InvariantCulture ) );

			// The image source is left out while the progress bar shows, except at design time.
			if( !wb.ProgressBar.Display || wb.IsDesignMode )
				writer.AddAttribute( HtmlTextWriterAttribute.Src, wb.ImageUrl( ImageName, this, ImgState.normal, FileType ) );

			if( wb.Section508Compliant )
				writer.AddAttribute( HtmlTextWriterAttribute.Alt, this.GetToolTipStr() );

			writer.AddAttribute( HtmlTextWriterAttribute.Id, ImageID );
			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );

			WriteScript( writer, wb, async, false );
			writer.RenderBeginTag( HtmlTextWriterTag.Img );
			writer.RenderEndTag();
		}

		#endregion

		#region Private 

		/// <summary>
		/// Actions not listed are replaced with None, so dialog-only actions cannot run through a
		/// plain button.
		/// </summary>
		private void		DoButtonInit( bool initialLoad )
		{
			switch( Act )
			{
				//allowed
				case ActionType.TogglePositioning:
				case ActionType.BringForward:
				case ActionType.SendBackward:
				case ActionType.PasteHtml:
				case ActionType.CleanWord:
				case ActionType.WordCount:
				case ActionType.JustifyFull:
				case ActionType.Bold:
				case ActionType.JustifyCenter:
				case ActionType.Copy:
				case ActionType.CustomButton:
				case ActionType.Cut:
				case ActionType.Indent:
				case ActionType.Italic:
				case ActionType.InsertLink:
				case ActionType.JustifyLeft:
				case ActionType.OrderedList:
				case ActionType.Outdent:
				case ActionType.Paste:
				case ActionType.Preview:
				case ActionType.Print:
				case ActionType.Redo:
				case ActionType.RemoveLink:
				case ActionType.JustifyRight:
					break;

				case ActionType.Save:
					if( initialLoad ) 
						RaisePostback = true;
					break;

				case ActionType.Strikethrough:
				case ActionType.Subscript:
				case ActionType.Superscript:
				case ActionType.ToggleBorders:
				case ActionType.Underline:
				case ActionType.Undo:
				case ActionType.UnorderedList:
					break;

				//not allowed
				default:
					Act = ActionType.None;
					break;
			}
		}

		#endregion

		#region ToolbarButton Specific

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns></returns>
		public ToolbarButton Clone()
		{
			// The typed constructor may set RaisePostback for Save, so the source value is copied
			// afterwards to override it.
			ToolbarButton tb = new ToolbarButton( this.Type );
			tb.CopyProps( this );
			tb.RaisePostback = this.RaisePostback;
			return tb;
		}

        internal override string SaveItemViewState( string act, int index )
		{
			return string.Format( CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}",
				act, '\u0004', index, (int)Act, Key, RaisePostback? "1" : string.Empty );
		}

		internal override void LoadItemViewState( string[] flags )
		{
			// Index 3 holds the key and index 4 the flag written by SaveItemViewState. A non-empty
			// flag turns RaisePostback on, matching how the flag is written.
			Key = flags[3];
			if( flags[4].Length > 0 )
				RaisePostback = true;
		}
		#endregion
	}
}
