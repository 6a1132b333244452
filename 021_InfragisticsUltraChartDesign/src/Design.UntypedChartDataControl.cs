/*
 * Hosts two launch choices inside a chart designer dialog. One button creates a chart wizard and
 * shows it for the dialog's chart, and the other passes the click to the dialog's presets handler.
 * The constructor overwrites the resource-loaded texts with strings from StringResources. The
 * owning dialog has to assign ParentDialog before either button is used.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Infragistics.UltraChart.Design
{
	/// <summary>
	/// Summary description for ChartBasicSettingsPanel.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public class ChartBasicSettingsPanel : System.Windows.Forms.UserControl
	{

		private Infragistics.Win.Misc.UltraButton DS_WizardLaunchButton;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label DS_BasicSettingsText;
		private NewLabelControl DS_WizardLaunchTask;
		private System.Windows.Forms.Label DS_WizardLaunchTask3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label DS_PresetLaunchTask3;
		private NewLabelControl DS_PresetLaunchTask;
		private Infragistics.Win.Misc.UltraButton DS_PresetLaunchButton;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set only through the write-only ParentDialog property, and null until the owner assigns
		/// it.
		/// </summary>
		private ChartDesignerDialog _ParentDialog;
		/// <summary>
		/// Holds the last wizard created by the wizard button and is replaced on each click.
		/// </summary>
		private ChartWizard wiz;
		public ChartBasicSettingsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent so these lookups replace the resource texts and the
			// placeholder key strings set on the two task labels.
			DS_BasicSettingsText.Text = StringResources.GetString("DS_BasicSettingsText");
			DS_WizardLaunchTask.Text1 = StringResources.GetString("DS_WizardLaunchTask1");
			DS_WizardLaunchTask.Text2 = StringResources.GetString("DS_WizardLaunchTask2");
			DS_WizardLaunchTask3.Text = StringResources.GetString("DS_WizardLaunchTask3");
			DS_WizardLaunchButton.Text = StringResources.GetString("DS_WizardLaunchButton");
			DS_PresetLaunchTask.Text1 = StringResources.GetString("DS_PresetLaunchTask1");
			DS_PresetLaunchTask.Text2 = StringResources.GetString("DS_PresetLaunchTask2");
			DS_PresetLaunchTask3.Text = StringResources.GetString("DS_PresetLaunchTask3");
			DS_PresetLaunchButton.Text = StringResources.GetString("DS_PresetLaunchButton");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(ChartBasicSettingsPanel));
			this.DS_WizardLaunchButton = new Infragistics.Win.Misc.UltraButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.DS_BasicSettingsText = new System.Windows.Forms.Label();
			this.DS_WizardLaunchTask = new NewLabelControl();
			this.DS_WizardLaunchTask3 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.DS_PresetLaunchTask3 = new System.Windows.Forms.Label();
			this.DS_PresetLaunchTask = new NewLabelControl();
			this.DS_PresetLaunchButton = new Infragistics.Win.Misc.UltraButton();
			this.SuspendLayout();
			// 
			// DS_WizardLaunchButton
			// 
			this.DS_WizardLaunchButton.AccessibleDescription = ((string)(resources.GetObject("DS_WizardLaunchButton.AccessibleDescription")));
			this.DS_WizardLaunchButton.AccessibleName = ((string)(resources.GetObject("DS_WizardLaunchButton.AccessibleName")));
			this.DS_WizardLaunchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_WizardLaunchButton.Anchor")));
			this.DS_WizardLaunchButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DS_WizardLaunchButton.BackgroundImage")));
			this.DS_WizardLaunchButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_WizardLaunchButton.Dock")));
			this.DS_WizardLaunchButton.Enabled = ((bool)(resources.GetObject("DS_WizardLaunchButton.Enabled")));
			this.DS_WizardLaunchButton.Font = ((System.Drawing.Font)(resources.GetObject("DS_WizardLaunchButton.Font")));
			this.DS_WizardLaunchButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_WizardLaunchButton.ImeMode")));
			this.DS_WizardLaunchButton.Location = ((System.Drawing.Point)(resources.GetObject("DS_WizardLaunchButton.Location")));
			this.DS_WizardLaunchButton.Name = "DS_WizardLaunchButton";
			this.DS_WizardLaunchButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_WizardLaunchButton.RightToLeft")));
			this.DS_WizardLaunchButton.Size = ((System.Drawing.Size)(resources.GetObject("DS_WizardLaunchButton.Size")));
			this.DS_WizardLaunchButton.TabIndex = ((int)(resources.GetObject("DS_WizardLaunchButton.TabIndex")));
			this.DS_WizardLaunchButton.Text = resources.GetString("DS_WizardLaunchButton.Text");
			this.DS_WizardLaunchButton.Visible = ((bool)(resources.GetObject("DS_WizardLaunchButton.Visible")));
			this.DS_WizardLaunchButton.Click += new System.EventHandler(this.DS_WizardLaunchButton_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = ((string)(resources.GetObject("pictureBox1.AccessibleDescription")));
			this.pictureBox1.AccessibleName = ((string)(resources.GetObject("pictureBox1.AccessibleName")));
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
			this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
			this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
			this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
			this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
			this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
			this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
			this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
			this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
			// 
			// DS_BasicSettingsText
			// 
			this.DS_BasicSettingsText.AccessibleDescription = ((string)(resources.GetObject("DS_BasicSettingsText.AccessibleDescription")));
			this.DS_BasicSettingsText.AccessibleName = ((string)(resources.GetObject("DS_BasicSettingsText.AccessibleName")));
			this.DS_BasicSettingsText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_BasicSettingsText.Anchor")));
			this.DS_BasicSettingsText.AutoSize = ((bool)(resources.GetObject("DS_BasicSettingsText.AutoSize")));
			this.DS_BasicSettingsText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_BasicSettingsText.Dock")));
			this.DS_BasicSettingsText.Enabled = ((bool)(resources.GetObject("DS_BasicSettingsText.Enabled")));
			this.DS_BasicSettingsText.Font = ((System.Drawing.Font)(resources.GetObject("DS_BasicSettingsText.Font")));
			this.DS_BasicSettingsText.Image = ((System.Drawing.Image)(resources.GetObject("DS_BasicSettingsText.Image")));
			this.DS_BasicSettingsText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DS_BasicSettingsText.ImageAlign")));
			this.DS_BasicSettingsText.ImageIndex = ((int)(resources.GetObject("DS_BasicSettingsText.ImageIndex")));
			this.DS_BasicSettingsText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_BasicSettingsText.ImeMode")));
			this.DS_BasicSettingsText.Location = ((System.Drawing.Point)(resources.GetObject("DS_BasicSettingsText.Location")));
			this.DS_BasicSettingsText.Name = "DS_BasicSettingsText";
			this.DS_BasicSettingsText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_BasicSettingsText.RightToLeft")));
			this.DS_BasicSettingsText.Size = ((System.Drawing.Size)(resources.GetObject("DS_BasicSettingsText.Size")));
			this.DS_BasicSettingsText.TabIndex = ((int)(resources.GetObject("DS_BasicSettingsText.TabIndex")));
			this.DS_BasicSettingsText.Text = resources.GetString("DS_BasicSettingsText.Text");
			this.DS_BasicSettingsText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DS_BasicSettingsText.TextAlign")));
			this.DS_BasicSettingsText.Visible = ((bool)(resources.GetObject("DS_BasicSettingsText.Visible")));
			// 
			// DS_WizardLaunchTask
			// 
			this.DS_WizardLaunchTask.AccessibleDescription = ((string)(resources.GetObject("DS_WizardLaunchTask.AccessibleDescription")));
			this.DS_WizardLaunchTask.AccessibleName = ((string)(resources.GetObject("DS_WizardLaunchTask.AccessibleName")));
			this.DS_WizardLaunchTask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_WizardLaunchTask.Anchor")));
			this.DS_WizardLaunchTask.AutoScroll = ((bool)(resources.GetObject("DS_WizardLaunchTask.AutoScroll")));
			this.DS_WizardLaunchTask.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DS_WizardLaunchTask.AutoScrollMargin")));
			this.DS_WizardLaunchTask.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DS_WizardLaunchTask.AutoScrollMinSize")));
			this.DS_WizardLaunchTask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DS_WizardLaunchTask.BackgroundImage")));
			this.DS_WizardLaunchTask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_WizardLaunchTask.Dock")));
			this.DS_WizardLaunchTask.Enabled = ((bool)(resources.GetObject("DS_WizardLaunchTask.Enabled")));
			this.DS_WizardLaunchTask.Font = ((System.Drawing.Font)(resources.GetObject("DS_WizardLaunchTask.Font")));
			this.DS_WizardLaunchTask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_WizardLaunchTask.ImeMode")));
			this.DS_WizardLaunchTask.Location = ((System.Drawing.Point)(resources.GetObject("DS_WizardLaunchTask.Location")));
			this.DS_WizardLaunchTask.Name = "DS_WizardLaunchTask";
			this.DS_WizardLaunchTask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_WizardLaunchTask.RightToLeft")));
			this.DS_WizardLaunchTask.Size = ((System.Drawing.Size)(resources.GetObject("DS_WizardLaunchTask.Size")));
			this.DS_WizardLaunchTask.TabIndex = ((int)(resources.GetObject("DS_WizardLaunchTask.TabIndex")));
			this.DS_WizardLaunchTask.Text1 = "DS_WizardLaunchTask1";
			this.DS_WizardLaunchTask.Text2 = "DS_WizardLaunchTask2";
			this.DS_WizardLaunchTask.Visible = ((bool)(resources.GetObject("DS_WizardLaunchTask.Visible")));
			// 
			// DS_WizardLaunchTask3
			// 
			this.DS_WizardLaunchTask3.AccessibleDescription = ((string)(resources.GetObject("DS_WizardLaunchTask3.AccessibleDescription")));
			this.DS_WizardLaunchTask3.AccessibleName = ((string)(resources.GetObject("DS_WizardLaunchTask3.AccessibleName")));
			this.DS_WizardLaunchTask3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_WizardLaunchTask3.Anchor")));
			this.DS_WizardLaunchTask3.AutoSize = ((bool)(resources.GetObject("DS_WizardLaunchTask3.AutoSize")));
			this.DS_WizardLaunchTask3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_WizardLaunchTask3.Dock")));
			this.DS_WizardLaunchTask3.Enabled = ((bool)(resources.GetObject("DS_WizardLaunchTask3.Enabled")));
			this.DS_WizardLaunchTask3.Font = ((System.Drawing.Font)(resources.GetObject("DS_WizardLaunchTask3.Font")));
			this.DS_WizardLaunchTask3.Image = ((System.Drawing.Image)(resources.GetObject("DS_WizardLaunchTask3.Image")));
			this.DS_WizardLaunchTask3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DS_WizardLaunchTask3.ImageAlign")));
			this.DS_WizardLaunchTask3.ImageIndex = ((int)(resources.GetObject("DS_WizardLaunchTask3.ImageIndex")));
			this.DS_WizardLaunchTask3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_WizardLaunchTask3.ImeMode")));
			this.DS_WizardLaunchTask3.Location = ((System.Drawing.Point)(resources.GetObject("DS_WizardLaunchTask3.Location")));
			this.DS_WizardLaunchTask3.Name = "DS_WizardLaunchTask3";
			this.DS_WizardLaunchTask3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_WizardLaunchTask3.RightToLeft")));
			this.DS_WizardLaunchTask3.Size = ((System.Drawing.Size)(resources.GetObject("DS_WizardLaunchTask3.Size")));
			this.DS_WizardLaunchTask3.TabIndex = ((int)(resources.GetObject("DS_WizardLaunchTask3.TabIndex")));
			this.DS_WizardLaunchTask3.Text = resources.GetString("DS_WizardLaunchTask3.Text");
			this.DS_WizardLaunchTask3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DS_WizardLaunchTask3.TextAlign")));
			this.DS_WizardLaunchTask3.Visible = ((bool)(resources.GetObject("DS_WizardLaunchTask3.Visible")));
			// 
			// pictureBox4
			// 
			this.pictureBox4.AccessibleDescription = ((string)(resources.GetObject("pictureBox4.AccessibleDescription")));
			this.pictureBox4.AccessibleName = ((string)(resources.GetObject("pictureBox4.AccessibleName")));
			this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox4.Anchor")));
			this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
			this.pictureBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox4.Dock")));
			this.pictureBox4.Enabled = ((bool)(resources.GetObject("pictureBox4.Enabled")));
			this.pictureBox4.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox4.Font")));
			this.pictureBox4.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox4.ImeMode")));
			this.pictureBox4.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox4.Location")));
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox4.RightToLeft")));
			this.pictureBox4.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox4.Size")));
			this.pictureBox4.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox4.SizeMode")));
			this.pictureBox4.TabIndex = ((int)(resources.GetObject("pictureBox4.TabIndex")));
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Text = resources.GetString("pictureBox4.Text");
			this.pictureBox4.Visible = ((bool)(resources.GetObject("pictureBox4.Visible")));
			// 
			// DS_PresetLaunchTask3
			// 
			this.DS_PresetLaunchTask3.AccessibleDescription = ((string)(resources.GetObject("DS_PresetLaunchTask3.AccessibleDescription")));
			this.DS_PresetLaunchTask3.AccessibleName = ((string)(resources.GetObject("DS_PresetLaunchTask3.AccessibleName")));
			this.DS_PresetLaunchTask3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_PresetLaunchTask3.Anchor")));
			this.DS_PresetLaunchTask3.AutoSize = ((bool)(resources.GetObject("DS_PresetLaunchTask3.AutoSize")));
			this.DS_PresetLaunchTask3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_PresetLaunchTask3.Dock")));
			this.DS_PresetLaunchTask3.Enabled = ((bool)(resources.GetObject("DS_PresetLaunchTask3.Enabled")));
			this.DS_PresetLaunchTask3.Font = ((System.Drawing.Font)(resources.GetObject("DS_PresetLaunchTask3.Font")));
			this.DS_PresetLaunchTask3.Image = ((System.Drawing.Image)(resources.GetObject("DS_PresetLaunchTask3.Image")));
			this.DS_PresetLaunchTask3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DS_PresetLaunchTask3.ImageAlign")));
			this.DS_PresetLaunchTask3.ImageIndex = ((int)(resources.GetObject("DS_PresetLaunchTask3.ImageIndex")));
			this.DS_PresetLaunchTask3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_PresetLaunchTask3.ImeMode")));
			this.DS_PresetLaunchTask3.Location = ((System.Drawing.Point)(resources.GetObject("DS_PresetLaunchTask3.Location")));
			this.DS_PresetLaunchTask3.Name = "DS_PresetLaunchTask3";
			this.DS_PresetLaunchTask3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_PresetLaunchTask3.RightToLeft")));
			this.DS_PresetLaunchTask3.Size = ((System.Drawing.Size)(resources.GetObject("DS_PresetLaunchTask3.Size")));
			this.DS_PresetLaunchTask3.TabIndex = ((int)(resources.GetObject("DS_PresetLaunchTask3.TabIndex")));
			this.DS_PresetLaunchTask3.Text = resources.GetString("DS_PresetLaunchTask3.Text");
			this.DS_PresetLaunchTask3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DS_PresetLaunchTask3.TextAlign")));
			this.DS_PresetLaunchTask3.Visible = ((bool)(resources.GetObject("DS_PresetLaunchTask3.Visible")));
			// 
			// DS_PresetLaunchTask
			// 
			this.DS_PresetLaunchTask.AccessibleDescription = ((string)(resources.GetObject("DS_PresetLaunchTask.AccessibleDescription")));
			this.DS_PresetLaunchTask.AccessibleName = ((string)(resources.GetObject("DS_PresetLaunchTask.AccessibleName")));
			this.DS_PresetLaunchTask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_PresetLaunchTask.Anchor")));
			this.DS_PresetLaunchTask.AutoScroll = ((bool)(resources.GetObject("DS_PresetLaunchTask.AutoScroll")));
			this.DS_PresetLaunchTask.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DS_PresetLaunchTask.AutoScrollMargin")));
			this.DS_PresetLaunchTask.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DS_PresetLaunchTask.AutoScrollMinSize")));
			this.DS_PresetLaunchTask.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DS_PresetLaunchTask.BackgroundImage")));
			this.DS_PresetLaunchTask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_PresetLaunchTask.Dock")));
			this.DS_PresetLaunchTask.Enabled = ((bool)(resources.GetObject("DS_PresetLaunchTask.Enabled")));
			this.DS_PresetLaunchTask.Font = ((System.Drawing.Font)(resources.GetObject("DS_PresetLaunchTask.Font")));
			this.DS_PresetLaunchTask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_PresetLaunchTask.ImeMode")));
			this.DS_PresetLaunchTask.Location = ((System.Drawing.Point)(resources.GetObject("DS_PresetLaunchTask.Location")));
			this.DS_PresetLaunchTask.Name = "DS_PresetLaunchTask";
			this.DS_PresetLaunchTask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_PresetLaunchTask.RightToLeft")));
			this.DS_PresetLaunchTask.Size = ((System.Drawing.Size)(resources.GetObject("DS_PresetLaunchTask.Size")));
			this.DS_PresetLaunchTask.TabIndex = ((int)(resources.GetObject("DS_PresetLaunchTask.TabIndex")));
			this.DS_PresetLaunchTask.Text1 = "DS_PresetLaunchTask1";
			this.DS_PresetLaunchTask.Text2 = "DS_PresetLaunchTask2";
			this.DS_PresetLaunchTask.Visible = ((bool)(resources.GetObject("DS_PresetLaunchTask.Visible")));
			// 
			// DS_PresetLaunchButton
			// 
			this.DS_PresetLaunchButton.AccessibleDescription = ((string)(resources.GetObject("DS_PresetLaunchButton.AccessibleDescription")));
			this.DS_PresetLaunchButton.AccessibleName = ((string)(resources.GetObject("DS_PresetLaunchButton.AccessibleName")));
			this.DS_PresetLaunchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DS_PresetLaunchButton.Anchor")));
			this.DS_PresetLaunchButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DS_PresetLaunchButton.BackgroundImage")));
			this.DS_PresetLaunchButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DS_PresetLaunchButton.Dock")));
			this.DS_PresetLaunchButton.Enabled = ((bool)(resources.GetObject("DS_PresetLaunchButton.Enabled")));
			this.DS_PresetLaunchButton.Font = ((System.Drawing.Font)(resources.GetObject("DS_PresetLaunchButton.Font")));
			this.DS_PresetLaunchButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DS_PresetLaunchButton.ImeMode")));
			this.DS_PresetLaunchButton.Location = ((System.Drawing.Point)(resources.GetObject("DS_PresetLaunchButton.Location")));
			this.DS_PresetLaunchButton.Name = "DS_PresetLaunchButton";
			this.DS_PresetLaunchButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DS_PresetLaunchButton.RightToLeft")));
			this.DS_PresetLaunchButton.Size = ((System.Drawing.Size)(resources.GetObject("DS_PresetLaunchButton.Size")));
			this.DS_PresetLaunchButton.TabIndex = ((int)(resources.GetObject("DS_PresetLaunchButton.TabIndex")));
			this.DS_PresetLaunchButton.Text = resources.GetString("DS_PresetLaunchButton.Text");
			this.DS_PresetLaunchButton.Visible = ((bool)(resources.GetObject("DS_PresetLaunchButton.Visible")));
			this.DS_PresetLaunchButton.Click += new System.EventHandler(this.DS_PresetLaunchButton_Click);
			// 
			// ChartBasicSettingsPanel
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.DS_WizardLaunchButton);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.DS_BasicSettingsText);
			this.Controls.Add(this.DS_WizardLaunchTask);
			this.Controls.Add(this.DS_WizardLaunchTask3);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.DS_PresetLaunchTask3);
			this.Controls.Add(this.DS_PresetLaunchTask);
			this.Controls.Add(this.DS_PresetLaunchButton);
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ChartBasicSettingsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));

			this.ResumeLayout(false);
		}
		#endregion
		public ChartDesignerDialog ParentDialog
		{
			set 
			{
				this._ParentDialog = value;
			}
		}

		private void DS_WizardLaunchButton_Click(object sender, System.EventArgs e)
		{
			wiz = ChartWizard.Create();
			// ChartWizard.Create may return null, in which case nothing is shown.
			if(wiz != null)
			wiz.ShowDialog(_ParentDialog.chart);
		}

		
		private void DS_PresetLaunchButton_Click(object sender, System.EventArgs e)
		{
			// Without a parent dialog the click is ignored.
			if (this._ParentDialog != null)
				this._ParentDialog.cmdPresets_Click(sender, e);
		}

	}
}
