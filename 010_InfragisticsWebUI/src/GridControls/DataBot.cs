using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Binds the grid's rows to its data and writes the rows' changes back to it.
	/// </summary>
	public class DataBot
	{
		private WebDataGrid _grid;

		public DataBot(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>
		/// Compares two values, turning the second into the type of the first when they differ,
		/// as a key posted by the client comes back as text or number.
		/// </summary>
		public static int Compare(object x, object y)
		{
			if (x == null || x == DBNull.Value)
				return y == null || y == DBNull.Value ? 0 : -1;
			if (y == null || y == DBNull.Value)
				return 1;
			if (x.GetType() != y.GetType())
				y = ChangeType(y, x.GetType());
			return Comparer.Default.Compare(x, y);
		}

		/// <summary>
		/// What kind of data source the object is.
		/// </summary>
		public static DataSourceType AnalyzeDataSource(object dataSource)
		{
			if (dataSource == null)
				return DataSourceType.None;
			if (dataSource is DataSet)
				return DataSourceType.DataSet;
			if (dataSource is DataTable)
				return DataSourceType.DataTable;
			if (dataSource is DataView)
				return DataSourceType.DataView;
			if (dataSource is IDataSource)
				return DataSourceType.DataSourceControl;
			return DataSourceType.IEnumerable;
		}

		/// <summary>
		/// The value in the type, read as invariant text when it is a string.
		/// </summary>
		public static object ChangeType(object value, Type type)
		{
			if (value == null || value == DBNull.Value || type == null || type.IsInstanceOfType(value))
				return value;
			Type underlying = Nullable.GetUnderlyingType(type) ?? type;
			if (value is string)
			{
				if (((string)value).Length == 0 && underlying != typeof(string))
					return null;
				return TypeDescriptor.GetConverter(underlying).ConvertFromString(null, CultureInfo.InvariantCulture, (string)value);
			}
			return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Makes the grid's fields and rows from its data source.
		/// </summary>
		public void DataBind()
		{
			WebDataGrid grid = _grid;
			grid.Rows.Clear();
			grid.ClearFields();
			grid.ClearDataView();
			grid.BehaviorEvents.OnDataBinding(grid);
			DataSourceObjectView view = grid.GetDataView();
			DataRecordCollection records = view.DataAdapter.Select(DataSourceSelectArguments.Empty);
			DataFieldCollection schema = view.DataAdapter.Schema;
			grid.EnsureFields(schema);
			Behaviors behaviors = grid.Behaviors;
			if (behaviors.Sorting != null && behaviors.Sorting.Enabled)
				behaviors.Sorting.Sort(records);
			string[] keyFields = grid.DataKeyFields.Length == 0 ? new string[0] : grid.DataKeyFields.Split(',');
			foreach (DataRecord record in records)
			{
				GridRecord row = (GridRecord)grid.Rows.CreateRecord();
				row.DataItem = record.DataItem;
				if (keyFields.Length > 0)
				{
					object[] key = new object[keyFields.Length];
					for (int i = 0; i < key.Length; i++)
						key[i] = DataBinder.GetPropertyValue(record.DataItem, keyFields[i].Trim());
					row.DataKey = key;
				}
				grid.Rows.Add(row);
				this.BindRow(row, row.Index);
			}
			if (behaviors.Filtering != null)
				behaviors.Filtering.ApplyFilters();
			if (behaviors.Paging != null && behaviors.Paging.Enabled)
				behaviors.Paging.ApplyPaging();
			grid.BehaviorEvents.OnDataBound(grid);
		}

		/// <summary>
		/// Fills the row's cells from its data item, one for each of the grid's fields.
		/// </summary>
		public void BindRow(GridRecord row, int index)
		{
			row.Items.Clear();
			foreach (ControlDataField field in _grid.Fields)
			{
				GridRecordItem item = new GridRecordItem();
				item.Column = field as GridField;
				BoundDataField bound = field as BoundDataField;
				if (bound != null && row.DataItem != null)
					item.Value = DataBinder.GetPropertyValue(row.DataItem, bound.DataFieldName);
				row.Items.Add(item);
			}
		}

		/// <summary>
		/// Writes the values, by column key, into the row's data item.
		/// </summary>
		public void UpdateRow(GridRecord row, IDictionary values)
		{
			DataRow dataRow = GetDataRow(row.DataItem);
			if (dataRow == null)
				throw new NotSupportedException("The grid's data source does not take updates.");
			foreach (DictionaryEntry value in values)
			{
				string name = this.FieldName((string)value.Key);
				dataRow[name] = ChangeType(value.Value, dataRow.Table.Columns[name].DataType) ?? DBNull.Value;
			}
			_grid.RequiresDataBindingInternal = true;
		}

		public void DeleteRow(GridRecord row)
		{
			DataRow dataRow = GetDataRow(row.DataItem);
			if (dataRow == null)
				throw new NotSupportedException("The grid's data source does not take deletes.");
			dataRow.Delete();
			_grid.RequiresDataBindingInternal = true;
		}

		public void AddRow(IDictionary values)
		{
			DataView view = this.GetDataTableView();
			if (view == null)
				throw new NotSupportedException("The grid's data source does not take new rows.");
			DataRow dataRow = view.Table.NewRow();
			foreach (DictionaryEntry value in values)
			{
				string name = this.FieldName((string)value.Key);
				dataRow[name] = ChangeType(value.Value, view.Table.Columns[name].DataType) ?? DBNull.Value;
			}
			view.Table.Rows.Add(dataRow);
			_grid.RequiresDataBindingInternal = true;
		}

		private DataView GetDataTableView()
		{
			return DataBindingManager.GetRecords(_grid.DataSource, new Infragistics.Web.UI.Framework.Data.DataBinding { DataMember = _grid.DataMember }) as DataView;
		}

		internal string FieldName(string columnKey)
		{
			BoundDataField field = _grid.Fields.FromKey(columnKey) as BoundDataField;
			return field == null ? columnKey : field.DataFieldName;
		}

		private static DataRow GetDataRow(object dataItem)
		{
			DataRowView rowView = dataItem as DataRowView;
			return rowView != null ? rowView.Row : dataItem as DataRow;
		}
	}
}
