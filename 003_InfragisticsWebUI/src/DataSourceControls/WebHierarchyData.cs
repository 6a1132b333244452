using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI.DataSourceControls
{
	/// <summary>
	/// The records of a level of hierarchical data.
	/// </summary>
	public class WebHierarchicalEnumerable : List<IHierarchyData>, IHierarchicalEnumerable
	{
		IHierarchyData IHierarchicalEnumerable.GetHierarchyData(object enumeratedItem)
		{
			return (IHierarchyData)enumeratedItem;
		}
	}

	/// <summary>
	/// A record of a data view of a <see cref="WebHierarchicalDataSource"/>; its children are the
	/// records of the child views that the relations of its view give.
	/// </summary>
	public class WebHierarchyData : IHierarchyData
	{
		private WebHierarchicalDataSource _owner;
		private object _record;
		private string _dataViewID;
		private WebHierarchyData _parent;

		public WebHierarchyData(object record, string dataViewID, WebHierarchicalDataSource owner, WebHierarchyData parent)
		{
			_record = record;
			_dataViewID = dataViewID;
			_owner = owner;
			_parent = parent;
		}

		/// <summary>
		/// The data source that this record comes from.
		/// </summary>
		public WebHierarchicalDataSource OwnerDataSource
		{
			get { return _owner; }
		}

		/// <summary>
		/// The relations whose parent is this record's view.
		/// </summary>
		public List<DataRelation> Relations
		{
			get
			{
				List<DataRelation> relations = new List<DataRelation>();
				foreach (DataRelation relation in _owner.DataRelations)
					if (relation.ParentDataViewID == _dataViewID)
						relations.Add(relation);
				return relations;
			}
		}

		public object Item
		{
			get { return _record; }
		}

		/// <summary>
		/// The ids of the data views from the root record down to this one.
		/// </summary>
		public string Path
		{
			get { return (_parent == null ? string.Empty : _parent.Path + "/") + _dataViewID; }
		}

		/// <summary>
		/// The id of the record's data view.
		/// </summary>
		public string Type
		{
			get { return _dataViewID; }
		}

		public virtual bool HasChildren
		{
			get { return this.GetChildren().GetEnumerator().MoveNext(); }
		}

		public virtual IHierarchicalEnumerable GetChildren()
		{
			WebHierarchicalEnumerable result = new WebHierarchicalEnumerable();
			foreach (DataRelation relation in this.Relations)
			{
				DataView child = _owner.DataViews.FindByID(relation.ChildDataViewID);
				if (child == null)
					throw new InvalidOperationException(string.Format("DataView {0} cannot be found in the DataViews collection of this datasource control.", relation.ChildDataViewID));
				foreach (object record in _owner.SelectView(child))
					if (WebHierarchicalDataSource.ColumnsMatch(_record, relation.ParentColumns, record, relation.ChildColumns))
						result.Add(new WebHierarchyData(record, child.ID, _owner, this));
			}
			return result;
		}

		public IHierarchyData GetParent()
		{
			return _parent;
		}
	}
}
