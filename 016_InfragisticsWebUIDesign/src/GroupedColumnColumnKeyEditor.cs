/*
 * Supplies the column-key editor for a grouped column. The band comes from the grouped column
 * found two grid-item levels up, and GroupField columns are left out of the choices. A key passes
 * only if the owning grouped-column collection contains it.
 */
using System;
using System.Drawing.Design;
using System.Windows;
using System.ComponentModel.Design;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Design.UltraWebGrid;
using System.Windows.Forms.Design;

namespace Infragistics.Web.UI.Design
{
	public class GroupedColumnColumnKeyEditor : BaseColumnKeyEditor
	{
		GroupedColumns _groupedColumns;

		protected override Infragistics.Web.UI.GridControls.WebDataGrid ResolveGridFromProvider(IServiceProvider provider)
		{
			return null;
		}

		protected override IBand ResolveBandFromProvider(IServiceProvider provider)
		{
			GroupedColumn groupedColumn = (GroupedColumn)(provider as System.Windows.Forms.GridItem).Parent.Parent.Value;
			if (groupedColumn != null)
			{
				// ValidateKey reads this field, so a band lookup must set it first.
				_groupedColumns = groupedColumn.Owner;
				return groupedColumn.Band;
			}

			return null;
		}

		protected override bool ValidColumnType(Type type)
		{
			bool isValid = base.ValidColumnType(type);

			if (type == typeof(GroupField))
				return false;

			return isValid; 
		}

		protected override bool ValidateKey(string key)
		{
			return _groupedColumns.Contains(key);
		}
	}
}
