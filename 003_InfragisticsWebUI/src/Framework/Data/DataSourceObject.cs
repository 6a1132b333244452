using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// Wraps what a flat data-bound control is given as data (a data source control, a DataSet,
	/// DataTable or DataView, a list source, or any enumerable) as a data source control, whose
	/// view selects the data member's records through its data adapter.
	/// </summary>
	public class DataSourceObject : IDataSource
	{
		private FlatDataBoundControl _owner;
		private object _dataSource;
		private string _dataMember = string.Empty;
		private string _dataKeyFields;
		protected DataSourceObjectView dataSourceObjectView;

		public event EventHandler DataSourceChanged;

		public DataSourceObject()
		{
		}

		public DataSourceObject(FlatDataBoundControl owner, string dataKeyFields)
		{
			_owner = owner;
			_dataKeyFields = dataKeyFields;
		}

		public DataSourceObject(object dataSource, string dataMember, string dataKeyFields)
		{
			_dataSource = dataSource;
			_dataMember = dataMember ?? string.Empty;
			_dataKeyFields = dataKeyFields;
		}

		/// <summary>
		/// The control that owns this object, if any.
		/// </summary>
		public FlatDataBoundControl Owner
		{
			get { return _owner; }
		}

		public object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				dataSourceObjectView = null;
				if (this.DataSourceChanged != null)
					this.DataSourceChanged(this, EventArgs.Empty);
			}
		}

		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value ?? string.Empty; }
		}

		/// <summary>
		/// The view of the data member.
		/// </summary>
		public DataSourceView GetView()
		{
			return this.GetView(_dataMember);
		}

		public DataSourceView GetView(string viewName)
		{
			if (dataSourceObjectView == null || dataSourceObjectView.Name != (viewName ?? string.Empty))
				dataSourceObjectView = this.CreateDataSourceObjectView(this, viewName ?? string.Empty, _dataKeyFields, true);
			return dataSourceObjectView;
		}

		public ICollection GetViewNames()
		{
			return new string[] { _dataMember };
		}

		protected virtual DataSourceObjectView CreateDataSourceObjectView(DataSourceObject owner, string viewName, string dataKeyFields, bool analyze)
		{
			return new DataSourceObjectView(owner, viewName, dataKeyFields, analyze, false, false, false, null, null, false);
		}

		/// <summary>
		/// The items of the view: of a data source control, what its view selects; of a DataSet,
		/// the rows of its table of the name (or its first); of a list source, its list.
		/// </summary>
		internal IEnumerable SelectItems(string viewName, DataSourceSelectArguments arguments)
		{
			object source = _dataSource;
			// Another data source object (a designer's sample data) gives its items unwrapped.
			DataSourceObject inner = source as DataSourceObject;
			if (inner != null)
				return inner.SelectItems(viewName, arguments);
			IDataSource control = source as IDataSource;
			if (control != null)
			{
				IEnumerable result = null;
				control.GetView(viewName).Select(arguments, delegate(IEnumerable data) { result = data; });
				return result;
			}
			DataSet dataSet = source as DataSet;
			if (dataSet != null)
			{
				if (dataSet.Tables.Count == 0)
					return null;
				source = viewName.Length > 0 && dataSet.Tables.Contains(viewName) ? dataSet.Tables[viewName] : dataSet.Tables[0];
			}
			IListSource listSource = source as IListSource;
			if (listSource != null)
				return listSource.GetList();
			return source as IEnumerable;
		}
	}

	/// <summary>
	/// The view of a <see cref="DataSourceObject"/>; its data adapter selects the records.
	/// </summary>
	public class DataSourceObjectView : DataSourceView
	{
		private DataSourceAdapter _dataAdapter;

		public DataSourceObjectView()
			: this(new DataSourceObject(), string.Empty)
		{
		}

		private DataSourceObjectView(DataSourceObject owner, string viewName)
			: base(owner, viewName)
		{
			_dataAdapter = new DataSourceAdapter(owner, viewName);
		}

		public DataSourceObjectView(DataSourceObject owner, string viewName, string dataKeyFields, bool analyze,
			bool customPaging, bool customSorting, bool customFiltering, object sortedFields, object filters, bool customSummaries)
			: this(owner, viewName)
		{
		}

		public DataSourceAdapter DataAdapter
		{
			get { return _dataAdapter; }
		}

		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			return _dataAdapter.Select(arguments);
		}
	}

	/// <summary>
	/// Selects the records of a view and reads their schema: the columns of a table, else the
	/// properties of the items.
	/// </summary>
	public class DataSourceAdapter
	{
		private DataSourceObject _owner;
		private string _viewName;
		private DataFieldCollection _schema;
		private DataRecordCollection _records = new DataRecordCollection();
		private bool _enableSummariesFilter;
		private System.Collections.Generic.List<string> _summaryFields = new System.Collections.Generic.List<string>();

		public DataSourceAdapter(DataSourceObject owner, string viewName)
		{
			_owner = owner;
			_viewName = viewName;
		}

		/// <summary>
		/// The fields of the records, once selected or read.
		/// </summary>
		public DataFieldCollection Schema
		{
			get { return _schema; }
		}

		/// <summary>
		/// The records that the last select gave.
		/// </summary>
		public DataRecordCollection Records
		{
			get { return _records; }
		}

		/// <summary>
		/// Whether summaries are taken over the filtered records.
		/// </summary>
		public bool EnableSummariesFilter
		{
			get { return _enableSummariesFilter; }
			set { _enableSummariesFilter = value; }
		}

		/// <summary>
		/// Names a field that a summary is taken of.
		/// </summary>
		public void AddSummaryField(string fieldName)
		{
			if (!_summaryFields.Contains(fieldName))
				_summaryFields.Add(fieldName);
		}

		/// <summary>
		/// Reads the schema of the view's data.
		/// </summary>
		public void InitSchema(DataSourceSelectArguments arguments)
		{
			_schema = ReadSchema(_owner.SelectItems(_viewName, arguments));
		}

		public DataRecordCollection Select(DataSourceSelectArguments arguments)
		{
			IEnumerable items = _owner.SelectItems(_viewName, arguments);
			DataRecordCollection records = new DataRecordCollection();
			if (items != null)
				foreach (object item in items)
					records.Add(new DataRecord(item));
			_records = records;
			_schema = ReadSchema(items);
			return records;
		}

		private static DataFieldCollection ReadSchema(IEnumerable items)
		{
			DataFieldCollection schema = new DataFieldCollection();
			System.Data.DataView view = items as System.Data.DataView;
			DataTable table = view != null ? view.Table : items as DataTable;
			if (table != null)
				return DataSetHierarchicalSchemaProvider.GetFields(table);
			if (items == null)
				return schema;
			IEnumerator enumerator = items.GetEnumerator();
			if (!enumerator.MoveNext() || enumerator.Current == null)
				return schema;
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(enumerator.Current))
			{
				Type type = property.PropertyType;
				bool allowNull = !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
				schema.Add(new DataField(property.Name, type, property, allowNull));
			}
			return schema;
		}
	}
}
