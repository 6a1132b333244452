/*
 * Drives a designer dialog for a web control being designed. A tree of nodes, each tagged with a
 * NodeInfo, picks which tab page is shown. Edits are tracked by a dirty flag that also enables the
 * Apply button. An XML snapshot of the control lets Cancel roll back, and IComponentChangeService
 * notifications tell the designer host that the control changed. Applying a preset can first copy
 * a stylesheet and its images into the web project, add a link tag to the page header and rewrite
 * image paths in the preset. The stylesheet-link choices are kept in a per-user isolated-storage
 * text file. The HTML editor can also be flipped to source view and back through EnvDTE
 * reflection.
 */
#define TRACE
using System;
using DesignerHelper = Infragistics.Web.UI.jQuery.Design.DesignerHelper;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.IsolatedStorage;
using System.Design;
using System.Diagnostics;
using System.Reflection;

using Infragistics.Win;	
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
		
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util.Serialization;

using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.ServiceProcess;
using System.DirectoryServices;

using Infragistics.Shared;
using Infragistics.Design;

namespace Infragistics.WebUI.Design
{
	public partial class DesignerBaseForm : System.Windows.Forms.Form
	{
		#region Protected Virtuals
		/// <summary>
		/// OK only closes the form. UltraGridDesignerDialog_Closing calls
		/// CommitDesignerTransaction(false), so the change notification and the clearing of the
		/// dirty state happen on that path, not here.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Cancel only does work when something was changed. It restores the snapshot and then
		/// raises a change notification, because Serializer.LoadFromXml altered the control without
		/// going through the change service.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			if (this.IsDirty)
			{

				// False means no new snapshot is taken, since the dialog is about to close.
				this.CancelDesignerTransaction(false);

				// ServiceProvider is the designed control's Site and is null when the control is
				// missing or not sited.
				IComponentChangeService componentChangeSvs = ServiceProvider.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if (componentChangeSvs != null)
				{
					// A Changing/Changed pair with a null member reports the whole component as
					// changed, so the host marks the document modified.
					componentChangeSvs.OnComponentChanging(controlBeingDesigned, null);
					componentChangeSvs.OnComponentChanged(controlBeingDesigned, null, null, null);
				}
			}
			Close();
		}

		/// <summary>
		/// The base form returns false. A derived form that returns true makes Load select and
		/// expand the Basic Settings node instead of the Control Settings node.
		/// </summary>
		protected virtual bool IsInitialSetup
		{
			get { return false; }
		}

		/// <summary>
		/// The order matters: cache the setup flag, show the preset folder, build the tree, choose
		/// the first node, set up the grid, expand the root nodes, and disable Apply last.
		/// Selecting a node can build the property page and run other handlers, so Apply is reset
		/// only after all of them have run.
		/// </summary>
		private void UltraGridDesignerDialog_Load(object sender, System.EventArgs e)
		{
			isInitialSetup = IsInitialSetup;	// cache "IsIntialSetup" since we need it in several places below

			// A chained assignment: the label text and the open-file dialog's default file name
			// both receive PresetDirectory.
			lblPresetsFolder.Text = 
			openFileDialog1.FileName = 
				PresetDirectory;
				
			PopulateTree();

			// The null check covers a PopulateTree override that does not create the Basic
			// Settings node.
			if ( isInitialSetup && nodeBasicSettings != null )
			{
				nodeBasicSettings.Selected = true;
				nodeBasicSettings.Expanded = true;
			}
			else if (nodeControl != null)
			{
				nodeControl.Selected = true;
			}

			propertyGrid1.CommandsVisibleIfAvailable = false;
			propertyGrid1.HelpVisible = true;

			// make sur eall of the nodes are expanded...
			//
			foreach ( UltraTreeNode node in treeView1.Nodes ) 
			{
				// Only root nodes are expanded here; nested nodes such as Manage Presets keep
				// their own expanded state.
				node.Expanded = true;
			}

			// make sure the apply button is disabled when the dialog is first displayed...
			//
			cmdApply.Enabled = false;
		}
		
