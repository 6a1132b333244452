/*
 * A designer dialog that maps each grid column to a control in a row-editing template and edits
 * the client-side JavaScript used to read and write that control's value. The constructor keeps
 * the template and the binding collection, then UpdateControlList builds one list row per column,
 * each tagged with a ClientBindingDesigner that holds a working copy of the binding.
 * Double-clicking a row shows a combo built by FillControlsCombo; picking a control updates the
 * working copy and regenerates default scripts, and leaving a script box copies its text back.
 * Edits made here reach the target collection only when UpdateTargetCollection is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Infragistics.Web.UI.Design.Resources;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.Design
{
	public class ClientBindingsEditor : Form
	{
		/// <summary>
		/// Template whose controls are offered for binding; its Grid or owner chain also supplies
		/// the columns listed.
		/// </summary>
		RowEditingTemplate			_editRow;
		/// <summary>
		/// Bindings read when rows are built and written back by UpdateTargetCollection.
		/// </summary>
		RowEditingClientBindingCollection _targetCollection;
		EditState					currentEditState;
		/// <summary>
		/// Controls last enumerated by FillControlsCombo; the combo handler searches this set, so
		/// it relies on the double-click having filled the combo first.
		/// </summary>
		System.Web.UI.ControlCollection _controls;
		private IContainer components;
		private System.Windows.Forms.TextBox jsSetControlValue;
		private System.Windows.Forms.TextBox jsGetControlValue;
		private ListView listOfControls;
		private ComboBox cmbControlIds;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnAdvanced;
		private ImageList icons;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ColumnHeader controlID;
		private System.Windows.Forms.ColumnHeader columnKey;
		
		#region Designer generated code

		private ToolTip toolTip1;
		private System.Windows.Forms.Button btnResetSet;
		private System.Windows.Forms.Button btnResetGet;
		/// <summary>
		/// The two sizes differ in width by 316 pixels, and SetWindowState shifts the window by
		/// half of that (158) when switching.
		/// </summary>
		private Size largeSize = new Size(661, 502);

		private Size smallSize = new Size(345, 502);
		private System.Windows.Forms.Panel pnlFooter;
		/// <summary>
		/// Both buttons set a DialogResult, so clicking either closes the dialog when it is shown
		/// modally.
		/// </summary>
		private Infragistics.Web.UI.Design.Resources.ImageButton Ok;
		private Infragistics.Web.UI.Design.Resources.ImageButton Cancel;
		/// <summary>
		/// Index 0 holds the expand image for Simple mode and index 1 the collapse image for
		/// Advanced mode.
		/// </summary>
		private ImageList advancedButtonImages;

		#endregion

		

		/// <summary>
		/// The fields must be set before UpdateControlList runs because it reads them, and after
		/// InitializeComponent so the list and text boxes exist; passing false leaves the initial
		/// location unchanged.
		/// </summary>
		public ClientBindingsEditor(RowEditingTemplate editRow, RowEditingClientBindingCollection targetCollection)
		{
			_editRow = editRow;
			_targetCollection = targetCollection;
			
			InitializeComponent();
			UpdateControlList();
			SetWindowState(EditState.Simple, false);
		}

		/// <summary>
		/// Builds the choices for one row: the "None" entry first, then the IDs of top-level
		/// non-Label WebControls. It skips controls used as the template's OK or Cancel button or
		/// bound in any row, but keeps cId, the row's current control. Example: if column A is
		/// bound to txt1 and B to txt2, double-clicking A offers None, txt1 and unbound controls,
		/// but not txt2.
		/// </summary>
		private void FillControlsCombo(string cId) 
		{
			cmbControlIds.Items.Clear();
			cmbControlIds.Items.Add(SR.GetString("ClientBindings_None"));
			// When the container is still empty, the template is instantiated into a throwaway
			// Panel just to enumerate its controls.
			if (_editRow.TemplateContainer.Controls.Count > 0) 
			{
				_controls = _editRow.TemplateContainer.Controls;
			} 
			else 
			{
				System.Web.UI.WebControls.Panel panel = new System.Web.UI.WebControls.Panel();
				_editRow.Template.InstantiateIn(panel);				
				_controls = panel.Controls;
			}
			if (_controls != null) 
			{
				foreach (System.Web.UI.Control control in _controls) 
				{
					if (control is WebControl) 
					{
						WebControl webControl = control as WebControl;
						bool canAdd = true;
						if (!(webControl is System.Web.UI.WebControls.Label)) 
						{
							// Every row is checked; the cId test keeps the current row's own
							// control selectable.
							foreach (ListViewItem item in listOfControls.Items) 
							{
								ClientBindingDesigner clientBinding = item.Tag as ClientBindingDesigner;
								if ((_editRow.CancelButton == webControl.ID) || (_editRow.OKButton == webControl.ID) || (clientBinding.ControlID == webControl.ID)) 
								{
									if (webControl.ID != cId) 
									{
										canAdd = false; 
									}
								}
							}
							if (canAdd) 
							{
								cmbControlIds.Items.Add(control.ID);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the list from scratch after syncing the collection with the template's
		/// controls, so any unsaved edits held in the rows are discarded.
		/// </summary>
		public void UpdateControlList() 
		{
			_targetCollection.SyncWithControls(_editRow.TemplateContainer.Controls);
			jsGetControlValue.Text	= string.Empty;
			jsSetControlValue.Text	= string.Empty;

			this.listOfControls.Items.Clear();

			GridFieldCollection columns;

			if (_editRow.Grid != null)
				columns = _editRow.Grid.Columns;
			else
			{
				// find the grid
				//
				WebHierarchicalDataGrid grid = null;
				IBand band = null;
				GridBehaviorCollection behaviors = _editRow.OwnerCollection;

				// Climbs the owner chain: a WebHierarchicalDataGrid serves as both grid and band,
				// a Band supplies its own columns, and any other owner is treated as a
				// GridBehavior whose OwnerCollection is examined next.
				while (grid == null && band == null)
				{
					object owner = behaviors.Owner;

					if (owner is WebHierarchicalDataGrid)
					{
						grid = owner as WebHierarchicalDataGrid;
						band = grid;
					}
					else if (owner is Band)
					{
						band = owner as Band;
						grid = (owner as Band).Owner;
					}
					else
					{
						behaviors = ((owner as GridBehavior).OwnerCollection);
					}
				}

				columns = band.Columns;
			}

			if (columns == null)
				return;

			createColumnClientBindingDesigner(columns);
		}

		/// <summary>
		/// Adds one row per data column; group fields get no row of their own, but their child
		/// columns are added by recursion. A column without a binding gets "None" as its control.
		/// </summary>
		private void createColumnClientBindingDesigner(GridFieldCollection cols)
		{
			foreach (GridField gridField in cols)
			{
				if (!(gridField is GroupField))
				{
					ClientBindingDesigner clientBindingDesigner	= new ClientBindingDesigner();
					
					// Non-group fields are cast to ControlDataField, and the binding is looked up
					// by the column key.
					RowEditingClientBinding cb = _targetCollection[((ControlDataField)gridField).Key];
					if (cb == null)
					{
						clientBindingDesigner.ColumnKey				= ((ControlDataField)gridField).Key;
						clientBindingDesigner.ControlID				= SR.GetString("ClientBindings_None");
					}
					else
					{
						clientBindingDesigner.ColumnKey				= cb.ColumnKey;
						clientBindingDesigner.ControlID				= cb.ControlID;
						clientBindingDesigner.GetValueJavaScript	= cb.GetValueJavaScript;
						clientBindingDesigner.SetValueJavaScript	= cb.SetValueJavaScript;
					}
					ListViewItem listItem = new ListViewItem(new string[] {
						clientBindingDesigner.ColumnKey,
						clientBindingDesigner.ControlID});
					listItem.Tag = clientBindingDesigner;
					SetImageOnItem(listItem);
					listOfControls.Items.Add(listItem);
				}
				else if (((GroupField)gridField).HasColumns)
				{
					createColumnClientBindingDesigner(((GroupField)gridField).Columns);
				}
			}
		}

		/// <summary>
		/// Marks a row with the warning icon (index 0) when its binding is inconsistent: a control
		/// is chosen but a script is empty, or "None" is chosen but a script is present. Example:
		/// ControlID "txt1" with a getter but an empty setter gets index 0; -1 shows no image.
		/// </summary>
		protected void SetImageOnItem(ListViewItem listItem)
		{
			ClientBindingDesigner clientBindingDesigner	= (ClientBindingDesigner)listItem.Tag;
			if(((clientBindingDesigner.ControlID != SR.GetString("ClientBindings_None")) && 
				((string.IsNullOrEmpty(clientBindingDesigner.SetValueJavaScript)) 
				|| (string.IsNullOrEmpty(clientBindingDesigner.GetValueJavaScript))))

				|| ((clientBindingDesigner.ControlID == SR.GetString("ClientBindings_None")) && 
				((!string.IsNullOrEmpty(clientBindingDesigner.SetValueJavaScript))
				|| (!string.IsNullOrEmpty(clientBindingDesigner.GetValueJavaScript)))))
			{
				listItem.ImageIndex = 0;
			}
			else
			{
				listItem.ImageIndex = -1;
			}
		}

		/// <summary>
		/// For each row, "None" removes any existing binding for the column; otherwise a binding is
		/// created if missing and then receives the control ID and both scripts. Rows are keyed by
		/// column key, so each column ends up with at most one binding.
		/// </summary>
		public void UpdateTargetCollection()
		{
			foreach (object item in this.listOfControls.Items)
			{
				ClientBindingDesigner clientBindingDesigner	= (item as ListViewItem).Tag as ClientBindingDesigner;

				RowEditingClientBinding cb = _targetCollection[clientBindingDesigner.ColumnKey];

				if (clientBindingDesigner.ControlID == SR.GetString("ClientBindings_None"))
				{
					if (cb != null)
					{
						_targetCollection.Remove(cb);
					}
				}
				else
				{
					// No binding exist for this column, so let's create one
					if (cb == null)
					{
						cb = new RowEditingClientBinding();
						cb.ColumnKey		= clientBindingDesigner.ColumnKey;
						_targetCollection.Add(cb);
					}

					cb.ControlID			= clientBindingDesigner.ControlID;
					cb.GetValueJavaScript	= clientBindingDesigner.GetValueJavaScript;
					cb.SetValueJavaScript	= clientBindingDesigner.SetValueJavaScript;
				}
			}
		}
		
		/// <summary>
		/// Regenerates the default getter, setter or both for the selected row's control type,
		/// searching only the direct children of the template container; if no child has that ID,
		/// nothing changes.
		/// </summary>
		private void ResetJavaScript(JavaScriptTarget target)
		{
			if (listOfControls.SelectedItems.Count == 0)
			{
				return;
			}

			ClientBindingDesigner clientBindingDesigner	= (ClientBindingDesigner)listOfControls.SelectedItems[0].Tag;

			foreach( System.Web.UI.Control c in _editRow.TemplateContainer.Controls )
			{
				if( c.ID == clientBindingDesigner.ControlID )
				{
					// Only the script and text box for the requested target are regenerated.
					if( target == JavaScriptTarget.Get || target == JavaScriptTarget.Both )
						clientBindingDesigner.GetValueJavaScript	= RowEditingClientBindingCollection.JavaScriptGetter( c.GetType() );
					if( target == JavaScriptTarget.Set || target == JavaScriptTarget.Both )
						clientBindingDesigner.SetValueJavaScript	= RowEditingClientBindingCollection.JavaScriptSetter( c.GetType() );

					if( target == JavaScriptTarget.Get || target == JavaScriptTarget.Both )
						jsGetControlValue.Text	= clientBindingDesigner.GetValueJavaScript;

					if( target == JavaScriptTarget.Set || target == JavaScriptTarget.Both )
					{
						jsSetControlValue.Text	= clientBindingDesigner.SetValueJavaScript;
						return;
					}

					break;
				}
			}
		}

		private void SetWindowState(EditState state)
		{
			SetWindowState(state, true);
		}

		/// <summary>
		/// Simple mode shrinks the window to smallSize and moves it right by 158 so it stays
		/// centred; Advanced mode moves it left by 158 and grows it. The reset buttons are shown
		/// only in Advanced mode.
		/// </summary>
		private void SetWindowState(EditState state, bool updateLocation)
		{
			currentEditState = state;
			if (state == EditState.Simple)
			{
				if (updateLocation)
				{
					Point pt = this.Location;
					this.Left = pt.X + (largeSize.Width - smallSize.Width)/2;
				}
				// The chained assignment sets MinimumSize first, so when shrinking, the old larger
				// minimum does not hold the window at its previous size.
				this.Size = this.MinimumSize = smallSize;
				this.btnResetGet.Visible = false;
				this.btnResetSet.Visible = false;
				this.btnAdvanced.BackgroundImage = advancedButtonImages.Images[0];
			}
			else 
			{
				if (updateLocation)
				{
					Point pt = this.Location;
					this.Left = pt.X - (largeSize.Width - smallSize.Width)/2;
				}
				this.Size = this.MinimumSize = largeSize;
				this.btnResetGet.Visible = true;
				this.btnResetSet.Visible = true;
				this.btnAdvanced.BackgroundImage = advancedButtonImages.Images[1];
			}
		}

		/// <summary>
		/// Resets to Simple without moving the window.
		/// </summary>
		private void ClientBindingsEditor_Load(object sender, System.EventArgs e)
		{
			SetWindowState(EditState.Simple, false);
		}

		private void btnAdvanced_Click(object sender, System.EventArgs e)
		{
			if ( currentEditState == EditState.Simple )
			{
				SetWindowState( EditState.Advanced );
			}
			else
			{
				SetWindowState( EditState.Simple );
			}
		}

		/// <summary>
		/// Same as resetting both targets: regenerates both default scripts for the selected row's
		/// control and shows them.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			if (listOfControls.SelectedItems.Count == 0)
			{
				return;
			}

			ClientBindingDesigner clientBindingDesigner	= (ClientBindingDesigner)listOfControls.SelectedItems[0].Tag;

			foreach( System.Web.UI.Control c in _editRow.TemplateContainer.Controls )
			{
				if( c.ID == clientBindingDesigner.ControlID )
				{
					clientBindingDesigner.GetValueJavaScript	= RowEditingClientBindingCollection.JavaScriptGetter( c.GetType() );
					clientBindingDesigner.SetValueJavaScript	= RowEditingClientBindingCollection.JavaScriptSetter( c.GetType() );
					jsGetControlValue.Text						= clientBindingDesigner.GetValueJavaScript;
					jsSetControlValue.Text						= clientBindingDesigner.SetValueJavaScript;
					break;
				}
			}
		}

		private void btnResetGet_Click(object sender, System.EventArgs e)
		{
			this.ResetJavaScript(JavaScriptTarget.Get);
		}

		private void btnResetSet_Click(object sender, System.EventArgs e)
		{
			this.ResetJavaScript(JavaScriptTarget.Set);
		}

		/// <summary>
		/// The boxes are cleared first, so they stay empty when nothing is selected.
		/// </summary>
		private void listOfControls_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			jsGetControlValue.Text	= string.Empty;
			jsSetControlValue.Text	= string.Empty;

			if (listOfControls.SelectedItems.Count > 0)
			{
				ClientBindingDesigner clientBindingDesigner	= listOfControls.SelectedItems[0].Tag as ClientBindingDesigner;
				jsGetControlValue.Text						= clientBindingDesigner.GetValueJavaScript;
				jsSetControlValue.Text						= clientBindingDesigner.SetValueJavaScript;
			}
		}

		/// <summary>
		/// Fills the combo for the selected row and places it over the row's second cell, offset by
		/// the first column's width and the item's position.
		/// </summary>
		private void listOfControls_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (listOfControls.SelectedItems.Count > 0)
			{
				ListViewItem item = listOfControls.SelectedItems[0];
				FillControlsCombo(item.SubItems[1].Text);
				this.cmbControlIds.Left = this.listOfControls.Left + item.Position.X + this.listOfControls.Columns[0].Width;
				this.cmbControlIds.Top	= this.listOfControls.Top  + item.Position.Y;
				// The handler is detached while the current value is preselected, so that merely
				// opening the combo does not overwrite the row's custom scripts with defaults.
				this.cmbControlIds.SelectedIndexChanged -= new System.EventHandler(this.cmbColumnKey_SelectedIndexChanged);
				this.cmbControlIds.SelectedItem = item.SubItems[1].Text;
				this.cmbControlIds.SelectedIndexChanged += new System.EventHandler(this.cmbColumnKey_SelectedIndexChanged);
				this.cmbControlIds.Visible = true;
				this.cmbControlIds.Focus();
			}
		}

		/// <summary>
		/// Writes the chosen ID into the row text and the working copy, then replaces both scripts
		/// with defaults for the control's type. When no control matches, such as for "None", the
		/// scripts are kept.
		/// </summary>
		private void cmbColumnKey_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listOfControls.SelectedItems.Count > 0)
			{
				ListViewItem item = listOfControls.SelectedItems[0];
				item.SubItems[1].Text = cmbControlIds.SelectedItem.ToString();

				ClientBindingDesigner clientBindingDesigner = (ClientBindingDesigner)item.Tag;
				clientBindingDesigner.ControlID = item.SubItems[1].Text;
				System.Web.UI.Control c = FindControl(_controls, clientBindingDesigner.ControlID);

				if( c != null )
				{
					clientBindingDesigner.GetValueJavaScript = RowEditingClientBindingCollection.JavaScriptGetter( c.GetType() );
					clientBindingDesigner.SetValueJavaScript = RowEditingClientBindingCollection.JavaScriptSetter( c.GetType() );
				}
			}
		}


		/// <summary>
		/// Depth-first search that returns the first control with the ID in enumeration order, or
		/// null if none matches or controls is null.
		/// </summary>
		private System.Web.UI.Control FindControl(System.Web.UI.ControlCollection controls, string controlId)
		{
			if (controls != null)
			{
				foreach (System.Web.UI.Control c in controls)
				{
					if (c.ID == controlId)
					{
						return c;
					}
					else if (c.HasControls())
					{
						System.Web.UI.Control ctr = FindControl(c.Controls, controlId);
						if (ctr != null)
						{
							return ctr;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Saves the edited getter into the selected row's working copy and refreshes its warning
		/// icon.
		/// </summary>
		private void jsGetControlValue_Leave(object sender, System.EventArgs e)
		{
			if (listOfControls.SelectedItems.Count > 0)
			{
				ListViewItem item = listOfControls.SelectedItems[0];
				ClientBindingDesigner clientBindingDesigner = item.Tag as ClientBindingDesigner;
				clientBindingDesigner.GetValueJavaScript = jsGetControlValue.Text;
				this.SetImageOnItem(item);
			}
		}

		/// <summary>
		/// Saves the edited setter into the selected row's working copy and refreshes its warning
		/// icon.
		/// </summary>
		private void jsSetControlValue_Leave(object sender, System.EventArgs e)
		{
			if (listOfControls.SelectedItems.Count > 0)
			{
				ListViewItem item = listOfControls.SelectedItems[0];
				ClientBindingDesigner clientBindingDesigner = item.Tag as ClientBindingDesigner;
				clientBindingDesigner.SetValueJavaScript = jsSetControlValue.Text;
				this.SetImageOnItem(item);
			}
		}

		/// <summary>
		/// Hides the combo once focus leaves it.
		/// </summary>
		private void cmbColumnKey_Leave(object sender, System.EventArgs e)
		{
			cmbControlIds.Visible = false;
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientBindingsEditor));
			this.jsSetControlValue = new System.Windows.Forms.TextBox();
			this.jsGetControlValue = new System.Windows.Forms.TextBox();
			this.listOfControls = new System.Windows.Forms.ListView();
			this.columnKey = new System.Windows.Forms.ColumnHeader();
			this.controlID = new System.Windows.Forms.ColumnHeader();
			this.cmbControlIds = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.icons = new System.Windows.Forms.ImageList(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnResetGet = new System.Windows.Forms.Button();
			this.btnResetSet = new System.Windows.Forms.Button();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.Ok = new Infragistics.Web.UI.Design.Resources.ImageButton();
			this.Cancel = new Infragistics.Web.UI.Design.Resources.ImageButton();
			this.advancedButtonImages = new System.Windows.Forms.ImageList(this.components);
			this.pnlFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// jsSetControlValue
			// 
			resources.ApplyResources(this.jsSetControlValue, "jsSetControlValue");
			this.jsSetControlValue.Name = "jsSetControlValue";
			this.jsSetControlValue.Leave += new System.EventHandler(this.jsSetControlValue_Leave);
			// 
			// jsGetControlValue
			// 
			resources.ApplyResources(this.jsGetControlValue, "jsGetControlValue");
			this.jsGetControlValue.Name = "jsGetControlValue";
			this.jsGetControlValue.Leave += new System.EventHandler(this.jsGetControlValue_Leave);
			// 
			// listOfControls
			// 
			resources.ApplyResources(this.listOfControls, "listOfControls");
			this.listOfControls.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnKey,
            this.controlID});
			this.listOfControls.FullRowSelect = true;
			this.listOfControls.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listOfControls.HideSelection = false;
			this.listOfControls.MultiSelect = false;
			this.listOfControls.Name = "listOfControls";
			this.listOfControls.SmallImageList = this.icons;
			this.listOfControls.UseCompatibleStateImageBehavior = false;
			this.listOfControls.View = System.Windows.Forms.View.Details;
			this.listOfControls.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listOfControls_MouseDoubleClick);
			this.listOfControls.SelectedIndexChanged += new System.EventHandler(this.listOfControls_SelectedIndexChanged);
			// 
			// columnKey
			// 
			resources.ApplyResources(this.columnKey, "columnKey");
			// 
			// controlID
			// 
			resources.ApplyResources(this.controlID, "controlID");
			// 
			// icons
			// 
			this.icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("icons.ImageStream")));
			this.icons.TransparentColor = System.Drawing.Color.Transparent;
			this.icons.Images.SetKeyName(0, "exclamation.png");
			// 
			// cmbControlIds
			// 
			this.cmbControlIds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbControlIds.FormattingEnabled = true;
			resources.ApplyResources(this.cmbControlIds, "cmbControlIds");
			this.cmbControlIds.Name = "cmbControlIds";
			this.cmbControlIds.SelectedIndexChanged += new System.EventHandler(this.cmbColumnKey_SelectedIndexChanged);
			this.cmbControlIds.Leave += new System.EventHandler(this.cmbColumnKey_Leave);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// btnResetGet
			// 
			resources.ApplyResources(this.btnResetGet, "btnResetGet");
			this.btnResetGet.BackgroundImage = Infragistics.Web.UI.Design.Properties.Resources.ResetIcon;
			this.btnResetGet.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnResetGet.FlatAppearance.BorderSize = 0;
			this.btnResetGet.Name = "btnResetGet";
			this.toolTip1.SetToolTip(this.btnResetGet, resources.GetString("btnResetGet.ToolTip"));
			this.btnResetGet.UseVisualStyleBackColor = false;
			this.btnResetGet.Click += new System.EventHandler(this.btnResetGet_Click);
			// 
			// btnResetSet
			// 
			resources.ApplyResources(this.btnResetSet, "btnResetSet");
			this.btnResetSet.BackgroundImage = Infragistics.Web.UI.Design.Properties.Resources.ResetIcon;
			this.btnResetSet.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnResetSet.FlatAppearance.BorderSize = 0;
			this.btnResetSet.Name = "btnResetSet";
			this.toolTip1.SetToolTip(this.btnResetSet, resources.GetString("btnResetSet.ToolTip"));
			this.btnResetSet.UseVisualStyleBackColor = false;
			this.btnResetSet.Click += new System.EventHandler(this.btnResetSet_Click);
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.BackColor = System.Drawing.Color.Transparent;
			this.btnAdvanced.BackgroundImage = Infragistics.Web.UI.Design.Properties.Resources.AdvancedButtonExpand;
			resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
			this.btnAdvanced.FlatAppearance.BorderSize = 0;
			this.btnAdvanced.Name = "btnAdvanced";
			this.toolTip1.SetToolTip(this.btnAdvanced, resources.GetString("btnAdvanced.ToolTip"));
			this.btnAdvanced.UseVisualStyleBackColor = false;
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// pnlFooter
			// 
			this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pnlFooter.Controls.Add(this.Ok);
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
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.DisabledImageName = "ok.png";
			this.Ok.HotTrackImageName = "okHover.png";
			this.Ok.Name = "Ok";
			this.Ok.PressedImageName = "okPress.png";
			this.Ok.UseVisualStyleBackColor = false;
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
			// 
			// advancedButtonImages
			// 
			this.advancedButtonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("advancedButtonImages.ImageStream")));
			this.advancedButtonImages.TransparentColor = System.Drawing.Color.Transparent;
			this.advancedButtonImages.Images.SetKeyName(0, "AdvancedButtonExpand.png");
			this.advancedButtonImages.Images.SetKeyName(1, "AdvancedButtonCollapse.png");
			// 
			// ClientBindingsEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ControlBox = false;
			this.Controls.Add(this.btnResetGet);
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.btnResetSet);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.btnAdvanced);
			this.Controls.Add(this.jsGetControlValue);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbControlIds);
			this.Controls.Add(this.listOfControls);
			this.Controls.Add(this.jsSetControlValue);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ClientBindingsEditor";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ClientBindingsEditor_Load);
			this.pnlFooter.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	internal class ClientBindingDesigner
	{
		string _columnKey;
		string _controlID;
		string _getValueJavaScript;
		string _setValueJavaScript;

		public string ColumnKey
		{
			get { return this._columnKey; }
			set { this._columnKey = value; }
		}

		public string ControlID
		{
			get { return this._controlID; }
			set { this._controlID = value; }
		}

		public string GetValueJavaScript
		{
			get { return this._getValueJavaScript; }
			set { this._getValueJavaScript = value; }
		}

		public string SetValueJavaScript
		{
			get { return this._setValueJavaScript; }
			set { this._setValueJavaScript = value; }
		}


		
	}
}
