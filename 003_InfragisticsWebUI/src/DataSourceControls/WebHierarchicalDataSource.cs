using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.DataSourceControls
{
	/// <summary>
	/// Joins the views of data source controls on the page into one hierarchy: its data views are
	/// the levels, and its relations say which records of a child view belong to a parent record.
	/// The root records are those of the views that no relation has as a child, and the records
	/// of a self-referencing view whose child columns are empty.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	[Designer("Infragistics.Web.UI.Design.HierarchicalDataSourceDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebHierarchicalDataSource runat=\"server\"></{0}:WebHierarchicalDataSource>")]
	public class WebHierarchicalDataSource : HierarchicalDataSourceControl, IControlMain, IDataSource
	{
		private DataViewCollection _dataViews = new DataViewCollection();
		private DataRelationCollection _dataRelations = new DataRelationCollection();
		private RunBot _runBot;
		private RendererBase _renderer;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataViewCollection DataViews
		{
			get { return _dataViews; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataRelationCollection DataRelations
		{
			get { return _dataRelations; }
		}

		/// <summary>
		/// The id of a data source control that the designer's data source wizard made last.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string DataSourceID { get; set; } = string.Empty;

		#region IControlMain

		[Browsable(false)]
		public RunBot RunBot
		{
			get
			{
				if (_runBot == null)
					_runBot = new WebHierarchicalDataSourceRunBot(this);
				return _runBot;
			}
		}

		[Browsable(false)]
		public RendererBase Renderer
		{
			get
			{
				if (_renderer == null)
				{
					_renderer = new WebHierarchicalDataSourceRenderer();
					_renderer.Initialize(this);
				}
				return _renderer;
			}
		}

		ClientEventsBase IControlMain.ClientEvents
		{
			get { return null; }
		}

		#endregion IControlMain

		protected override HierarchicalDataSourceView GetHierarchicalView(string viewPath)
		{
			return new WebHierarchicalDataSourceView(this, viewPath);
		}

		#region IDataSource

		event EventHandler IDataSource.DataSourceChanged
		{
			add { ((IHierarchicalDataSource)this).DataSourceChanged += value; }
			remove { ((IHierarchicalDataSource)this).DataSourceChanged -= value; }
		}

		/// <summary>
		/// The flat view of the data view of the id, or null.
		/// </summary>
		DataSourceView IDataSource.GetView(string viewName)
		{
			DataView view = _dataViews.FindByID(viewName);
			return view == null ? null : new WebHierarchicalFlatDataSourceView(this, view);
		}

		ICollection IDataSource.GetViewNames()
		{
			List<string> names = new List<string>();
			foreach (DataView view in _dataViews)
				names.Add(view.ID);
			return names;
		}

		#endregion IDataSource

		/// <summary>
		/// The schema of the hierarchy: a view for each root data view, with its child views under
		/// it down to the most depth (no limit below one); the fields of each come from getFields.
		/// </summary>
		public List<IHierarchicalSchemaView> GetHierarchicalSchema(int maxDepth, Func<DataView, DataFieldCollection> getFields)
		{
			List<IHierarchicalSchemaView> views = new List<IHierarchicalSchemaView>();
			foreach (string id in this.GetRootDataViewIDs())
				views.Add(this.CreateSchemaView(id, maxDepth, 1, getFields));
			return views;
		}

		private HierarchicalSchemaView CreateSchemaView(string id, int maxDepth, int depth, Func<DataView, DataFieldCollection> getFields)
		{
			HierarchicalSchemaView view = new HierarchicalSchemaView(id, getFields(_dataViews.FindByID(id)), new DataField[0], _dataRelations.Find(id, id) != null);
			if (maxDepth < 1 || depth < maxDepth)
				foreach (string child in this.GetChildDataViewIDs(id))
					view.ChildViews.Add(this.CreateSchemaView(child, maxDepth, depth + 1, getFields));
			return view;
		}

		/// <summary>
		/// The ids of the views that no relation has as a child of another view.
		/// </summary>
		public List<string> GetRootDataViewIDs()
		{
			List<string> ids = new List<string>();
			foreach (DataView view in _dataViews)
			{
				bool isChild = false;
				foreach (DataRelation relation in _dataRelations)
					if (!relation.IsSelfReferencing && relation.ChildDataViewID == view.ID)
						isChild = true;
				if (!isChild)
					ids.Add(view.ID);
			}
			return ids;
		}

		/// <summary>
		/// The views that no relation has as a child of another view.
		/// </summary>
		public List<DataView> GetRootDataViews()
		{
			List<DataView> views = new List<DataView>();
			foreach (string id in this.GetRootDataViewIDs())
				views.Add(_dataViews.FindByID(id));
			return views;
		}

		/// <summary>
		/// The ids of the child views of a view.
		/// </summary>
		public List<string> GetChildDataViewIDs(string parentDataViewID)
		{
			List<string> ids = new List<string>();
			foreach (DataRelation relation in _dataRelations)
				if (!relation.IsSelfReferencing && relation.ParentDataViewID == parentDataViewID)
					ids.Add(relation.ChildDataViewID);
			return ids;
		}

		/// <summary>
		/// Removes a view with its relation to the parent view, and its child views in the same way.
		/// </summary>
		public void RemoveDataViewSubTree(string dataViewID, string parentDataViewID)
		{
			foreach (string child in this.GetChildDataViewIDs(dataViewID))
				this.RemoveDataViewSubTree(child, dataViewID);
			for (int i = _dataRelations.Count - 1; i >= 0; i--)
				if (_dataRelations[i].ChildDataViewID == dataViewID || _dataRelations[i].ParentDataViewID == dataViewID)
					_dataRelations.RemoveAt(i);
			DataView view = _dataViews.FindByID(dataViewID);
			if (view != null)
				_dataViews.Remove(view);
			this.OnDataSourceChanged(EventArgs.Empty);
		}

		/// <summary>
		/// The records of a view, as the data source control of its id selects them.
		/// </summary>
		internal IEnumerable SelectView(DataView view)
		{
			Control owner = this.NamingContainer ?? this.Page;
			IDataSource source = (owner == null ? null : owner.FindControl(view.DataSourceID)) as IDataSource;
			if (source == null && this.Page != null)
				source = this.Page.FindControl(view.DataSourceID) as IDataSource;
			if (source == null)
				throw new InvalidOperationException("No data source control has the id " + view.DataSourceID);
			IEnumerable data = null;
			source.GetView(view.DataMember).Select(DataSourceSelectArguments.Empty, delegate(IEnumerable result) { data = result; });
			return data ?? new object[0];
		}

		/// <summary>
		/// Tells whether the child record's child columns hold the parent record's parent column values.
		/// </summary>
		internal static bool ColumnsMatch(object parent, string[] parentColumns, object child, string[] childColumns)
		{
			if (parentColumns.Length == 0 || parentColumns.Length != childColumns.Length)
				return false;
			for (int i = 0; i < parentColumns.Length; i++)
			{
				object parentValue = DataBinder.GetPropertyValue(parent, parentColumns[i]);
				object childValue = DataBinder.GetPropertyValue(child, childColumns[i]);
				if (parentValue == null || parentValue == DBNull.Value || !string.Equals(Convert.ToString(parentValue), Convert.ToString(childValue), StringComparison.Ordinal))
					return false;
			}
			return true;
		}

		internal static bool IsEmpty(object record, string[] columns)
		{
			foreach (string column in columns)
			{
				object value = DataBinder.GetPropertyValue(record, column);
				if (value != null && value != DBNull.Value && Convert.ToString(value).Length > 0)
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A view of a <see cref="WebHierarchicalDataSource"/>: the root records, or the records of
	/// the data view that the path names.
	/// </summary>
	public class WebHierarchicalDataSourceView : HierarchicalDataSourceView
	{
		private WebHierarchicalDataSource _owner;
		private string _viewPath;

		public WebHierarchicalDataSourceView(WebHierarchicalDataSource owner, string viewPath)
		{
			_owner = owner;
			_viewPath = viewPath ?? string.Empty;
		}

		public override IHierarchicalEnumerable Select()
		{
			WebHierarchicalEnumerable result = new WebHierarchicalEnumerable();
			List<string> ids = _viewPath.Length > 0 ? new List<string>(new string[] { _viewPath.Substring(_viewPath.LastIndexOf('/') + 1) }) : _owner.GetRootDataViewIDs();
			foreach (string id in ids)
			{
				DataView view = _owner.DataViews.FindByID(id);
				if (view == null)
					continue;
				DataRelation self = _owner.DataRelations.Find(id, id);
				foreach (object record in _owner.SelectView(view))
					if (self == null || WebHierarchicalDataSource.IsEmpty(record, self.ChildColumns))
						result.Add(new WebHierarchyData(record, id, _owner, null));
			}
			return result;
		}
	}

	/// <summary>
	/// A flat view of a <see cref="WebHierarchicalDataSource"/>: the records of one data view.
	/// </summary>
	public class WebHierarchicalFlatDataSourceView : System.Web.UI.DataSourceView
	{
		private WebHierarchicalDataSource _owner;
		private DataView _view;

		public WebHierarchicalFlatDataSourceView(WebHierarchicalDataSource owner, DataView view)
			: base(owner, view.ID)
		{
			_owner = owner;
			_view = view;
		}

		public IEnumerable Select(DataSourceSelectArguments arguments)
		{
			return this.ExecuteSelect(arguments);
		}

		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			return _owner.SelectView(_view);
		}
	}
}
