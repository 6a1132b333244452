/*
 * Supplies the drop-down of filtering rule types for a column filter's condition property and
 * clears the existing condition when a different rule type is picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Web.UI.Design.WebControls;
using Infragistics.Web.UI.Design;
using System.Web.UI.Design;
using System.Web;
using System.Web.UI;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.Design
{
    public class FilteringConditionTypeEditor : UITypeEditorListBase
    {
		protected override object[] GetListItems(ITypeDescriptorContext context
						, IServiceProvider provider
						, object value, ref object currentEntry)
		{
			List<FilteringNode> items = new List<FilteringNode>();

			GridItem gi = provider as GridItem;
			// The property grid item's grandparent holds the ColumnFilter being edited; without
			// one, the list comes back empty.
			ColumnFilter columnFilter = gi != null &&
				gi.Parent != null &&
				gi.Parent.Parent != null ? gi.Parent.Parent.Value as ColumnFilter : null;

			if (columnFilter == null)
			{
				return items.ToArray();
			}


			WebDataGrid grid = columnFilter.OwnerCollection.Grid;

			Page controlPage = grid != null ? grid.Page : null;

			// Four rule kinds are offered, one each for date, text, number and boolean columns, in
			// that order.
			items.Add(new RuleDateNode());
			items.Add(new RuleTextNode());
			items.Add(new RuleNumberNode());
			items.Add(new RuleBoolNode());

			return items.ToArray();
		}
		protected override object ValidateEditItem(ITypeDescriptorContext context
					, IServiceProvider provider
					, object value, object selectedEntry)
		{
			// Switching to another rule type discards the ColumnFilter's existing Condition;
			// reselecting the same type keeps it.
			if (value != null && value.GetType() != selectedEntry.GetType())
			{
				(context.Instance as ColumnFilter).Condition = null;
			}

			return selectedEntry;
		}
	}
}
