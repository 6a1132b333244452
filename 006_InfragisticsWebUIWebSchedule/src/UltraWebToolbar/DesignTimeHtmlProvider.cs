/*
 * Produces the HTML a designer shows for a toolbar. When the toolbar has items, GetDesignTimeHtml
 * picks a down-level or up-level renderer from BrowserTarget and renders into an in-memory stream.
 * It then reads the stream back either as-is (app styling) or line by line through
 * CssToInlineStyleReader. With no items, it fills a placeholder table template with width, height,
 * the control's name and any absolute-positioning style. The constructor keeps the toolbar and,
 * under app styling, works out the stylesheet folder.
 */
using System;
using System.Text;
using System.IO;
using System.Web.UI;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// Provides the design-time html of the toolbar.
	/// </summary>
	public class DesignTimeHtmlProvider : Infragistics.WebUI.Design.IProvideDesignTimeHtml
	{
		/// <summary>
		/// Placeholders: {0} width, {1} height, {2} the bold name text, {3} extra CSS appended
		/// inside the style attribute.
		/// </summary>
		const string initDesignTimeToolbarHTML = @"<table style='padding-left:5px;font-family:Tahoma;font-size:8pt;color:buttontext;
                background-color:buttonface;border:solid 1px;border-top-color:buttonhighlight;
                border-left-color:buttonhighlight;border-bottom-color:buttonshadow;
                border-right-color:buttonshadow;width:{0};height:{1};cursor:hand;{3}' cellpadding='0'
                cellspacing='0'><tr style='vertical-align:middle;height:100%;'><td align='center'>
                <nobr><div style='font-weight:bold;overflow:auto;text-align:center;'>{2}</div></nobr></td>
                </tr></table>";

		/// <summary>
		/// The toolbar whose design-time html is provided.
		/// </summary>
		private UltraWebToolbar me = null;

		private string designCssPath;
		private Infragistics.WebUI.Shared.IProvideStyleSheet styleSheetProvider;

		public DesignTimeHtmlProvider( UltraWebToolbar ctrl )
			: base()
		{
			me = ctrl;

			// Under app styling the toolbar itself acts as the stylesheet provider, and the folder
			// path is computed once here.
			if ( ctrl.IsAppStyling )
			{
				styleSheetProvider = ctrl;
				this.InitializeDesignCssPath(styleSheetProvider);
			}
		}

		/// <summary>
		/// Prefers the designer site name, then the parent's ID, then the control's own ID.
		/// </summary>
		internal string GetName()
		{
			string controlName;

			if (me.Site != null)
				controlName = me.Site.Name;
			
			else if (me.Parent != null)
				controlName = me.Parent.ID;
			else
				controlName = me.ID;

			return controlName;
		}

		/// <summary>
		/// Walks up the parent chain until a control with a Site is found; yields null when no
		/// ancestor has one.
		/// </summary>
		private System.ComponentModel.ISite EscalateToSite(System.Web.UI.Control control)
		{
			if(control.Site == null && control.Parent != null)
				return EscalateToSite(control.Parent);
			return control.Site;
		}

		#region GetDesignTimeHtml


		//provide a default rendering of the web toolbar if it is constructed without the Page (vs. IIS)
		public string GetDesignTimeHtml()
		{
			string name = this.GetName();
			string html;
			ToolBarRendererBase tBar = null;

			// normal toolbar
			if (me != null && (me.Items.Count > 0))
			{
				System.IO.Stream s = null;
				System.IO.StreamWriter sw = null;
				System.IO.StreamReader sr = null;
				HtmlTextWriter writer = null;
				try 
				{
					s = new MemoryStream();
					sw = new StreamWriter(s);
					writer = new HtmlTextWriter(sw);

					// DownLevel forces the render parameters' browser to "Nav4" before building
					// the down-level renderer; Automatic is rendered the same way as UpLevel.
					if(me.BrowserTarget == BrowserTarget.DownLevel) 
					{ 
						me.rp.Browser = "Nav4";
						tBar = new RenderDownLevelToolbar(me.rp);

					}
					else if(me.BrowserTarget == BrowserTarget.UpLevel ||
						me.BrowserTarget == BrowserTarget.Automatic) 
					{  
						tBar = new RenderUpLevelToolBar(me.rp); 
					}
					
					((System.Web.UI.WebControls.Style)me.rp.toolbarStyle).Reset();
					((System.Web.UI.WebControls.Style)me.rp.toolbarStyle).CopyFrom(me.ControlStyle);

					tBar.Render(writer);
					writer.Flush();
					s.Flush();
				}
				catch (Exception e) 
				{ 
					// Any exception during rendering is caught and its message discarded; the
					// stream is still rewound and read afterward.
					string debug = e.Message; 
				}
				// Writing leaves the position at the end, so without rewinding, reading would
				// return nothing.
				s.Seek(0, SeekOrigin.Begin);

				// When styling is app-based the inline styles are not displayed
				if (me.IsAppStyling)
				{
					sr = new StreamReader(s);
					html = sr.ReadToEnd();
				}
				else
				{ 
					string line;
					System.Text.StringBuilder htmlSB = new System.Text.StringBuilder(4096);
					// Lines are appended without separators, so the result has no line breaks.
					sr = new CssToInlineStyleReader(s);
					while ( (line = sr.ReadLine()) != null)
					{
						htmlSB.Append(line);
					}
					html = htmlSB.ToString();
				}
				writer.Close(); s.Close();
			}
			else
			{
				string width, height;
				// Unset sizes fall back to 350px wide and 22 high.
				width = (me == null || me.Width.IsEmpty)? "350px" :me.Width.ToString();
				height =  (me == null || me.Height.IsEmpty)? "22" : me.Height.ToString();
				string attribs = string.Empty;
				if ( me != null )
				{
					attribs = me.Attributes.CssStyle.Value;
					// Inline style is kept only if it mentions "absolute", so absolute positioning
					// carries over to the placeholder; any other inline style is dropped.
					if (attribs == null || !attribs.Contains("absolute"))
						attribs = string.Empty;
				}
				html = string.Format(initDesignTimeToolbarHTML, width, height, name, attribs);
			}

			return html;
		}
		#endregion // GetDesignTimeHtml

		private string DesignCssPath
		{
			get { return designCssPath; }
		}

		/// <summary>
		/// Keeps only the folder part with slashes normalized, e.g. "styles\blue\bar.css" becomes
		/// "styles/blue/"; a name with no slash yields an empty string.
		/// </summary>
		private void InitializeDesignCssPath(Infragistics.WebUI.Shared.IProvideStyleSheet styleSheetProvider)
		{
			designCssPath = styleSheetProvider.StyleSheetFileName;
			if (designCssPath.IndexOf("\\") >= 0)
				designCssPath = designCssPath.Replace("\\", @"/");
			int ind = designCssPath.LastIndexOf('/');
			designCssPath = ind >= 0 ? designCssPath.Substring(0, ind + 1) : string.Empty;
		}

	}
}
