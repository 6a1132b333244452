/*
 * Column-summary designer info for a hierarchical grid band. The base class gets null for the grid
 * and designer, the summary collection is bound to the band when it has none, and the band's
 * columns are offered for summaries.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Design.UltraWebGrid;
using Infragistics.Web.UI.Design;
using System.ComponentModel.Design.Serialization;

namespace Infragistics.Web.UI.Design
{
	#region WHDGColumnSummaryDesignerInfo Class

	public class WHDGColumnSummaryDesignerInfo : ColumnSummaryDesignerInfo
	{
		#region Member Variables

		private ColumnSummaryInfoCollection _columnSummaries;
		private IBand _band;
		private WebHierarchicalDataGridDesigner _designer;

		#endregion //Member Variables
		
		#region Constructor

		public WHDGColumnSummaryDesignerInfo(IBand band, ColumnSummaryInfoCollection columnSummarys, 
			WebHierarchicalDataGridDesigner designer)
			: base(null, columnSummarys, null)
		{

			_columnSummaries = columnSummarys;

			_band = band;

			// A collection that already has a band keeps it.
			if (_columnSummaries.Band == null)
				_columnSummaries.Band = band;

			_designer = designer;
		}


		#endregion //Constructor

		#region Base Class Overrides
		#region GetColumns

		/// <summary>
		/// Columns come from the band passed to the constructor, not from the base class's grid.
		/// </summary>
		protected override GridFieldCollection GetColumns()
		{
			return _band.Columns;
		}
		#endregion //GetColumns
		#endregion //Base Class Overrides
	}
	#endregion //WHDGColumnSummaryDesignerInfo Class
}
