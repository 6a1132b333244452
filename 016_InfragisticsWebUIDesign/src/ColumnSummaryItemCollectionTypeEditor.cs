/*
 * Opens the design-time editor for a summary row's column summaries, starting from the SummaryRow
 * selected in the property grid. A designer host is taken from the context or, failing that, from
 * the site container of the grid or its page. When the row belongs to a flat WebDataGrid, the
 * grid's WebDataGridDesigner shows the editor. When it sits in a hierarchical grid, the owner
 * chain is walked to the band and its WebHierarchicalDataGrid, whose designer shows it instead.
 * The editor's result is returned, or null if no host or matching designer is found.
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
    public class ColumnSummaryItemCollectionTypeEditor : GridModalUITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            SummaryRow row = (SummaryRow)context.Instance;
            IComponent surfaceComponent = row.Grid;
            if (row.Grid != null)
            {
                // The fallback order is the grid's site container, then the page's site container;
                // both are skipped when the context gave a host.
                if (host == null &&
                    typeof(IDesignerHost).IsAssignableFrom(row.Grid.Site.Container.GetType()))
                {
                    host = (IDesignerHost)row.Grid.Site.Container;
                }
                else if (host == null && row.Grid.Page != null && row.Grid.Page.Site != null &&
                    typeof(IDesignerHost).IsAssignableFrom(row.Grid.Page.Site.Container.GetType()))
                {
                    host = (IDesignerHost)row.Grid.Page.Site.Container;
                }
                if (host != null)
                {
                    // A designer that is not a WebDataGridDesigner becomes null here, and the
                    // method returns null.
                    WebDataGridDesigner designer = host.GetDesigner(surfaceComponent) as WebDataGridDesigner;

                    ColumnSummaryDesignerInfo designerInfo = new ColumnSummaryDesignerInfo(row.Grid, row.ColumnSummaries, designer);

                    if (designer != null)
                    {
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, designerInfo);
                    }
                }
            }
            else if (row.OwnerCollection != null && row.OwnerCollection.Owner != null)
            {
                WebHierarchicalDataGrid hdGrid=null;
                IBand band=null;
                GridBehaviorCollection ownerCollection = row.OwnerCollection;
                // The loop ends once an owner is the hierarchical grid or a Band; any other owner
                // is taken as a GridBehavior, and the climb moves to that behavior's own owner
                // collection. Example: a row held by a behavior on a child Band needs two passes,
                // the second setting band to that Band and hdGrid to its Owner.
                while (hdGrid == null && band==null)
                {
                    if (ownerCollection.Owner is WebHierarchicalDataGrid)
                    {
                        hdGrid = (WebHierarchicalDataGrid)ownerCollection.Owner;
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
                    // The band, not the grid, goes to the designer info, so the editor works on
                    // this band's summaries.
                    WHDGColumnSummaryDesignerInfo columnsDesignerInfo = new WHDGColumnSummaryDesignerInfo(band, row.ColumnSummaries, designer);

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
