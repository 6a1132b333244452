/*
 * Renders the exporter at design time as a placeholder and supplies one smart-tag action list,
 * built the first time it is asked for and reused after that. The nested list offers three
 * property items. Each item's name must match a property of that list, because the designer action
 * service finds the property by that name. Each property's getter reads the exporter directly, and
 * its setter passes the new value back to the exporter by the same name.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// The designer of the grid exporters: a placeholder on the page, and a smart tag that sets
	/// the export mode, the download name and the data export mode.
	/// </summary>
	public class BaseExporterDesigner : DesignerBase
	{
		private DesignerActionListCollection _actionLists;

		public override string GetDesignTimeHtml()
		{
			return this.CreatePlaceHolderDesignTimeHtml();
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// The collection is built once per designer, so the cast to BaseExporter runs only
				// on the first call; a component of another type would throw InvalidCastException
				// there.
				if (_actionLists == null)
				{
					_actionLists = new DesignerActionListCollection();
					_actionLists.Add(new ExporterActionList((BaseExporter)this.Component));
				}
				return _actionLists;
			}
		}

		internal class ExporterActionList : DesignerActionList
		{
			private readonly BaseExporter _exporter;

			public ExporterActionList(BaseExporter exporter)
				: base(exporter)
			{
				_exporter = exporter;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				string category = SR.GetString("Category_Properties");
				DesignerActionItemCollection items = new DesignerActionItemCollection();
				// The first argument names the property of this class that the item edits; items
				// show in the order they are added.
				items.Add(new DesignerActionPropertyItem("ExportMode", SR.GetString("ExportMode"), category, SR.GetString("ExportModeDescription")));
				items.Add(new DesignerActionPropertyItem("DownloadName", SR.GetString("DownloadName"), category, SR.GetString("DownoadNameDescription")));
				items.Add(new DesignerActionPropertyItem("DataExportMode", SR.GetString("DataExportMode"), category, SR.GetString("DataExportModeDescription")));
				return items;
			}

			public ExportMode ExportMode
			{
				get { return _exporter.ExportMode; }
				// The setter does not assign to the exporter directly, so the new value goes
				// through the same path as the other two properties.
				set { SetValue("ExportMode", value); }
			}

			public string DownloadName
			{
				get { return _exporter.DownloadName; }
				set { SetValue("DownloadName", value); }
			}

			public DataExportMode DataExportMode
			{
				get { return _exporter.DataExportMode; }
				set { SetValue("DataExportMode", value); }
			}

			// Through the property descriptor, so the host sees the change.
			private void SetValue(string name, object value)
			{
				TypeDescriptor.GetProperties(_exporter)[name].SetValue(_exporter, value);
			}
		}
	}
}
