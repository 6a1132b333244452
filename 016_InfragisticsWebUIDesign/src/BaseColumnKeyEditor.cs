/*
 * Builds and handles the drop-down of column keys that design-time property grids show for grid
 * column settings. GetListItems finds the column collection of a flat grid or of a hierarchical
 * grid band. It walks that collection, including columns nested in group fields, and adds two
 * fixed entries at the end. Along the way it stores the grid's designer in a field.
 * ValidateEditItem reads that designer when the user picks the add/modify entry, so the list must
 * be built before a selection is checked. ColumnSettingKeyEditor narrows the keys to those its
 * settings collection does not yet hold, and ColumnEditorValidatorID lists validator IDs for a
 * grid instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI;
using System.Windows.Forms;
using Infragistics.Web.UI.GridControls;

using System.ComponentModel.Design;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Abstract Key Editor for extension using ColumnSettingCollection and DataSelection
    /// </summary>
    public abstract class BaseColumnKeyEditor : UITypeEditorListBase
    {
        /// <summary>
        /// Set by each GetListItems call; it is null when the edited settings belong to a
        /// hierarchical grid band rather than a flat grid.
        /// </summary>
        private WebDataGrid grid;
        /// <summary>
        /// Filled by GetListItems and read by ValidateEditItem, which relies on it when the
        /// add/modify entry is chosen.
        /// </summary>
        private IDesignerBase designer;

        protected abstract WebDataGrid ResolveGridFromProvider(IServiceProvider provider);

        /// <summary>
        /// Returning true drops the key from the list; the base returns false, so every non-empty
        /// key of a valid column type is kept.
        /// </summary>
        protected virtual bool ValidateKey(string key)
        {
            return false;
        }

        protected virtual IBand ResolveBandFromProvider(IServiceProvider provider)
        {
            return null;
        }

        protected override object[] GetListItems(ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry)
        {
            // The type descriptor context is passed as the provider to both resolvers, so
            // overrides read the property grid item from it.
            this.grid = this.ResolveGridFromProvider(context);
            IBand band = this.ResolveBandFromProvider(context);

            ISite site = null;
            if (this.grid != null)
            {
                // The grid's own site wins when its container is a designer host; otherwise the
                // page's site is tried; if neither qualifies, no designer is stored.
                if (typeof(IDesignerHost).IsAssignableFrom(this.grid.Site.Container.GetType()))
                {
                    site = this.grid.Site;
                }
                else if (this.grid.Page != null && this.grid.Page.Site != null &&
                        typeof(IDesignerHost).IsAssignableFrom(this.grid.Page.Site.Container.GetType()))
                {
                    site = this.grid.Page.Site;
                }

                if (site != null)
                {
                    IDesignerHost host = (IDesignerHost)site.Container;
                    this.designer = host.GetDesigner(this.grid) as IDesignerBase;
                }
            }
            else
            {
                // A null grid means the settings belong to a hierarchical grid: the band is either
                // the root grid itself or a child band whose Owner is the root, and the designer
                // belongs to that root.
                WebHierarchicalDataGrid whdg;
                if (band is WebHierarchicalDataGrid)
                {
                    whdg = (WebHierarchicalDataGrid)band;
                }
                else
                {
                    whdg = ((Band)band).Owner;
                }

                if (typeof(IDesignerHost).IsAssignableFrom(whdg.Site.Container.GetType()))
                {
                    site = whdg.Site;
                }
                else if (whdg.Page != null && whdg.Page.Site != null &&
                        typeof(IDesignerHost).IsAssignableFrom(whdg.Page.Site.Container.GetType()))
                {
                    site = whdg.Page.Site;
                }

                if (site != null)
                {
                    IDesignerHost host = (IDesignerHost)site.Container;
                    this.designer = host.GetDesigner(whdg) as IDesignerBase;
                }
            }

            List<String> keys = new List<String>();

            // A flat grid's columns take precedence; with neither a grid nor a band, no column
            // keys are added.
            GridFieldCollection columns = null;
            if (this.grid != null)
                columns = this.grid.Columns;
            else if (band != null)
                columns = band.Columns;

            if (columns != null)
                this.GetKeys(columns, ref keys);
                
            // The separator appears only when there are real keys, so for columns "A" and "B" the
            // list is "A", "B", separator, add/modify, while an empty grid gives just the
            // add/modify entry.
            if (keys.Count > 0)
            {
                keys.Add(SR.GetString("AddModifyColumnsSeparator"));
            }

            keys.Add(SR.GetString("AddModifyColumns"));

            return keys.ToArray();
        }

        protected virtual void GetKeys(GridFieldCollection columns, ref List<String> items)
        {
            // Every field is cast to ControlDataField by the foreach, and group fields are checked
            // for their own key and then searched recursively.
            foreach (ControlDataField cdf in columns)
            {                
                string key = cdf.Key;
                if (!string.IsNullOrEmpty(key) && !this.ValidateKey(key) && this.ValidColumnType(cdf.GetType()))
                    items.Add(key);

                if (cdf is GroupField && ((GroupField)cdf).HasColumns)
                {
                    this.GetKeys(((GroupField)cdf).Columns, ref items);
                }
            }
        }

        /// <summary>
        /// Base accepts every column type; overrides return false to leave a type out.
        /// </summary>
        protected virtual bool ValidColumnType(Type type)
        {
            return true;
        }

        protected override object ValidateEditItem(ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry)
        {
            string selectedItem = selectedEntry as string;
            // The separator text is a placeholder only, so choosing it yields null rather than the
            // separator string.
            if (selectedItem == SR.GetString("AddModifyColumnsSeparator"))
            {
                return null;
            }
            if (selectedItem == SR.GetString("AddModifyColumns"))
            {                                                                                                          
                // Only an exact WebDataGridDesigner type takes this branch; any other designer is
                // handled as a hierarchical grid designer.
                if (this.designer.GetType() == typeof(WebDataGridDesigner))
                {
                    ((WebDataGridDesigner)this.designer).CallOnEditColumns();
                }
                else
                {
                    WebHierarchicalDataGridDesigner whDesigner = this.designer as WebHierarchicalDataGridDesigner;
                    // set ActiveBand to the one that is resolved.
                    whDesigner.ActiveBand = this.ResolveBandFromProvider(context);
                    whDesigner.CallOnEditColumns();
                }

                // After the column editor closes, the base list editor runs again with the same
                // value.
                base.EditValue(provider, value);

                return null;
            }
            return selectedEntry;
        }
    }

    /// <summary>
    /// Key Editor for column collections that are derived from WebDataGridColumnSettingCollection and WebDataSelection
    /// </summary>
    public class ColumnSettingKeyEditor : BaseColumnKeyEditor
    {
        /// <summary>
        /// Set by both resolvers from the grandparent property grid item; ValidateKey,
        /// ValidColumnType and GetKeys all read it, so a resolver must run first.
        /// </summary>
        private ColumnSettingCollection _columnSettings;

        protected override WebDataGrid ResolveGridFromProvider(IServiceProvider provider)
        {
            GridItem item = provider as GridItem;
            // The provider is taken as the property grid item; its parent's parent holds the
            // ColumnSetting being edited, whose owner collection yields the grid.
            ColumnSetting setting = item.Parent.Parent.Value as ColumnSetting;
            this._columnSettings = setting.OwnerCollection;
            return this._columnSettings.Grid;
        }

        protected override IBand ResolveBandFromProvider(IServiceProvider provider)
        {
            GridItem item = provider as GridItem;
            ColumnSetting setting = item.Parent.Parent.Value as ColumnSetting;
            this._columnSettings = setting.OwnerCollection;
            // The owner collection may be null here, in which case no band is returned.
            if (this._columnSettings != null)
                return this._columnSettings.Band;
            return null;
        }

        protected override bool ValidateKey(string key)
        {
            // Keys the settings collection already contains are dropped, so a column that has a
            // setting is not offered twice.
            return this._columnSettings.Contains(key);
        }
         
        protected override bool ValidColumnType(Type type)
        {
            bool valid = base.ValidColumnType(type);

            Type columnsetting = this._columnSettings.GetType();
            // For sorting, resize, editing, row adding, filtering and summary settings, group
            // fields are left out while ordinary columns pass.
            if (columnsetting == typeof(SortingColumnSettings) ||
                columnsetting == typeof(ColumnResizeSettings) ||
                columnsetting == typeof(EditingColumnSettings) ||
                columnsetting == typeof(RowAddingColumnSettings) ||
                columnsetting == typeof(ColumnFilteringSettings) ||
                columnsetting == typeof(SummaryRowSettings))
            {
                if (type == typeof(GroupField))
                    return false;
            }
            
            return valid;
        }

        protected override void GetKeys(GridFieldCollection columns, ref List<string> items)
        {
            // Column fixing lists only top-level fields and does not descend into the columns
            // inside group fields.
            if (this._columnSettings is ColumnFixingSettings)
            {
                foreach (ControlDataField cdf in columns)
                {
                    string key = cdf.Key;
                    if (!string.IsNullOrEmpty(key) && !this.ValidateKey(key) && this.ValidColumnType(cdf.GetType()))
                        items.Add(key);
                }
            }
            else
            {
                base.GetKeys(columns, ref items);
            }
        }
    }

    public class ColumnEditorValidatorID : UITypeEditorListBase
    {
        protected override object[] GetListItems(ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry)
        {
            List<String> items = new List<String>();

            GridItem item = provider as GridItem;
            // The grandparent item's value is the ColumnEditSetting; a missing item, parent or
            // owner collection ends with an empty list.
            ColumnEditSetting editor = item == null || item.Parent == null ? null : item.Parent.Parent.Value as ColumnEditSetting;

            if (editor == null ||
                editor.OwnerCollection == null)
                return items.ToArray();

            System.Web.UI.Control grid = editor.OwnerCollection.Grid;
            System.Web.UI.Page page = grid == null ? null : grid.Page;
            System.Web.UI.ValidatorCollection validators = page == null ? null : page.Validators;

            if (validators == null)
                return items.ToArray();

            string gridID = grid.ID;
            // The count runs down from Count-1 to 0, so IDs are listed in reverse order of the
            // page's validators.
            int i = validators.Count;
            while (i-- > 0)
            {
                System.Web.UI.WebControls.BaseValidator validator = validators[i] as System.Web.UI.WebControls.BaseValidator;

                // A validator is offered only when its ControlToValidate equals the grid's ID.
                if (validator != null && 
                    validator.ControlToValidate.Equals(gridID))
                    items.Add(validator.ID);
            }

            return items.ToArray();
        }

        protected override object ValidateEditItem(ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry)
        {
            // Any selected validator ID is taken as is.
            return selectedEntry;
        }
    }

}
