using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.WebUI.Design
{
	public partial class DesignerBaseForm
	{
		/// <summary>
		/// The form's layout: the title, the navigation tree on the left, the content tabs (basic
		/// settings, property grid, all objects, presets, manage presets) and the OK, Apply and
		/// Cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new ToolTip(this.components);
			this.openFileDialog1 = new OpenFileDialog();
			this.lblTitle = new UltraLabelEx { Dock = DockStyle.Top, Height = 28 };
			this.lblContentTitle = new UltraLabelEx { Dock = DockStyle.Top, Height = 22 };
			this.treeView1 = new UltraTree { Dock = DockStyle.Left, Width = 180, HideSelection = false };
			this.treeView1.BeforeSelect += new BeforeNodeSelectEventHandler(this.treeView1_BeforeSelect);
			this.treeView1.AfterSelect += new AfterNodeSelectEventHandler(this.treeView1_AfterSelect);

			this.cmdOK = new UltraButton { Text = "OK", Dock = DockStyle.Right };
			this.cmdApply = new UltraButton { Text = "Apply", Dock = DockStyle.Right };
			this.cmdCancel = new UltraButton { Text = "Cancel", Dock = DockStyle.Right };
			this.cmdPreferences = new UltraButton { Text = "Preferences", Dock = DockStyle.Left };
			this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
			this.cmdApply.Click += new EventHandler(this.cmdApply_Click);
			this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
			this.cmdPreferences.Click += new EventHandler(this.cmdPreferences_Click);
			this.pnlBottomButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			this.pnlBottomButtons.Controls.AddRange(new Control[] { this.cmdApply, this.cmdCancel, this.cmdOK, this.cmdPreferences });

			this.pnlBasicSettings = new Panel { Dock = DockStyle.Fill };
			this.tabPageBasicSettings = new UltraTabPageControl();
			this.tabPageBasicSettings.Controls.Add(this.pnlBasicSettings);
			this.propertyGrid1 = new Infragistics.Shared.UltraPropPagePropertyGrid { Dock = DockStyle.Fill };
			this.tabPagePropertyGrid = new UltraTabPageControl();
			this.tabPagePropertyGrid.Controls.Add(this.propertyGrid1);
			this.tabPageAllObjects = new UltraTabPageControl();

			this.treePresets = new UltraTree { Dock = DockStyle.Fill, HideSelection = false };
			this.treePresets.AfterSelect += new AfterNodeSelectEventHandler(this.treePresets_AfterSelect);
			this.lblPresetsFolder = new UltraLabelEx { Dock = DockStyle.Top };
			this.lblPresetsFolder.TextChanged += new EventHandler(this.lblPresetsFolder_TextChanged);
			this.cmdSetPresetsFolder = new UltraButton { Text = "Presets Folder...", Dock = DockStyle.Top };
			this.cmdSetPresetsFolder.Click += new EventHandler(this.cmdSetPresetsFolder_Click);
			this.chResetPresetProps = new UltraCheckEditor { Text = "Reset properties", Dock = DockStyle.Bottom, Checked = true };
			this.chResetPresetProps.CheckedChanged += new EventHandler(this.chResetPresetProps_CheckedChanged);
			this.cmdApplyPreset = new UltraButton { Text = "Apply", Dock = DockStyle.Bottom, Size = new Size(96, 24) };
			this.cmdApplyPreset.Click += new EventHandler(this.cmdApplyPreset_Click);
			this.cmdLookPresetsMoreOptions = new UltraButton { Text = "Save As Preset...", Dock = DockStyle.Bottom };
			this.cmdLookPresetsMoreOptions.Click += new EventHandler(this.cmdPresetsMoreOptions_Click);
			this.pnlPresetsLeft = new Panel { Dock = DockStyle.Left, Width = 240 };
			this.pnlPresetsLeft.Controls.AddRange(new Control[] { this.treePresets, this.lblPresetsFolder, this.cmdSetPresetsFolder, this.cmdLookPresetsMoreOptions, this.cmdApplyPreset, this.chResetPresetProps });
			this.tabPagePresets = new UltraTabPageControl();
			this.tabPagePresets.Controls.Add(this.pnlPresetsLeft);

			this.cmdManagePresets = new UltraButton { Text = "Manage Presets", Dock = DockStyle.Top };
			this.cmdManagePresets.Click += new EventHandler(this.cmdManagePresets_Click);
			this.ultraTabPageControl1 = new UltraTabPageControl();
			this.ultraTabPageControl1.Controls.Add(this.cmdManagePresets);

			this.tabMain = new UltraTabControl { Dock = DockStyle.Fill };
			this.tabMain.Tabs.AddRange(new UltraTab[] {
				new UltraTab(TABPAGE_BASICSETTINGS, "Basic Settings") { TabPage = this.tabPageBasicSettings },
				new UltraTab(TABPAGE_PROPERTYGRID, "Properties") { TabPage = this.tabPagePropertyGrid },
				new UltraTab(TABPAGE_ALLOBJECTS, "Control Settings") { TabPage = this.tabPageAllObjects },
				new UltraTab(TABPAGE_PRESETS, "Presets") { TabPage = this.tabPagePresets },
				new UltraTab(TABPAGE_MANAGEPRESETS, "Manage Presets") { TabPage = this.ultraTabPageControl1 } });
			this.pnlMain = new Panel { Dock = DockStyle.Fill };
			this.pnlMain.Controls.AddRange(new Control[] { this.tabMain, this.lblContentTitle, this.treeView1 });

			this.Controls.AddRange(new Control[] { this.pnlMain, this.lblTitle, this.pnlBottomButtons });
			this.ClientSize = new Size(760, 520);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.UltraGridDesignerDialog_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.UltraGridDesignerDialog_Closing);
		}

		/// <summary>
		/// Puts the design-time HTML of the control, with its web resource URLs pointed at the
		/// image folder, into the preview pane's page.
		/// </summary>
		private void SetPreviewPaneInnerHTML()
		{
			this.IsBrowserDocumentAvailable = true;
			this.presetPreviewPane.DocumentHtml = this.RemoveWebResourceUrls(this.controlDesigner.GetDesignTimeHtml());
		}
	}
}
