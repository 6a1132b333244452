/*
 * Column-filter designer info for a hierarchical grid band. It passes null for the grid and
 * designer to the base class, attaches the filter collection to the band if it has none, and
 * supplies the band's columns as filter targets.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Design;

namespace Infragistics.Web.UI.Design
{
	#region WHDGColumnFilterDesignerInfo Class

	public class WHDGColumnFilterDesignerInfo : ColumnFilterDesignerInfo
	{
		private IBand _band;
		private ColumnFilters _columnFilters;

		private WebHierarchicalDataGridDesigner _designer;

		#region Constructor

		public WHDGColumnFilterDesignerInfo(IBand band, ColumnFilters columnFilters,
			WebHierarchicalDataGridDesigner designer)
			: base(null, columnFilters, null)
		{
			_columnFilters = columnFilters;

			_band = band;

			// An existing band on the collection is kept.
			if (_columnFilters.Band == null)
				_columnFilters.Band = band;
			
			_designer = designer;
		}

		#endregion //Constructor

		#region Base Class Overrides


		#region GetColumns

		protected override GridFieldCollection GetColumns()
		{
			return _band.Columns;
		}
		#endregion //GetColumns

		#endregion //Base Class Overrides
	}

	#endregion

}
