/*
 * Design-time support for a grid's row-editing template behavior. ClientBindingsUITypeEditor finds
 * the grid that owns the template, opens a modal dialog on its client bindings and commits the
 * edit in a designer transaction. RowEditingTemplateDesigner subscribes to the grid designer's
 * template-editing events. When template editing starts with no template, it asks the user and,
 * inside a transacted change, builds markup with a labeled input control for each visible column
 * plus OK and Cancel buttons, and adds a client binding for each control.
 * TemplateButtonIDsUITypeEditor offers the template's button IDs and keeps OKButton and
 * CancelButton from naming the same button.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Opens the client-bindings dialog for a RowEditingTemplate. The owning grid is needed for the
    /// designer host and for refreshing its properties.
    /// </summary>
    internal class ClientBindingsUITypeEditor: UITypeEditor
    {
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {

            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            Infragistics.Web.UI.GridControls.RowEditingTemplate rowEditingTemplate = context.Instance as Infragistics.Web.UI.GridControls.RowEditingTemplate;

            if (rowEditingTemplate == null)
                return null;

            System.Web.UI.WebControls.WebControl gridControl = null;

            // A template on a flat grid has Grid set, while one inside a hierarchical grid only
            // has an OwnerCollection to climb.
            if (rowEditingTemplate.Grid != null)
                gridControl = rowEditingTemplate.Grid;
            else if (rowEditingTemplate.OwnerCollection != null && rowEditingTemplate.OwnerCollection.Owner != null)
            {
                Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid hGrid = null;
                Infragistics.Web.UI.GridControls.IBand band = null;
                Infragistics.Web.UI.GridControls.GridBehaviorCollection coll = rowEditingTemplate.OwnerCollection;
                // Climbs nested behaviors: while a collection's owner is another behavior, move to
                // that behavior's OwnerCollection. It stops at a hierarchical grid, or at a band,
                // whose Owner gives the grid.
                while (hGrid == null && band == null)
                {
                    if (coll.Owner is Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)
                    {
                        hGrid = (Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)coll.Owner;
                        band = hGrid;
                        continue;
                    }
                    else if (coll.Owner is Infragistics.Web.UI.GridControls.Band)
                    {
                        band = (Infragistics.Web.UI.GridControls.Band)coll.Owner;
                        hGrid = ((Infragistics.Web.UI.GridControls.Band)band).Owner;
                        continue;
                    }

                    Infragistics.Web.UI.GridControls.GridBehavior behavior = coll.Owner as Infragistics.Web.UI.GridControls.GridBehavior;
                    coll = behavior.OwnerCollection;
                }
                gridControl = hGrid;
            }
            // The host comes from the grid's own site, so the transaction below is recorded
            // against the grid component.
            host = (IDesignerHost)gridControl.Site.GetService(typeof(IDesignerHost));
            System.Windows.Forms.GridItem item = provider as System.Windows.Forms.GridItem;

            System.ComponentModel.Design.IComponentChangeService changeSvc = (IComponentChangeService)provider.GetService(typeof(System.ComponentModel.Design.IComponentChangeService));

            // The provider is the property grid row, whose Value is the current binding collection
            // handed to the dialog.
            ClientBindingsEditor frm = new ClientBindingsEditor(rowEditingTemplate, item.Value as Infragistics.Web.UI.GridControls.RowEditingClientBindingCollection);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String tranDescriptor = "Modify " + context.PropertyDescriptor.DisplayName;
                // The collection is updated inside a named transaction ("Modify " plus the
                // property's display name), so it can be undone as one step.
                // TypeDescriptor.Refresh then makes property views re-read the grid.
                using (DesignerTransaction transaction = host.CreateTransaction(tranDescriptor))
                {
                    frm.UpdateTargetCollection();
                    transaction.Commit();
                    System.ComponentModel.TypeDescriptor.Refresh(gridControl);
                }

            }

            // The same object is returned because the dialog changes the collection in place.
            return value;

        }

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {

            // Modal style makes the property grid show a button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }
    }


    /// <summary>
    /// Designer for the row-editing template behavior. It generates a default template from the
    /// grid's columns when the user enters template editing on a template that is still empty.
    /// </summary>
    public class RowEditingTemplateDesigner: GridBehaviorDesigner
    {
        /// <summary>
        /// _ownerBand is set only when the behavior sits in a hierarchical grid. It is the nearest
        /// band or grid above the behavior, used to name it in the prompt.
        /// </summary>
        private Infragistics.Web.UI.GridControls.RowEditingTemplate _editRow = null;
        private Infragistics.Web.UI.GridControls.IBand _ownerBand = null;

        // Grids Designers
        private WebDataGridDesigner _gridDesigner = null;
        /// <summary>
        /// Refresh sets one of the two designer fields, depending on whether the behavior has a
        /// flat Grid or a hierarchical ControlMain.
        /// </summary>
        private WebHierarchicalDataGridDesigner _hGridDesigner = null;

        /// <summary>
        /// Both tables are keyed by a CLR type full name or by "Default", "OKButton" or
        /// "CancelButton". _codeLookup gives markup with {0} for the control ID, and _typeLookup
        /// gives the control type name used to build client binding scripts.
        /// </summary>
        private System.Collections.Hashtable _codeLookup;
        private System.Collections.Hashtable _typeLookup;

        /// <summary>
        /// The delegates are kept so repeated Refresh calls subscribe each event only once.
        /// </summary>
        private EnterTemplateEditingModeHandler _enterEvent;
        private ExitTemplateEditingModeHandler _exitEvent;

        public override void Initialize()
        {
            this._codeLookup = new System.Collections.Hashtable(10);//case-sensitive
            // Copies the markup column of every _controls row, including the button rows.
            for (int i = 0; i < this._controls.Length; i++)
            {
                this._codeLookup[this._controls[i][0]] = this._controls[i][1];
            }

            this._typeLookup = new System.Collections.Hashtable(10);//case-sensitive
            for (int i = 0; i < this._controls.Length; i++)
            {
                // The OKButton and CancelButton rows have only two entries, so they get no type
                // entry.
                if (this._controls[i].Length > 2)
                    this._typeLookup[this._controls[i][0]] = this._controls[i][2];
            }
            // Runs after the tables are built, so event handlers hooked by Refresh can rely on
            // them.
            this.Refresh();
        }

        /// <summary>
        /// Adds the Infragistics editor rows to both tables, overwriting any same key. Every
        /// _igControls row has three entries, so no length check is needed.
        /// </summary>
        private void AddIGToLookup()
        {
            for (int i = 0; i < this._igControls.Length; i++)
            {
                this._codeLookup[this._igControls[i][0]] = this._igControls[i][1];
            }

            for (int i = 0; i < this._igControls.Length; i++)
            {
                this._typeLookup[this._igControls[i][0]] = this._igControls[i][2];
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            _editRow = this.Behavior as Infragistics.Web.UI.GridControls.RowEditingTemplate;
            // Flat grid case: take the WebDataGrid designer from the grid's designer host.
            if (this.Behavior.Grid != null && this.Behavior.Grid.Site != null)
            {
                System.ComponentModel.Design.IDesignerHost host = this.Behavior.Grid.Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
                _gridDesigner = host.GetDesigner(this.Behavior.Grid) as WebDataGridDesigner;

                
                if (_enterEvent == null)
                {
                    _enterEvent = new EnterTemplateEditingModeHandler(EnterTemplateEditingMode);
                    _gridDesigner.EnterTemplateEditingMode += _enterEvent;
                }

                if (_exitEvent == null)
                {
                    _exitEvent = new ExitTemplateEditingModeHandler(ExitTemplateEditingMode);
                    _gridDesigner.ExitTemplateEditingMode += _exitEvent;
                }
            }
            else if (this.Behavior.OwnerCollection != null && this.Behavior.OwnerCollection.ControlMain != null && this.Behavior.OwnerCollection.ControlMain.Site != null)
            {
                System.ComponentModel.Design.IDesignerHost host = this.Behavior.OwnerCollection.ControlMain.Site.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost;
                _hGridDesigner = host.GetDesigner(this.Behavior.OwnerCollection.ControlMain) as WebHierarchicalDataGridDesigner;

                
                if (_enterEvent == null)
                {
                    _enterEvent = new EnterTemplateEditingModeHandler(EnterTemplateEditingMode);
                    _hGridDesigner.EnterTemplateEditingMode += _enterEvent;
                }

                if (_exitEvent == null)
                {
                    _exitEvent = new ExitTemplateEditingModeHandler(ExitTemplateEditingMode);
                    _hGridDesigner.ExitTemplateEditingMode += _exitEvent;
                }
                _ownerBand = null;
                // Same owner walk as in ClientBindingsUITypeEditor, but it stops at the nearest
                // band or hierarchical grid and stores only that.
                Infragistics.Web.UI.GridControls.GridBehaviorCollection coll = this._editRow.OwnerCollection;
                while (_ownerBand == null)
                {
                    if (coll.Owner is Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)
                    {
                        _ownerBand = (Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)coll.Owner;
                        continue;
                    }
                    else if (coll.Owner is Infragistics.Web.UI.GridControls.Band)
                    {
                        _ownerBand = (Infragistics.Web.UI.GridControls.Band)coll.Owner;
                        continue;
                    }

                    Infragistics.Web.UI.GridControls.GridBehavior behavior = coll.Owner as Infragistics.Web.UI.GridControls.GridBehavior;
                    coll = behavior.OwnerCollection;
                }
            }
        }

        /// <summary>
        /// Transacted-change callback that builds and installs the default template; returning true
        /// lets the change commit. For a flat grid, the editor controls are added only if the
        /// designer can parse a sample tag such as the WebDateTimeEditor one with ID "testID";
        /// otherwise numeric and date columns fall back to a TextBox. Hierarchical grids always get
        /// them.
        /// </summary>
        protected bool EditRowTempateAutoCreateCallback(object context)
        {
            string tempTestID = string.Format(_igControls[0][1], "testID");
            if (_gridDesigner != null && _gridDesigner.GetTemplateFromText(tempTestID) != null)
                this.AddIGToLookup();
            else if (_hGridDesigner != null)
                this.AddIGToLookup();


            // The whole template is built as one string inside a single white, bordered div.
            string res = "<div style=\"background-color:white;border:1px solid black;\">";

            Infragistics.Web.UI.GridControls.GridFieldCollection columns = null;
            // Columns come from the flat grid, or else from the nearest band or hierarchical grid
            // found by the owner walk.
            if (_editRow.Grid != null)
                columns = _editRow.Grid.Columns;
            else
            {
                Infragistics.Web.UI.GridControls.IBand band = null;
                Infragistics.Web.UI.GridControls.GridBehaviorCollection coll = this._editRow.OwnerCollection;
                while (band == null)
                {
                    if (coll.Owner is Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)
                    {
                        band = (Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)coll.Owner;
                        continue;
                    }
                    else if (coll.Owner is Infragistics.Web.UI.GridControls.Band)
                    {
                        band = (Infragistics.Web.UI.GridControls.Band)coll.Owner;
                        continue;
                    }

                    Infragistics.Web.UI.GridControls.GridBehavior behavior = coll.Owner as Infragistics.Web.UI.GridControls.GridBehavior;
                    coll = behavior.OwnerCollection;
                }
                columns = band.Columns;

            }

            // Each column's control and label are appended to res through the ref parameter.
            if (columns != null)
                createRowEditTemplateItems(columns, ref res);

            // Create OK and Cancel buttons
            res += string.Format( _codeLookup["OKButton"] as string, "buttonOK", SR.GetString("LD_RowEditingTemplate_OKBtn_Text") );
            // These button IDs must match the values assigned to OKButton and CancelButton below.
            res += " ";
            res += string.Format( _codeLookup["CancelButton"] as string, "buttonCancel", SR.GetString("LD_RowEditingTemplate_CancelBtn_Text") );
            
            res += "</div>";


            // The markup is parsed into a template by whichever designer Refresh found.
            if (_gridDesigner != null)
                _editRow.Template = _gridDesigner.GetTemplateFromText(res);
            else if (_hGridDesigner != null)
                _editRow.Template = _hGridDesigner.GetTemplateFromText(res);
            
            // Points the behavior at the two generated buttons by ID.
            _editRow.OKButton = "buttonOK";
            _editRow.CancelButton = "buttonCancel";

            // Redraws the grid so the new template shows at once.
            if (_gridDesigner != null)
                _gridDesigner.UpdateDesignTimeHtml();
            else if (_hGridDesigner != null)
                _hGridDesigner.UpdateDesignTimeHtml();

            return true;

        }

        /// <summary>
        /// Flattens column groups by recursing into each GroupField's own columns. A group with no
        /// columns adds nothing, and the group itself never gets a control.
        /// </summary>
        private void createRowEditTemplateItems(Infragistics.Web.UI.GridControls.GridFieldCollection columns, ref string content)
        {
            for (int i = 0; i < columns.Count; i++)
            {

                Infragistics.Web.UI.GridControls.ControlDataField column = columns[i];
                if (column is Infragistics.Web.UI.GridControls.GroupField)
                {
                    if (((Infragistics.Web.UI.GridControls.GroupField)column).HasColumns)
                        createRowEditTemplateItems(((Infragistics.Web.UI.GridControls.GroupField)column).Columns, ref content);
                    continue;
                }
                createRowEditTemplateItem(column, ref content);
            }
        }

        private void createRowEditTemplateItem(Infragistics.Web.UI.GridControls.ControlDataField column, ref string content)
        {
            // Template columns and hidden columns get neither a control nor a binding.
            if (column is Infragistics.Web.UI.GridControls.TemplateDataField)
                return;
          
            if (column.Hidden)
                return;

            string type = column.Type.FullName;

            // The lookup is keyed by the column's type full name. For example, an Int32 column
            // maps to a WebNumericEditor limited to the Int32 range if AddIGToLookup ran;
            // otherwise it finds nothing and falls back to the Default TextBox.
            string typeCode = _codeLookup[type] as string;

            string client;
            // A nullable bool column gets an image toggled by a client-side click handler instead
            // of a checkbox, so it can show a third, null state.
            if (type == typeof(System.Nullable<bool>).FullName)
            {
                client = _typeLookup["Default"] as string;
                typeCode = "<img id=\"{0}\" runat=\"server\" alt=\"\" src=\"\" onclick=\"_triStateImageClick(this)\" />";
            }
            else if (typeCode == null)
            {
                typeCode = _codeLookup["Default"] as string;
                client = _typeLookup["Default"] as string;
            }
            else
            {
                // The client type comes from the same key that matched the markup.
                client = _typeLookup[column.Type.FullName] as string;
            }

            // The column key becomes a text label before the control. For example, key "Price" of
            // type Decimal with editors enabled gives "Price: " plus a WebNumericEditor with ID
            // "control_Price" and MaxDecimalPlaces 2, then a line break.
            content += string.Format(column.Key + ": " + typeCode, "control_" + column.Key);
            content += "<br/>";

            // Links the column to its generated control ID, which matches the ID put into the
            // markup above.
            Infragistics.Web.UI.GridControls.RowEditingClientBinding binding = new Infragistics.Web.UI.GridControls.RowEditingClientBinding();
            binding.ColumnKey = column.Key;
            binding.ControlID = "control_" + column.Key;

            if (type != typeof(System.Nullable<bool>).FullName)
            {
                // Get and set scripts are derived from the control's type name, for example
                // TextBox or WebNumericEditor.
                binding.GetValueJavaScript = Infragistics.Web.UI.GridControls.RowEditingClientBindingCollection.JavaScriptGetter(client);
                binding.SetValueJavaScript = Infragistics.Web.UI.GridControls.RowEditingClientBindingCollection.JavaScriptSetter(client);
            }
            else
            {
                // {ClientID} and {value} are placeholders in these tri-state scripts for the
                // control's client ID and the value being set.
                binding.GetValueJavaScript = "_getTriStateImageValue($get({ClientID}))";
                binding.SetValueJavaScript = "_setTriStateImageValue($get({ClientID}),{value})";
            }

            // Bindings are appended to the existing collection, which is not cleared first.
            this._editRow.ClientBindings.Add(binding);

        }

        /// <summary>
        /// Offers auto-creation only while the template is null. A flat grid is asked directly; for
        /// a band, the prompt names its Key, or its DataMember when the Key is empty. The callback
        /// runs as a transacted change on the grid or on ControlMain.
        /// </summary>
        private void EnterTemplateEditingMode(object sender, System.Web.UI.Design.TemplateModeChangedEventArgs e)
        {
            if (this._editRow.Grid != null && this._editRow.Template == null
                && System.Windows.Forms.MessageBox.Show(SR.GetString("EditRowTemplateAutoCreate"), SR.GetString("MBEditRow"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                System.Web.UI.Design.ControlDesigner.InvokeTransactedChange(this._editRow.Grid, new System.Web.UI.Design.TransactedChangeCallback(this.EditRowTempateAutoCreateCallback), null, "EditRowTempateAutoCreate");
            }
            else if (this._editRow.OwnerCollection != null && this._editRow.OwnerCollection.ControlMain != null && this._editRow.Template == null && _ownerBand != null)
            {
                if (System.Windows.Forms.MessageBox.Show(string.Format(SR.GetString("EditRowTemplateAutoCreateBand"), string.IsNullOrEmpty(_ownerBand.Key) ? _ownerBand.DataMember : _ownerBand.Key),
                    SR.GetString("MBEditRow"),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    System.Web.UI.Design.ControlDesigner.InvokeTransactedChange(this._editRow.OwnerCollection.ControlMain, new System.Web.UI.Design.TransactedChangeCallback(this.EditRowTempateAutoCreateCallback), null, "EditRowTempateAutoCreate");
                }

            }
        }

        /// <summary>
        /// After template editing ends, the owning grid rebuilds its templates. A hierarchical
        /// ControlMain is cast directly to WebHierarchicalDataGrid.
        /// </summary>
        private void ExitTemplateEditingMode(object sender, System.Web.UI.Design.TemplateModeChangedEventArgs e)
        {
            if (this._editRow.Grid != null)
                this._editRow.Grid.EnsureTemplates();
            else if (this._editRow.OwnerCollection != null && this._editRow.OwnerCollection.ControlMain != null)
            ((Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid)this._editRow.OwnerCollection.ControlMain).EnsureTemplates();
        }

        //Hashtable lookup for the specific data type, code aligns with the .Type.FullName as the index
        private string[][] _controls = new string[][] { 
            new string[] { "Default", "<asp:TextBox ID=\"{0}\" runat=\"server\"></asp:TextBox>", "System.Web.UI.WebControls.TextBox" },
            new string[] { "System.Boolean", "<asp:CheckBox ID=\"{0}\" runat=\"server\" />", "System.Web.UI.WebControls.CheckBox" },
            new string[] { "OKButton", "<asp:Button ID=\"{0}\" runat=\"server\" Text=\"{1}\" UseSubmitBehavior=\"False\" OnClientClick=\"return\" />" },
            new string[] { "CancelButton", "<asp:Button ID=\"{0}\" runat=\"server\" Text=\"{1}\" UseSubmitBehavior=\"False\" OnClientClick=\"return\" CausesValidation=\"False\" />" },
                };

        /// <summary>
        /// Used only after AddIGToLookup. Integer types get 0 decimal places and their type's exact
        /// min and max, Single and Double are unbounded, and Decimal allows 2 decimal places.
        /// </summary>
        private string[][] _igControls = new string[][] { 
            new string[] { "System.DateTime", "<ig:WebDateTimeEditor ID=\"{0}\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebDateTimeEditor" },
            new string[] { "System.SByte", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"-128\" MaxValue=\"127\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Byte", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"0\" MaxValue=\"255\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.UInt16", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"0\" MaxValue=\"65535\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.UInt32", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"0\" MaxValue=\"4294967295\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.UInt64", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"0\" MaxValue=\"18446744073709551615\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Int16", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"-32768\" MaxValue=\"32767\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Int32", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"-2147483648\" MaxValue=\"2147483647\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Int64", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"0\" MinValue=\"-9223372036854775808\" MaxValue=\"9223372036854775807\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Single", "<ig:WebNumericEditor ID=\"{0}\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Double", "<ig:WebNumericEditor ID=\"{0}\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" },
            new string[] { "System.Decimal", "<ig:WebNumericEditor ID=\"{0}\" MaxDecimalPlaces=\"2\" runat=\"server\" />", "Infragistics.Web.UI.EditorControls.WebNumericEditor" }
        };

    }

    /// <summary>
    /// Drop-down editor for the OKButton and CancelButton properties, listing IDs of the template's
    /// button controls.
    /// </summary>
    internal class TemplateButtonIDsUITypeEditor: DropDownUITypeEditor
    {
        public TemplateButtonIDsUITypeEditor()
        {

        }

        protected override System.Collections.ArrayList ProvideItemList()
        {

            // Capacity 2 is only an initial size; the list grows as needed.
            System.Collections.ArrayList list = new System.Collections.ArrayList(2);
            Infragistics.Web.UI.GridControls.RowEditingTemplate rowEditingTemplate = Instance as Infragistics.Web.UI.GridControls.RowEditingTemplate;


            if (rowEditingTemplate != null)
            {

                // Only top-level controls of TemplateContainer are scanned, so a button nested
                // inside another server control is not listed.
                foreach (System.Web.UI.Control control in rowEditingTemplate.TemplateContainer.Controls)
                {
                    if (control is System.Web.UI.WebControls.IButtonControl)
                        list.Add(control.ID);
                }
            }

            return list;
        }

        protected override void OnValueChanged(int oldSelectedIndex)
        {
            // A negative index means nothing is selected, so there is nothing to check or apply.
            if (List.SelectedIndex < 0)
                return;

            object val = List.Items[List.SelectedIndex];

            System.ComponentModel.PropertyDescriptor pd;
            // The check is against the other property: choosing OKButton compares with
            // CancelButton, and the reverse.
            if (PropertyDescriptor.Name == "OKButton")
                pd = System.ComponentModel.TypeDescriptor.GetProperties(Instance)["CancelButton"];
            else
                pd = System.ComponentModel.TypeDescriptor.GetProperties(Instance)["OKButton"];

            // If both would name the same button, the selection reverts and base is skipped, so
            // the value is not applied. For example, with OK "buttonOK" and Cancel "buttonCancel",
            // picking "buttonCancel" for OKButton restores the previous selection.
            if (val.Equals(pd.GetValue(Instance)))
            {
                List.SelectedIndex = oldSelectedIndex;
                return;
            }


            // Only a distinct ID reaches the base handler, which applies the new value.
            base.OnValueChanged(oldSelectedIndex);
        }
    }
}
