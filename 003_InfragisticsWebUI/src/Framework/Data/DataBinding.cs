using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// An object of a control that data can bind to.
	/// </summary>
	public interface IDataObject
	{
	}

	/// <summary>
	/// Says which data members bind to a control's objects, and at what depth. A derived binding
	/// names the fields of the data that its objects' properties come from: a property XField of
	/// the binding gives the value of the object's property X.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataBinding : System.Web.UI.IDataSourceViewSchemaAccessor
	{
		private string _dataMember = string.Empty;
		private string _keyField = string.Empty;
		private int _depth = -1;

		public DataBinding()
		{
		}

		/// <summary>
		/// The data member, or table, that this binding applies to.
		/// </summary>
		[DefaultValue("")]
		public virtual string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value ?? string.Empty; }
		}

		/// <summary>
		/// The field whose value is the key of a bound object.
		/// </summary>
		[DefaultValue("")]
		public virtual string KeyField
		{
			get { return _keyField; }
			set { _keyField = value ?? string.Empty; }
		}

		/// <summary>
		/// The depth of the objects that this binding applies to; -1 for any.
		/// </summary>
		[DefaultValue(-1)]
		public virtual int Depth
		{
			get { return _depth; }
			set { _depth = value; }
		}

		/// <summary>
		/// The schema of the data member, which the designer matches to this binding.
		/// </summary>
		object System.Web.UI.IDataSourceViewSchemaAccessor.DataSourceViewSchema { get; set; }
	}
}
