/*
 * Opens the design-time collection editor for a grid's column filters, starting from the Filtering
 * behavior selected in the property grid. EditValue first settles on a designer host, taking it
 * from the context and otherwise from the site container of the grid or of its page. A flat
 * WebDataGrid goes straight to its WebDataGridDesigner. A behavior inside a hierarchical grid is
 * traced up its owner chain to the band and its WebHierarchicalDataGrid, and that grid's designer
 * shows the editor. The editor's result is returned, or null when no host or matching designer
 * turns up.
 */
using System;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using Infragistics.Web.UI.Design;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using Infragistics.Web.UI;
using Infragistics.Web.Design.UI.ListControls;
using Infragistics.Web.Design.UI;
using Infragistics.Web.UI.Design.Collections;
using System.Web.UI.Design.WebControls;
using System.Windows.Forms.Design;


namespace Infragistics.Web.UI.Design
{
    public class ColumnFilterItemCollectionTypeEditor : GridModalUITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            Filtering filtering = (Filtering)context.Instance;
            IComponent surfaceComponent = filtering.Grid;
            if (filtering.Grid != null)
            {
                // The grid's own site container is tried first, and the page's site only when that
                // container is not a designer host; when the context already supplied a host,
                // neither branch runs.
                if (host == null &&
                    typeof(IDesignerHost).IsAssignableFrom(filtering.Grid.Site.Container.GetType()))
                {
                    host = (IDesignerHost)filtering.Grid.Site.Container;
                }
                else if (host == null && filtering.Grid.Page != null && filtering.Grid.Page.Site != null &&
                    typeof(IDesignerHost).IsAssignableFrom(filtering.Grid.Page.Site.Container.GetType()))
                {
                    host = (IDesignerHost)filtering.Grid.Page.Site.Container;
                }
                if (host != null)
                {
                    // The as cast yields null for a designer of any other type, and the method
                    // then falls through to return null.
                    WebDataGridDesigner designer = host.GetDesigner(surfaceComponent) as WebDataGridDesigner;

                    ColumnFilterDesignerInfo designerInfo = new ColumnFilterDesignerInfo(filtering.Grid, ((Filtering)context.Instance).ColumnFilters, designer);

                    if (designer != null)
                    {
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, designerInfo);
                    }
                }
            }
            else if (filtering.OwnerCollection != null && filtering.OwnerCollection.Owner != null)
            {
                WebHierarchicalDataGrid hdGrid=null;
                IBand band=null;
                GridBehaviorCollection ownerCollection = filtering.OwnerCollection;
                // Climbs nested behaviors until an owner is a band or the hierarchical grid.
                // Example: a Filtering held by a behavior that belongs to a Band sees a
                // GridBehavior owner on the first pass and moves to that behavior's
                // OwnerCollection. On the second pass it sets band to the Band and hdGrid to the
                // Band's Owner.
                while (hdGrid == null && band==null)
                {
                    if (ownerCollection.Owner is WebHierarchicalDataGrid)
                    {
                        hdGrid = (WebHierarchicalDataGrid)ownerCollection.Owner;
                        // The hierarchical grid doubles as its root band, so both loop variables
                        // are set at once.
                        band = hdGrid;
                    }
                    else if(ownerCollection.Owner is Infragistics.Web.UI.GridControls.Band)
                    {
                        band = (Infragistics.Web.UI.GridControls.Band)ownerCollection.Owner;
                        hdGrid = ((Infragistics.Web.UI.GridControls.Band)band).Owner;
                    }
                    else
                    {
                        ownerCollection = (ownerCollection.Owner as GridBehavior).OwnerCollection;
                    }
                }
                surfaceComponent = hdGrid;
                if (host==null &&
                    typeof(IDesignerHost).IsAssignableFrom(hdGrid.Site.Container.GetType()))
                {
                    host = (IDesignerHost)surfaceComponent.Site.Container;
                }
                else if (host == null && hdGrid.Page != null && hdGrid.Page.Site != null &&
                    typeof(IDesignerHost).IsAssignableFrom(hdGrid.Page.Site.Container.GetType()))
                {
                    host = (IDesignerHost)hdGrid.Page.Site.Container;
                }
                if(host!=null)
                {
                    WebHierarchicalDataGridDesigner designer = surfaceComponent==null? null : host.GetDesigner(surfaceComponent) as WebHierarchicalDataGridDesigner;
                    // The band, not the grid, goes to the designer info, so the editor targets
                    // this band's filters.
                    WHDGColumnFilterDesignerInfo columnsDesignerInfo = new WHDGColumnFilterDesignerInfo(band, filtering.ColumnFilters, designer);

                    if (designer != null)
                    {
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, columnsDesignerInfo);
                    }
                }
            }

            return null;
        }
    }
}
