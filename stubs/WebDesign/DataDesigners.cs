// Stand-in for the data designers of System.Design (System.Web.UI.Design and its WebControls
// namespace), which Mono leaves unimplemented. Compiled into the library like ControlDesigner.cs,
// with only the members that the designers call.
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Web.UI.WebControls;

namespace System.Web.UI.Design
{
	public interface IDataSourceDesigner
	{
		event EventHandler DataSourceChanged;
		event EventHandler SchemaRefreshed;
		bool CanConfigure { get; }
		bool CanRefreshSchema { get; }
		void Configure();
		DesignerDataSourceView GetView(string viewName);
		string[] GetViewNames();
		void RefreshSchema(bool preferSilent);
		void ResumeDataSourceEvents();
		void SuppressDataSourceEvents();
	}

	public interface IHierarchicalDataSourceDesigner
	{
		event EventHandler DataSourceChanged;
		event EventHandler SchemaRefreshed;
		bool CanConfigure { get; }
		bool CanRefreshSchema { get; }
		void Configure();
		DesignerHierarchicalDataSourceView GetView(string viewPath);
		void RefreshSchema(bool preferSilent);
		void ResumeDataSourceEvents();
		void SuppressDataSourceEvents();
	}

	/// <summary>
	/// A view of a data source at design time: its schema and rows of sample data made from it.
	/// </summary>
	public abstract class DesignerDataSourceView
	{
		private readonly IDataSourceDesigner _owner;
		private readonly string _name;

		protected DesignerDataSourceView(IDataSourceDesigner owner, string viewName)
		{
			_owner = owner;
			_name = viewName;
		}

		public IDataSourceDesigner DataSourceDesigner
		{
			get { return _owner; }
		}

		public string Name
		{
			get { return _name; }
		}

		public virtual IDataSourceViewSchema Schema
		{
			get { return null; }
		}

		/// <summary>
		/// Sample rows, at least minimumRows, with a value of each field's type.
		/// </summary>
		public virtual IEnumerable GetDesignTimeData(int minimumRows, out bool isSampleData)
		{
			isSampleData = true;
			DataTable table = new DataTable();
			IDataSourceFieldSchema[] fields = this.Schema == null ? null : this.Schema.GetFields();
			if (fields != null)
				foreach (IDataSourceFieldSchema field in fields)
					table.Columns.Add(field.Name, field.DataType);
			return SampleData.Fill(table, minimumRows);
		}
	}

	/// <summary>
	/// Sample data for controls shown at design time.
	/// </summary>
	public sealed class DesignTimeData
	{
		private DesignTimeData()
		{
		}

		/// <summary>
		/// A table of a text and a number column, with no rows.
		/// </summary>
		public static DataTable CreateDummyDataTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Column0", typeof(string));
			table.Columns.Add("Column1", typeof(int));
			return table;
		}

		public static IEnumerable GetDesignTimeDataSource(DataTable dataTable, int minimumRows)
		{
			return SampleData.Fill(dataTable, minimumRows);
		}
	}

	/// <summary>
	/// Rows of sample values for a table's columns: "abc" for text, the row number for numbers.
	/// </summary>
	internal static class SampleData
	{
		internal static IEnumerable Fill(DataTable table, int minimumRows)
		{
			if (table.Columns.Count == 0)
			{
				table.Columns.Add("Column0", typeof(string));
				table.Columns.Add("Column1", typeof(int));
			}
			for (int row = 0; row < minimumRows; row++)
			{
				DataRow values = table.NewRow();
				foreach (DataColumn column in table.Columns)
				{
					Type type = column.DataType;
					if (type == typeof(string))
						values[column] = "abc";
					else if (type == typeof(bool))
						values[column] = row % 2 == 0;
					else if (type == typeof(DateTime))
						values[column] = DateTime.Today.AddDays(row);
					else if (type == typeof(Guid))
						values[column] = Guid.NewGuid();
					else if (type.IsPrimitive || type == typeof(decimal))
						values[column] = Convert.ChangeType(row, type);
				}
				table.Rows.Add(values);
			}
			return table.DefaultView;
		}
	}

	public abstract class DesignerHierarchicalDataSourceView
	{
		private readonly IHierarchicalDataSourceDesigner _owner;
		private readonly string _path;

		protected DesignerHierarchicalDataSourceView(IHierarchicalDataSourceDesigner owner, string viewPath)
		{
			_owner = owner;
			_path = viewPath;
		}

		public IHierarchicalDataSourceDesigner DataSourceDesigner
		{
			get { return _owner; }
		}

		public string Path
		{
			get { return _path; }
		}

		public virtual IDataSourceSchema Schema
		{
			get { return null; }
		}

		public virtual IHierarchicalEnumerable GetDesignTimeData(out bool isSampleData)
		{
			isSampleData = true;
			return null;
		}
	}
}

namespace System.Web.UI.Design.WebControls
{
	/// <summary>
	/// The designer of a data-bound control: binds it to sample or design-time data before it is
	/// rendered.
	/// </summary>
	public abstract class BaseDataBoundControlDesigner : ControlDesigner
	{
		public string DataSource
		{
			get
			{
				PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component)["DataSource"];
				object value = property == null ? null : property.GetValue(this.Component);
				return value == null ? string.Empty : value.ToString();
			}
		}

		public string DataSourceID
		{
			get { return (string)TypeDescriptor.GetProperties(this.Component)["DataSourceID"].GetValue(this.Component); }
			set { TypeDescriptor.GetProperties(this.Component)["DataSourceID"].SetValue(this.Component, value); }
		}

