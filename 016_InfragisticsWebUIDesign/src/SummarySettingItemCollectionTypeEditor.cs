/*
 * Opens the summary-settings editor for one SummaryRowSetting. When its owner collection has a
 * grid, that grid's WebDataGridDesigner is used. Otherwise the owning band is resolved to its
 * WebHierarchicalDataGrid, and that grid's designer is used. Either way, a
 * SummarySettingDesignerInfo carrying the setting's SummarySettings is passed with the
 * EditItemCollection command, and the editor's result is returned, or null when no matching
 * designer is found.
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
    public class SummarySettingItemCollectionTypeEditor : GridModalUITypeEditor
    {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
			SummaryRowSetting rowSetting = (SummaryRowSetting)context.Instance;
			IComponent surfaceComponent = rowSetting.OwnerCollection.Grid;
            if (rowSetting.OwnerCollection.Grid != null)
            {
                // The host from the context wins; only when it is missing is the grid's site
                // container taken as the host.
                if (host == null)
                {
                    host = (IDesignerHost)surfaceComponent.Site.Container;
                }
                // A designer of another type becomes null, and the grid path then returns null.
                WebDataGridDesigner designer = host.GetDesigner(surfaceComponent) as WebDataGridDesigner;

                SummarySettingDesignerInfo designerInfo = new SummarySettingDesignerInfo(rowSetting.OwnerCollection.Grid, rowSetting.SummarySettings, designer);

                if (designer != null)
                {
                    return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, designerInfo);
                }
            }
            else if (rowSetting.OwnerCollection != null && rowSetting.OwnerCollection.Band != null)
            {
                IBand band = rowSetting.OwnerCollection.Band;
                WebHierarchicalDataGrid hdGrid = null;
                // A band that is the hierarchical grid is its own owner; any other band is cast to
                // Band, and its Owner supplies the grid.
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
                // A null hdGrid skips GetDesigner and leaves designer null, so no editor opens.
                WebHierarchicalDataGridDesigner designer = surfaceComponent == null ? null : host.GetDesigner(surfaceComponent) as WebHierarchicalDataGridDesigner;
                // The band is passed here, as the summaries editor does.
                SummarySettingDesignerInfo columnsDesignerInfo = new SummarySettingDesignerInfo(band, rowSetting.SummarySettings, designer);

                if (designer != null)
                {
                    return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, columnsDesignerInfo);
                }
            }

            return null;
        }
    }
}
