using System;

using System.Web.UI;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.ComponentModel;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.GridControls;
using System.Drawing.Design;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Base implementation for the UITypeEditors for the various GridBehaviors. Since all
    /// behaviors are in a modal dialog, this a general implementation for those UITypeEditors.
    /// </summary>
    public class GridModalUITypeEditor : UITypeEditor
    {

        /// <summary>
        /// Returns the editing style of the UITypeEditor.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }


    /// <summary>
    /// UITypeEditor implementation for the ItemCollection property on the
    /// behaviors of the WebDataGrid.
    /// </summary>
    public class GridItemCollectionTypeEditor : GridModalUITypeEditor
    {

        /// <summary>
        /// Invokes the UI Editor to display the UI and return any changes to the current
        /// value of the object being edited.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // find the component's designer
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            IComponent component = (IComponent)context.Instance;

            IDesignerBase designer = host.GetDesigner(component) as IDesignerBase;
            if (designer != null)
            {
                return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, null);
            }
            return null;

        }
    }


    /// <summary>
    /// UITypeEditor implementation for the Columns property on the behaviors of
    /// the WebDataGrid.
    /// </summary>
    public class ColumnSettingCollectionTypeEditor : GridModalUITypeEditor
    {

        /// <summary>
        /// Invokes the UI Editor to display the UI and return any changes to the current
        /// value of the object being edited.
        /// </summary>
        /// <param name="context">Context from which to obtain the editor.</param>
        /// <param name="provider"></param>
        /// <param name="value">The value being edited.</param>
        /// <returns>The new value of the object, typically if changes have been made.
        /// </returns>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // find the component's designer
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            GridBehavior behavior = (GridBehavior)context.Instance;
            IComponent component = behavior.Grid;

            if (behavior.Grid != null)
            {
                // Host fallback order is the context service first, then the grid's own site
                // container, then the page's site container. The grid's Site is dereferenced
                // without a null check.
                if (host == null && typeof(IDesignerHost).IsAssignableFrom(behavior.Grid.Site.Container.GetType()))
                {
                    host = (IDesignerHost)behavior.Grid.Site.Container;
                }
                else if (host == null && behavior.Grid.Page != null && behavior.Grid.Page.Site != null &&
                        typeof(IDesignerHost).IsAssignableFrom(behavior.Grid.Page.Site.Container.GetType()))
                {
                    host = (IDesignerHost)behavior.Grid.Page.Site.Container;
                }

                if (host != null)
                {
                    WebDataGridDesigner designer = host.GetDesigner(component) as WebDataGridDesigner;
                    ColumnSettingDesignerInfo info = new ColumnSettingDesignerInfo(behavior.Grid, ((IColumnSettings)behavior).ColumnSettings, designer, ((IColumnSettings)behavior).ItemName);

                    if (designer != null)
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, info);
                }
            }
            else if (behavior.OwnerCollection != null && behavior.OwnerCollection.Owner != null)
            {
                WebHierarchicalDataGrid grid = null;
                IBand band = null;
                GridBehaviorCollection owner = behavior.OwnerCollection;
                while (grid == null && band == null)
                {
                    if (owner.Owner is WebHierarchicalDataGrid)
                    {
                        grid = (WebHierarchicalDataGrid)owner.Owner;
                        // The grid is itself a band, so here the root band is the grid.
                        band = grid;
                    }
                    else if (owner.Owner is Band)
                    {
                        band = (Band)owner.Owner;
                        grid = ((Band)band).Owner;
                    }
                    else
                    {
                        // This assumes a non-grid, non-band owner is a GridBehavior. Any other
                        // owner type gives a null reference, and the loop has no other exit.
                        owner = (owner.Owner as GridBehavior).OwnerCollection;
                    }
                }

                component = grid;

                if (host == null && typeof(IDesignerHost).IsAssignableFrom(grid.Site.Container.GetType()))
                {
                    host = (IDesignerHost)component.Site.Container;
                }
                else if (host == null && grid.Page != null && grid.Page.Site != null &&
                        typeof(IDesignerHost).IsAssignableFrom(grid.Page.Site.Container.GetType()))
                {
                    host = (IDesignerHost)grid.Page.Site.Container;
                }

                if (host != null)
                {
                    // Only the hierarchical designer gets the band-scoped info, so the dialog
                    // edits that band's settings.
                    WebHierarchicalDataGridDesigner designer = component == null ? null : host.GetDesigner(component) as WebHierarchicalDataGridDesigner;
                    WHDGColumnSettingDesignerInfo info = new WHDGColumnSettingDesignerInfo(band, ((IColumnSettings)behavior).ColumnSettings, designer, ((IColumnSettings)behavior).ItemName);

                    if (designer != null)
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, info);
                }
            }
            return null;
        }
    }
}