		/// <summary>
		/// The renders of a data-bound control show it bound to design-time data.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			try
			{
				this.DataBind(this.ViewControl as BaseDataBoundControl);
			}
			catch (Exception e)
			{
				return this.GetErrorDesignTimeHtml(e);
			}
			return base.GetDesignTimeHtml();
		}

		protected abstract void DataBind(BaseDataBoundControl dataBoundControl);

		/// <summary>
		/// Binds a control to design-time data through its DataSource property for the DataBind
		/// call, with its DataSourceID put aside; a control that isn't a BaseDataBoundControl is
		/// bound this way too.
		/// </summary>
		internal static void Bind(Control control, object data)
		{
			if (data == null)
				return;
			Reflection.PropertyInfo source = control.GetType().GetProperty("DataSource");
			Reflection.PropertyInfo sourceID = control.GetType().GetProperty("DataSourceID");
			object id = sourceID.GetValue(control, null);
			sourceID.SetValue(control, string.Empty, null);
			source.SetValue(control, data, null);
			try
			{
				control.DataBind();
			}
			finally
			{
				source.SetValue(control, null, null);
				sourceID.SetValue(control, id, null);
			}
		}

		protected virtual void OnDataSourceChanged(bool forceUpdateView)
		{
			this.UpdateDesignTimeHtml();
		}

		protected virtual void OnSchemaRefreshed()
		{
			this.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Shows the host's wizard that makes a data source control and sets DataSourceID to it;
		/// this host has no such wizard, so nothing is made and DataSourceID stays.
		/// </summary>
		protected void CreateDataSource()
		{
		}

		/// <summary>
		/// Shows the host's wizard that makes a data source control of the type and gives its ID;
		/// this host has no such wizard, so none is made and the ID is empty.
		/// </summary>
		public static System.Windows.Forms.DialogResult ShowCreateDataSourceDialog(ControlDesigner controlDesigner, Type dataSourceType, bool configure, out string dataSourceID)
		{
			dataSourceID = string.Empty;
			return System.Windows.Forms.DialogResult.Cancel;
		}
	}

	public class DataBoundControlDesigner : BaseDataBoundControlDesigner
	{
		public string DataMember
		{
			get
			{
				PropertyDescriptor property = TypeDescriptor.GetProperties(this.Component)["DataMember"];
				return property == null ? string.Empty : (string)property.GetValue(this.Component);
			}
		}

		/// <summary>
		/// The view of the data source control of the DataSourceID, when the host's container holds
		/// one with a data source designer.
		/// </summary>
		public DesignerDataSourceView DesignerView
		{
			get
			{
				IDataSourceDesigner designer = this.DataSourceDesigner;
				return designer == null ? null : designer.GetView(this.DataMember);
			}
		}

		public IDataSourceDesigner DataSourceDesigner
		{
			get
			{
				IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));
				string id = this.DataSourceID;
				if (host == null || string.IsNullOrEmpty(id) || host.Container.Components[id] == null)
					return null;
				return host.GetDesigner(host.Container.Components[id]) as IDataSourceDesigner;
			}
		}

		/// <summary>
		/// The number of rows of sample data that the control is bound to.
		/// </summary>
		protected virtual int SampleRowCount
		{
			get { return 5; }
		}

		protected virtual IEnumerable GetDesignTimeDataSource()
		{
			bool isSampleData;
			DesignerDataSourceView view = this.DesignerView;
			IEnumerable data = view == null ? null : view.GetDesignTimeData(this.SampleRowCount, out isSampleData);
			return data ?? this.GetSampleDataSource();
		}

		protected virtual IEnumerable GetSampleDataSource()
		{
			return SampleData.Fill(new DataTable(), this.SampleRowCount);
		}

		/// <summary>
		/// Whether the smart tag offers the data source picker; this host has none to offer.
		/// </summary>
		protected virtual bool UseDataSourcePickerActionList
		{
			get { return true; }
		}

		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			this.DataBind((Control)dataBoundControl ?? this.ViewControl);
		}

		protected void DataBind(Control dataBoundControl)
		{
			Bind(dataBoundControl ?? this.ViewControl, this.GetDesignTimeDataSource());
		}

	}

	public class HierarchicalDataBoundControlDesigner : BaseDataBoundControlDesigner
	{
		public IHierarchicalDataSourceDesigner DataSourceDesigner
		{
			get
			{
				IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));
				string id = this.DataSourceID;
				if (host == null || string.IsNullOrEmpty(id) || host.Container.Components[id] == null)
					return null;
				return host.GetDesigner(host.Container.Components[id]) as IHierarchicalDataSourceDesigner;
			}
		}

		public DesignerHierarchicalDataSourceView DesignerView
		{
			get
			{
				IHierarchicalDataSourceDesigner designer = this.DataSourceDesigner;
				return designer == null ? null : designer.GetView(string.Empty);
			}
		}

		protected virtual IHierarchicalEnumerable GetDesignTimeDataSource()
		{
			bool isSampleData;
			DesignerHierarchicalDataSourceView view = this.DesignerView;
			IHierarchicalEnumerable data = view == null ? null : view.GetDesignTimeData(out isSampleData);
			return data ?? this.GetSampleDataSource();
		}

		protected virtual IHierarchicalEnumerable GetSampleDataSource()
		{
			return null;
		}

		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			this.DataBind((Control)dataBoundControl ?? this.ViewControl);
		}

		protected void DataBind(Control dataBoundControl)
		{
			Bind(dataBoundControl ?? this.ViewControl, this.GetDesignTimeDataSource());
		}

	}
}
