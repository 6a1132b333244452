#region Using directives

using System;
using DesignerHelper = Infragistics.Web.UI.jQuery.Design.DesignerHelper;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.Reflection;
using System.Text;
using Infragistics.Shared;

#endregion //Using directives

namespace Infragistics.WebUI.Design
{
	#region Class WebControlPreviewPane

	/// <summary>
	/// Summary description for WebControlPreviewPane.
	/// </summary>
	public class WebControlPreviewPane : System.Windows.Forms.UserControl
	{
		#region Private Members

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// The browser is created in the constructor and set to null only on dispose.
		/// </summary>
		private IGWebBrowser browser = null;
		private WebControl control = null;
		private bool isBrowserInitialized = false;
		private PresetsManager presetsManager;

		/// <summary>
		/// Path of the igblank.htm copy made beside the active document; it is deleted again on
		/// dispose.
		/// </summary>
		private string _igBlank = String.Empty; 
        private string relativePath = String.Empty;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WebControlPreviewPane"/> class.
		/// </summary>
		public WebControlPreviewPane() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WebControlPreviewPane"/> class.
		/// </summary>
		/// <param name="control">The web control to preview.</param>
		public WebControlPreviewPane(WebControl control)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.control = control;

			browser = new IGWebBrowser();
            this.Controls.Add(browser);
            browser.Dock = System.Windows.Forms.DockStyle.Fill;

			// For some reason, this browser was not in the front and therefore was not clickable. 
			browser.BringToFront();
			browser.Enabled = true;

			browser.ContainingControl = this;
		}
		#endregion Constructor

		#region Properties
		/// <summary>
		/// Gets/sets the control to preview.
		/// </summary>
		/// <value>Set this value if you want to preview a new control.</value>
		public WebControl ControlToPreview
		{
			get { return control; }
			set
			{
				// A new control forces the next refresh to navigate the browser again.
				isBrowserInitialized = false;
				control = value;
			}
		}

		private PresetsManager PresetsManager
		{
			get
			{
				if (null == this.presetsManager)
					this.presetsManager = new PresetsManager();
				return this.presetsManager;
			} 
		} 

		private string RelativePath
		{
			get
			{
                // The result is cached once it is non-empty; an empty result is computed again on
                // each access.
                if (this.relativePath != null && this.relativePath.Length > 0)
					return this.relativePath;

				if (null == this.control || null == this.control.Site)
					return String.Empty;

				string activeDocPath = DesignerHelper.GetActiveDocumentPath(this.control.Site);

                // Copies igblank.htm only when the document folder exists, has no copy of its own
                // and the presets folder has one; File.Copy with overwrite false throws if the
                // target appears in between.
                if (activeDocPath != null && activeDocPath.Length > 0 &&
                    !File.Exists(activeDocPath + "igblank.htm") &&
                    Directory.Exists(activeDocPath) && File.Exists(this.PresetsManager.WebPresetsFolder.FullName + "\\igblank.htm"))
                {
                    this._igBlank = activeDocPath + "igblank.htm";
                    File.Copy(this.PresetsManager.WebPresetsFolder.FullName + "\\igblank.htm", this._igBlank, false);
                }

                string documentURL = String.Empty;
				IWebFormsDocumentService documentService = this.control.Site.GetService(typeof(IWebFormsDocumentService)) as IWebFormsDocumentService;
				if (null != documentService)
					documentURL = documentService.DocumentUrl;

				// Keeps the document URL up to its last slash, e.g. "~/pages/Default.aspx" becomes
				// "~/pages"; a URL with no slash leaves the path empty.
				int lastPos = documentURL.LastIndexOf(@"/");
				if (lastPos >= 0)
					this.relativePath = documentURL.Substring(0, lastPos);
				
				return this.relativePath;
			}
		}
		#endregion Properties


