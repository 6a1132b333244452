/*
 * Quick-designer form for the gauge. It adds two buttons, labels and pictures to the base form's
 * basic-settings panel, with their text, images and layout taken from resources. One button opens
 * the gauge wizard modally through the gauge site's IUIService. The other forwards to the base
 * preset handler. The constructor ticks the base preset-reset checkbox before building its own
 * controls.
 */
namespace Infragistics.UltraGauge.Design
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.WebUI.UltraWebGauge;
	using Infragistics.WebUI.Design;


	internal partial class WebGaugeDesignerForm : Infragistics.WebUI.Design.SmartControlDesignerForm
	{	
		/// <summary>
		/// Passes null for the gauge and designer, so the wizard button then does nothing.
		/// </summary>
		public WebGaugeDesignerForm() : this(null, null)
		{
		}

		private Infragistics.WebUI.UltraWebGauge.UltraGauge Gauge
		{
			get { return _Gauge;  }
			set { _Gauge = value; }
		}

		public WebGaugeDesignerForm(UltraGauge gauge, Infragistics.WebUI.Design.SmartControlDesigner designer) 
			: base(gauge, designer, "UltraGauge")
		{
			this.Gauge = gauge;
			
			this.chResetPresetProps.Checked = true;

			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label40 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cmdUltraGaugeDesigner = new Infragistics.Win.Misc.UltraButton();
			this.label16 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cmdPresets = new Infragistics.Win.Misc.UltraButton();
			this.label50 = new System.Windows.Forms.Label();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebGaugeDesignerForm));
			// 
			// label40
			// 
			resources.ApplyResources(this.label40, "label40");
			this.label40.Name = "label40";
			// 
			// label36
			// 
			resources.ApplyResources(this.label36, "label36");
			this.label36.Name = "label36";
			// 
			// pictureBox11
			// 
			resources.ApplyResources(this.pictureBox11, "pictureBox11");
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.TabStop = false;
			// 
			// pictureBox6
			// 
			resources.ApplyResources(this.pictureBox6, "pictureBox6");
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// cmdUltraGaugeDesigner
			// 
			resources.ApplyResources(this.cmdUltraGaugeDesigner, "cmdUltraGaugeDesigner");
			this.cmdUltraGaugeDesigner.Name = "cmdUltraGaugeDesigner";
			this.cmdUltraGaugeDesigner.Click += new System.EventHandler(this.cmdUltraGaugeDesigner_Click);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// cmdPresets
			// 
			resources.ApplyResources(this.cmdPresets, "cmdPresets");
			this.cmdPresets.Name = "cmdPresets";
			this.cmdPresets.Click += new System.EventHandler(this.cmdPresets_Click2);
			// 
			// label50
			// 
			resources.ApplyResources(this.label50, "label50");
			this.label50.Name = "label50";
			// 
			// pictureBox12
			// 
			resources.ApplyResources(this.pictureBox12, "pictureBox12");
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.TabStop = false;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// WebGaugeDesignerForm
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "WebGaugeDesignerForm";
			this.pnlBasicSettings.Controls.Add(this.label40);
			this.pnlBasicSettings.Controls.Add(this.label36);
			this.pnlBasicSettings.Controls.Add(this.pictureBox11);
			this.pnlBasicSettings.Controls.Add(this.pictureBox6);
			this.pnlBasicSettings.Controls.Add(this.label5);
			this.pnlBasicSettings.Controls.Add(this.label6);
			this.pnlBasicSettings.Controls.Add(this.cmdUltraGaugeDesigner);
			this.pnlBasicSettings.Controls.Add(this.label16);
			this.pnlBasicSettings.Controls.Add(this.label7);
			this.pnlBasicSettings.Controls.Add(this.cmdPresets);
			this.pnlBasicSettings.Controls.Add(this.label50);
			this.pnlBasicSettings.Controls.Add(this.pictureBox12);
			this.pnlBasicSettings.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.pnlBasicSettings, "pnlBasicSettings");
			this.pnlBasicSettings.Controls.SetChildIndex(this.pictureBox1, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.pictureBox12, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label50, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.cmdPresets, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label7, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label16, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.cmdUltraGaugeDesigner, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label6, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label5, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.pictureBox6, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.pictureBox11, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label36, 0);
			this.pnlBasicSettings.Controls.SetChildIndex(this.label40, 0);

		}

		/// <summary>
		/// Requires the gauge to be sited with an IUIService; otherwise the click is ignored.
		/// </summary>
		private void cmdUltraGaugeDesigner_Click(object sender, System.EventArgs e)
		{
			#region Show Gauge Wizard
			if (this.Gauge != null)
			{
				// BOGUS CHECK. IMPLEMENTED TO PREVENT EXCEPTION FROM BEING THROWN
				if (this.Gauge == null)
					return;

				// OBTAIN THE UIService
				//
				System.Windows.Forms.Design.IUIService uiService = ((System.Web.UI.Control)this.Gauge).Site.GetService(typeof(System.Windows.Forms.Design.IUIService)) as System.Windows.Forms.Design.IUIService;

				// IF THE UIService IS NOT NULL
				if( uiService != null )
				{
					// CREATE A NEW GAUGE WIZARD FORM
					//
					using (UltraGaugeWizardForm2 form = new UltraGaugeWizardForm2(this.Gauge))
					{
						// SHOW THE FORM
						//
						uiService.ShowDialog(form);
					}
				}
			}
			#endregion Show Gauge Wizard
		}

		private void cmdPresets_Click2(object sender, System.EventArgs e)
		{
			// Call the Base Class's PresetButton-Clicked Event handler.
			this.cmdPresets_Click(sender, e);	
		}
	};
}
