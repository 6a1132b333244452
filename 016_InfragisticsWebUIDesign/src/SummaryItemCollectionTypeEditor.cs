/*
 * Opens the summaries editor for one ColumnSummaryInfo. If its owner collection has a grid, that
 * grid's WebDataGridDesigner shows a SummaryDesignerInfo built on the grid. Otherwise the owning
 * band leads to its WebHierarchicalDataGrid, whose designer shows one built on the band. The
 * editor's result is returned, or null when no matching designer is found.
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
    public class SummaryItemCollectionTypeEditor : GridModalUITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            ColumnSummaryInfo info = (ColumnSummaryInfo)context.Instance;
            IComponent surfaceComponent = info.OwnerCollection.Grid;
            if (info.OwnerCollection.Grid != null)
            {
                if (host == null)
                {
                    // Without a host from the context, the grid's site container is used as the
                    // designer host.
                    host = (IDesignerHost)surfaceComponent.Site.Container;
                }
                WebDataGridDesigner designer = host.GetDesigner(surfaceComponent) as WebDataGridDesigner;
                SummaryDesignerInfo designerInfo = new SummaryDesignerInfo(info.OwnerCollection.Grid, info.Summaries, designer);

                if (designer != null)
                {
                    return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, designerInfo);
                }
            }
            else if (info.OwnerCollection != null && info.OwnerCollection.Band != null)
            {
                IBand band = info.OwnerCollection.Band;
                WebHierarchicalDataGrid hdGrid = null;
                // The band is either the hierarchical grid itself, serving as root band, or a
                // child Band whose Owner is the grid.
                if (band is WebHierarchicalDataGrid)
                {
                    hdGrid = (WebHierarchicalDataGrid)band;
                }
                else
                {
                    hdGrid = ((Infragistics.Web.UI.GridControls.Band)band).Owner;
                }
                surfaceComponent = hdGrid;
                if (host == null)
                {
                    host = (IDesignerHost)surfaceComponent.Site.Container;
                }
                WebHierarchicalDataGridDesigner designer = surfaceComponent == null ? null : host.GetDesigner(surfaceComponent) as WebHierarchicalDataGridDesigner;
                // The same SummaryDesignerInfo type serves both paths; here it receives the band
                // instead of the grid.
                SummaryDesignerInfo columnsDesignerInfo = new SummaryDesignerInfo(band, info.Summaries, designer);

                if (designer != null)
                {
                    return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, columnsDesignerInfo);
                }
            }

            // Returned when the designer is not of the expected type or the owner collection has
            // neither a grid nor a band.
            return null;
        }
    }
}
