/*
 * Hosts one design-time editor in a dialog with OK, Apply and Cancel buttons and a header label
 * for the component name. The constructor chooses the editor from the ComponentEditorCommand,
 * casts the designer to the info interface that editor needs, and docks the editor into
 * ContentPanel. It then fills the header, caption, size and location from the component's license
 * and the optional IProvideDesignerUIInfo. OK validates the editor, has it apply its changes and
 * closes with DialogResult.OK, which FlatDataBoundControlDesigner.DisplayDesignerForm reports as
 * success. Apply does the same validation and editor apply without closing, and stays disabled
 * until EnableApply is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.Framework;
using System.Web.UI.Design;
using System.Reflection;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// A form derived from System.Windows.Forms.Form for use in WebGrid design 
	/// time UI.
	/// </summary>
	public class DesignerFormBase : System.Windows.Forms.Form
	{
		#region Private Members

		#region Fields
		private System.Web.UI.Design.ControlDesigner _designer;
        /// <summary>
        /// Editor chosen by the constructor and docked in ContentPanel; null when no editor was
        /// created.
        /// </summary>
        private DesignerUserControlBase _userControl;
		private ComponentEditorCommand _command;
		/// <summary>
		/// Supplies the caption when it is a ColumnSettingDesignerInfo, and is the source the item
		/// collection editors are built from.
		/// </summary>
		private IProvideCollectionInfo _collectionInfo;
		/// <summary>
		/// Optional UI settings: a fallback editor factory, plus caption, size, location and header
		/// component name; may be null.
		/// </summary>
		private IProvideDesignerUIInfo _uiInfo;
		#endregion Fields

		#endregion

		#region Designer Generated Members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblComponentName;
        private Infragistics.Web.UI.Design.Resources.ImageButton Ok;
        private Infragistics.Web.UI.Design.Resources.ImageButton Cancel;
        private Infragistics.Web.UI.Design.Resources.ImageButton Apply;
        private System.Windows.Forms.Panel ContentPanel;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlHeaderBackground;
		#endregion // Designer Generated Members

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="designer">The designer being edited.</param>
		/// <param name="command">The editor command to display.</param>
		/// <param name="info">Information about the collection being edited.</param>
		public DesignerFormBase(System.Web.UI.Design.ControlDesigner designer, ComponentEditorCommand command, IProvideCollectionInfo info) : 
			this(designer, command, info, designer as IProvideDesignerUIInfo)
		{

		}

		/// <summary>
		/// Accepts a null uiInfo; when present it is the fallback editor source and can override
		/// caption, size, location and header text.
		/// </summary>
		public DesignerFormBase(System.Web.UI.Design.ControlDesigner designer, ComponentEditorCommand command, IProvideCollectionInfo info, IProvideDesignerUIInfo uiInfo)
		{


			_collectionInfo = info;
			_designer = designer;

			_command = command;

			_uiInfo = uiInfo;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Commands are checked in order and the first match chooses the editor. A command with
			// no branch of its own falls through to the UI info; if that is null too, _userControl
			// stays null and the content panel stays empty.
			if (command == ComponentEditorCommand.EditHierarchicalItemCollection) 
			{
				HierarchicalCollectionEditor userControl = new HierarchicalCollectionEditor(_designer as IProvideHierarchicalCollectionInfo);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
                _userControl = userControl;
			}
			else if (command == ComponentEditorCommand.EditItemCollection)
			{
				IProvideCollectionInfo localInfo = _collectionInfo;

				
				// If there is only one collection available
				if (localInfo.GetCollectionCount() == 1)
				{
					ItemCollectionEditor userControl = new ItemCollectionEditor(localInfo);
					userControl.Dock = DockStyle.Fill;
					this.ContentPanel.Controls.Add(userControl);
                    _userControl = userControl;
				}
				else // there are multiple ones, so the MultiItemCollectionEditor will present the base and allow the user to select one
				{
					MultiItemCollectionEditor userControl = new MultiItemCollectionEditor(localInfo);
					userControl.Dock = DockStyle.Fill;
					this.ContentPanel.Controls.Add(userControl);
                    _userControl = userControl;
				}

			}
			else if (command == ComponentEditorCommand.EditHierarchicalDataBindings)
			{
				// Both data-binding commands build the same editor, and its bindings are
				// initialized only after it is docked and added to the panel.
				DataBindingsCollectionEditor userControl = new DataBindingsCollectionEditor(_designer as IProvideDataBindingInfo);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
				userControl.InitializeBindings();
                _userControl = userControl;
			}
			else if (command == ComponentEditorCommand.EditDataBindings)
			{
				DataBindingsCollectionEditor userControl = new DataBindingsCollectionEditor(_designer as IProvideDataBindingInfo);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
				userControl.InitializeBindings();
                _userControl = userControl;
			}
			else if (command == ComponentEditorCommand.EditDataSourcesFormingHierarchy)
			{
				HierarchicalDataSourceEditor userControl = new HierarchicalDataSourceEditor(_designer as HierarchicalDataSourceDesigner);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
                _userControl = userControl;

			}
			else if (command == ComponentEditorCommand.AddDataRelation)
			{
				// The same relationship editor serves adding and editing; only the mode passed
				// here differs.
				DataRelationshipEditor userControl = new DataRelationshipEditor(_designer as HierarchicalDataSourceDesigner, RelationshipEditorMode.AddNew);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
				userControl.InitializeEvents();
                _userControl = userControl;
			}
			else if (command == ComponentEditorCommand.AddDataView)
			{
				AddDataViewEditor userControl = new AddDataViewEditor(_designer as HierarchicalDataSourceDesigner);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
				userControl.InitializeEvents();
                _userControl = userControl;
			}
			else if (command == ComponentEditorCommand.EditDataRelation)
			{
				DataRelationshipEditor userControl = new DataRelationshipEditor(_designer as HierarchicalDataSourceDesigner, RelationshipEditorMode.Edit);
				userControl.Dock = DockStyle.Fill;
				this.ContentPanel.Controls.Add(userControl);
				userControl.InitializeEvents();
                _userControl = userControl;
			}
			else if (uiInfo != null)
			{
                // The UI info may return no editor; then nothing is added to the panel, the null
                // is stored, IsFormValid returns true and ApplyChanges is skipped.
                DesignerUserControlBase userControl = uiInfo.InstantiateEditor(this, command);
				if (userControl != null)
				{
					userControl.Dock = DockStyle.Fill;
					this.ContentPanel.Controls.Add(userControl);
				}
                _userControl = userControl;
			}

			// Populate the license information

            IUltraLicensedComponent component = _designer.Component as IUltraLicensedComponent;
            UltraLicense license = component == null ? null : component.License;

			// The header shows the license's component name, or is blanked when the component has
			// no license; a non-empty ComponentName from the UI info later replaces it.
			if(license!= null)
			{
				Assembly thisAssembly = Assembly.GetAssembly(this.GetType());

				lblComponentName.Text = license.ComponentName;
			}
			else
				lblComponentName.Text = "";


			//Set the properties as we want
			this.Apply.Enabled = false;

			#region Set caption
			// GetItemText(null) is used only when the collection info is a
			// ColumnSettingDesignerInfo; otherwise the caption can come only from the UI info.
			ColumnSettingDesignerInfo settings = _collectionInfo as ColumnSettingDesignerInfo;

			string caption = null;
			if (settings != null)
			{
			   caption = _collectionInfo.GetItemText(null);
			}
			// if the GetItemText is null or empty and the ui info is present and has a non-empty caption, use that.
			if ((_uiInfo != null) && !String.IsNullOrEmpty(_uiInfo.Caption) && String.IsNullOrEmpty(caption))
			{
			   caption = _uiInfo.Caption;
			}
			// make sure we have a non-empty value
			if (!String.IsNullOrEmpty(caption))
			{
				// When both sources are empty the form keeps its current Text.
				this.Text = caption;
			} 
			#endregion
		
			if (_uiInfo != null)
			{
				// Size.IsEmpty is true only for 0 by 0, so an unset size keeps the form's own size
				// while 600 by 0 is still applied; likewise a Location of (0, 0) is never applied.
				if (!_uiInfo.Size.IsEmpty)
				{
					this.Size = _uiInfo.Size;
				}
				if (!_uiInfo.Location.IsEmpty)
				{
					this.Location = _uiInfo.Location;
				}
				// The component name is formatted into the "DesignerCaption" resource string.
				if (!String.IsNullOrEmpty(_uiInfo.ComponentName))
					this.lblComponentName.Text = String.Format(SR.GetString("DesignerCaption"), _uiInfo.ComponentName);
			}
		}
		#endregion
		/// <summary>
		/// Gets the designer this form is being displayed for.
		/// </summary>
		public System.Web.UI.Design.ControlDesigner Designer
		{
			get
			{
				return _designer;
			}
		}

		public ComponentEditorCommand Command
		{
			get
			{
				return _command;
			}
		}
		#region Events
		#region OK PressEvent
		/// <summary>
		/// Validation comes first, so an invalid editor leaves the dialog open with nothing
		/// applied. Only the editor applies here;
		/// FlatDataBoundControlDesigner.InvokeDesignerEditor, on OK, calls its own
		/// IDesignerBase.ApplyChanges and commits its transaction.
		/// </summary>
		private void Ok_Click(object sender, EventArgs e)
		{

			if (!this.IsFormValid())
				return;


			if (_userControl != null)
				_userControl.ApplyChanges();
			
			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			this.Close();
		}
		#endregion //OK PressEvent

		#region CancelEvent
		/// <summary>
		/// Closing with DialogResult.Cancel comes from the Cancel button's DialogResult and the
		/// form's CancelButton, set in InitializeComponent.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
		}
		#endregion //CancelEvent

		#region Apply Event
		/// <summary>
		/// Unlike OK, this keeps the dialog open and, after the editor applies, also applies
		/// through the designer when it implements IDesignerBase, which for
		/// FlatDataBoundControlDesigner raises ComponentChanged.
		/// </summary>
		private void Apply_Click(object sender, EventArgs e)
		{
			if (!this.IsFormValid())
				return;

			IDesignerBase designerBase = _designer as IDesignerBase;

			if (_userControl != null)
				_userControl.ApplyChanges();

			if (designerBase != null)
				designerBase.ApplyChanges();

			// Apply stays disabled until EnableApply is called again.
			this.Apply.Enabled = false;

		}
		#endregion // Apply Event
		#endregion //Events

		#region Methods

		private void DesignerFormBase_Load(object sender, EventArgs e)
		{

		} 

		public void EnableApply()
		{
			Apply.Enabled = true;
		}

		public bool IsFormValid()
		{
			// A form with no hosted editor counts as valid, so OK and Apply are never blocked when
			// no editor was created.
			return _userControl == null || _userControl == null ? true : _userControl.IsFormValid();
		}


        /// <summary>
        /// The hosted editor, or null when none was created.
        /// </summary>
        public DesignerUserControlBase UserControl
        {
            get { return _userControl; }
        }

		#endregion // Methods

		#region Overriden Methods
		/// <summary>
		/// Releases the unmanaged resources used by the form and
		/// optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// The container holds non-control components; the hosted editor and buttons are child
			// controls, which base.Dispose disposes.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		#endregion //Overriden Methods

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerFormBase));
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.Ok = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.Apply = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.Cancel = new Infragistics.Web.UI.Design.Resources.ImageButton();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblComponentName = new System.Windows.Forms.Label();
            this.pnlHeaderBackground = new System.Windows.Forms.Panel();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlHeaderBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Name = "ContentPanel";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlFooter.Controls.Add(this.Ok);
            this.pnlFooter.Controls.Add(this.Apply);
            this.pnlFooter.Controls.Add(this.Cancel);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Ok.BackgroundImageName = "ok.png";
            this.Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Ok.DisabledImageName = "ok.png";
            this.Ok.HotTrackImageName = "okHover.png";
            this.Ok.Name = "Ok";
            this.Ok.PressedImageName = "okPress.png";
            this.Ok.UseVisualStyleBackColor = false;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Apply
            // 
            resources.ApplyResources(this.Apply, "Apply");
            this.Apply.BackgroundImageName = "apply.png";
            this.Apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Apply.DisabledImageName = "applyDisabled.png";
            this.Apply.HotTrackImageName = "applyHover.png";
            this.Apply.Name = "Apply";
            this.Apply.PressedImageName = "applyPress.png";
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.BackgroundImageName = "cancel.png";
            this.Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.DisabledImageName = "cancel.png";
            this.Cancel.HotTrackImageName = "cancelHover.png";
            this.Cancel.Name = "Cancel";
            this.Cancel.PressedImageName = "cancelPress.png";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeader.BackgroundImage = global::Infragistics.Web.UI.Design.Properties.Resources.DesignerHeader;
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Controls.Add(this.lblComponentName);
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblComponentName
            // 
            this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblComponentName, "lblComponentName");
            this.lblComponentName.ForeColor = System.Drawing.Color.White;
            this.lblComponentName.Name = "lblComponentName";
            // 
            // pnlHeaderBackground
            // 
            this.pnlHeaderBackground.BackgroundImage = global::Infragistics.Web.UI.Design.Properties.Resources.DesignerHeaderBackground;
            this.pnlHeaderBackground.Controls.Add(this.pnlHeader);
            resources.ApplyResources(this.pnlHeaderBackground, "pnlHeaderBackground");
            this.pnlHeaderBackground.Name = "pnlHeaderBackground";
            // 
            // DesignerFormBase
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.Cancel;
            this.ControlBox = false;
            this.Controls.Add(this.ContentPanel);
            this.Controls.Add(this.pnlHeaderBackground);
            this.Controls.Add(this.pnlFooter);
            this.Name = "DesignerFormBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DesignerFormBase_Load);
            this.pnlFooter.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeaderBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion // Designer generated code
				}
}
