/*
 * Opens the grid designer's column-editing dialog from a property grid entry. When the edited
 * instance is a GroupField, it finds the owning WebDataGrid, or a WebHierarchicalDataGrid reached
 * through the field's Band, and gets that control's designer from an IDesignerHost. The host is
 * taken from the control's site container, or else from its page's site container. The group
 * field, and for the hierarchical grid also its band, is stored on the designer before the dialog
 * opens; any other instance uses the designer of the edited component itself.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    public class ControlDataFieldTypeEditor : UITypeEditor
    {
        public ControlDataFieldTypeEditor( )
        {
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {           

          IDesignerBase designer = null;
          
          // For a GroupField the designer comes from its owning grid rather than from the context.
          if (context != null && context.Instance is GroupField)
          {
			  GroupField gf = (GroupField)context.Instance;
			  WebDataGrid grid = gf.Grid;
			  if (grid != null)
			  {
				  IDesignerHost host = null;
				  // The grid's own site container is tried first; the page's site container is
				  // used only when the grid's container is not a designer host.
				  if (typeof(IDesignerHost).IsAssignableFrom(grid.Site.Container.GetType()))
				  {
					  host = (IDesignerHost)grid.Site.Container;
				  }
				  else if(grid.Page != null && grid.Page.Site != null && typeof(IDesignerHost).IsAssignableFrom(grid.Page.Site.Container.GetType()))
				  {
					  host = (IDesignerHost)grid.Page.Site.Container;
				  }

				  if (host != null)
				  {
					  designer = host.GetDesigner(grid) as IDesignerBase;
					  if (designer != null)
						  ((WebDataGridDesigner)designer).GroupFieldWhoseColEdit = gf;
				  }
				  
			  }
			  else if (gf.Band != null)
			  {
				  WebHierarchicalDataGrid whdg; 
				  // Band is either the hierarchical grid itself or a Band whose Owner leads to it.
				  if (gf.Band is WebHierarchicalDataGrid)
					  whdg = (WebHierarchicalDataGrid)gf.Band;
				  else
					  whdg = ((Band)gf.Band).Owner;

				  IDesignerHost host = null;
				  if (typeof(IDesignerHost).IsAssignableFrom(whdg.Site.Container.GetType()))
				  {
					  host = (IDesignerHost)whdg.Site.Container;
				  }
				  else if (whdg.Page != null && whdg.Page.Site != null && typeof(IDesignerHost).IsAssignableFrom(whdg.Page.Site.Container.GetType()))
				  {
					  host = (IDesignerHost)whdg.Page.Site.Container;
				  }

				  if (host != null)
				  {
					  // Besides the group field, this designer also receives the field's band as
					  // ActiveBand.
					  designer = host.GetDesigner(whdg) as WebHierarchicalDataGridDesigner;
					  if (designer != null)
					  {
						  ((WebHierarchicalDataGridDesigner)designer).GroupFieldWhoseColEdit = gf;
						  ((WebHierarchicalDataGridDesigner)designer).ActiveBand = gf.Band;
					  }
				  }
			  }
          }
        else
			{
				// Any other instance uses the host service from the property grid context and the
				// designer of the edited component.
				IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
				IComponent comp = (IComponent)context.Instance;
				designer = host.GetDesigner(comp) as IDesignerBase;
			}

			// Only a designer found on one of the paths above opens the EditColumns editor;
			// otherwise null is returned as the edited value.
			if (designer != null)
				return designer.InvokeDesignerEditor(ComponentEditorCommand.EditColumns, null);

			return null;
        }



        /// <summary>
        /// Modal makes the property grid show an ellipsis button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }      

    }
}
