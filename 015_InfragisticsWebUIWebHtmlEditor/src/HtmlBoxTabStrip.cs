using System;
using System.ComponentModel;
using System.Drawing;

using System.Drawing.Design;
using System.Globalization;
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
	/// Html Box Tab Strip object that allows developers to add features to the tab container of the HTML Editor. 
	/// </summary>
	[System.ComponentModel.ToolboxItem( false )]
	public class HtmlBoxTabStrip : BaseChildControl
	{
		private string _DesignText = "";
		private string _HtmlText = "";

		internal HtmlBoxTabStrip()
		{
			base.ID = "ts";
		}

		#region Properties

		[DefaultValue("ts")]
		public override string ID
		{
			get{ return base.ID; }
			set{ base.ID = value; }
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
		/// The client script looks up the two tab cells by these suffixed ids.
		/// </summary>
		internal string DesignTabID
		{
			get{ return this.ClientID + "_d"; }
		}

		internal string HtmlTabID
		{
			get{ return this.ClientID + "_h"; }
		}

		/// <summary>
		/// Determines the color of the tab container region when it is highlighted/selected.  Example:  <i>Blue</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_HighlightBackColor")]
		[DefaultValue(typeof(Color), "")]		
		public Color HighlightBackColor
		{
			get
			{
				// Reading does not force creation of the control style, so an untouched strip
				// reports Empty and adds nothing to view state.
				return ControlStyleCreated ? ((HighlightStyle)ControlStyle).HighlightBackColor : Color.Empty;
			}
			// Setting creates the HighlightStyle via CreateControlStyle; the cast relies on that
			// override.
			set{ ((HighlightStyle)this.ControlStyle).HighlightBackColor = value; }
		}

		/// <summary>
		/// Determines the border color of the tab container region when it is highlighted/selected.  Example:  <i>Blue</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_HighlightBorderColor")]
		[DefaultValue(typeof(Color), "")]		
		public Color HighlightBorderColor
		{
			get
			{
				object c = ViewState[ "HighlightBorderColor" ];
				return c is Color ? (Color)c : Color.Empty;
			}
			set{ ViewState[ "HighlightBorderColor" ] = value; }
		}

		/// <summary>
		/// Determines the color of the text within the tab container region when it is highlighted/selected.  Example:  <i>Red</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_HighlightForeColor")]
		[DefaultValue(typeof(Color), "")]		
		public Color HighlightForeColor
		{
			get
			{
				return ControlStyleCreated ? ((HighlightStyle)ControlStyle).HighlightForeColor : Color.Empty;
			}
			set{ ((HighlightStyle)this.ControlStyle).HighlightForeColor = value; }
		}

		/// <summary>
		/// Determines the style of the border color of the tab container region when it is highlighted/selected. Example:  <i>Dotted</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_HighlightBorderStyle")]
		[DefaultValue(BorderStyle.NotSet )]		
		public BorderStyle HighlightBorderStyle
		{
			get
			{
				object s = ViewState[ "HighlightBorderStyle"];
				return s is BorderStyle ? (BorderStyle)s : BorderStyle.NotSet;
			}
			set{ ViewState[ "HighlightBorderStyle"] = value; }
		}

		/// <summary>
		/// Determines the style of the image displayed in the HTML tab container region.  Example:  <i>html.gif</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue("html.gif")]		
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_HtmlImageName")]
		public string HtmlImageName
		{
			get
			{
				object o = ViewState[ "HtmlImageName"];
				return o != null ? (string)o : "html.gif";
			}
			set{ ViewState[ "HtmlImageName"] = value; }
		}

		/// <summary>
		/// Determines the type of text displayed in the HTML tab container region.  Example:  <i>HTML</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue("")]		
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_HtmlText")]
		public string HtmlText
		{
			get{ return _HtmlText; }
			set{ _HtmlText = value; }
		}

		/// <summary>
		/// Determines the style of the image displayed in the design tab container region.  Example:  <i>design.gif</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue("design.gif")]		
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_DesignImageName")]
		public string DesignImageName
		{
			get
			{
				object o = ViewState[ "DesignImageName"];
				return o!= null?(string)o:"design.gif";
			}
			set{ ViewState[ "DesignImageName"] = value; }
		}

		/// <summary>
		/// Determines the type of text displayed in the design tab container region.  Example:  <i>Design</i>
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue("")]		
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_DesignText")]
		public string DesignText 
		{
			get{ return _DesignText; }
			set{ _DesignText = value; }
		}

		/// <summary>
		/// Determines the background image of the tab strip.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_HtmlBoxTabStrip_P_BackgroundImage")]
		public string BackgroundImage
		{
			get
			{
				object s = ViewState[ "BackgroundImage" ];
				return s is string ? (string)s : string.Empty;
			}
			set{ ViewState[ "BackgroundImage"] = value ; }
		}

		#endregion

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Table; }
		}

		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			WebHtmlEditor editor = this.OwnerEditor;
			if ( editor == null )
				return;
			// A zero width stretches the table to 100%, while a width that is set is still
			// rendered by the base attributes.
			if ( this.Width.Value == 0 )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Width, "100%" ); // Controlling width this way allows for trusting Width property
			
			writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, this.BorderStyle.ToString() );
			
			writer.AddAttribute( "border", "0" );
			writer.AddAttribute( "cellpadding", "0" );
			writer.AddAttribute( "cellspacing", "0" );

			// The base attributes are added after the fixed ones, so the control's own style
			// values come later in the output.
			base.AddAttributesToRender (writer);

			if ( this.Font.Size.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, editor.GetFontSize() );
			if ( this.Font.Name.Length == 0 ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, editor.GetFontName() );
			writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
		}

		protected override void RenderContents( HtmlTextWriter writer )
		{
			WebHtmlEditor editor = this.OwnerEditor;
			if ( editor == null )
				return;

			// Use resource text when the properties are not set.
			string designText = this._DesignText;
			// Fallback order is the property, then the localized resource, then the literal
			// "Design" or "HTML".
			if ( string.IsNullOrEmpty( designText ) ) 
				designText = Resolver["DesignText"];
			if (designText == null || designText.Length == 0 )
				designText = "Design";
			string htmlText = this._HtmlText;
			if ( string.IsNullOrEmpty( htmlText ) )
				htmlText = Resolver["HtmlText"];
			if (htmlText == null || htmlText.Length == 0 )
				htmlText = "HTML";

			string backgroundImageUrl = this.BackgroundImage;
			// The default background image is used only when no image is set and the editor asks
			// for background images.
			if ( backgroundImageUrl.Length == 0 && editor.UseDefaultStyles == UseDefaultStyles.BackgroundImages )
				backgroundImageUrl = "backimagerow.gif";
			// Values of 2 characters or fewer are treated as no image and produce no background
			// style.
			if ( backgroundImageUrl.Length > 2 )
				backgroundImageUrl = string.Format( CultureInfo.InvariantCulture, "url({0})", editor.ImageUrl( backgroundImageUrl, null, ImgState.normal, string.Empty ) );
			else backgroundImageUrl = null;

			writer.RenderBeginTag( HtmlTextWriterTag.Tr );
        
			if ( backgroundImageUrl != null ) writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundImage, backgroundImageUrl );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
        
			writer.AddAttribute( "border", "0" );
			writer.RenderBeginTag( HtmlTextWriterTag.Table );
			writer.RenderBeginTag( HtmlTextWriterTag.Tr );

			// Click scripting and the pointer cursor are emitted only when both the editor and the
			// strip are enabled.
			bool writeScript = editor.Enabled0 && this.Enabled; // Only call javascript when enabled.
			if ( writeScript )
			{
				// Call the 'click' scripting but do NOT select the default tab yet.
				WriteScript( writer, editor, String.Format( CultureInfo.InvariantCulture, "iged_act('{0}',false)", ActionType.ChangeView ), false );
				writer.AddStyleAttribute( "cursor", "pointer" );
			}

			writer.AddAttribute( "nowrap", "true" );
			writer.AddStyleAttribute( "padding", "2px" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth, "1px" );

			Shared.AddFontAttributes( writer, this.Font );
			if ( this.Font.Size.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, editor.GetFontSize() );
			if ( this.Font.Name.Length == 0 ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, editor.GetFontName() );

			Color highlightBackColor = this.HighlightBackColor;
			string htmlColor = highlightBackColor.IsEmpty ? string.Empty : ColorTranslator.ToHtml(highlightBackColor);
			// The design tab always gets the highlight look. Under default styles, unset values
			// fall back to white, #316AC5 and a Solid border.
			if ( htmlColor.Length == 0 && editor.UseDefaultStyles != UseDefaultStyles.None ) htmlColor = "white";
			if ( htmlColor.Length > 0 ) writer.AddStyleAttribute( HtmlTextWriterStyle.BackgroundColor, htmlColor );

			highlightBackColor = this.HighlightBorderColor;
			htmlColor = highlightBackColor.IsEmpty ? string.Empty : ColorTranslator.ToHtml(highlightBackColor);
			if ( htmlColor.Length == 0 && editor.UseDefaultStyles != UseDefaultStyles.None ) htmlColor = "#316AC5";
			if ( htmlColor.Length > 0 ) writer.AddStyleAttribute( HtmlTextWriterStyle.BorderColor, htmlColor );

			highlightBackColor = this.HighlightForeColor;
			htmlColor = highlightBackColor.IsEmpty ? string.Empty : ColorTranslator.ToHtml(highlightBackColor);
			if ( htmlColor.Length > 0 ) writer.AddStyleAttribute( HtmlTextWriterStyle.Color, htmlColor );

			BorderStyle highlightBorderStyle = this.HighlightBorderStyle;
			if ( highlightBorderStyle == BorderStyle.NotSet && editor.UseDefaultStyles != UseDefaultStyles.None )
				highlightBorderStyle = BorderStyle.Solid;
			if ( highlightBorderStyle != BorderStyle.NotSet )
				writer.AddStyleAttribute( HtmlTextWriterStyle.BorderStyle, highlightBorderStyle.ToString() );

			writer.AddAttribute( HtmlTextWriterAttribute.Id, this.DesignTabID );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			if ( this.DesignImageName.Length > 0 )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Src, editor.ImageUrl( this.DesignImageName, null, ImgState.normal, string.Empty ) );
				// Section 508 Compliance. Since we create the HTML for the image we need to specify the ALT tag.
				WebHtmlEditor _wwhe = (WebHtmlEditor)this.Parent;
				if (_wwhe.Section508Compliant )
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, designText);
				writer.RenderBeginTag( HtmlTextWriterTag.Img );
				writer.RenderEndTag();
			}

			writer.Write( "&nbsp;" );
			writer.Write( designText );
			writer.Write( "&nbsp;" );
			writer.RenderEndTag();

			// The HTML tab sends true as the second argument, where the design tab sends false.
			if ( writeScript )
			{
				writer.AddAttribute( "onclick", String.Format( CultureInfo.InvariantCulture, "iged_act('{0}',true)", ActionType.ChangeView ) );
				WriteScript( writer, editor, String.Format( CultureInfo.InvariantCulture, "iged_act('{0}',true)", ActionType.ChangeView ), false );
				writer.AddStyleAttribute( "cursor", "pointer" );
			}

			writer.AddAttribute( "nowrap", "true" );
			writer.AddStyleAttribute( "padding", "2px" );
			writer.AddStyleAttribute( HtmlTextWriterStyle.BorderWidth, "1px" );

			Shared.AddFontAttributes( writer, this.Font );

			if ( this.Font.Size.IsEmpty ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontSize, editor.GetFontSize() );
			if ( this.Font.Name.Length == 0 ) writer.AddStyleAttribute( HtmlTextWriterStyle.FontFamily, editor.GetFontName() );

			// The HTML tab uses the plain ForeColor, so only the design tab renders with the
			// highlight styling.
			if ( !this.ForeColor.IsEmpty )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Color, System.Drawing.ColorTranslator.ToHtml( this.ForeColor ) );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, this.HtmlTabID );
			writer.RenderBeginTag( HtmlTextWriterTag.Td );
			if ( this.HtmlImageName.Length > 0 )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Src, editor.ImageUrl( this.HtmlImageName, null, ImgState.normal, string.Empty ) );
				// Section 508 Compliance. Since we create the HTML for the image we need to specify the ALT tag.
				WebHtmlEditor _wwhe = (WebHtmlEditor)this.Parent;
				if (_wwhe.Section508Compliant )
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, htmlText);
				writer.RenderBeginTag( HtmlTextWriterTag.Img );
				writer.RenderEndTag();
			}

			writer.Write( "&nbsp;" );
			writer.Write( htmlText );
			writer.Write( "&nbsp;" );
			writer.RenderEndTag();

			
			// Closes the inner row, inner table, outer cell and outer row. The table itself is
			// closed by the base render.
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}


		/// <summary>
		/// Used internally to get an instance of the control style used to implement the
		/// highlight properties of the tab strip.
		/// </summary>
		protected override Style CreateControlStyle()
		{
			// The highlight colors are stored in this style, backed by the control's view state.
			return new HighlightStyle( ViewState );
		}

		public override string ToString () 
		{
			WebHtmlEditor editor = this.OwnerEditor;
			if ( editor == null )
				return string.Empty;

			// Returns the summary text of the strip, based on the editor's TabStripDisplay.
			if ( ! editor.TabStripDisplay )
				return "Hidden";
			return "Visible";
		}
	}
}
#pragma warning restore 1591
