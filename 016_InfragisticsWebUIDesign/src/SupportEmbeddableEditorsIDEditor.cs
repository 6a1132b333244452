/*
 * Fills the drop-down for a column edit setting's editor ID. It lists IDs of components in the
 * design container that implement ISupportEmbeddableEditors, then IDs of the owning grid's editor
 * providers, and ends with a separator and an add/modify entry. GetListItems stores the grid,
 * hierarchical grid and designer host in fields. ValidateEditItem uses them when the add/modify
 * entry is chosen, so the list must be built first.
 */
using Infragistics.Web.UI.GridControls;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI;
using System.Windows.Forms;
using System.Web.UI;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.Design
{
    public class SupportEmbeddableEditorsIDEditor : UITypeEditorListBase
    {
        /// <summary>
        /// The ColumnEditSetting taken from the grandparent property grid item on each GetListItems
        /// call.
        /// </summary>
        private ColumnEditSetting editor;
        private WebDataGrid grid;
        private ISite host;
        private IDesignerHost designerHost;

        // Added support for hierarchical widget.
        private IBand band;
        /// <summary>
        /// Root hierarchical grid, set only when the settings belong to a band; it stays from the
        /// earlier call when a later call finds a flat grid.
        /// </summary>
        private WebHierarchicalDataGrid whdg;


        protected override object[] GetListItems(ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry)
        {
            List<String> keys = new List<String>();

            // Added support for hierarchical widget.
            GridItem item = provider as GridItem;
            editor = item.Parent.Parent.Value as ColumnEditSetting;

            // A flat grid owner is used directly; otherwise the band is either the root
            // hierarchical grid or a child band whose Owner is that root.
            grid = editor.OwnerCollection.Grid;
            if (grid != null)
            {
                host = grid.Site;
            }
            else
            {
                // Added support for hierarchical widget.
                band = editor.OwnerCollection.Band;
                if (band is WebHierarchicalDataGrid)
                {
                    whdg = (WebHierarchicalDataGrid)band;
                }
                else
                {
                    whdg = ((Band)band).Owner;
                }

                host = whdg.Site;
            }
            // The site's container is cast to a designer host and kept for opening the
            // editor-provider designer later.
            designerHost = (IDesignerHost)host.Container;


            #region Find Controls that use Embeddable Editors
            // Every component on the design surface is checked, so any control implementing
            // ISupportEmbeddableEditors is offered by its ID, not only providers tied to this
            // grid.
            foreach (IComponent comp in host.Container.Components)
            {
                if (comp is System.Web.UI.Control)
                {
                    System.Web.UI.Control c = (System.Web.UI.Control)comp;
                    if (c is ISupportEmbeddableEditors)
                    {
                        keys.Add(c.ID);
                    }
                }
            }
            #endregion // Find Controls that use Embeddable Editors

            #region Find EditorProviders which are connected to this grid
            // A flat grid's providers take precedence; the hierarchical grid's providers are
            // listed only when there is no flat grid with providers.
            if (grid != null && grid.HasEditorProviders)
            {
                foreach (EditorProviderBase prov in grid.EditorProviders)
                {
                    keys.Add(prov.ID);
                }
            }
            // Added support for hierarchical widget.
            else if (whdg != null && whdg.HasEditorProviders)
            {
                foreach (EditorProviderBase prov in whdg.EditorProviders)
                {
                    keys.Add(prov.ID);
                }
            }
            #endregion //Find EditorProviders which are connected to this grid

            #region Add additional options
            // The separator is added only after real IDs, so with no matches the list holds just
            // the add/modify entry.
            if (keys.Count > 0)
            {
                keys.Add(SR.GetString("AddModifyEditorProvidersSeparator"));
            }

            keys.Add(SR.GetString("AddModifyEditorProviders"));
            #endregion // Add additional options

            return keys.ToArray();
        }

        protected override object ValidateEditItem(ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry)
        {
            string selectedItem = selectedEntry as string;
            // The separator is a placeholder only, so choosing it yields null rather than its
            // text.
            if (selectedItem == SR.GetString("AddModifyEditorProvidersSeparator"))
            {
                return null;
            }

            // Added support for hierarchical widget.
            if (selectedItem == SR.GetString("AddModifyEditorProviders"))
            {
                // The designer is looked up for the flat grid when there is one, otherwise for the
                // root hierarchical grid.
                IComponent comp = grid == null ? (IComponent)whdg : grid;
                
                IDesignerBase designer = designerHost.GetDesigner(comp) as IDesignerBase;

                ((designer as IGridDesignerEditorProviders)).CallOnEditEditorProviders();

                // After the editor-provider designer closes, the base list editor runs again with
                // the same value, so newly added providers can be picked.
                base.EditValue(provider, value);

                return null;
            }

            // Any other entry, a control or provider ID, is returned as the new value.
            return selectedEntry;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return base.EditValue(context, provider, value);
        }
    }
}
