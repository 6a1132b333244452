/*
 * Design-time support for the web gauge control. It paints a preview of the gauge in the designer,
 * over the nearest ancestor's background color or a checkerboard, and returns the design-time HTML
 * markup. It offers the gauge wizard both as a designer verb and as a smart-tag action. When the
 * markup is requested in dynamic-image mode with the default pipe URL, it may offer once per
 * process to generate an image-pipe page and add it to the project through late-bound calls on the
 * IDE automation object. Initialize and GetDesignTimeHtml both register the tag prefix and switch
 * on custom painting.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using Infragistics.UltraGauge.Resources;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.UltraWebGauge;

namespace Infragistics.UltraGauge.Design
{
	using UltraGauge = Infragistics.WebUI.UltraWebGauge.UltraGauge;

	public class UltraWebGaugeDesigner : SmartControlDesigner
	{ 
		/// <summary>
		/// Smart-tag action list that adds one wizard entry to whatever items the base list
		/// produces.
		/// </summary>
		internal class WebGaugeDesignerActionList : DesignerBaseDesignerActionList 
		{
			public WebGaugeDesignerActionList(IComponent component, EventHandler onQuickDesignClick): base(component, onQuickDesignClick)
			{
			}

			/// <summary>
			/// If the base returns null, null is passed on and nothing is added. The method item
			/// resolves "ShowGaugeWizard" by name on this list, so renaming that public method
			/// breaks the entry. The final false keeps it out of the verb list, where the
			/// constructor's verb already appears.
			/// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = base.GetSortedActionItems();

				if (items != null)
				{
					items.Add( new DesignerActionMethodItem( this, "ShowGaugeWizard", SR.GetString("UltraGauge_Wizard"), false ) );
				}

				return items;
			}

			/// <summary>
			/// Forwards to the owning designer and does nothing when Designer is not an
			/// UltraWebGaugeDesigner.
			/// </summary>
			public void ShowGaugeWizard()
			{
				UltraWebGaugeDesigner d = this.Designer as UltraWebGaugeDesigner;
				if (d != null)
					d.ShowGaugeWizard();
			}
		}

		/// <summary>
		/// The verb is created once here, so the Contains check in Verbs sees the same instance on
		/// every read.
		/// </summary>
		public UltraWebGaugeDesigner()
			: base()
		{
			// CREATE THE DESIGNERVERBS
			//
			_GaugeWizardVerb = new DesignerVerb(SR.GetString("UltraGauge_Wizard"), new EventHandler(VerbGaugeWizard));
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built lazily on first read and cached, so later reads return the same
				// collection.
				if (this._ActionLists == null)
					this._ActionLists = new DesignerActionListCollection(new DesignerActionList[] { new WebGaugeDesignerActionList(this.Component, new EventHandler(this.OnQuickDesignClick)) });
				return this._ActionLists;
			}
		}
		private DesignerActionListCollection _ActionLists;

		/// <summary>
		/// If the component is not an UltraGauge, the form receives null for the gauge.
		/// </summary>
		protected override Infragistics.WebUI.Design.SmartControlDesignerForm CreateQuickDesigner()
		{
			return new WebGaugeDesignerForm(Component as UltraGauge, this);
		}

		/// <summary>
		/// Checks the style's background-color first, then the bgcolor attribute, comparing keys
		/// case-insensitively. For example, a style key "Background-Color" with value "red" yields
		/// Color.Red. It returns Color.Empty when neither key is present.
		/// </summary>
		private System.Drawing.Color GetControlColor(System.Web.UI.CssStyleCollection style, System.Web.UI.AttributeCollection attributes)
		{
			foreach (string key in style.Keys)
			{
				if (key.ToLower() == "background-color")
				{
					return ColorTranslator.FromHtml(style[key]);
				}
			}
			foreach (string key in attributes.Keys)
			{
				if (key.ToLower() == "bgcolor")
				{
					return ColorTranslator.FromHtml(attributes[key]);
				}
			}
			return System.Drawing.Color.Empty;
		}
		/// <summary>
		/// Walks from the gauge itself up through its parents and stops at the first non-empty
		/// color. A WebControl's BackColor wins unless it is empty or transparent, in which case
		/// its style and attributes are checked. Controls that are neither WebControl nor
		/// HtmlControl are passed over. A "transparent" value found in a style still ends the walk,
		/// and OnPaint then treats it like no color.
		/// </summary>
		private System.Drawing.Color GetParentBackColor()
		{
			// Get parent back color
			System.Drawing.Color bgColor = System.Drawing.Color.Empty;
			for (System.Web.UI.Control ctl= this.Component as System.Web.UI.Control;ctl != null && bgColor == System.Drawing.Color.Empty;ctl = ctl.Parent)
			{
				if (ctl is WebControl )
				{
					WebControl webControl = (WebControl)ctl;
					if (webControl.BackColor != System.Drawing.Color.Empty && 
						webControl.BackColor != System.Drawing.Color.Transparent)
					{
						bgColor = webControl.BackColor;
					}
					else
					{
						bgColor = GetControlColor(webControl.Style, webControl.Attributes);
					}
				}
				else if (ctl is HtmlControl )
				{
					HtmlControl htmlControl = (HtmlControl)ctl;
					bgColor = GetControlColor(htmlControl.Style, htmlControl.Attributes);
				}
			}
			return bgColor;
		}

		/// <summary>
		/// Fills the background, then draws the gauge on top, so the order of these steps matters.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			UltraGauge ultraguage = this.Component as UltraGauge;
			if (ultraguage != null)
			{
				// Get parent back color
				System.Drawing.Color bgColor = GetParentBackColor();
				if (bgColor != System.Drawing.Color.Empty && bgColor != System.Drawing.Color.Transparent)
				{
					e.Graphics.Clear(bgColor);
				}
				else
				{
					// The checkerboard stands in for a missing solid background: white first, then
					// gray-and-white squares over the clip area.
					HatchBrush hatchBrush = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.Gainsboro, Color.White);
				
					e.Graphics.Clear (Color.White);
					e.Graphics.FillRectangle(hatchBrush, e.ClipRectangle);
				}

				// The gauge is drawn at the clip rectangle's size, so the preview follows the
				// region being painted.
				ultraguage.Render (e.Graphics, e.ClipRectangle.Size);
			}
		}

		// CREATE THE DESIGNERVERBS
		//

		DesignerVerb GaugeWizardVerb
		{
			get { return this._GaugeWizardVerb; }
		}

		// PROPERTIES
		//

		private bool ReferencesAdded
		{
			get { return this._ReferencesAdded; }
			set { this._ReferencesAdded = value; }
		}

		// Specifies the smart tag collection
		public override DesignerVerbCollection Verbs
		{
			// Adds the wizard verb only when it is absent, so repeated reads of Verbs do not
			// duplicate it.
			get
			{
				DesignerVerbCollection ret_Verbs = base.Verbs;

				if (ret_Verbs.Contains(this.GaugeWizardVerb) == false)
				{
					ret_Verbs.Add(this.GaugeWizardVerb);
				}

				return ret_Verbs;
			}
		}

		#region StaticVariables
		/// <summary>
		/// Class id passed to Type.GetTypeFromCLSID to obtain the environment automation type used
		/// in AddImagePipePage.
		/// </summary>
		private static readonly Guid DesignTimeEnvironmentCLSID = new Guid(0x04A72314,0x32E9,0x48E2,0x9B,0x87,0xA6,0x36,0x03,0x45,0x4F,0x3E);
		#endregion // StaticVariables

		#region PrivateVariables
		private System.ComponentModel.Design.DesignerVerb	_GaugeWizardVerb = null;
		
		private bool _ReferencesAdded = false;
		
		/// <summary>
		/// Static, so it is shared by every designer instance in the process. Once set, no further
		/// image-pipe prompt appears in that process.
		/// </summary>
		private static bool _AlreadyShowedAutoGenerateImagePipeDialog = false;
		#endregion // PrivateVariables

		#region Methods

		// Procedure : AddImagePipePage
		// Purpose   : Generates and adds a pip page to the project
		private void AddImagePipePage (UltraGauge gauge) 
		{
			// find out if they have an image pip page already or not.
			string designTimePath =  Infragistics.Web.UI.jQuery.Design.DesignerHelper.GetActiveDocumentPath(((System.Web.UI.Control)gauge).Site);

			// Without an active document path there is no folder to check, so nothing is done.
			if ( (designTimePath == null) || (designTimePath.Length == 0) )
				return;

			// The pipe page is expected beside the open page. For example, with ImagePipeURL
			// "GaugeImage.aspx" it is looked for in the open page's folder under that name.
			string imagePipeFilePath = System.IO.Path.Combine( System.IO.Path.GetDirectoryName(designTimePath),
				((UltraGauge)gauge).DeploymentScenario.ImagePipeURL);

			bool exists = System.IO.File.Exists (imagePipeFilePath);

			if (!exists)
			{   
				// The flag is set before asking, so answering No also suppresses later prompts. An
				// existing file returns without setting it, so existence is checked again on later
				// calls.
				AlreadyShowedAutoGenerateImagePipeDialog = true; 
				// Ask if they want it auto-generated.
				if (MessageBox.Show(SR.GetString("SR_AutoGenerateImagePipeDialog_Text"), 
					SR.GetString("SR_AutoGenerateImagePipeDialog_Caption"), 
					MessageBoxButtons.YesNo) !=  DialogResult.Yes )
					return;
			}
			else
			{
				return;
			}

			// Write the file into a temp directory
			// generate an image pip file and add it to the project.

			string path = Path.Combine( Path.GetDirectoryName(Path.GetTempFileName()), 
				gauge.DeploymentScenario.ImagePipeURL);

			// Write out the file.
			using (StreamWriter w = new StreamWriter (path,false))
			{   
				w.WriteLine("<%@ Page %>");
				// Registers the gauge's own assembly by full name, so the pipe control resolves to
				// the same assembly the gauge came from.
				w.WriteLine("<%@ Register TagPrefix=\"igGauge\" Assembly=\"" + ((UltraGauge)gauge).GetType().Assembly.FullName + "\" Namespace=\"Infragistics.WebUI.UltraWebGauge\" %>");
				w.WriteLine("<igGauge:GaugeImagePipe ID=\"GaugeImagePipe1\" runat=\"server\" />");
				w.Close();
			}

			const BindingFlags GetProp = 
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;
			const BindingFlags InvkMethod = 
				BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;      
			Type typeEnvironmentData;
			// Passing false returns null instead of throwing when the class id is not registered,
			// and the null check below then skips the project step.
			typeEnvironmentData = Type.GetTypeFromCLSID(DesignTimeEnvironmentCLSID, false);

            if (typeEnvironmentData != null)
            {
                object vsEnvironmentData = Component.Site.GetService(typeEnvironmentData);
                if (vsEnvironmentData != null)
                {
                    // Late-bound chain: active document, then its project item, then the
                    // containing item collection. AddFromFileCopy copies the temp file into the
                    // project, which is why the temp file can be deleted afterwards.
                    object doc = vsEnvironmentData.GetType().InvokeMember("ActiveDocument", GetProp, null, vsEnvironmentData, new Object[] { });

                    object projItem = doc.GetType().InvokeMember("ProjectItem", GetProp, null, doc, new Object[] { });
                    object projItemCol = projItem.GetType().InvokeMember("Collection", GetProp, null, projItem, new Object[] { });
                    projItemCol.GetType().InvokeMember("AddFromFileCopy", InvkMethod, null, projItemCol, new Object[] { path });
                }
            }

			// Delete the temp file, since it's already been copied over.
			File.Delete (path);
		}

		private void VerbGaugeWizard(object sender, EventArgs e)
		{
			ShowGaugeWizard();
		}

		/// <summary>
		/// Needs the component's site to provide an IUIService. Without one, no wizard is shown.
		/// The form is shown modally and disposed when the dialog closes.
		/// </summary>
		private void ShowGaugeWizard()
		{
			// BOGUS CHECK. IMPLEMENTED TO PREVENT EXCEPTION FROM BEING THROWN
			if (this.Component == null)
				return;

			if (this.Component == null)
				return;
			
			// OBTAIN THE UIService
			//
			IUIService uiService = this.Component.Site.GetService(typeof(IUIService)) as IUIService;

			// IF THE UIService IS NOT NULL
			if( uiService != null )
			{
				// CREATE A NEW GAUGE WIZARD FORM
				//
				using (UltraGaugeWizardForm2 form = new UltraGaugeWizardForm2(Component as UltraGauge))
				{
					// SHOW THE FORM
					//
					uiService.ShowDialog(form);
				}
			}
		}
	
		/// <summary>
		/// The public entry always passes true, so tag prefixes are registered on every call.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			return GetDesignTimeHtml(true);
		}

		static bool AlreadyShowedAutoGenerateImagePipeDialog
		{
			get { return _AlreadyShowedAutoGenerateImagePipeDialog; }
			set { _AlreadyShowedAutoGenerateImagePipeDialog = value; }
		}

		/// <summary>
		/// Steps run in order: mark references, possibly offer the image-pipe page, register tag
		/// prefixes, then build the markup.
		/// </summary>
		private string GetDesignTimeHtml(bool calledFromVisualStudioDesigner)
		{
			UltraGauge gauge = this.Component as UltraGauge;

			if (calledFromVisualStudioDesigner && !this.ReferencesAdded && this.Helper != null)
			{
				this.ReferencesAdded = true;
			}
 
			#region Add automatically ImagePipe page
			// Only dynamic-image mode with the exact default URL "GaugeImage.aspx" triggers the
			// offer. Any customized URL never does.
			ImageDeploymentMode deploymentMode = gauge.DeploymentScenario.Mode;
			if (deploymentMode == ImageDeploymentMode.DynamicImages &&
				!AlreadyShowedAutoGenerateImagePipeDialog && 
				gauge.DeploymentScenario.ImagePipeURL == "GaugeImage.aspx")
			{
				AddImagePipePage (gauge);
			}
			#endregion //Add automatically ImagePipe page

			if (calledFromVisualStudioDesigner)
			{
				RegisterTagPrefixes();
			}

			// True when the gauge sits inside a UserControl but the root being designed is not
			// that user control: no root designer, a master page, or any other non-UserControl
			// root. This is the case of a page hosting a user control that contains the gauge.
			bool outOfUserControlDesigner = IsInUserControl() && ( this.RootDesigner == null || this.RootDesigner.Component is System.Web.UI.MasterPage || !(this.RootDesigner.Component is System.Web.UI.UserControl) );
			// The preset preview, recognized as a page whose single control has ID
			// "PresetPreviewForm", and the out-of-user-control case get a real rendered image.
			// Every other case gets only a div carrying the common attributes.
			if ( (gauge.Page != null && gauge.Page.Controls != null && gauge.Page.Controls.Count==1 && gauge.Page.Controls[0].ID == "PresetPreviewForm") || outOfUserControlDesigner )
			{
				// The name of a fresh temp file with its extension changed; for example,
				// "tmp1A.tmp" becomes "tmp1A.png". The gauge is saved there at its run-time size
				// and referenced through a file URL.
				string fileName = Path.ChangeExtension(Path.GetTempFileName(), "png");
				gauge.SaveTo(fileName, GaugeImageType.Png, gauge.GetRunTimeImageSize());
				return "<div><img src=\"file://" + fileName + "\"" + gauge.GetCommonProps(false, true) + "></div>";
			}

			return "<div" + gauge.GetCommonProps(false, true) + "></div>";
		}

		/// <summary>
		/// Returns false when the component is not a gauge; otherwise walks the parent chain
		/// looking for any UserControl.
		/// </summary>
		bool IsInUserControl()
		{
			UltraGauge gauge = this.Component as UltraGauge;
			if(gauge == null)
				return false;

			System.Web.UI.Control parent = gauge.Parent;
			while(parent != null)
			{
				if(parent is System.Web.UI.UserControl)
					return true;
				parent = parent.Parent;
			}
			return false;
		}


		/// <summary>
		/// Registration runs after base.Initialize has attached the component.
		/// </summary>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize (component);

			this.RegisterTagPrefixes();
		}

		/// <summary>
		/// Also turns on custom painting, which is what routes drawing through OnPaint. A
		/// NotSupportedException from prefix registration is swallowed, so hosts without that
		/// support continue.
		/// </summary>
		private void RegisterTagPrefixes()
		{
			this.SetViewFlags(ViewFlags.CustomPaint, true);

			WebFormsReferenceManager refMgr = this.RootDesigner.ReferenceManager;
			if (refMgr != null)
			{
				try 
				{
					refMgr.RegisterTagPrefix(typeof(ResourcesPlaceHolderControl));
				} 
				catch (System.NotSupportedException)
				{
				}
			}
		}
		#endregion // Methods
	}
}
