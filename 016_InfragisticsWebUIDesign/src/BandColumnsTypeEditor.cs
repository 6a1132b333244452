/*
 * Opens the grid designer's column editor as a modal dialog for the grid or one of its bands. It
 * finds the owning grid and a designer host on the grid's site container or its page's site
 * container, sets the designer's active band, and returns whatever the columns command produces.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    public class BandColumnsTypeEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A grid instance is treated as the root band; any other instance is cast to Band, and
            // its Owner gives the grid.
            IBand band = (IBand)context.Instance;
            WebHierarchicalDataGrid grid;

            if (band is WebHierarchicalDataGrid)
            {
                grid = (WebHierarchicalDataGrid)band;
            }
            else
            {
                grid = ((Band)band).Owner;
            }

            IDesignerHost host = null;
            if (typeof(IDesignerHost).IsAssignableFrom(grid.Site.Container.GetType()))
            {
                host = (IDesignerHost)grid.Site.Container;
            }
            else if (grid.Page != null && grid.Page.Site != null &&
                typeof(IDesignerHost).IsAssignableFrom(grid.Page.Site.Container.GetType()))
            {
                host = (IDesignerHost)grid.Page.Site.Container;
            }

            if (host != null)
            {
                WebHierarchicalDataGridDesigner designer = host.GetDesigner(grid) as WebHierarchicalDataGridDesigner;
                if (designer != null)
                {
                    designer.ActiveBand = band;
                    // The designer's command result is returned as the new value; null is returned
                    // when no host or designer of this type is found.
                    return designer.InvokeDesignerEditor(ComponentEditorCommand.EditColumns, null);
                    
                }
            }
            return null;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
