/*
 * Modal type editor that opens the grouped-columns collection editor for a GroupingSettings
 * instance. It finds the owning grid from the settings' band. It looks for an IDesignerHost first
 * in the context, then in the grid's site container, then in the page's site container. It hands a
 * GroupedColumnDesignerInfo over the settings' GroupedColumns to the grid's designer, and returns
 * null if either the host or the designer is missing.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
	public class GroupedColumnsItemCollectionTypeEditor : GridModalUITypeEditor
	{
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));

			GroupingSettings instanceGroupingSettings = (GroupingSettings)context.Instance;

			IBand band = instanceGroupingSettings.Band;
			IComponent immediateParent = null;

			WebHierarchicalDataGrid grid;
			// A child Band leads to its owning grid; otherwise the band is cast to the grid
			// itself.
			if (band is Band)
			{
				grid = ((Band)band).Owner;
				immediateParent = grid;
			}
			else
			{
				grid = (WebHierarchicalDataGrid)band;
				immediateParent = grid;
			}

			if (host == null && typeof(IDesignerHost).IsAssignableFrom(immediateParent.Site.Container.GetType()))
			{
				host = (IDesignerHost)immediateParent.Site.Container;
			}
			// Validate the editor was incoked even for the page.
			//
			else if (host == null && grid.Page != null && grid.Page.Site != null && typeof(IDesignerHost).IsAssignableFrom(grid.Page.Site.Container.GetType()))
			{
				host = (IDesignerHost)grid.Page.Site.Container;
			}

			if (host != null)
			{
				// The designer is looked up for the grid component, not for the settings object.
				WebHierarchicalDataGridDesigner designer = host.GetDesigner(immediateParent) as WebHierarchicalDataGridDesigner;

				GroupedColumnDesignerInfo groupedColumnInfo = new GroupedColumnDesignerInfo(instanceGroupingSettings, instanceGroupingSettings.GroupedColumns, designer);
				
				// Validate the editor was invoked even for the page.
				//
				if (designer != null)
					return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, groupedColumnInfo);

			}

			return null;
		}
	}
}
