/*
 * Hosts a modal editor dialog for a control designer. The dialog has a header with the component
 * name, a content panel holding at most one editor user control, and a footer with OK, Apply and
 * Cancel. The constructor chooses the editor: an item collection editor for the item collection
 * command, or otherwise whatever the UI info creates. OK and Apply both validate through that
 * editor and call its ApplyChanges. OK then closes with DialogResult.OK, while Apply also notifies
 * the designer and stays disabled until an editor calls EnableApply.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Reflection;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.jQuery.Design
{
    public class DesignerFormBase : Form
    {
        private ControlDesigner _designer;
        /// <summary>
        /// When this is null, IsFormValid passes and the apply steps skip the editor.
        /// </summary>
        private DesignerUserControlBase _userControl;
        private ComponentEditorCommand _command;
        private IProvideCollectionInfo _collectionInfo;
        private IProvideDesignerUIInfo _uiInfo;
        private IContainer components;

        #region Windows Form Designer generated code
        private Panel pnlHeader;
        private Label lblComponentName;
        private Infragistics.Web.UI.jQuery.Design.Resources.ImageButton Ok;
        private Infragistics.Web.UI.jQuery.Design.Resources.ImageButton Cancel;
        private Infragistics.Web.UI.jQuery.Design.Resources.ImageButton Apply;
		private Panel ContentPanel;
		private Panel pnlFooter;
        #endregion

		/// <summary>
		/// Uses the designer as UI info when it implements IProvideDesignerUIInfo, and null
		/// otherwise.
		/// </summary>
		public DesignerFormBase(ControlDesigner designer, ComponentEditorCommand command, IProvideCollectionInfo info)
            : this(designer, command, info, designer as IProvideDesignerUIInfo)
		{
        }

		public DesignerFormBase(ControlDesigner designer, ComponentEditorCommand command, IProvideCollectionInfo info, IProvideDesignerUIInfo uiInfo)
		{
            _collectionInfo = info;
            _designer = designer;
            _command = command;
            _uiInfo = uiInfo;
			// Must run first, because the panels, label and buttons set below are created here.
			InitializeComponent();

            if (command == ComponentEditorCommand.EditItemCollection)
            {
                IProvideCollectionInfo _itemInfo = _collectionInfo;
                // The editor is added only when exactly one collection is reported. With any other
                // count, the panel stays empty and _userControl stays null.
                if (_itemInfo.GetCollectionCount() == 1)
                {
                    ItemCollectionEditor itemCollectionEditor =
                        new ItemCollectionEditor(_itemInfo);
                    itemCollectionEditor.Dock = DockStyle.Fill;
                    ContentPanel.Controls.Add(itemCollectionEditor);
                    _userControl = itemCollectionEditor;
                }
            }
            else if (uiInfo != null)
            {
                // Every other command asks the UI info for an editor. A null result leaves the
                // panel empty.
                DesignerUserControlBase control = uiInfo.InstantiateEditor(this, command);
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    ContentPanel.Controls.Add(control);
                }
                _userControl = control;
            }

			IUltraLicensedComponent component =
				_designer.Component as IUltraLicensedComponent;
			// The header shows the license's component name, or stays empty without a license.
			UltraLicense license = (component == null) ? null : component.License;

			if (license == null)
			{
				lblComponentName.Text = ""; 
            }
            else
            {
                Assembly assembly = Assembly.GetAssembly(this.GetType());
                lblComponentName.Text = license.ComponentName;
            }

			// Apply starts disabled. Editors turn it on through EnableApply once they have
			// changes.
			Apply.Enabled = false;

            string title = null;
            // A non-empty caption becomes the window title; otherwise the title from resources
            // remains.
            if (_uiInfo != null && !string.IsNullOrEmpty(_uiInfo.Caption) && string.IsNullOrEmpty(title))
            {
                title = _uiInfo.Caption;
            }

            if (!string.IsNullOrEmpty(title))
            {
                this.Text = title;
            }
            if (_uiInfo != null)
            {
                // An empty size or location keeps the value taken from resources.
                if (!_uiInfo.Size.IsEmpty)
                {
                    this.Size = _uiInfo.Size;
                }
                if (!_uiInfo.Location.IsEmpty)
                {
                    this.Location = _uiInfo.Location;
                }
                if (!string.IsNullOrEmpty(_uiInfo.ComponentName))
                {
					// A non-empty ComponentName overrides the license name, formatted with the
					// DesignerCaption resource string.
					lblComponentName.Text = string.Format(SR.GetString("DesignerCaption"), _uiInfo.ComponentName);
                }
            }
		}

        public ControlDesigner Designer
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
        private void Ok_Click(object sender, System.EventArgs e)
        {
            // Invalid input keeps the dialog open without applying anything.
            if (!this.IsFormValid())
            {
                return;
            }

            if (_userControl != null)
            {
                _userControl.ApplyChanges();
            }

			// DisplayDesignerForm treats only this result as acceptance.
			DialogResult = DialogResult.OK;
			Close();
		}

        private void Cancel_Click(object sender, System.EventArgs e)
        {
        }

        private void Apply_Click(object sender, System.EventArgs e)
        {
            if (!this.IsFormValid())
            {
                return;
            }

            IDesignerBase db = this._designer as IDesignerBase;

            if (_userControl != null)
            {
                _userControl.ApplyChanges();
            }

            // Because the dialog stays open, Apply notifies the designer itself instead of relying
            // on InvokeDesignerEditor.
            if (db != null && db is IDesignerBase)
            {
                db.ApplyChanges();
            }

			Apply.Enabled = false;
		}
		#endregion

		private void DesignerFormBase_Load(object sender, System.EventArgs e)
		{
		}

        public void EnableApply()
        {
            Apply.Enabled = true;
        }

        public bool IsFormValid()
        {
            // A form with no editor is always valid.
            return _userControl == null || (_userControl != null && _userControl.IsFormValid());
        }

        public DesignerUserControlBase UserControl
        {
            get
            {
                return _userControl;
            }
        }

        /// <summary>
        /// Releases the resources used by the Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerFormBase));
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblComponentName = new System.Windows.Forms.Label();
			this.Ok = new Infragistics.Web.UI.jQuery.Design.Resources.ImageButton();
			this.Cancel = new Infragistics.Web.UI.jQuery.Design.Resources.ImageButton();
			this.Apply = new Infragistics.Web.UI.jQuery.Design.Resources.ImageButton();
			this.ContentPanel = new System.Windows.Forms.Panel();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackgroundImage = global::Infragistics.Web.UI.jQuery.Design.Properties.Resources.DesignerHeader;
			this.pnlHeader.Controls.Add(this.lblComponentName);
			resources.ApplyResources(this.pnlHeader, "pnlHeader");
			this.pnlHeader.Name = "pnlHeader";
			// 
			// lblComponentName
			// 
			resources.ApplyResources(this.lblComponentName, "lblComponentName");
			this.lblComponentName.BackColor = System.Drawing.Color.Transparent;
			this.lblComponentName.ForeColor = System.Drawing.Color.White;
			this.lblComponentName.Name = "lblComponentName";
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
			// DesignerFormBase
			// 
			this.AcceptButton = this.Ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.Cancel;
			this.ControlBox = false;
			this.Controls.Add(this.ContentPanel);
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.pnlHeader);
			this.Name = "DesignerFormBase";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DesignerFormBase_Load);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



    }
}
