using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A field of a data source's schema: its name and type, whether it takes null, and the
	/// descriptor that reads its value from a data item (null where the field is read by name).
	/// </summary>
	public class DataField : IStateManager
	{
		private string _name;
		private Type _type;
		private PropertyDescriptor _descriptor;
		private bool _allowDBNull;
		private bool _tracking;

		public DataField()
		{
		}

		public DataField(string name, Type type, PropertyDescriptor descriptor, bool allowDBNull)
		{
			_name = name;
			_type = type;
			_descriptor = descriptor;
			_allowDBNull = allowDBNull;
		}

		public string Name
		{
			get { return _name; }
		}

		public Type Type
		{
			get { return _type; }
		}

		public bool AllowDBNull
		{
			get { return _allowDBNull; }
		}

		/// <summary>
		/// The field's value in the data item.
		/// </summary>
		public object GetValue(object dataItem)
		{
			if (dataItem == null)
				return null;
			if (_descriptor != null && _descriptor.ComponentType.IsInstanceOfType(dataItem))
				return _descriptor.GetValue(dataItem);
			return DataBinder.GetPropertyValue(dataItem, _name);
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return _tracking; }
		}

		void IStateManager.TrackViewState()
		{
			_tracking = true;
		}

		object IStateManager.SaveViewState()
		{
			return new object[] { _name, _type == null ? null : _type.AssemblyQualifiedName, _allowDBNull };
		}

		void IStateManager.LoadViewState(object state)
		{
			object[] values = state as object[];
			if (values == null)
				return;
			_name = (string)values[0];
			_type = values[1] == null ? null : Type.GetType((string)values[1]);
			_allowDBNull = (bool)values[2];
		}

		#endregion IStateManager
	}

	/// <summary>
	/// The fields of a data source's schema.
	/// </summary>
	public class DataFieldCollection : Collection<DataField>
	{
		public DataField this[string name]
		{
			get { return this.Find(name, false); }
		}

		/// <summary>
		/// The field of the name, or null.
		/// </summary>
		public DataField Find(string name, bool ignoreCase)
		{
			StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			foreach (DataField field in this)
				if (string.Equals(field.Name, name, comparison))
					return field;
			return null;
		}
	}
}
