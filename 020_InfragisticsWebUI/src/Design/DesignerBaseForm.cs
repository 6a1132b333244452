/*
 * Provides a Windows Forms dialog that edits an ASP.NET control at design time. It pairs the
 * control with its ControlDesigner and holds a navigation tree, tab pages, presets panels,
 * property grids and a preview pane. The parameterless constructor builds the layout and adds a
 * settings button at run time. The public constructors then check their arguments, store the
 * control and designer, set the titles, link a DesignerBase back to the form and call
 * CreateDesignerTransaction. Dispose releases the component container, the folder browser and the
 * preview pane, and removes a file whose path is held in _igBlank.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.WebUI.Design;

using System.IO;

using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

using Microsoft.Win32;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Summary description for DesignerBaseForm.
	/// </summary>
	[ToolboxItem(false)]  
	public partial class DesignerBaseForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to null in Dispose, right after FolderBrowser is disposed.
		/// </summary>
		private FolderBrowserDialog folderBrowserDialog;

        /// <summary>
        /// Path of a file on disk that Dispose deletes if it still exists; a null or empty value
        /// means there is nothing to remove.
        /// </summary>
        private string _igBlank = string.Empty;
        private string oldLayout = string.Empty;
        private string presetHomeDir = string.Empty;
        private string presetDirectory = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList1;
    protected Infragistics.Win.Misc.UltraButton cmdOK;
    protected Infragistics.Win.Misc.UltraButton cmdApply;
    protected Infragistics.Win.Misc.UltraButton cmdCancel;
    private System.Windows.Forms.Panel pnlBottomButtons;
    protected System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Panel pnlNavigation;
    private Infragistics.Win.UltraWinTree.UltraTree treeView1;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel pnlFrames;
    protected Infragistics.Win.UltraWinTabControl.UltraTabControl tabMain;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private System.Windows.Forms.Panel pnlLookLeft;
    private Infragistics.Win.Misc.UltraButton cmdApplyLookPreset;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label9;
    private Infragistics.Shared.UltraPropPagePropertyGrid propertyGrid1;
    private System.Windows.Forms.Label label54;
		private System.Windows.Forms.PictureBox pictureBox19;
		private System.Windows.Forms.Panel pnlPropertyGrid;
    private Infragistics.Win.Misc.UltraLabelEx lblLookPresetsTitle;
    private System.Windows.Forms.Splitter splitter2;
    private Infragistics.Win.Misc.UltraLabelEx lblLookPreviewTitle;
    private PresetsManager presetsManager;
    private string displayName;
		private bool isBrowserDocumentAvailable;
    /// <summary>
    /// Created in the parameterless constructor rather than in InitializeComponent, so it takes its
    /// look and size from cmdApplyPreset at run time.
    /// </summary>
    private Infragistics.Win.Misc.UltraButton settingsButton;
        
		private System.Web.UI.Control controlBeingDesigned;
        private System.Web.UI.Control stagingControl;

    private Infragistics.Win.UltraWinTree.UltraTreeNode nodeControl;
    private Infragistics.Win.UltraWinTree.UltraTreeNode nodeBasicSettings;
    private Infragistics.Win.UltraWinTree.UltraTreeNode nodePresets;
    private Infragistics.Win.UltraWinTree.UltraTreeNode nodeManagePresets;
    private Infragistics.Win.UltraWinTree.UltraTreeNode nodeLoadSaveLayout;
    private bool shouldDisplayBasicSettings = true;
		private bool isInitialSetup;
		private Infragistics.Shared.UltraObjectPropertiesPage ultraObjectPropertiesPage;
    private System.Web.UI.Design.ControlDesigner controlDesigner;
    private System.ComponentModel.Design.DesignerTransaction designerTransaction;
    private bool isDirty;

    private System.Windows.Forms.ToolTip toolTip1;

    private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLookDescription;
    private Infragistics.Win.Misc.UltraButton cmdLookPresetsMoreOptions;
    private Infragistics.Win.Misc.UltraLabelEx lblContentTitle;
    private System.Windows.Forms.PictureBox pictureBox7;
    private System.Windows.Forms.PictureBox pictureBox30;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.PictureBox pictureBox5;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageBasicSettings;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPagePropertyGrid;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPagePresets;
    private Infragistics.Win.Misc.UltraLabelEx lblPresetsPreviewTitle;
    private System.Windows.Forms.Panel pnlPresetsLeft;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    protected System.Windows.Forms.Panel pnlBasicSettings;
    private System.Windows.Forms.ImageList imageListPresets;
    private System.Windows.Forms.Splitter splitter3;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private System.Windows.Forms.Panel pnlPresets;
    private System.Windows.Forms.PictureBox pictureBox32;
    private System.Windows.Forms.Label label73;
    private Infragistics.Win.Misc.UltraButton cmdManagePresets;
    private System.Windows.Forms.Label label75;
    private System.Windows.Forms.PictureBox pictureBox34;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label label66;
    private System.Windows.Forms.Label label67;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAllObjects;
    private Infragistics.Win.Misc.UltraLabelEx lblTitle;
    private System.Windows.Forms.PictureBox pictureBox2;
    private Infragistics.Win.Misc.UltraButton cmdApplyPreset;
    private Infragistics.Win.Misc.UltraButton cmdSaveAsPreset;

#region Initialization

		public DesignerBaseForm()
		{
			//
			// Required for Windows Form Designer support
			//

      InitializeComponent();

      // Built after InitializeComponent so that cmdApplyPreset and pnlPresetsLeft already exist;
      // copying Appearance and Size keeps the two buttons matching.
      this.settingsButton = new Infragistics.Win.Misc.UltraButton();
      this.settingsButton.Text = SR.GetString("DesignerBaseForm_SettingsButtonText");
      this.settingsButton.Appearance = cmdApplyPreset.Appearance;
      this.pnlPresetsLeft.Controls.Add(this.settingsButton);
      // Fixed position inside pnlPresetsLeft; BringToFront moves it to the top of the panel's
      // z-order so sibling controls from the layout do not cover it.
      this.settingsButton.Location = new System.Drawing.Point(8, 346);
      this.settingsButton.Size = this.cmdApplyPreset.Size;
      this.settingsButton.BringToFront();
      this.settingsButton.Click += new EventHandler(SettingsButton_Click);
        }

    /// <summary>
    /// Main constructor for a designer: it chains to the parameterless constructor first, so every
    /// child control exists before the fields below are assigned. showPreferenceButton both enables
    /// and shows cmdPreferences, and passing false hides it.
    /// </summary>
    public DesignerBaseForm( System.Web.UI.Control control, System.Web.UI.Design.ControlDesigner designer, string name,
                                 bool showPreferenceButton ) : this()
    {
            // A null control or designer stops construction with ArgumentNullException before any
            // field of this overload is set or a transaction is created.
            if ( control == null )
			{
                throw new System.ArgumentNullException("DesignerDialog constructor - null control parameter!" );
			}

            if ( designer == null )
			{
                throw new System.ArgumentNullException("DesignerDialog constructor - null designer parameter!" );
			}

      this.displayName = name;

      // initialize the form text
      this.Text = name;
			// Example: name "Grid" gives a form caption of "Grid" and a title of "Grid", a space,
			// then the localized string for the "Designer" key.
			this.lblTitle.Text = name + " " + SR.GetString("Designer");

            // Both fields start out referencing the same control instance; nothing in these
            // constructors makes a separate staging copy.
            this.controlBeingDesigned = control;
            this.stagingControl = control;

      // Every designer is stored, but only a DesignerBase gets the quickForm back-reference to
      // this form.
      this.controlDesigner = designer;

      // link back to this form
      if ( designer is WebUI.Design.DesignerBase )
      {
        ( ( WebUI.Design.DesignerBase )designer ).quickForm = this;
      }

			// Called only after validation has passed and the control and designer fields are
			// assigned.
			this.CreateDesignerTransaction();

      this.cmdPreferences.Enabled = showPreferenceButton;
      this.cmdPreferences.Visible = showPreferenceButton;


      // Assigns the same resource string again after the parameterless constructor has already set
      // it.
      this.settingsButton.Text = SR.GetString("DesignerBaseForm_SettingsButtonText");

		}

    /// <summary>
    /// Convenience overload that passes false, so cmdPreferences is disabled and hidden.
    /// </summary>
    public DesignerBaseForm( System.Web.UI.Control control, System.Web.UI.Design.ControlDesigner designer, string name ) : this( control, designer, name, false )
		{
		}

#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Managed resources are released only when disposing is true, while base.Dispose runs
            // in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }

                // FolderBrowser and PresetPreviewPane are disposed through their properties. The
                // fields behind them are then cleared so the form no longer holds the objects.
                FolderBrowser.Dispose();
                folderBrowserDialog = null;

                this.PresetPreviewPane.Dispose();
                this.presetPreviewPane = null;

                // Deletion is best effort. The file is removed only if the path is non-empty and
                // the file exists, and any exception from File.Delete is swallowed so disposal
                // continues. _igBlank is reset only after a successful delete.
                if ( _igBlank != null && _igBlank.Length > 0 )
                {
                    if ( File.Exists( _igBlank ) )
                    {
                        try
                        {
                            File.Delete(_igBlank);
						    _igBlank = string.Empty;
                        }
                        catch ( System.Exception )
                        {
                        } 
                    }
                }
            }
            base.Dispose( disposing );
		}
    private System.Windows.Forms.Label label1;
    private Infragistics.Win.UltraWinTree.UltraTree treePresets;
    private Infragistics.Win.Misc.UltraButton cmdSetPresetsFolder;
    private Infragistics.Win.Misc.UltraLabelEx ultraLabelEx1;
    private Infragistics.Win.Misc.UltraLabelEx lblPresetsHeader;
    private Infragistics.Win.Misc.UltraLabelEx lblPresetsFolder;
    private System.Windows.Forms.Label label3;
    private Infragistics.Win.Misc.UltraLabelEx ultraLabelEx2;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.Panel panel1;
    private Infragistics.Win.Misc.UltraLabelEx lblDescription;
    private Infragistics.Win.Misc.UltraLabelEx lblDescriptionTitle;
    private Infragistics.Win.Misc.UltraLabelEx ultraLabelEx3;
    private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
    private Infragistics.Win.Misc.UltraButton cmdPreferences;
        /// <summary>
        /// Disposed and set to null in Dispose.
        /// </summary>
        private IGWebBrowser presetPreviewPane;
        protected Infragistics.Win.UltraWinEditors.UltraCheckEditor chResetPresetProps;
        private System.Windows.Forms.PropertyGrid controlSettingsPropertyGrid;
    }
}