		/// <summary>
		/// Any close through this handler commits. It notifies the change service, drops the
		/// snapshot and clears the dirty flag, which also disables Apply.
		/// </summary>
		private void UltraGridDesignerDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CommitDesignerTransaction(false);
		}

		private void treeView1_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
			// Both the current node and the incoming node fall back to null when the selection
			// collection is empty.
			UltraTreeNode node = treeView1.SelectedNodes.Count > 0 ? treeView1.SelectedNodes[0] : null;
			UltraTreeNode newNode = e.NewSelections.Count > 0 ? e.NewSelections[0] : null;

			TreeNodeSelectionChanging(node, newNode);
		}

		/// <summary>
		/// Only the first newly selected node counts. When the new selection is empty, the shown
		/// tab page and the content title stay as they were.
		/// </summary>
		private void treeView1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			UltraTreeNode node = null;

			if (e.NewSelections.Count > 0)
				node = e.NewSelections[0];

			if (node == null)
				return;
			
			// set the content visible, based on what the tag property of the tree
			//
			SetTabPageFromTreeNode(node);

			// set the title caption , passed to the content area
			//
			lblContentTitle.Text = node.Text;

		}

		private void treeView1_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
		}

		private void opUseRowLayout_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void HelpButton_Clicked(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("ms-help://Infragistics.Win.UltraWinGrid.v22/Infragistics.Win.UltraWinGrid.v22/titlepage.htm");
		}

		protected ControlDesigner ControlDesigner
		{
			get { return controlDesigner; }
		}
		
		/// <summary>
		/// The pane is created lazily on first read, so callers of this property always get a
		/// browser that is already placed on the presets tab page.
		/// </summary>
		private IGWebBrowser PresetPreviewPane 
		{ 
			get 
			{
				this.EnsurePresetPreviewPaneVisible();
				return this.presetPreviewPane;
			}
		}
		
		#endregion Protected Virtuals

		#region Protected Properties
        protected Infragistics.Win.UltraWinTree.UltraTree TreeView
		{
			get { return treeView1; }
		}

		/// <summary>
		/// Reads and writes the caption label at the top of the dialog directly.
		/// </summary>
		protected string TitleCaption
		{
			get { return lblTitle.Text; }
			set { lblTitle.Text = value; }
		}

		protected Infragistics.Win.UltraWinTabControl.UltraTabControl Content
		{
			get { return tabMain; }
		}

		protected string ContentTitle
		{
			get { return lblContentTitle.Text; }
			set { lblContentTitle.Text = value; }
		}
		#endregion Protected Properties

		#region Private 

		private bool IsBrowserDocumentAvailable
		{
			get { return this.isBrowserDocumentAvailable; }
			set { this.isBrowserDocumentAvailable = value; }
		}
		#endregion Private

		#region Protected Properties
		#region Undo Helpers
		private bool IsDesignerTransactionActive
		{
			get { return this.designerTransaction != null; }
		}

		/// <summary>
		/// The setter keeps the Apply button enabled exactly while the form is dirty. Load disables
		/// the button directly without resetting the flag.
		/// </summary>
		protected bool IsDirty
		{
			get {return this.isDirty; }
			set 
			{ 
				this.cmdApply.Enabled = this.isDirty = value; 
			}
		}

		/// <summary>
		/// Lets other classes in the assembly flag pending changes, which also enables Apply.
		/// </summary>
		internal void MakeDirty()
		{
			this.IsDirty = true; 
		}

		#endregion Undo Helpers

		#region private services cache

		/// <summary>
		/// Returns the control's Site as the service source. Callers that call GetService on the
		/// result need the control to be sited, or they fail on null.
		/// </summary>
		private IServiceProvider ServiceProvider
		{
			get 
			{ 
				if ( controlBeingDesigned != null && controlBeingDesigned.Site != null )
				{
					return controlBeingDesigned.Site;
				}

				return null; 
			}
		}

		#endregion private services cache
		#endregion Protected Properties

		#region Protected Methods

		#region Undo Helpers
		/// <summary>
		/// No host transaction is opened here. The method saves the control's current state as XML
		/// into oldLayout, which CancelDesignerTransaction later loads back.
		/// </summary>
		protected virtual void CreateDesignerTransaction()
		{
			StringBuilder sb = new StringBuilder();
			StringWriter result = new StringWriter( sb );
			Serializer.SaveAsXml( controlBeingDesigned, result  );
			this.oldLayout = sb.ToString();
		}

		/// <summary>
		/// Committing reports the control as changed, drops the snapshot and clears the dirty flag.
		/// When createNewTransaction is true, it takes a fresh snapshot so a later Cancel rolls
		/// back only to this point.
		/// </summary>
		protected virtual void CommitDesignerTransaction( bool createNewTransaction )
		{
			// tell the IComponentChangeSvs
			//
			{
				IComponentChangeService componentChangeSvs = this.ServiceProvider.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if (componentChangeSvs != null)
				{
					componentChangeSvs.OnComponentChanging(controlBeingDesigned, null);
					componentChangeSvs.OnComponentChanged(controlBeingDesigned, null, null, null);
				}
			}

			// With oldLayout empty, a later Cancel fails its length check and cannot revert the
			// committed edits unless a new snapshot is taken.
			this.oldLayout = string.Empty;
			this.IsDirty = false;
			if (createNewTransaction)
				CreateDesignerTransaction();
		}

		/// <summary>
		/// Returns immediately when there is no control or nothing is dirty. If there is no
		/// snapshot (null or empty oldLayout), nothing is restored and IsDirty stays true. For
		/// example, a Cancel right after a commit with no new snapshot leaves the control as it is.
		/// </summary>
		protected virtual void CancelDesignerTransaction( bool createNewTransaction )
		{
			if ( this.controlBeingDesigned == null || !this.IsDirty )
				return;

			if ( oldLayout != null && oldLayout.Length > 0 )
			{
				Serializer.LoadFromXml( this.controlBeingDesigned, oldLayout, true );
				this.IsDirty = false;
			}

			if (createNewTransaction)
				CreateDesignerTransaction();
		}
		#endregion Undo Helpers

        // Moved this to a protected virtual method so that derived classes (such as the DesignerForm2010)
        // could customize the default tree node selections.
        protected virtual void PopulateTree()
        {
            // Selected nodes get a vertical gradient and bold text before any node is created.
            this.treeView1.Override.SelectedNodeAppearance.BackColor = Infragistics.Win.Office2003Colors.OutlookNavPaneCurrentGroupHeaderGradientLight;
            this.treeView1.Override.SelectedNodeAppearance.BackColor2 = Infragistics.Win.Office2003Colors.OutlookNavPaneCurrentGroupHeaderGradientDark;
            this.treeView1.Override.SelectedNodeAppearance.ForeColor = Infragistics.Win.Office2003Colors.OutlookNavPaneCurrentGroupHeaderForecolor;
            this.treeView1.Override.SelectedNodeAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.treeView1.Override.SelectedNodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // The first argument is a fixed key and the second is the localized caption. Every
            // node's Tag holds a NodeInfo whose NodeType SetTabPageFromTreeNode switches on; image
            // index 3 picks from the tree's image list.
            nodeBasicSettings = new UltraTreeNode("Basic Settings", SR.GetString("BasicSettings"));
            nodeBasicSettings.Override.NodeAppearance.Image = 3;
            nodeBasicSettings.Override.SelectedNodeAppearance.Image = 3;

            nodeBasicSettings.Override.NodeSpacingBefore = 8;
            nodeBasicSettings.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            // Basic Settings is a page node, not tied to any object, so its NodeInfo carries null.
            nodeBasicSettings.Tag = new NodeInfo(NodeType.BasicSettings, null);

            treeView1.Nodes.Add(nodeBasicSettings);

            // The node is hidden only after it has been added to the tree, and its Presets
            // children below are still built and attached to it.
            if (!ShouldDisplayBasicSettings)
                HideBasicSettingsNode();

            // Sub nodes of the Basic Settings
            nodePresets = new UltraTreeNode("Presets", SR.GetString("Presets"));
            nodePresets.Override.NodeAppearance.Image = 3;
            nodePresets.Override.SelectedNodeAppearance.Image = 3;

            nodePresets.Override.NodeSpacingBefore = 8;
            nodePresets.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            nodePresets.Tag = new NodeInfo(NodeType.Presets, null);
            // Presets is a child of Basic Settings, and Manage Presets is in turn a child of
            // Presets.
            nodeBasicSettings.Nodes.Add(nodePresets);

            // Sub of the Presets node
            nodeManagePresets = new UltraTreeNode("Manage Presets", SR.GetString("ManagePresets"));
            nodeManagePresets.Override.NodeAppearance.Image = 3;
            nodeManagePresets.Override.SelectedNodeAppearance.Image = 3;
            nodeManagePresets.Tag = new NodeInfo(NodeType.ManagePresets, null);
            nodePresets.Nodes.Add(nodeManagePresets);

            // The preset nodes are always built; when SupportsPresets is false, they are hidden
            // afterward rather than skipped.
            if (!SupportsPresets)
                HidePresetsNode();

            nodeControl = new UltraTreeNode("Control Settings", SR.GetString("ControlSettings"));
            nodeControl.Override.NodeAppearance.Image = 0;
            nodeControl.Override.SelectedNodeAppearance.Image = 0;

            nodeControl.Override.NodeSpacingBefore = 3;
            nodeControl.Override.NodeSpacingBefore = 8;
            nodeControl.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // Only this node's NodeInfo carries the designed control. NodeType.AllObjects routes
            // it to the property-page tab.
            nodeControl.Tag = new NodeInfo(NodeType.AllObjects, controlBeingDesigned);

            treeView1.Nodes.Add(nodeControl);

            this.treeView1.Override.SelectedNodeAppearance.BackColor = Infragistics.Win.Office2003Colors.OutlookNavPaneCurrentGroupHeaderGradientLight;
				this.treeView1.Override.SelectedNodeAppearance.BackColor2 = Infragistics.Win.Office2003Colors.OutlookNavPaneCurrentGroupHeaderGradientDark;
				this.treeView1.Override.SelectedNodeAppearance.ForeColor = Infragistics.Win.Office2003Colors.OutlookNavPaneCurrentGroupHeaderForecolor;
				this.treeView1.Override.SelectedNodeAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
				this.treeView1.Override.SelectedNodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			}

        // Moved this to a protected virtual method so that derived classes (such as the DesignerForm2010)
        // could customize the behavior (such as allowing Enter to select a tree node instead of a press).
        protected virtual void SetTabPageFromTreeNode(UltraTreeNode node)
        {
            if (node == null)
                return;

            NodeInfo nodeInfo = node.Tag as NodeInfo;

            if (nodeInfo == null)
                return;

            switch (nodeInfo.NodeType)
            {
                case NodeType.BasicSettings:
                    this.tabMain.Tabs[TABPAGE_BASICSETTINGS].Selected = true;
                    break;
                case NodeType.ManagePresets:
                    {
                        this.tabMain.Tabs[TABPAGE_MANAGEPRESETS].Selected = true;
                        // The browser is created before ShowPresetPreview navigates it and before
                        // the presets combo is reloaded.
                        EnsurePresetPreviewPaneVisible();

                        ShowPresetPreview();

                        LoadPresetsCombo(-1);

                        break;
                    }
                case NodeType.Presets:
                    this.tabMain.Tabs[TABPAGE_PRESETS].Selected = true;
                    break;
                case NodeType.AllObjects:
                    {
                        // The property page is built on the first visit only. Later visits just
                        // select its tab and reuse the same page, grid and event hookups.
                        if (this.ultraObjectPropertiesPage == null)
                        {
                            this.ultraObjectPropertiesPage = new UltraObjectPropertiesPage(controlBeingDesigned);

                            // Only direct child controls are scanned. Each property grid found
                            // gets the handler, and the last one found is kept in
                            // controlSettingsPropertyGrid.
                            foreach (System.Windows.Forms.Control ctrl in ultraObjectPropertiesPage.Controls)
                            {
                                if (ctrl is UltraPropPagePropertyGrid)
                                {
                                    this.controlSettingsPropertyGrid = ctrl as UltraPropPagePropertyGrid;
                                    this.controlSettingsPropertyGrid.SelectedObjectsChanged +=
                                        new System.EventHandler(this.controlSettingsPropertyGrid_SelectedObjectsChanged);
                                }
                            }

                            this.ultraObjectPropertiesPage.PropertyGridHelpVisible = true;

                            // Edits in the page raise StateDirtied, which sets IsDirty and so
                            // enables Apply.
                            this.ultraObjectPropertiesPage.StateDirtied +=
                                    new System.EventHandler(this.OnObjectGridPropertyChanged);

                            // The page is added to the all-objects tab once and docked to fill it.
                            this.tabMain.Tabs[TABPAGE_ALLOBJECTS].TabPage.Controls.Add(this.ultraObjectPropertiesPage);

                            this.ultraObjectPropertiesPage.Dock = DockStyle.Fill;
                        }

                        this.tabMain.Tabs[TABPAGE_ALLOBJECTS].Selected = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// When the grid shows a Style that has no Site, the style is given the shared
        /// SiteSurrogate instance. Styles that already have a Site are left untouched.
        /// </summary>
        private void controlSettingsPropertyGrid_SelectedObjectsChanged(object sender, EventArgs e)
        {
            Infragistics.WebUI.Shared.Style selectedStyle = controlSettingsPropertyGrid.SelectedObject as Infragistics.WebUI.Shared.Style;
            if (selectedStyle != null && selectedStyle.Site == null)
            {
                selectedStyle.Site = SiteSurrogate.Instance;
            }
        }

		/// <summary>
		/// Any property change in the object page marks the form dirty and enables Apply.
		/// </summary>
		private void OnObjectGridPropertyChanged(object sender, EventArgs e)
		{
			this.IsDirty = true;
		}

		#region UnUsed Events

		private void TreeNodeSelectionChanging(UltraTreeNode oldNode, UltraTreeNode newNode)
		{
		}
		
		private void pnlPropertyGrid_Paint(object sender, PaintEventArgs e)
		{
		
		}

		private void tabMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
		}

		#endregion UnUsed Events

		#region Ultra Web Browser

		private void OnPreviewPaneNavigateError(object sender, NavigateErrorEventArgs e)
		{
		}

		/// <summary>
		/// After each navigation finishes loading, the preview's inner HTML is set, so content is
		/// written only into a fully loaded document.
		/// </summary>
		private void OnPreviewPaneDocumentComplete(object sender, EventArgs e)
		{
			this.SetPreviewPaneInnerHTML();
		}

		/// <summary>
		/// Returns at once if the browser already exists, so the pane, its docking and its two
		/// event handlers are set up only once.
		/// </summary>
		private void EnsurePresetPreviewPaneVisible()
		{
			if (this.presetPreviewPane != null)
				return;

			this.presetPreviewPane = new IGWebBrowser();
			this.tabPagePresets.Controls.Add(this.presetPreviewPane);
			this.presetPreviewPane.ContainingControl = this;

			this.presetPreviewPane.Dock = DockStyle.Fill;
			this.presetPreviewPane.BringToFront();

			this.presetPreviewPane.Enabled = true;
            this.presetPreviewPane.Location = new System.Drawing.Point(248, 24);
            this.presetPreviewPane.Size = new System.Drawing.Size(314, 382);
            
			this.presetPreviewPane.TabIndex = 50;

			// These handlers connect browser loading to SetPreviewPaneInnerHTML through
			// OnPreviewPaneDocumentComplete.
			this.presetPreviewPane.DocumentCompleteEvent += new DocumentCompleteEventHandler(OnPreviewPaneDocumentComplete);
			this.presetPreviewPane.NavigateErrorEvent += new NavigateErrorEventHandler(OnPreviewPaneNavigateError);
			this.presetPreviewPane.Visible = true;
		}

        protected System.Web.UI.Control Control
        {
            get { return controlBeingDesigned; }
        }

        /// <summary>
        /// Builds a copy of the designed control in three steps. It saves the control's state as
        /// XML, asks IDesignerHost.CreateComponent for a new component of the same type (which also
        /// places it in the host's container), then loads the XML into it. Without a designer host
        /// the result is null, and a failed load is swallowed, so the copy keeps whatever state it
        /// had.
        /// </summary>
        protected virtual object CreateClone()
        {
            object cloneInstance = null;

            StringBuilder sb = new StringBuilder();
            StringWriter writer = new StringWriter(sb);

            // save the current instance's state
            Serializer.SaveAsXml(controlBeingDesigned, writer);

            // create the clone with the current instance's state
            IDesignerHost service = ServiceProvider.GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (service != null)
            {
                Type componentType = controlBeingDesigned.GetType();
                if (componentType != null)
                {
                    // NTS8-6109
                    // Use the CreateComponent method instead of the private type and constructor as was previously done.
                    cloneInstance = service.CreateComponent(componentType);
                }
            }

            if (cloneInstance != null)
            {
                try
                {
                    Serializer.LoadFromXml(cloneInstance, sb.ToString(), true);
                }
                catch (Exception)
                {
                }
            }

            return cloneInstance;
        }

		/// <summary>
		/// Returns the document URL from IWebFormsDocumentService, or an empty string when that
		/// service is not available. It reads controlBeingDesigned.Site directly.
		/// </summary>
		private string GetDocumentUrl()
		{
			string documentUrl = string.Empty;
			
			IWebFormsDocumentService webFormsDocService = controlBeingDesigned.Site.GetService(typeof(IWebFormsDocumentService)) as IWebFormsDocumentService;
			if (webFormsDocService != null)
			{
				documentUrl = webFormsDocService.DocumentUrl;
			}

			return documentUrl;
		}

		/// <summary>
		/// Shows an igblank.htm page next to the active document, or about:blank otherwise. The
		/// blank page is used only when the active document's folder exists and the document URL is
		/// non-empty. IsBrowserDocumentAvailable is reset to false first.
		/// </summary>
		private void ShowPresetPreview() 
		{
			string	browserPath = string.Empty, 
					activeDocPath = DesignerHelper.GetActiveDocumentPath( ServiceProvider ), 
					activeDocUrl = this.GetDocumentUrl();
			bool containsHTML = false;

			this.IsBrowserDocumentAvailable = false;

			if ( activeDocPath != null && activeDocPath.Length > 0 && Directory.Exists( activeDocPath ) &&
				 activeDocUrl != null && activeDocUrl.Length > 0 )
			{
				// The folder part of the URL is everything before the last slash or backslash,
				// whichever comes later. For example, "a/b/Page.aspx" gives sepIndex 3 and
				// browserPath "a/b", so the browser navigates to "a/b\igblank.htm".
				int sepIndex = Math.Max( activeDocUrl.LastIndexOf( "/" ), activeDocUrl.LastIndexOf( "\\" ) );
				browserPath = activeDocUrl.Substring( 0, sepIndex );
				
				#region Check if preview file exists

				// activeDocPath is joined to "igblank.htm" with no added separator, so it is
				// expected to end with one already.
				string noPresetFile = this.PresetsManager.WebPresetsFolder.FullName + "\\igblank.htm";
				if ( !File.Exists( activeDocPath + "igblank.htm" ) )
				{
					// When the document folder has no igblank.htm, the copy in the web presets
					// folder is copied there first. If that copy is also missing, no page is
					// loaded here and the about:blank fallback below applies.
					if ( File.Exists( noPresetFile ) )
					{
						// _igBlank keeps the full path of the blank page in the document folder,
						// whether it was just copied or was already there.
						this._igBlank = activeDocPath + "igblank.htm";
						File.Copy( noPresetFile, activeDocPath + "igblank.htm" );
						this.PresetPreviewPane.Navigate(browserPath + "\\igblank.htm");
						containsHTML = true;
					}
				}
				else
				{
					this._igBlank = activeDocPath + "igblank.htm";
					this.PresetPreviewPane.Navigate(browserPath + "\\igblank.htm");
					containsHTML = true;
				}

				#endregion Check if preview file exists

			} 
			
			// Both failure cases end here: a missing document path or URL, and a missing
			// igblank.htm in both folders.
			if (!containsHTML)
			{
				this.PresetPreviewPane.Navigate("about:blank");
			}
		}
		#endregion Ultra Web Browser

		#endregion Protected Methods

        #region Preset Handling
        
        /// <summary>
        /// Applies the selected preset to the control. It picks a confirmation text by preset type,
        /// runs CheckForCSSLink, and asks Yes/No/Cancel. It then loads the preset, with the third
        /// argument true only for Yes, and notifies the change service.
        /// </summary>
        private void cmdApplyPreset_Click(object sender, System.EventArgs e)
		{
			PresetInfo preset = GetPreset();

			if ( preset == null )
			{
				MessageBox.Show( this, "Unable to Apply Preset - no preset is currently selected!", "Apply Preset Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			#region ContiueToApply label

			string continueToApply = string.Empty;
			switch( preset.PresetType )
			{
				case PresetType.ResetAll:			
					continueToApply = SR.GetString("LoadPreset_ResetAll");	// : ResetAll
					break;
				
				// ApplyOnlyReset leaves the question text empty.
				case PresetType.ApplyOnlyReset :						
					break;
				
				case PresetType.ResetLook :			
					continueToApply = SR.GetString("LoadPreset_ResetLook");	// : ResetLook
					break;
				
				case PresetType.ResetBehavior :		
					continueToApply = SR.GetString("LoadPreset_ResetBehavior");	// : ResetBehavior
					break;
			}

			#endregion ContiueToApply label

			// CheckForCSSLink runs before the Yes/No/Cancel question. Any stylesheet dialog, file
			// copying or header link it does has already happened when the user picks Cancel.
			Stream	sourceStream = CheckForCSSLink( preset, ServiceProvider.GetService( typeof( IDesignerHost ) ) as IDesignerHost, this.Control, this.ControlDesigner );

			DialogResult result = MessageBox.Show(this, continueToApply, SR.GetString("PresetApply_Msg_Title"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result == DialogResult.Cancel)
				return;

			Stream stream = null;
			try
			{
				// A rewritten stream from CheckForCSSLink takes priority over the preset file.
				// When neither exists, stream stays null, nothing is loaded, but the change
				// notification below is still raised.
				if (preset.FileInfo != null && sourceStream == null)
				{
					stream = preset.FileInfo.OpenRead();
				}
				else
				{
					stream = sourceStream;
				}
			}
			catch (Exception ex)
			{
				// A failure to open the preset file is shown to the user. Stream then stays null,
				// so the finally block only raises the change notification.
				MessageBox.Show(this, string.Format( SR.GetString("LEX_PresetApply"), ex.Message ), SR.GetString("PresetApply_MsgError_Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (stream != null)
				{
					// Load the settings from the Preset
					//
					Serializer.LoadPreset( controlBeingDesigned as ISupportPresetSerialization, stream, ( result == DialogResult.Yes ) );

					// set the dirty bit so that the changes propagate back to the control and
					// disable the apply preset button 
					this.IsDirty = true;
					// After a successful load the form is dirty, and Apply Preset is disabled so
					// the same preset is not applied twice in a row.
					this.cmdApplyPreset.Enabled = false;

					stream.Close();
					stream = null;
				}

				IComponentChangeService componentChangeSvs = this.ServiceProvider.GetService(typeof(IComponentChangeService) ) as IComponentChangeService;
				if ( componentChangeSvs != null )
				{
					componentChangeSvs.OnComponentChanging( this.controlBeingDesigned, null );
					componentChangeSvs.OnComponentChanged( this.controlBeingDesigned, null, null, null );
				}
			}
		}

		#endregion Preset Handling

        #region Stylesheet Handling
        /// <summary>
        /// Opens the settings dialog filled with the stored show-dialog and copy-locally values,
        /// then writes its values back. The dialog result is not checked, and AddLink is passed
        /// through unchanged because the dialog does not edit it.
        /// </summary>
        protected void SettingsButton_Click(object sender, EventArgs e)
        {
            bool showCssDialog;
            bool addCssLink;
            bool copyCssLocally;

            DesignerBaseForm.ReadCssSettingsFile(out showCssDialog, out addCssLink, out copyCssLocally);
            
            CssPresetSettingsDialog settingsDialog = new CssPresetSettingsDialog(showCssDialog, copyCssLocally);

            settingsDialog.StartPosition = FormStartPosition.CenterParent;
            settingsDialog.ShowDialog();

            DesignerBaseForm.WriteToCssSettingsFile(settingsDialog.ShowCssDialog, addCssLink, settingsDialog.CopyLocally);

        }

        /// <summary>
        /// Acts only when the preset has a CSS link. It may ask the user, copy the stylesheet and
        /// its images into the project, and add a link tag to the page header. It returns a memory
        /// stream of the rewritten preset only when image paths were rewritten; otherwise it
        /// returns null and the caller reads the preset file itself.
        /// </summary>
        internal static Stream CheckForCSSLink(PresetInfo presetInfo, IDesignerHost host, System.Web.UI.Control control, HtmlControlDesigner designer)
        {
            MemoryStream memStream = null;

            bool settingShowDialog;
            bool settingAddLink;
            bool settingCopyLocal;
            ReadCssSettingsFile(out settingShowDialog, out settingAddLink, out settingCopyLocal);

            if (presetInfo.CssLink != null && presetInfo.CssLink.Length > 0)
            {
                // With the show-dialog setting on, the user decides: Yes turns on adding the link
                // and takes the dialog's copy choice, and any other answer turns it off. The
                // choice is saved with ShowDialog stored as the inverse of DontAsk.
                if (settingShowDialog)
                {
                    CssLinkDialog dialog = new CssLinkDialog();
                    dialog.CopyLocally = settingCopyLocal;
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    DialogResult dr = dialog.ShowDialog();

                    if (dr == DialogResult.Yes)
                    {
                        settingAddLink = true;
                        settingCopyLocal = dialog.CopyLocally;
                    }
                    else
                    {
                        settingAddLink = false;
                    }

                    DesignerBaseForm.WriteToCssSettingsFile(!dialog.DontAsk, settingAddLink, dialog.CopyLocally);
                }

                if (settingAddLink)
                {
                    string sourcefile = presetInfo.CssLink;

                    // Copying needs the install folder from the registry. If that path is empty,
                    // nothing is copied and the link keeps its unrooted path.
                    if (settingCopyLocal)
                    {
                        string projLocalDirectory = "";

                        string localWebAppPath = GetLocalProjectDirectoryFromDTE(out projLocalDirectory, control);

                        string installDirectory = GetInstallDirectoryFromRegistry();

                        if (installDirectory.Length > 0)
                        {
                            installDirectory += @"Asp.Net\Styles\";

                            #region StyleSheet Copying Section
                            // Get the csslink file
                            string cssLinkSource = presetInfo.CssLink;

                            // Isolate the css filename and store it
                            int fileNameIndex = cssLinkSource.LastIndexOf("/") + 1;
                            // For example, "/styles/Blue/site.css" gives fileNameIndex 13 and
                            // cssFileName "site.css". Removing "/site.css" leaves "/styles/Blue",
                            // from which cssFolder becomes "Blue". The source is then
                            // installDirectory + "Blue\site.css".
                            string cssFileName = cssLinkSource.Substring(fileNameIndex, cssLinkSource.Length - fileNameIndex);

                            // Isolate the folder path from the preset css folder onwards
                            string folderPath = cssLinkSource.Replace("/" + cssFileName, "");
                            int folderNameIndex = folderPath.LastIndexOf("/") + 1;
                            string cssFolder = folderPath.Substring(folderNameIndex, folderPath.Length - folderNameIndex);

                            // Final css stylesheet source path
                            string cssSourcePath = installDirectory + cssFolder + @"\" + cssFileName;

                            // Copy the stylesheet over
                            if (System.IO.File.Exists(cssSourcePath) && (!System.IO.File.Exists(localWebAppPath + cssLinkSource)))
                            {
                                // The target folder is the link without its file name, under the
                                // local web app path, for example localWebAppPath +
                                // "/styles/Blue/". The stylesheet is copied only when the
                                // installed source exists and the project does not already have
                                // it.
                                string localDirectory = localWebAppPath + cssLinkSource.Replace(cssFileName, "");
                                System.IO.Directory.CreateDirectory(localDirectory);
                                System.IO.File.Copy(cssSourcePath, localWebAppPath + cssLinkSource, true);
                            }
                            #endregion

                            #region Image Copying Section
                            // Images are handled only when the preset names an image directory.
                            // Only the top-level files of the installed image folder are copied,
                            // and files already present in the project are kept.
                            if (presetInfo.CssImageDirectory.Length > 0)
                            {
                                string imageDirectory = presetInfo.CssImageDirectory;
                                // Continuing the example, an image directory
                                // "/styles/Blue/images/" loses the link folder "/styles/Blue/" and
                                // becomes "images/". That is joined to the installed "Blue"
                                // folder.
                                string relativeImageDirectory = imageDirectory.Replace(cssLinkSource.Replace(cssFileName, ""), "");
                                string localActualImageDirectory = localWebAppPath + imageDirectory;
                                string cssSourceImageDirectoryPath = installDirectory + cssFolder + @"\" + relativeImageDirectory;

                                if (System.IO.Directory.Exists(cssSourceImageDirectoryPath))
                                {
                                    System.IO.Directory.CreateDirectory(localActualImageDirectory);
                                    string[] allFiles = System.IO.Directory.GetFiles(cssSourceImageDirectoryPath);

                                    foreach (string fileName in allFiles)
                                    {
                                        System.IO.FileInfo imageFile = new System.IO.FileInfo(fileName);
                                        if (!System.IO.File.Exists(localActualImageDirectory + @"\" + imageFile.Name))
                                        {
                                            imageFile.CopyTo(localActualImageDirectory + @"\" + imageFile.Name);
                                        }
                                    }
                                }

                                #region Image directory within the stylesheet

                                // The preset file is read whole, and every occurrence of the image
                                // directory is prefixed with "~". This makes the image paths
                                // application-relative in the preset data that will be loaded.
                                System.IO.FileStream fileStream = presetInfo.FileInfo.OpenRead();
                                System.IO.StreamReader reader = new System.IO.StreamReader(fileStream);
                                string styleString = reader.ReadToEnd();
                                styleString = styleString.Replace(imageDirectory, "~" + imageDirectory);

                                memStream = new System.IO.MemoryStream();
                                System.IO.StreamWriter writer = new System.IO.StreamWriter(memStream);
                                writer.Write(styleString);
                                writer.Flush();
                                // The position is rewound to 0 so Serializer.LoadPreset reads the
                                // rewritten text from the start.
                                memStream.Position = 0;

                                #endregion
                            }
                            #endregion

                            // A stylesheet that was copied into the project is linked by an
                            // application-relative path, for example "~/styles/Blue/site.css".
                            sourcefile = "~" + presetInfo.CssLink;

                        }
                    }

                    #region Add the Stylesheet Link Section
                    // The link is added only for a control placed on a page. The loop walks up the
                    // parents to the page. A UserControl that is not a MasterPage (MasterPage
                    // derives from UserControl) blocks the insertion and shows a dialog with the
                    // link text instead.
                    if (control.Page != null)
                    {
                        string cssLinkString = "<link type=\"text/css\" rel=\"Stylesheet\" href=\"" + sourcefile + "\" />";

                        //------------------------------
                        // Quick check to see if the UiElement parent is a user control, if so, it bypasses the save as new page dialogbox
                        // Can't add link if user control
                        //------------------------------
                        bool okToAddLink = true;
                        System.Web.UI.Control curParent = control.Parent;
                        while (curParent != control.Page)
                        {
                            if (curParent is System.Web.UI.UserControl && !(curParent is MasterPage))
                            {
                                CSSCannotAddLinkDialog cannotAddDialog = new CSSCannotAddLinkDialog(cssLinkString);
                                cannotAddDialog.ShowDialog();
                                okToAddLink = false;
                                break;
                            }
                            curParent = curParent.Parent;
                        }

                        if (okToAddLink)
                        {
                            // The tag is passed together with the attribute name and value for
                            // AddHTMLToHeader to use with the control's designer.
                            AddHTMLToHeader(cssLinkString, "href", sourcefile, designer);
                        }
                    }
                    #endregion
                }
            }

            return memStream;
        }

        /// <summary>
        /// Stores three "Key:Value" lines, for example "ShowDialog:True", in a file scoped to the
        /// user and assembly. ReadCssSettingsFile parses the same format.
        /// </summary>
        internal static void WriteToCssSettingsFile(bool showDialog, bool addLink, bool copyLocally)
        {
            IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("Infragistics_QuickDesigner_Settings.txt", FileMode.OpenOrCreate, storeFile);

            System.IO.StreamWriter writer = new System.IO.StreamWriter(fileStream);

            writer.WriteLine("ShowDialog:" + showDialog.ToString());
            writer.WriteLine("AddLink:" + addLink.ToString());
            writer.WriteLine("CopyLocally:" + copyLocally.ToString());

            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// All three settings default to true when the file is new or empty. Each line is split on
        /// ':', and only two-part lines with a known key are used; a later line for the same key
        /// wins. bool.Parse accepts only true/false text in any case, so other values throw.
        /// </summary>
        internal static void ReadCssSettingsFile(out bool showDialog, out bool addLink, out bool copyLocally)
        {
            IsolatedStorageFile storeFile = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null);
            IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("Infragistics_QuickDesigner_Settings.txt", FileMode.OpenOrCreate, storeFile);

            showDialog = true;
            addLink = true;
            copyLocally = true;

            if (fileStream.Length != 0)
            {
                System.IO.StreamReader reader = new System.IO.StreamReader(fileStream);

                while (reader.Peek() != -1)
                {
                    string lineRead = reader.ReadLine();

                    // For example, "AddLink:False" splits into "AddLink" and "False", which sets
                    // addLink to false.
                    string[] parts = lineRead.Split(new char[] { ':' });
                    if (parts.Length == 2)
                    {
                        if (parts[0] == "ShowDialog")
                            showDialog = bool.Parse(parts[1]);

                        if (parts[0] == "AddLink")
                            addLink = bool.Parse(parts[1]);

                        if (parts[0] == "CopyLocally")
                            copyLocally = bool.Parse(parts[1]);

                    }
                }
            }
            fileStream.Close();
        }
        #endregion

        #region Switch To Html View and Back
        /// <summary>
        /// Uses reflection against EnvDTE so the assembly has no compile-time reference to it. It
        /// follows DTE to the active document, its window and the window's object, then sets
        /// HTMLWindow.CurrentTab to the source tab and then to the design tab. Every step that
        /// yields null ends the walk quietly.
        /// </summary>
        internal static void SwitchToHtmlViewAndBack(System.Web.UI.Control control)
        {
            BindingFlags bindFlags = BindingFlags.Instance | BindingFlags.Public |
                                              BindingFlags.GetProperty;

            // Two loads by partial name are made, but only dteLibProxy is used below to look up
            // types.
            Assembly dteNameSpaceProxy = Assembly.LoadWithPartialName("EnvDTE");
            Assembly dteLibProxy = Assembly.LoadWithPartialName("envdte");

            Type dteType = dteLibProxy.GetType("EnvDTE.DTE");
            // The DTE automation object is requested as a service from the control's Site, keyed
            // by the EnvDTE.DTE type.
            object visualStudioService = control.Site.GetService(dteType);

            if (visualStudioService != null)
            {
                object activeDocument = null;
                if (dteType != null)
                {
                    activeDocument = dteType.InvokeMember("ActiveDocument", bindFlags,
                                                     null, visualStudioService, new object[0]);
                }
                if (activeDocument != null)
                {
                    dteType = dteLibProxy.GetType("EnvDTE.Document");
                    object activeWindow = null;
                    if (dteType != null)
                    {
                        activeWindow = dteType.InvokeMember("ActiveWindow", bindFlags,
                                                       null, activeDocument, new object[0]);
                    }
                    if (activeWindow != null)
                    {
                        Type objecttype = dteLibProxy.GetType("EnvDTE.Window");
                        object documentObject = null;
                        if (objecttype != null)
                        {
                            documentObject = objecttype.InvokeMember("Object", bindFlags,
                                                 null, activeWindow, new object[0]);
                        }

                        if (documentObject != null)
                        {
                            dteType = dteLibProxy.GetType("EnvDTE.vsHTMLTabs");
                            Enum htmlTabEnum = null;
                            if (dteType != null)
                            {
                                // Creating an instance of the enum type gives its default value.
                                // It serves only as a check that the type can be created, and the
                                // method returns when it cannot.
                                htmlTabEnum = dteLibProxy.CreateInstance("EnvDTE.vsHTMLTabs") as Enum;
                            }
                            if (htmlTabEnum == null)
                                return;

                            // The tab value is looked up by member name, so no compile-time enum
                            // reference is needed.
                            object source = Enum.Parse(dteType, "vsHTMLTabsSource");
                            dteType = dteLibProxy.GetType("EnvDTE.HTMLWindow");
                            if (dteType != null)
                            {
                                dteType.GetProperty("CurrentTab").SetValue(documentObject, source, null);
                            }
                            dteType = dteLibProxy.GetType("EnvDTE.Document");
                        }

                        // The window's Object is read again before the second switch, which sets
                        // the tab back to design.
                        documentObject = null;
                        if (objecttype != null)
                        {
                            documentObject = objecttype.InvokeMember("Object", bindFlags,
                                             null, activeWindow, new object[0]);
                        }

                        if (documentObject != null)
                        {
                            dteType = dteLibProxy.GetType("EnvDTE.vsHTMLTabs");
                            Enum htmlTabEnum = null;
                            if (dteType != null)
                            {
                                htmlTabEnum = dteLibProxy.CreateInstance("EnvDTE.vsHTMLTabs") as Enum;
                            }
                            if (htmlTabEnum == null)
                                return;

                            object design = Enum.Parse(dteType, "vsHTMLTabsDesign");

                            dteType = dteLibProxy.GetType("EnvDTE.HTMLWindow");
                            if (dteType != null)
                            {
                                dteType.GetProperty("CurrentTab").SetValue(documentObject, design, null);
                            }
                        }
                    }
                }
            }
        }
        #endregion
	}
}
