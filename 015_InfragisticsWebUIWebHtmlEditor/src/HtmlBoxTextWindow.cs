using System;
using System.Web;
using System.Web.UI;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Text;
using System.Globalization;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// The text editing window within the <b>WebHtmlEditor</b>.
	/// </summary>
	[ToolboxItem(false)]
	public class HtmlBoxTextWindow : BaseChildControl
	{
		#region constructors

		internal HtmlBoxTextWindow()
		{
			// The fixed ID "tw" forms part of the client ID that client-side code can look up.
			ID = "tw";
			base.BackColor = Color.White;
		}

		#endregion //constructors

		#region overriden props

		/// <summary>
		/// Returns or sets the ID of the control that can be used for programmatic access. Default is "tw".
		/// </summary>
		[DefaultValue("tw")]
		public override string ID
		{
			get { return base.ID;}
			set { base.ID = value;}
		}

		/// <summary>
		/// Key should not be set by users.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Key
		{
			get 
			{ 
				return base.Key; 
			}
			set 
			{ 
				base.Key = value; 
			}
		}


		/// <summary>
		/// Returns or sets the background color of the Editor
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color),"White")]
		public override Color BackColor
		{
			get
			{ return base.BackColor;}
			set
			{ base.BackColor = value;}
		}

		#endregion //overriden props

		#region props

		/// <summary>
		/// Gets or sets the text that appears in the Editor pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_Text")]
		public string Text
		{
			get 
			{
                // Without an owner editor the pane holds no text of its own: reads give an empty
                // string and writes are dropped.
                WebHtmlEditor htmlEditor = this.OwnerEditor;
                if (htmlEditor != null)
					return htmlEditor.Text; 

				return string.Empty;
			}
			set 
			{
                WebHtmlEditor htmlEditor = this.OwnerEditor;
                if (htmlEditor != null)
					htmlEditor.Text = value; 
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the editor pane's background is transparent.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_Transparent")]
		public bool Transparent
		{
			get
			{
				object v = ViewState["Transparent"];
				if (!(v is bool)) return false;
				return (bool)v;
			}
			set { ViewState["Transparent"] = value;}
		}
		internal bool IsTransparent
		{
			get 
			{
				// The result is computed once and cached; 0 means not yet computed, 1 transparent,
				// -1 opaque. Later changes to Transparent or BackColor are not seen until
				// transparency is reset to 0.
				if (transparency == 0)
					transparency = ((Transparent || BackColor.Equals(Color.Transparent))? 1 : -1);
				return transparency>0;
			}
		}
		internal int transparency;

		/// <summary>
		/// Gets or sets a value that determines whether the window border is rendered in the browser.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_ShowWindowBorder")]
		public bool ShowWindowBorder
		{
			get
			{
				object v = ViewState["ShowWindowBorder"];
				if (!(v is bool)) return false;
				return (bool)v;
			}
			set { ViewState["ShowWindowBorder"] = value;}
		}

		/// <summary>
		/// Gets and sets the image specified by the user to be the background of the <b>WebHtmlEditor</b>. The image should be located in the <b>ImageDirectory</b> if it does not have a valid absolute uri.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_HtmlBoxTextWindow_P_BackgroundImageName")]
		public string BackgroundImageName
		{
			get
			{
				object v = ViewState["BackgroundImageName"];
				if (!(v is string)) return string.Empty;
				return (string)v;
			}
			set { ViewState["BackgroundImageName"] = value;}
		}

		#endregion //props

		#region overriden methods

		/// <summary>
		/// Gets the 'iframe' html tag indicating the tag to be used for rendering the Child Control
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get 
			{ 
                WebHtmlEditor htmlEditor = this.OwnerEditor;
				if (htmlEditor == null)
					return HtmlTextWriterTag.Div;
				// Browsers of type Others get a plain div; all other detected browsers get an
				// iframe.
				return (htmlEditor.DetectedBrowserType == BrowserType.Others)?HtmlTextWriterTag.Div : HtmlTextWriterTag.Iframe; 
			}
		}

		internal string GetBorderStr()
		{
			StringBuilder sb = new StringBuilder();
			// BorderStyle 0 is NotSet, rendered as "solid"; empty width and colour default to 1px
			// and #7F9DB9.
			sb.Append((BorderStyle==0)? "solid": BorderStyle.ToString()).Append(' ');
			sb.Append(BorderWidth.IsEmpty? "1px" : BorderWidth.ToString(CultureInfo.InvariantCulture)). Append(' ');
			sb.Append(BorderColor.IsEmpty? "#7F9DB9" : ColorTranslator.ToHtml(BorderColor));
			return sb.ToString();
		}
		/// <summary>
		/// Populates the HtmlTextWriter using the local attributes
		/// </summary>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
            WebHtmlEditor htmlEditor = this.OwnerEditor;

			if (htmlEditor == null)
				return;

			string fontSize = Font.Size.IsEmpty? "10pt" : Font.Size.ToString(CultureInfo.InvariantCulture);
			string fontName = Font.Name;
			if (fontName.Length == 0)
				fontName = htmlEditor.GetFontName();
			int tabIndex = htmlEditor.TabIndex;
			string accessKey = htmlEditor.AccessKey;
            if (htmlEditor.DetectedBrowserType == BrowserType.CompatibleMozilla)
			{
				// For Mozilla-compatible browsers the styling goes onto a generated body element
				// stored in clientText for the frame's document, rather than onto the frame tag,
				// and the method returns early.
				StringBuilder sb = new StringBuilder("<body");

				if(!IsTransparent)
				{
					if(!BackColor.IsEmpty)
					{
						// An explicit transparent flag suppresses bgcolor so the frame's
						// background can show through.
						sb.Append(" bgcolor='").Append(ColorTranslator.ToHtml(BackColor)).Append("'");
					}
				}

				sb.Append(" style='");

				if(!ForeColor.IsEmpty)
				{
					sb.Append("color:").Append(ColorTranslator.ToHtml(ForeColor)).Append(";");
				}
				if(IsTransparent)
				{
					sb.Append("background-color:transparent;");
				}
				sb.Append("font-family:").Append(fontName).Append(";");
				if(Font.Bold)
				{
					sb.Append("font-weight:bold;");
				}
				if(Font.Italic)
				{
					sb.Append("font-style:italic;");
				}
				// Decorations are joined with spaces into one text-decoration value; with
				// Underline off the value starts with a space, which CSS ignores.
				string sDecoration = string.Empty;
				if(Font.Underline)
				{
					sDecoration = "underline";
				}
				if(Font.Overline)
				{
					sDecoration += " overline";
				}
				if(Font.Strikeout)
				{
					sDecoration += " line-through";
				}
				if(sDecoration.Length > 0)
				{
					sb.Append("text-decoration:").Append(sDecoration).Append(";");
				}
				sb.Append("font-size:").Append(fontSize).Append(";");
				sb.Append("'");
				if(BackgroundImageName.Length > 0)
				{
					sb.Append(" background='").Append(htmlEditor.ImageUrl(BackgroundImageName, null ,ImgState.normal, string.Empty)).Append("'");
				}

				// bool formats as "True" or "False" here.
				sb.Append(string.Format(" spellcheck='{0}'", htmlEditor.EnableSpellCheck));

				sb.Append(">");
				sb.Append(htmlEditor.RealText).Append("</body>");
                htmlEditor.clientText = sb.ToString();
				// The frame's document takes the body from the frame's srcdoc attribute.
				writer.AddAttribute("srcdoc", htmlEditor.clientText);
                if (IsTransparent)
					writer.AddAttribute("ALLOWTRANSPARENCY","true");

				if (!ShowWindowBorder)
					writer.AddAttribute("frameborder", "0");

				writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
				writer.AddAttribute(HtmlTextWriterAttribute.Height, "100%");

				// Frame-specific attributes are added before the base attributes; tab index and
				// access key come from the owner editor, not this pane.
				base.AddAttributesToRender(writer);

                if (htmlEditor.IsSecureConnection)
					writer.AddAttribute(HtmlTextWriterAttribute.Src, htmlEditor.GetSslStub());

				if (tabIndex > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, tabIndex.ToString(CultureInfo.InvariantCulture));	
			
				if (accessKey.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, accessKey);

				return;
			}

            bool bUseCssStyle = (CssClass.Length > 0);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
			if (!ForeColor.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(ForeColor));

			if (bUseCssStyle)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);

			Shared.AddFontAttributes(writer, Font); 
			
			// Only fills in defaults when the font was not set and no CSS class is given, so a
			// class can supply the font instead.
			if (Font.Name.Length == 0 && !bUseCssStyle)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, fontName);

			if (Font.Size.IsEmpty && !bUseCssStyle)
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, fontSize);
			if (BackgroundImageName.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "url("+htmlEditor.ImageUrl(BackgroundImageName, null, ImgState.normal, string.Empty) +")");
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Align,"left");

			Unit height = OwnerEditor.Height;
			// Non-pixel or empty editor heights fall back to 300px, since percentages or ems
			// cannot be subtracted from.
			if (height.IsEmpty || height.Type != UnitType.Pixel)
				height = Unit.Pixel(300);
			// Each toolbar row, plus one when the tab strip is shown, is taken as 25px. Example:
			// 300px with 2 toolbar rows and a tab strip gives 300 - 3*25 = 225px, never less than
			// 50.
			int edH = (int)height.Value - (htmlEditor.tbRows + (htmlEditor.TabStripDisplay? 1 : 0)) * 25;
			if (edH < 50)
				edH = 50;

            // Use the fixed pixel height computed above
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, edH.ToString(CultureInfo.InvariantCulture) + "px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Position,"relative");

			foreach(string str in Attributes.Keys)
			{
				writer.AddAttribute(str, Attributes[str]);
			}

			if (tabIndex > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, tabIndex.ToString(CultureInfo.InvariantCulture));	

			if (accessKey.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, accessKey);

			if (ToolTip.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, ToolTip.Replace(">", "&gt").Replace("<", "&lt"));
		}

		/// <summary>
		/// Renders the contents of the editor pane; at design time a placeholder or the editor's text is written.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
            WebHtmlEditor htmlEditor = this.OwnerEditor;
			if (htmlEditor == null)
				return;

			if (htmlEditor.IsDesignMode)
			{
				// With no text at design time a placeholder heading and paragraph are shown;
				// resource strings fall back to built-in defaults when missing or empty.
				if (htmlEditor.RealText.Length == 0)
				{
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
					writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
					writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");

					writer.RenderBeginTag(HtmlTextWriterTag.Div);
					writer.RenderBeginTag(HtmlTextWriterTag.H1);
					string s = Resolver["DesignTimeVersionLabel"];
					if (s == null || s.Length == 0)
						s = "HTML Editor {0}";
					// Only strings containing "{0}" are formatted, so a localized label without
					// the placeholder is written unchanged.
					if (s.IndexOf("{0}") >= 0)
                        s = string.Format(CultureInfo.InvariantCulture, s, GetAssemblyAttributes().Substring(9));
					writer.Write(s);
					writer.RenderEndTag();
					writer.RenderBeginTag(HtmlTextWriterTag.P);
					s = Resolver["DesignTimeTextLabel"];
					if (s == null || s.Length == 0)
						s = "This is text that is displayed at design time for Infragistics.WebUI.WebHtmlEditor.";
					writer.Write(s);
					writer.RenderEndTag();
					writer.RenderEndTag();
				}
				else
				{					
					writer.Write(htmlEditor.Text);
				}
			}
			base.RenderContents(writer);
		}

		/// <summary>
		/// Creates the control's 'sytle' object
		/// </summary>
		/// <returns>WebControls.Style instance</returns>
		protected override Style CreateControlStyle()
		{
			// The style shares this control's ViewState, so style properties persist with the
			// other view-state values.
			return new BaseStyle(this.ViewState);
		}

		/// <summary>
		/// Returns a String that represents the editor control.
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString() 
		{         
			return string.Empty;                 
		} 

		#endregion //overriden methods

		#region private methods

		private string GetAssemblyAttributes()
		{
			try
			{
				System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
				String[] sName = assem.FullName.Split(new Char[] {','});
                string name = sName[1];
                return name;
			}
			catch (Exception e)
			{
				// Any failure yields the exception message instead, so design-time rendering does
				// not throw here.
				return e.Message.ToString();
			}
		}
		#endregion //private methods
	}
}
