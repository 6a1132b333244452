/*
 * Column-key editor for a column summary that resolves the grid or band from the property grid
 * item and limits which keys and column types are accepted.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Design;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using Infragistics.Web.UI;
using System.Windows.Forms;
using Infragistics.Web.UI.Framework;
using System.Web.UI.Design.WebControls;
using Infragistics.Web.UI.Design.Collections;

namespace Infragistics.Web.UI.Design
{
    public class ColumnSummaryColumnKeyEditor: BaseColumnKeyEditor 
    {
		ColumnSummaryInfoCollection _columnSummaries;

		protected override WebDataGrid ResolveGridFromProvider(IServiceProvider provider)
		{
			// The provider is the property grid item; two levels up sits the ColumnSummaryInfo
			// being edited, and its owner collection is cached for ValidateKey.
			Infragistics.Web.UI.GridControls.ColumnSummaryInfo columnSummaryInfo = ((GridItem)provider).Parent.Parent.Value as Infragistics.Web.UI.GridControls.ColumnSummaryInfo;
			_columnSummaries = columnSummaryInfo.OwnerCollection;
			return _columnSummaries.Grid;
		}
		protected override IBand ResolveBandFromProvider(IServiceProvider provider)
		{
			Infragistics.Web.UI.GridControls.ColumnSummaryInfo columnSummaryInfo = ((GridItem)provider).Parent.Parent.Value as Infragistics.Web.UI.GridControls.ColumnSummaryInfo;
			_columnSummaries = columnSummaryInfo.OwnerCollection;
			if (_columnSummaries != null)
				return _columnSummaries.Band;
			return null;
		}
		protected override bool ValidateKey(string key)
		{
			// Relies on one of the Resolve methods having set _columnSummaries first; a key counts
			// as valid only when the summary collection contains it.
			return _columnSummaries.Contains(key);
		}
		protected override bool ValidColumnType(Type type)
		{
			// GroupField columns are rejected here; every other type is left to the base rule.
			if (type == typeof(GroupField))
			{
				return false;
			}
			bool result = base.ValidColumnType(type);
			return result;
		}
    }
}
