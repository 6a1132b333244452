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
    /// <summary>
    /// Lists column keys for a column filter, excluding group fields and keys that already have a
    /// filter.
    /// </summary>
    public class ColumnFilterColumnKeyEditor: BaseColumnKeyEditor 
    {
		ColumnFilters _columnFilters;

		protected override WebDataGrid ResolveGridFromProvider(IServiceProvider provider)
		{
			// The property grid item two levels up holds the column filter being edited.
			Infragistics.Web.UI.GridControls.ColumnFilter columnFilter = ((GridItem)provider).Parent.Parent.Value as Infragistics.Web.UI.GridControls.ColumnFilter;
			_columnFilters = columnFilter.OwnerCollection;
			return _columnFilters.Grid;
		}
		protected override IBand ResolveBandFromProvider(IServiceProvider provider)
		{
			Infragistics.Web.UI.GridControls.ColumnFilter columnFilter = ((GridItem)provider).Parent.Parent.Value as Infragistics.Web.UI.GridControls.ColumnFilter;
			_columnFilters = columnFilter.OwnerCollection;
			// A filter outside any collection has no band and yields null.
			if (_columnFilters != null)
				return _columnFilters.Band;
			return null;
		}
		protected override bool ValidateKey(string key)
		{
			// Keys that already have a filter in the collection are reported here, so one column
			// does not get two filters.
			return _columnFilters.Contains(key);
		}
		protected override bool ValidColumnType(Type type)
		{
			// Group fields cannot be filtered, so they are never offered.
			if (type == typeof(GroupField))
			{
				return false;
			}
			bool result = base.ValidColumnType(type);
			return result;
		}
    }
}
