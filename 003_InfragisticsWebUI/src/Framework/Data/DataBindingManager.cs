using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// Binds a control's objects to data: for each record of the data it has the control make an
	/// object in the collection, sets the object's properties from the fields that the binding
	/// names, and tells the control that the object is bound.
	/// </summary>
	public abstract class DataBindingManager
	{
		private WebControl _control;

		protected DataBindingManager(WebControl control)
		{
			_control = control;
		}

		public WebControl Control
		{
			get { return _control; }
		}

		/// <summary>
		/// The collection that the bound objects of the parent go in.
		/// </summary>
		protected internal abstract IList CreateCollection(IDataObject parent);

		/// <summary>
		/// Makes a bound object in the collection.
		/// </summary>
		protected internal abstract IDataObject CreateWebObject(IList collection);

		protected internal virtual void OnItemBound(IDataObject dataObject)
		{
		}

		/// <summary>
		/// The binding that applies when no other does.
		/// </summary>
		public abstract DataBinding GetDefaultBinding();

		/// <summary>
		/// Binds the records of the data source to new objects of the control.
		/// </summary>
		public virtual void DataBind(object dataSource)
		{
			IEnumerable records = GetRecords(dataSource, this.GetDefaultBinding());
			if (records == null)
				return;
			IList collection = this.CreateCollection(null);
			DataBinding binding = this.GetDefaultBinding();
			foreach (object record in records)
			{
				IDataObject item = this.CreateWebObject(collection);
				ApplyBinding(binding, item, record);
				this.OnItemBound(item);
			}
		}

		/// <summary>
		/// The records of a data source: the rows of a table or view, or the items of a list.
		/// </summary>
		internal static IEnumerable GetRecords(object dataSource, DataBinding binding)
		{
			if (dataSource is IListSource && !(dataSource is DataTable))
			{
				DataSet set = dataSource as DataSet;
				if (set != null)
				{
					if (set.Tables.Count == 0)
						return null;
					string member = binding == null ? string.Empty : binding.DataMember;
					dataSource = member.Length > 0 && set.Tables.Contains(member) ? set.Tables[member] : set.Tables[0];
				}
				else
					dataSource = ((IListSource)dataSource).GetList();
			}
			DataTable table = dataSource as DataTable;
			if (table != null)
				return table.DefaultView;
			return dataSource as IEnumerable;
		}

		/// <summary>
		/// What holds a record's field: a hierarchy item where it describes the field (an
		/// XmlDataSource's attributes, a site map node), else its Item (a WebHierarchicalDataSource's row).
		/// </summary>
		internal static object FieldHolder(object record, string field)
		{
			IHierarchyData data = record as IHierarchyData;
			if (data == null || data.Item == null || TypeDescriptor.GetProperties(data).Find(field, true) != null)
				return record;
			return data.Item;
		}

		/// <summary>
		/// Sets each property X of the object from the field that the binding's XField names.
		/// </summary>
		internal static void ApplyBinding(DataBinding binding, object item, object record)
		{
			if (binding == null || item == null)
				return;
			PropertyDescriptorCollection itemProperties = TypeDescriptor.GetProperties(item);
			foreach (PropertyDescriptor bindingProperty in TypeDescriptor.GetProperties(binding))
			{
				if (!bindingProperty.Name.EndsWith("Field", StringComparison.Ordinal) || bindingProperty.PropertyType != typeof(string))
					continue;
				string field = bindingProperty.GetValue(binding) as string;
				PropertyDescriptor target = itemProperties[bindingProperty.Name.Substring(0, bindingProperty.Name.Length - 5)];
				if (string.IsNullOrEmpty(field) || target == null || target.IsReadOnly)
					continue;
				object value = DataBinder.GetPropertyValue(FieldHolder(record, field), field);
				if (value == null || value == DBNull.Value)
					continue;
				target.SetValue(item, target.PropertyType == typeof(string) ? Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture) : ObjectBase.ConvertValue(value, target.PropertyType));
			}
		}
	}
}
