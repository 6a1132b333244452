using System;
using System.ComponentModel;
using System.Drawing;

using System.Drawing.Design;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.WebUI.Shared;
	using Style = System.Web.UI.WebControls.Style;

#pragma warning disable 1591

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Html Box ProgressBar object that allows developers to add a progress bar to the HTML Editor. 
	/// </summary>
	[System.ComponentModel.ToolboxItem( false )]
	public class HtmlBoxProgressBar : BaseChildControl
	{
		private string _Text;
		/// <summary>
		/// Timeout is in milliseconds; 3000 is 3 seconds.
		/// </summary>
		private int _ImageTimeout = 3000;
		private Color _BoxBackColor = Color.Empty;
		private Color _BoxBorderColor = Color.Black;
		private BorderStyle _BoxBorderStyle = BorderStyle.Solid;
		private Unit _BoxBorderWidth = Unit.Pixel(1);


		/// <summary>
		/// Used internally
		/// </summary>
		internal HtmlBoxProgressBar( string text ) 
		{ 
			// These defaults must match the DefaultValue attributes on the overriding properties
			// so the designer serializes only changed values.
			base.EnableViewState = false;
			base.Width = Unit.Pixel( 100 );
			base.Height = Unit.Pixel( 9 );
			base.BorderWidth = Unit.Pixel( 1 );
			base.ID = "ProgressBar";
			base.BorderColor = Color.Black;
			base.BackColor = Color.Blue;
			base.BorderStyle = BorderStyle.Solid;
		}

		#region Properties
		/// <summary>
		/// Amount of time in milliseconds after which the progress bar is hidden when the htmlbox rich text editor disables.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(3000)]		
		[LocalizedDescription("LD_ProgressBar_P_ImageTimeout")]
		public int ImageTimeout
		{
			get{ return _ImageTimeout; }
			set{ _ImageTimeout = value; }
		}

		/// <summary>
		/// Determines if the HTML Editor's editing display is enabled/disabled.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool Enabled
		{
			// The bar always reports enabled, and sets are ignored.
			get { return true; }
			set { }
		}

		/// <summary>
		/// Unique identifier for the UI element for internal and custom scripting purposes.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override string Key
		{
			get{ return base.Key; }
			set{ base.Key = value; }
		}

		/// <summary>
		/// Text displayed while the HTML Box Rich Text Editor is initializing.  Example:  <i>"Loading..."</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_ProgressBar_P_Text")]
		public string Text
		{
			get
			{
				// An explicit value, even empty, wins over the localized resource text.
				if ( _Text != null ) return _Text;
				return Resolver[ "ProgressBarText" ];
			}
			set{ _Text = value; }
		}

		// Serialize the Text only when it was set and differs from the resource default.
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeText()
		{
			// Text equal to the resource default is not persisted, so the page keeps following the
			// resource when the culture changes.
			return _Text != null && !_Text.Equals(Resolver["ProgressBarText"]);
		}
		
				
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetText() 
		{
			_Text = null;
			// Telling the designer refreshes the design surface after the reset; with no editor
			// parent, only the field is cleared.
			WebHtmlEditor wh = Parent as WebHtmlEditor;
			if ( wh != null )
				wh.UpdateDesigner(  "ProgressBar" );
		}

		/// <summary>
		/// Determines the background color of the progress bar region.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ProgressBar_P_BoxBackColor")]
		public Color BoxBackColor
		{
			get{ return _BoxBackColor; }
			set{ _BoxBackColor = value; }
		}

		/// <summary>
		/// Determines the border color of the progress bar region.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Color), "Black")]		
		[LocalizedDescription("LD_ProgressBar_P_BoxBorderColor")]
		public Color BoxBorderColor
		{
			get{ return _BoxBorderColor; }
			set{ _BoxBorderColor = value; }
		}

		/// <summary>
		/// Determines the border color style the progress bar region.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(BorderStyle.Solid)]
		
		[LocalizedDescription("LD_ProgressBar_P_BoxBorderStyle")]
		public BorderStyle BoxBorderStyle
		{
			get{ return _BoxBorderStyle; }
			set{ _BoxBorderStyle = value; }
		}

		/// <summary>
		/// Determines the border width of the progress bar region.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Unit), "1px")]
		[LocalizedDescription("LD_ProgressBar_P_BoxBorderWidth")]
		public Unit BoxBorderWidth
		{
			get{ return _BoxBorderWidth; }
			set{ _BoxBorderWidth = value; }
		}

		[NotifyParentProperty( true )]
		[DefaultValue(false)]		
		public override bool EnableViewState
		{
			get{ return base.EnableViewState; }
			set{ base.EnableViewState = value; }
		}

		/// <summary>
		/// Determines the width of the progress bar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Unit), "100px")]		
		public override Unit Width
		{
			get{ return base.Width; }
			set{ base.Width = value; }
		}

		/// <summary>
		/// Determines the height of the progress bar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Unit), "9px")]		
		public override Unit Height
		{
			get{ return base.Height; }
			set{ base.Height = value; }
		}

		/// <summary>
		/// Determines the border width of the progress bar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Unit), "1px")]		
		public override Unit BorderWidth
		{
			get{ return base.BorderWidth; }
			set{ base.BorderWidth = value; }
		}

		/// <summary>
		/// The setter ignores every value, so the client id stays fixed at "ProgressBar".
		/// </summary>
		[DefaultValue("ProgressBar")]		
		public override string ID
		{
			get{ return base.ID; }
			set{}
		}

		/// <summary>
		/// Determines the border style of the progress bar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(BorderStyle.Solid)]		
		public override BorderStyle BorderStyle
		{
			get{ return base.BorderStyle; }
			set{ base.BorderStyle = value; }
		}

		/// <summary>
		/// Determines the background color of the progress bar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Color), "Blue")]
		public override Color BackColor
		{
			get{ return base.BackColor; }
			set{ base.BackColor = value; }
		}

		/// <summary>
		/// Determines the border color of the progress bar.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(typeof(Color), "Black")]
		public override Color BorderColor
		{
			get{ return base.BorderColor; }
			set{ base.BorderColor = value; }
		}

		/// <summary>
		/// Used internally.  Determines whether the progress bar is visible.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue(false)]
		[LocalizedDescription("LD_ProgressBar_P_Display")]	
		public bool Display
		{
			get
			{
				object s = ViewState["Display"];
				// An unset flag reads as false, matching DefaultValue(false).
				return s != null ? (bool)s : false;
			}
			set { ViewState["Display"] = value; }
		}
		#endregion
		
		/// <summary>
		/// Renders an outer table the size and position of the editor, holding a label cell and a
		/// bar cell. Nothing is written without an owning editor.
		/// </summary>
		protected override void Render( System.Web.UI.HtmlTextWriter writer )
		{
			WebHtmlEditor editor = this.OwnerEditor;
			if ( editor == null )
				return;

					
			// Copies the editor's position so the indicator covers the editor's area.
			if ( editor.Style[ "POSITION" ] != null ) writer.AddStyleAttribute( "POSITION", editor.Style[ "POSITION" ] );
			if ( editor.Style[ "TOP" ] != null ) writer.AddStyleAttribute( "TOP", editor.Style[ "TOP" ] );
			if ( editor.Style[ "LEFT" ] != null ) writer.AddStyleAttribute( "LEFT", editor.Style[ "LEFT" ] );

			if ( !editor.Width.IsEmpty ) writer.AddAttribute( HtmlTextWriterAttribute.Width, editor.Width.ToString( CultureInfo.InvariantCulture ) );
			if ( !editor.Height.IsEmpty ) writer.AddAttribute( HtmlTextWriterAttribute.Height, editor.Height.ToString( CultureInfo.InvariantCulture ) );


			if ( !_BoxBorderColor.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderColor, System.Drawing.ColorTranslator.ToHtml( _BoxBorderColor ) );
			if ( !_BoxBorderWidth.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth, _BoxBorderWidth.ToString( CultureInfo.InvariantCulture ) );
			if ( _BoxBorderStyle != BorderStyle.NotSet ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, _BoxBorderStyle.ToString() );
			if ( !_BoxBackColor.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml( _BoxBackColor ) );

			if ( CssClass.Length > 0 )
				writer.AddAttribute( HtmlTextWriterAttribute.Class, CssClass );

			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, this.ClientID );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );

			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			writer.AddAttribute( HtmlTextWriterAttribute.Align, "center" );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );

			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
			// Font size and family fall back to the editor's font when not set on the bar itself.
			string fontSize = this.Font.Size.IsEmpty ? (editor).GetFontSize() : this.Font.Size.ToString( CultureInfo.InvariantCulture );
			string fontName = this.Font.Name;
			if ( fontName.Length == 0 ) fontName = (editor).GetFontName();
			writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, fontName );
			writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, fontSize );
			if ( this.Font.Bold ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontWeight, "bold" );
			if ( this.Font.Italic ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontStyle, "italic" );

	
			string deco = string.Empty;
			if ( this.Font.Underline == true ) deco = "underline";
			if ( this.Font.Overline == true ) deco += " overline";
			if ( this.Font.Strikeout == true ) deco += " line-through";
			// The check is on length greater than 1, because overline or strikeout alone starts
			// with a space, e.g. " overline".
			if ( deco.Length > 1 ) 
				writer.AddStyleAttribute( HtmlTextWriterStyle.TextDecoration, deco );
			

			if ( !this.ForeColor.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Color, System.Drawing.ColorTranslator.ToHtml( this.ForeColor ) );

			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			writer.Write( this.Text );
			writer.RenderEndTag(); // </TD>
			

			writer.AddAttribute( HtmlTextWriterAttribute.Align, "left" );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );


			// The Box* properties style the outer table; the bar's own border, size and back color
			// style the track div and the fill div.
			if ( !this.BorderColor.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderColor, System.Drawing.ColorTranslator.ToHtml( this.BorderColor ) );
			if ( !this.BorderWidth.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth, this.BorderWidth.ToString( CultureInfo.InvariantCulture ) );
			if ( this.BorderStyle != BorderStyle.NotSet ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, this.BorderStyle.ToString() );

			if ( !this.Height.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.Height, this.Height.ToString( CultureInfo.InvariantCulture ) );
			if ( !this.Width.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.Width, this.Width.ToString( CultureInfo.InvariantCulture ) );

			writer.RenderBeginTag( HtmlTextWriterTag.Div );

			if ( !this.BackColor.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundColor, System.Drawing.ColorTranslator.ToHtml( this.BackColor ) );
			if ( !this.Height.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.Height, this.Height.ToString( CultureInfo.InvariantCulture ) );

			// The fill starts at zero width; its id, built from the editor ID plus "_percentage",
			// is the handle used to resize it.
			writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "0px" );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, editor.ID + "_percentage" );
			writer.RenderBeginTag( HtmlTextWriterTag.Div );
			writer.RenderEndTag();

			writer.RenderEndTag(); // </DIV>

			writer.RenderEndTag(); // </TD>
			writer.RenderEndTag(); // </TR>

			writer.RenderEndTag(); // </TABLE>
			writer.RenderEndTag(); // </TD>
			writer.RenderEndTag(); // </TR>


			writer.RenderEndTag(); // </TABLE>
		}

		protected override Style CreateControlStyle()
		{
			return new BaseStyle( ViewState );
		}

		public override string ToString()
		{
			// Sets the summary text shown for the bar, based on Display.
			if ( !this.Display )
				return "Disabled";
			return "Enabled";
		}	
	}
}
#pragma warning restore 1591