		#region Methods
		private void InitializeBrowser()
		{
			if (this.isBrowserInitialized)
				return;

			// File URLs and an empty path fall back to about:blank.
			if (null != this.RelativePath && this.RelativePath.Length > 0 && !this.RelativePath.StartsWith("file:"))
			{
				// Uses the cached field directly; the property call just above has already filled
				// it.
				this.browser.Navigate(this.relativePath + @"\igblank.htm");
			}
			else
				this.browser.Navigate("about:blank");

			// Pumps messages so the navigation can progress before the document is read.
			Application.DoEvents();

			this.isBrowserInitialized = true;
		}

	
		/// <summary>
		/// Refreshes the contents of the HTML.
		/// </summary>
		/// <param name="designTimeHtml">The html to display.</param>
		public void RefreshPreview(string designTimeHtml)
		{
			// Load the browser document if this is the first time the preview pane had been showed
			InitializeBrowser();

			object document_ = this.browser.GetDocument();

			// Access the interfaces thru reflection so we don't have to reference the MSHTML assembly at compiletime
			Assembly msHtml = Assembly.LoadWithPartialName("Microsoft.mshtml");

			// Without the mshtml interop assembly the preview is left unchanged.
			if (msHtml == null)
				return;

			Type tHTMLDoc = msHtml.GetType("mshtml.IHTMLDocument2");

			if (tHTMLDoc != null && document_ != null)
			{
				const BindingFlags bindingFlags = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;

				string functionScript = string.Empty;
                // Installs a window.onerror handler that returns true, so script errors in the
                // previewed markup are suppressed.
                functionScript = "function ignoreErrors(){return true;}window.onerror=ignoreErrors;";

				// Access the interfaces thru reflection so we don't have to reference the MSHTML assembly at compiletime
				Type tHTMLScript = msHtml.GetType("mshtml.DispHTMLScriptElement");
				Type tHTMLHead = msHtml.GetType("mshtml.DispHTMLHeadElement");
				Type tIHTMLElementCollection = msHtml.GetType("mshtml.IHTMLElementCollection");

				object script = tHTMLDoc.InvokeMember("createElement",bindingFlags,null,document_,new object[]{"SCRIPT"});

				tHTMLScript.GetProperty("type").SetValue(script,"text/javascript", BindingFlags.SetProperty, null, new object[0],System.Globalization.CultureInfo.InvariantCulture);
				tHTMLScript.GetProperty("text").SetValue(script,functionScript, BindingFlags.SetProperty, null, new object[0],System.Globalization.CultureInfo.InvariantCulture);

				object heads = tHTMLDoc.InvokeMember("getElementsByTagName",bindingFlags,null,document_,new object[]{"HEAD"});

				if (heads == null)
					return;

				// Takes the first HEAD element; the script is appended there before the body is
				// rewritten.
				object headEl = tIHTMLElementCollection.InvokeMember("item",bindingFlags,null,heads,new object[]{0,0});

				tHTMLHead.InvokeMember("appendChild",bindingFlags,null,headEl,new object[]{script});

				PropertyInfo propInfo = tHTMLDoc.GetProperty("body");

				if (propInfo != null)
				{
					object body = propInfo.GetValue(document_, new object[0]);

					if (body != null)
					{	
						// Remove the Border Property
						Type tIHTMLStyle = msHtml.GetType("mshtml.IHTMLStyle");
						Type tIHTMLElement = msHtml.GetType("mshtml.IHTMLElement");

						propInfo = tIHTMLElement.GetProperty("style");

						if (propInfo != null)
						{ 
							object style = propInfo.GetValue(body, BindingFlags.GetProperty, null, new object[0],System.Globalization.CultureInfo.InvariantCulture);

							if (style != null)
							{
								propInfo = tIHTMLStyle.GetProperty("border");

								if (propInfo != null && propInfo != null)
									propInfo.SetValue(style,"none", BindingFlags.SetProperty, null, new object[0],System.Globalization.CultureInfo.InvariantCulture);
							}
						}

						// Set the HTML for the body and center it
						propInfo = tIHTMLElement.GetProperty("innerHTML");

						if (propInfo != null)
						{
							// Wraps the markup in a centered div, e.g. "<span/>" becomes "<div
							// align=\"center\"><span/></div>".
							string s = string.Format("<div align=\"center\">{0}</div>",designTimeHtml);

							propInfo.SetValue(body, s, BindingFlags.SetProperty, null, new object[0],System.Globalization.CultureInfo.InvariantCulture);
						}
					}
				}
			}


		}
		/// <summary>
		/// Gets markup from the control itself, else from its designer, else by rendering it inside
		/// a temporary page and form.
		/// </summary>
		public void RefreshPreview()
		{
			if (control == null)
				return; 

			string html = string.Empty;

			if (this.control is IProvideDesignTimeHtml)
				html = ((IProvideDesignTimeHtml)this.control).GetDesignTimeHtml();
			else
			{
				//try to get the ControlDesigner...
				ControlDesigner designer = TypeDescriptor.CreateDesigner(this.control, typeof(IDesigner)) as ControlDesigner;
				
				if (designer != null)
				{
					// The designer is created only for this call and disposed straight after
					// getting the markup.
					designer.Initialize(this.control);
					html = designer.GetDesignTimeHtml();

					designer.Dispose();
					designer = null;
				}
				else
				{
					// Doesn't have a ControlDesigner (e.g. HTML Controls).
	
					Page formPage = new Page();

					try 
					{
						// Use regular rendering to produce a preview.
						StringBuilder sb = new StringBuilder();
						HtmlTextWriter hw = new HtmlTextWriter(new StringWriter(sb));

						// Needs a sited control; the temporary page is removed from the container
						// in finally even when rendering fails.
						this.control.Site.Container.Add(formPage); 
						formPage.Controls.Add(new HtmlForm()); 
						// Adding the control to the temporary form may move it from its current
						// parent.
						formPage.Controls[0].Controls.Add(this.control); 
						this.control.RenderControl(hw); 

						html = sb.ToString();
					}
					catch (HttpException) 
					{
						// Looks like it does not render properly unaided. 
						// Ignore the error.
					}
					finally
					{
						this.control.Site.Container.Remove(formPage);
					}
				}

			}

			RefreshPreview(html);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Manually destroy the browser, to free up managed heap and resources.
				if (null != this.browser)
					this.browser.Dispose();
				this.browser = null;

				if(components != null)
				{
					components.Dispose();
				}

				// Deletion errors are ignored, so a locked copy may remain on disk.
				if (this._igBlank != null && this._igBlank.Length > 0 && File.Exists(this._igBlank)) 
				{
					try
					{
						File.Delete(this._igBlank);
						this._igBlank = String.Empty;
					}
					catch (System.Exception)
					{
					}
				}
			}
			base.Dispose( disposing ); 
		}
		#endregion Methods

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// WebControlPreviewPane
			// 
			this.Name = "WebControlPreviewPane";
			this.Load += new System.EventHandler(this.WebControlPreviewPane_Load);

		}
		#endregion

		#region WebControlPreviewPane Events
		#region WebControlPreviewPane_Load

		private void WebControlPreviewPane_Load(object sender, System.EventArgs e)
		{
			// Clears the flag so every load navigates the browser again.
			this.isBrowserInitialized = false;
			this.InitializeBrowser();
		}
		#endregion Layout_Load
		#endregion WebControlPreviewPane Events
	}
	#endregion Class WebControlPreviewPane
}
