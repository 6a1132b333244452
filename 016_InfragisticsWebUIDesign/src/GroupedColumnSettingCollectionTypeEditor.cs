/*
 * Modal type editor that opens the column-settings collection editor for a GroupingSettings
 * instance. It resolves the owning WebHierarchicalDataGrid from the settings' band. It then looks
 * for an IDesignerHost in the context, the grid's site container and the page's site container, in
 * that order, and passes a WHDGColumnSettingDesignerInfo to the grid designer. It returns null
 * when no host or designer is found.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
	public class GroupedColumnSettingCollectionTypeEditor : GridModalUITypeEditor
	{
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));

			GroupingSettings instanceColumnSetting = (GroupingSettings)context.Instance;

			IBand band = instanceColumnSetting.Band;
			WebHierarchicalDataGrid grid;
			// The band is either the grid itself or a child Band, whose Owner is the grid.
			if (band is WebHierarchicalDataGrid)
				grid = (WebHierarchicalDataGrid)band;
			else
				grid = ((Band)band).Owner;

			IComponent immediateParent = grid;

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
				WebHierarchicalDataGridDesigner designer = immediateParent == null ? null : host.GetDesigner(immediateParent) as WebHierarchicalDataGridDesigner;

				// The settings object is read through IColumnSettings for both the collection and
				// the item name.
				WHDGColumnSettingDesignerInfo columnSettingInfo = new WHDGColumnSettingDesignerInfo(band, ((IColumnSettings)instanceColumnSetting).ColumnSettings, designer, ((IColumnSettings)instanceColumnSetting).ItemName);

				// Validate the editor was incoked even for the page.
				//
				if (designer != null)
					return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, columnSettingInfo);
				
			}

			return null;
		}
	}
}
