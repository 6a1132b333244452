/*
 * Ties a toolbar button to an HtmlBoxDialog that it owns as its only child control. The button
 * type, held in Act, picks the editor action in DoButtonInit and the internal dialog kind and
 * fixed dialog ID in DoDialogInit. Before output, OnPreRender0 fills in a text dialog's text and
 * registers the dialog with the owner editor. Both OnPreRender and Render call it, and a flag
 * keeps it to one run. Rendering writes either an HTML button or a scripted image inside the
 * TagKey element. SaveItemViewState and LoadItemViewState flatten the dialog settings into
 * delimited fields placed after the base fields.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Represents a button in a toolbar that is associated with a dialog.
	/// </summary>
	[ToolboxItem( false )]
	[ParseChildren( true )]
	[PersistChildren( false )]
	public class ToolbarDialogButton : BaseToolbarButton
	{
		/// <summary>
		/// Created in every constructor, added as the only child in CreateChildControls, and
		/// registered with the owner editor during prerender.
		/// </summary>
		private HtmlBoxDialog _Dialog;

		/// <summary>
		/// Constructs a <see cref="ToolbarDialogButton"/> instance.
		/// </summary>
		public ToolbarDialogButton()
		{
			// The dialog is built without an owner here, unlike the typed constructor.
			_Dialog = new HtmlBoxDialog();
			InitControl();
		}

		/// <summary>
		/// Constructs a <see cref="ToolbarDialogButton"/> instance of the specified type and owner.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="owner"></param>
		public ToolbarDialogButton( ToolbarDialogButtonType type, WebHtmlEditor owner )
		{
			// The owner is set before the dialog is built with the same editor and before
			// InitControl runs.
			this.OwnerEditor = owner;
			_Dialog = new HtmlBoxDialog( owner );
			Act = (ActionType)type;
			InitControl();
		}

		/// <summary>
		/// Gets or sets a value indicating the type of this button.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( ToolbarDialogButtonType.NotSet )]
		[LocalizedDescription("LD_ToolbarDialogButton_P_Type")]
		public ToolbarDialogButtonType Type
		{
			get
			{
				return (ToolbarDialogButtonType)Act;
			}

			set
			{
				// Act is assigned first, and DoButtonInit may reassign it. DoDialogInit(false)
				// then sets the dialog kind and ID for the new type. FontColor and FontHighlight
				// have no dialog case, so their dialog is left as it was.
				Act = (ActionType)value;
				DoButtonInit( false );
				DoDialogInit( false );
			}
		}

		/// <summary>
		/// Identifies the dialog associated with this button. If the dialog type is mimimized, the button, when clicked, opens the dialog in a separate window. Otherwise the dialog is positioned on the same browser window over the document.
		/// </summary>
		[LocalizedDescription("LD_ToolbarDialogButton_P_Dialog")]
		[NotifyParentProperty( true )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public HtmlBoxDialog Dialog
		{
			// EnsureChildControls can run CreateChildControls on first access, which calls
			// DoDialogInit(true) and adds the dialog as a child.
			get
			{ 
				//required for proper viewstate management
				this.EnsureChildControls();
				return _Dialog;
			}
		}

		/// <summary>
		/// Overridden. Included to exclude from Intellisense.
		/// </summary>
		public override System.Web.UI.ControlCollection Controls
		{
			get
			{ 
				//required for proper viewstate management
				this.EnsureChildControls();
				return base.Controls;
			}
		}


		#region onPreRender

		/// <summary>
		/// Set on the first OnPreRender0 call, so later calls from Render return at once.
		/// </summary>
		private bool _onPreRender;
		private void OnPreRender0()
		{
			if( _onPreRender ) return;
			_onPreRender = true;
			
			this.EnsureChildControls();

			// Color buttons skip text setup and registration, just as CreateChildControls leaves
			// their children alone.
			if( Act == ActionType.FontColor || Act == ActionType.FontHighlight ) return;

			if( _Dialog.InternalDialogType == InternalDialogType.Text )
			{
				TextDialog dialog = _Dialog.InternalDialog as TextDialog;
				if( dialog != null )
				{
					// Fallback chain: an empty Text on a Help button takes the
					// "HelpDialogSampleText" resource. A null result becomes the empty string. A
					// Help button with no Text gets the sample text; a Custom button with no Text
					// gets "".
					string text = _Dialog.Text;
					if( text == null || text.Length == 0 )
						if( Act == ActionType.Help )
							text = Resolver["HelpDialogSampleText"];
						
					if( text == null )
						text = String.Empty;

					dialog.Text = text;
					// The text dialog is given the outer dialog's ID.
					dialog._dialogID = _Dialog.DialogID;
				}
			}

			// OwnerEditor is used here without a null check, while InternalRenderContents checks
			// it.
			OwnerEditor.RegDialog( _Dialog );
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender( EventArgs e )
		{
			OnPreRender0();
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render( HtmlTextWriter writer )
		{
			OnPreRender0();
			// Base attributes go onto the writer before InternalRenderContents opens the TagKey
			// element, so they land on that element.
			base.AddAttributesToRender( writer );
			this.InternalRenderContents( writer );
		}

		#endregion

		#region RenderContents
		internal void InternalRenderContents( HtmlTextWriter writer )
		{
			WebHtmlEditor wb = OwnerEditor;
			if( wb == null )
				return;

			// The wrapping element is opened only when an owner exists; without one, nothing at
			// all is written.
			writer.RenderBeginTag( TagKey );

			string async = string.Empty;
			// The editor builds the dialog-opening script, which both render paths use.
			async = wb.ActForDialog( this, _Dialog );

			if( wb.ButtonMode == ButtonMode.HTML )
			{
				RenderHTMLButton( writer, wb, async );
			}
			else
			{
				// The image src is written only when the progress bar is off or in design mode.
				if( !wb.ProgressBar.Display || wb.IsDesignMode )
					writer.AddAttribute( HtmlTextWriterAttribute.Src, wb.ImageUrl( ImageName, this, ImgState.normal, FileType ) );

				if( wb.Section508Compliant )
					writer.AddAttribute( HtmlTextWriterAttribute.Alt, this.GetToolTipStr() );

				if( ImageHeightMerged > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Height, ImageHeightMerged.ToString( CultureInfo.InvariantCulture ) );

				if( ImageWidthMerged > 0 )
					writer.AddAttribute( HtmlTextWriterAttribute.Width, ImageWidthMerged.ToString( CultureInfo.InvariantCulture ) );

				// Attributes queued on the writer apply to the next RenderBeginTag, here the img
				// element.
				writer.AddAttribute( HtmlTextWriterAttribute.Id, ImageID );
				writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );

				WriteScript( writer, wb, async, false );
				writer.RenderBeginTag( HtmlTextWriterTag.Img );
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
		}
		#endregion

		#region Button Specific

		private void		InitControl()
		{
			DoButtonInit( true );
		}

		/// <summary>
		/// Maps each known type to its Act value. An unknown type returns early on initial load;
		/// otherwise it falls through and still clears the dialog's CSS class.
		/// </summary>
		private void		DoButtonInit( bool initialLoad )
		{
			switch( Type )
			{
				case ToolbarDialogButtonType.Custom:
					InitCustom();
					break;
				
				case ToolbarDialogButtonType.FindReplace:
					InitFindReplace();
					break;

				case ToolbarDialogButtonType.InsertRule:
					InitInsertRule();
					break;

				case ToolbarDialogButtonType.InsertBookmark:
					InitInsertBookmark();
					break;

				case ToolbarDialogButtonType.FontColor:
					InitFontColor();
					break;

				case ToolbarDialogButtonType.FontHighlight:
					InitFontHighlight();
					break;
			
				case ToolbarDialogButtonType.SpecialCharacter:
					InitSpecialCharacter();
					break;
				
				case ToolbarDialogButtonType.Help:
					InitHelp();
					break;


				default:
					if( initialLoad ) return;
					break;
			}

			// Reading Dialog calls EnsureChildControls, so reaching this line can create the child
			// dialog.
			Dialog.CssClass = "";
		}

		/// <summary>
		/// Sets the internal dialog kind and a fixed ID for each dialog-backed type. Other types
		/// leave the dialog untouched.
		/// </summary>
		internal void 		DoDialogInit( bool initialLoad )
		{
			switch( Type )
			{
				case ToolbarDialogButtonType.Custom:
					InitCustomDialog( initialLoad );
					break;

				case ToolbarDialogButtonType.FindReplace:
					InitFindReplaceDialog( initialLoad );
					break;

				case ToolbarDialogButtonType.InsertRule:
					InitInsertRuleDialog( initialLoad );
					break;

				case ToolbarDialogButtonType.InsertBookmark:
					InitInsertBookmarkDialog( initialLoad );
					break;

				case ToolbarDialogButtonType.SpecialCharacter:
					InitSpecialCharacterDialog( initialLoad );
					break;

				case ToolbarDialogButtonType.Help:
					InitHelpDialog( initialLoad );
					break;
			}
		}

		#region FontColor, FontHighlight

		void InitFontColor()
		{
			Act = ActionType.FontColor;
		}

		void InitFontHighlight()
		{
			Act = ActionType.FontHighlight;
		}

		#endregion

		#region SpecialCharacter

		private void InitSpecialCharacter()
		{
			Act = ActionType.SpecialCharacter;
		}
		private void InitSpecialCharacterDialog( bool initialLoad )
		{
			_Dialog.InternalDialogType = InternalDialogType.SpecialCharacterPicker;
			// SpecialCharacter is the only type that also forces the dialog to InternalWindow.
			_Dialog.Type = DialogType.InternalWindow;
			_Dialog._dialogID = "iged_0_sCh";
		}
		#endregion

		#region InsertRule
		private void InitInsertRule()
		{
			Act = ActionType.InsertRule;
		}

		private void InitInsertRuleDialog( bool initialLoad )
		{
			_Dialog.InternalDialogType = InternalDialogType.InsertRule;
			_Dialog._dialogID = "iged_0_r";
		}
		#endregion

		#region InsertBokmark
		private void InitInsertBookmark()
		{
			Act = ActionType.InsertBookmark;
		}

		private void InitInsertBookmarkDialog( bool initialLoad )
		{
			_Dialog.InternalDialogType = InternalDialogType.InsertBookmark;
			_Dialog._dialogID = "iged_0_bm";
		}
		#endregion

		#region FindReplace
		private void InitFindReplace()
		{
			Act = ActionType.FindReplace;
		}

		private void InitFindReplaceDialog( bool initialLoad )
		{
			_Dialog.InternalDialogType = InternalDialogType.FindReplace;
			_Dialog._dialogID = "iged_0_fr";
		}

		#endregion

		#region Help
		private void InitHelp()
		{
			Act = ActionType.Help;
		}

		private void InitHelpDialog( bool initialLoad )
		{
			_Dialog.InternalDialogType = InternalDialogType.Text;
			_Dialog._dialogID = "iged_0_hlp";
		}
		#endregion

		#region Custom
		private void InitCustom()
		{
			Act = ActionType.CustomDialogButton;
		}

		private void InitCustomDialog( bool initialLoad )
		{
			// A custom button uses a text dialog marked custom and gets no fixed ID here. Its text
			// is filled in by OnPreRender0.
			_Dialog.InternalDialogType = InternalDialogType.Text;
			_Dialog._Custom = true;
		}
		#endregion

		#endregion

		#region Dialog Specific


		/// <summary>
		/// Overridden. Required for proper ViewState management.
		/// </summary>
		/// <remarks>
		/// ASP.NET will not save a ControlCollection's ViewState if its getter has not been called during the current request.
		/// </remarks>
		protected override void CreateChildControls()
		{
			//do not clear buttons that will have children generated by their co holders
			if( Act == ActionType.FontColor || Act == ActionType.FontHighlight ) return;
			
			//dialog button's children
			Controls.Clear();

			// The dialog is configured before it is added as the child.
			DoDialogInit( true );

			Controls.Add( _Dialog );
		}

		/// <summary>
		/// Creates a copy of this instance.
		/// </summary>
		/// <returns></returns>
		public ToolbarDialogButton Clone()
		{
			ToolbarDialogButton tb = new ToolbarDialogButton();
			// Type is set through the property so the action and dialog kind are initialised
			// before the properties are copied over.
			tb.Type = this.Type;
			tb.CopyProps( this );

			tb.Dialog.CopyProps( this.Dialog );

			tb.Dialog.Type = this.Dialog.Type;
	
			// An empty caption is not copied, so the clone keeps the caption it already has.
			if( this.Dialog.Caption.Length > 0 )
				tb.Dialog.Caption = this.Dialog.Caption;
		
			tb.Dialog.DialogContentID = this.Dialog.DialogContentID;
			
			tb.Dialog.ExternalFile = this.Dialog.ExternalFile;
			
			tb.Dialog.TitlebarBackColor = this.Dialog.TitlebarBackColor;
			
			tb.Dialog.TitlebarFontName = this.Dialog.TitlebarFontName;
			
			tb.Dialog.TitlebarFontSize = this.Dialog.TitlebarFontSize;
			
			tb.Dialog.TitlebarForeColor = this.Dialog.TitlebarForeColor;
		
			tb.Dialog.TitlebarImageName = this.Dialog.TitlebarImageName;
			
			tb.Dialog.TitlebarXImageName = this.Dialog.TitlebarXImageName;
			
			tb.Dialog.Text = this.Dialog.Text;
			
			// Strings is copied only when the source reports it should be serialized.
			if( this.Dialog.ShouldSerializeStrings() )
				tb.Dialog.Strings = this.Dialog.Strings ;

			return tb;
		}

        internal override string SaveItemViewState( string act, int index )
		{
			// With no dialog, only the base fields are written.
			if( _Dialog == null )
				return base.SaveItemViewState( act, index );
			
			// The base string is followed by thirteen fields, each preceded by the U+0004
			// separator. Colors are written as ARGB integers. Empty colors and an empty font size
			// are written as empty strings, so an unset TitlebarForeColor yields two separators in
			// a row.
			return string.Format( CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}{1}{7}{1}{8}{1}{9}{1}{10}{1}{11}{1}{12}{1}{13}{1}{14}",
				base.SaveItemViewState( act, index ), '\u0004', (int)_Dialog.Act, (int)_Dialog.InternalDialogType, 
				(int)_Dialog.Type, _Dialog.ExternalFile, _Dialog.Text, _Dialog.DialogContentID,
				_Dialog.Caption, _Dialog.TitlebarImageName, _Dialog.TitlebarXImageName, _Dialog.TitlebarFontName,
				_Dialog.TitlebarForeColor.IsEmpty? 
					string.Empty :
					_Dialog.TitlebarForeColor.ToArgb().ToString( CultureInfo.InvariantCulture ),
				_Dialog.TitlebarBackColor.IsEmpty? 
					string.Empty :
					_Dialog.TitlebarBackColor.ToArgb().ToString( CultureInfo.InvariantCulture ),
				_Dialog.TitlebarFontSize.IsEmpty?
					string.Empty :
					_Dialog.TitlebarFontSize.ToString( CultureInfo.InvariantCulture ) );		
		}

		internal override void LoadItemViewState( string[] flags )
		{
			base.LoadItemViewState( flags );

			// Fewer than 40 entries means the extended dialog data is absent, so only the base
			// fields are loaded.
			if( flags.Length < 40 )
				return;

			//extended dialog data
			_Dialog.Act = (ActionType)int.Parse( flags[27], CultureInfo.InvariantCulture );
			// Entries 27 to 39 are read in the same order that SaveItemViewState appends its
			// thirteen dialog values.
			_Dialog.InternalDialogType = (InternalDialogType)int.Parse( flags[28], CultureInfo.InvariantCulture );
			_Dialog.Type = (DialogType)int.Parse( flags[29], CultureInfo.InvariantCulture );
			_Dialog.ExternalFile = flags[30] ;
			_Dialog.Text = flags[31];
			_Dialog.DialogContentID = flags[32];
			_Dialog.Caption = flags[33];
			_Dialog.TitlebarImageName = flags[34];
			_Dialog.TitlebarXImageName = flags[35];
			_Dialog.TitlebarFontName = flags[36];
			// Empty entries leave the color or font size at its current value, mirroring the
			// IsEmpty check on save.
			if( flags[37].Length > 0 )
				_Dialog.TitlebarForeColor = System.Drawing.Color.FromArgb( int.Parse( flags[37], CultureInfo.InvariantCulture ) );
			if( flags[38].Length > 0 )
				_Dialog.TitlebarBackColor = System.Drawing.Color.FromArgb( int.Parse( flags[38], CultureInfo.InvariantCulture ) );
			if( flags[39].Length > 0 )
				_Dialog.TitlebarFontSize = FontUnit.Parse( flags[39], CultureInfo.InvariantCulture );
		}
	
		#endregion

	}
}
