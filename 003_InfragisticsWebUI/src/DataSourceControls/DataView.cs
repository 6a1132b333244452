using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.DataSourceControls
{
	/// <summary>
	/// A level of a <see cref="WebHierarchicalDataSource"/>: the view of a data source control on the page.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataView
	{
		private string _id = string.Empty;
		private string _dataSourceID = string.Empty;
		private string _dataMember = string.Empty;

		/// <summary>
		/// The id by which relations name this view.
		/// </summary>
		[DefaultValue("")]
		public string ID
		{
			get { return _id; }
			set { _id = value ?? string.Empty; }
		}

		/// <summary>
		/// The id of the data source control whose data this view holds.
		/// </summary>
		[DefaultValue("")]
		public string DataSourceID
		{
			get { return _dataSourceID; }
			set { _dataSourceID = value ?? string.Empty; }
		}

		/// <summary>
		/// The view of the data source control; empty for its default view.
		/// </summary>
		[DefaultValue("")]
		public string DataMember
		{
			get { return _dataMember; }
			set { _dataMember = value ?? string.Empty; }
		}
	}

	/// <summary>
	/// The data views of a <see cref="WebHierarchicalDataSource"/>.
	/// </summary>
	public class DataViewCollection : Collection<DataView>
	{
		/// <summary>
		/// The view of the id, or null.
		/// </summary>
		public DataView FindByID(string id)
		{
			foreach (DataView view in this)
				if (view.ID == id)
					return view;
			return null;
		}
	}

	/// <summary>
	/// Relates the records of a parent view to those of a child view whose child columns hold the
	/// values of the parent's parent columns.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataRelation
	{
		private string _parentDataViewID = string.Empty;
		private string _childDataViewID = string.Empty;
		private string[] _parentColumns = new string[0];
		private string[] _childColumns = new string[0];

		[DefaultValue("")]
		public string ParentDataViewID
		{
			get { return _parentDataViewID; }
			set { _parentDataViewID = value ?? string.Empty; }
		}

		[DefaultValue("")]
		public string ChildDataViewID
		{
			get { return _childDataViewID; }
			set { _childDataViewID = value ?? string.Empty; }
		}

		[TypeConverter(typeof(StringArrayConverter))]
		public string[] ParentColumns
		{
			get { return _parentColumns; }
			set { _parentColumns = value ?? new string[0]; }
		}

		[TypeConverter(typeof(StringArrayConverter))]
		public string[] ChildColumns
		{
			get { return _childColumns; }
			set { _childColumns = value ?? new string[0]; }
		}

		/// <summary>
		/// Tells whether the records of a view relate to records of the same view.
		/// </summary>
		[Browsable(false)]
		public bool IsSelfReferencing
		{
			get { return _parentDataViewID == _childDataViewID; }
		}
	}

	/// <summary>
	/// The relations of a <see cref="WebHierarchicalDataSource"/>.
	/// </summary>
	public class DataRelationCollection : Collection<DataRelation>
	{
		/// <summary>
		/// The relation of the parent view to the child view, or null.
		/// </summary>
		public DataRelation Find(string parentDataViewID, string childDataViewID)
		{
			foreach (DataRelation relation in this)
				if (relation.ParentDataViewID == parentDataViewID && relation.ChildDataViewID == childDataViewID)
					return relation;
			return null;
		}
	}
}
