/*
 * Opens the grid designer's behaviors editor from a property grid for either the grid itself or
 * one of its bands. EditValue resolves the owning grid, looks for a designer host on the grid's
 * site container and then on its page's site container, marks the band as the designer's active
 * band, runs the behaviors command and refreshes the grid's descriptors. GetEditStyle makes the
 * property grid show a modal dialog for it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    public class BandBehaviorsTypeEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The grid is its own root band, so when it is the instance being edited it is used
            // directly; any other instance is cast to Band and its Owner supplies the grid.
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
            else if (grid.Page!= null && grid.Page.Site != null &&
                typeof(IDesignerHost).IsAssignableFrom(grid.Page.Site.Container.GetType()))
            {
                host = (IDesignerHost)grid.Page.Site.Container;
            }

            if (host != null)
            {
                WebHierarchicalDataGridDesigner designer = host.GetDesigner(grid) as WebHierarchicalDataGridDesigner;
                // The shared static field is assigned before the null check, so it holds null
                // whenever the host has no designer of this type.
                ClientSideEventEditor.behaviorsDesigner = designer;
                
                if (designer != null)
                {
                    // ActiveBand must be set before the command runs so the editor works on this
                    // band rather than on whichever band was active before.
                    designer.ActiveBand = band;

                    object obj = designer.InvokeDesignerEditor(ComponentEditorCommand.EditBehaviors, null);
                    // Refresh makes the property grid re-read the grid's properties after the
                    // dialog has changed them.
                    TypeDescriptor.Refresh(grid);
                    return obj;

                }
            }
            // Null is returned when neither container is a designer host or when no matching
            // designer is found.
            return null;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
