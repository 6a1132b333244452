using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Licensing;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A flat grid: shows the records of a data source as rows of a table, and takes the changes
	/// that its behaviors post back.
	/// </summary>
	[UltraLicense("WebDataGrid")]
	[Designer("Infragistics.Web.UI.Design.WebDataGridDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebDataGrid runat=server Width=\"400px\" Height=\"350px\" />")]
	public class WebDataGrid : BaseGrid, ITemplateCollection, IXPathDataNavigableObject
	{
		internal static readonly object EventRowUpdatingID = new object();
		internal static readonly object EventRowUpdatedID = new object();
		internal static readonly object EventRowDeletingID = new object();
		internal static readonly object EventRowDeletedID = new object();
		internal static readonly object EventRowAddingID = new object();
		internal static readonly object EventRowAddedID = new object();
		internal static readonly object EventActiveCellChangedID = new object();
		internal static readonly object EventCellSelectionChangedID = new object();
		internal static readonly object EventRowSelectionChangedID = new object();
		internal static readonly object EventColumnSelectionChangedID = new object();
		internal static readonly object EventColumnMovedID = new object();
		internal static readonly object EventColumnResizedID = new object();
		internal static readonly object EventColumnSortedID = new object();
		internal static readonly object EventDataFilteringID = new object();
		internal static readonly object EventDataFilteredID = new object();
		internal static readonly object EventPopulateUniqueFilterValuesID = new object();
		internal static readonly object EventPageChangedID = new object();
		internal static readonly object EventCalculateCustomSummaryID = new object();
		internal static readonly object EventCalculateSummaryID = new object();
		internal static readonly object EventSummaryCalculatedID = new object();

		/// <summary>
		/// Tells whether a behavior's setting of the field asks for a sortable collection.
		/// </summary>
		public delegate bool IsSortableCollectionRequiredSettingValidator(ControlDataField field);

		private const string ENABLEAJAX = "DG0";
		private const string ITEMCSSCLASS = "DG1";
		private const string ALTITEMCSSCLASS = "DG2";
		private const string DATAKEYFIELDS = "DG3";
		private const string AUTOGENERATECOLUMNS = "DG4";

		private DataGridAutoPostBackFlags _autoPostBackFlags;
		private GridFieldCollection _columns;
		private ControlCollection _templates;
		private ITemplate _emptyRowsTemplate;
		private ITemplate _errorTemplate;
		private GridFieldCollection _fields;
		private System.Collections.Hashtable _multiColFootersHash;
		internal bool _connectdEditorProviders;
		private GridRecordCollection _rows;
		private Behaviors _behaviors;
		private EditorProviderCollection _editorProviders;
		private DataBot _dataBot;
		private DataFieldCollection _unboundFields;
		private EventHandlerList _gridEvents;
		private Control _templateContainer;
		private GridBehaviorEvents _behaviorEvents;

		private StateBag Values
		{
			get { return this.ViewState; }
		}

		protected override RunBot CreateRunBot()
		{
			return new GridBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new GridRenderer();
		}

		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return null;
		}

		#region Properties

		[DefaultValue(true)]
		public bool EnableAjax
		{
			get { object o = Values[ENABLEAJAX]; return o == null || (bool)o; }
			set { Values[ENABLEAJAX] = value; }
		}

		[DefaultValue("")]
		public string ItemCssClass
		{
			get { return (string)Values[ITEMCSSCLASS] ?? string.Empty; }
			set { Values[ITEMCSSCLASS] = value; }
		}

		[DefaultValue("")]
		public string AltItemCssClass
		{
			get { return (string)Values[ALTITEMCSSCLASS] ?? string.Empty; }
			set { Values[ALTITEMCSSCLASS] = value; }
		}

		/// <summary>
		/// The fields, separated by commas, whose values make a row's key.
		/// </summary>
		[DefaultValue("")]
		public virtual string DataKeyFields
		{
			get { return (string)Values[DATAKEYFIELDS] ?? string.Empty; }
			set { Values[DATAKEYFIELDS] = value; }
		}

		/// <summary>
		/// Whether a field is made for each field of the data that no column names.
		/// </summary>
		[DefaultValue(true)]
		public bool AutoGenerateColumns
		{
			get { object o = Values[AUTOGENERATECOLUMNS]; return o == null || (bool)o; }
			set { Values[AUTOGENERATECOLUMNS] = value; }
		}

		public DataGridAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DataGridAutoPostBackFlags();
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// The columns declared on the grid.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridFieldCollection Columns
		{
			get
			{
				if (_columns == null)
					_columns = new GridFieldCollection(this);
				return _columns;
			}
		}

		/// <summary>
		/// The fields that the grid shows: its columns, then the data's other fields when columns
		/// are generated.
		/// </summary>
		[Browsable(false)]
		public GridFieldCollection Fields
		{
			get
			{
				if (_fields == null)
					this.EnsureFields(null);
				return _fields;
			}
		}

		[Browsable(false)]
		public GridRecordCollection Rows
		{
			get
			{
				if (_rows == null)
				{
					_rows = this.CreateRows();
					_rows.ControlMain = this;
				}
				return _rows;
			}
		}

		protected virtual GridRecordCollection CreateRows()
		{
			return new GridRecordCollection();
		}

		[DefaultValue(true)]
		public bool ShowHeader
		{
			get { object o = Values["DG6"]; return o == null || (bool)o; }
			set { Values["DG6"] = value; }
		}

		[DefaultValue(false)]
		public bool ShowFooter
		{
			get { object o = Values["DG7"]; return o != null && (bool)o; }
			set { Values["DG7"] = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Behaviors Behaviors
		{
			get
			{
				if (_behaviors == null)
					_behaviors = new Behaviors();
				if (_behaviors.ControlMain == null)
					_behaviors.ControlMain = this;
				return _behaviors;
			}
		}

		internal Behaviors BehaviorsInternal
		{
			get { return this.Behaviors; }
			set { _behaviors = value; }
		}

		/// <summary>
		/// The controls that edit the cells of the columns whose settings name them.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public EditorProviderCollection EditorProviders
		{
			get
			{
				if (_editorProviders == null)
					_editorProviders = new EditorProviderCollection { Grid = this };
				return _editorProviders;
			}
		}

		/// <summary>
		/// The data fields of the unbound columns.
		/// </summary>
		[Browsable(false)]
		public DataFieldCollection UnboundFields
		{
			get
			{
				if (_unboundFields == null)
					_unboundFields = new DataFieldCollection();
				return _unboundFields;
			}
		}

		[Browsable(false)]
		public DataBot DataBot
		{
			get
			{
				if (_dataBot == null)
					_dataBot = new DataBot(this);
				return _dataBot;
			}
		}

		[Browsable(false)]
		public bool HasDataSource
		{
			get { return this.DataSource != null || this.DataSourceID.Length > 0; }
		}

		[Browsable(false)]
		public bool EnableDataViewState
		{
			get { return false; }
		}

		internal bool HasColumnsInternal
		{
			get { return false; }
		}

		/// <summary>
		/// Whether the page binds the grid's rows itself, so that the grid computes no summaries.
		/// </summary>
		[DefaultValue(false)]
		public bool CustomBinding
		{
			get { object o = Values["DG5"]; return o != null && (bool)o; }
			set { Values["DG5"] = value; }
		}

		internal bool EnableDataSummarization { get; set; }

		internal bool ShowFooterInternal { get; set; }

		/// <summary>
		/// Whether binding failed and the error template shows in place of the rows.
		/// </summary>
		internal bool IsError { get; set; }

		internal bool IsInitialized
		{
			get { return _initialized; }
		}

		private bool _initialized;

		/// <summary>
		/// The rows of header captions when columns are grouped under group fields; none here.
		/// </summary>
		internal bool HasHeaderLayout
		{
			get { return false; }
		}

		internal List<FieldCollection> HeaderLayout
		{
			get { return new List<FieldCollection>(); }
		}

		internal bool HasMultiColFooters
		{
			get { return this.MultiColFootersHash.Count > 0; }
		}

		internal void EnsureDataBoundInternal()
		{
			this.EnsureDataBound();
		}

		internal void RequireDataBinding(bool value)
		{
			this.RequiresDataBinding = value;
		}

		/// <summary>
		/// Asks that a callback render the whole grid.
		/// </summary>
		internal void RequestFullAsyncRender()
		{
		}

		/// <summary>
		/// Whether a column's setting asks the data for a collection that can be sorted.
		/// </summary>
		internal bool IsSortableCollectionRequired(FieldCollection columns, IsSortableCollectionRequiredSettingValidator validator)
		{
			foreach (ControlDataField field in columns)
				if (validator(field))
					return true;
			return false;
		}

		internal void ClearColumnsInternal()
		{
		}

		/// <summary>
		/// The footers that span several columns, by the key of their first column.
		/// </summary>
		internal System.Collections.Hashtable MultiColFootersHash
		{
			get
			{
				if (_multiColFootersHash == null)
					_multiColFootersHash = new System.Collections.Hashtable();
				return _multiColFootersHash;
			}
		}

		internal void ResetXmlDueToColumnChanges()
		{
			this.ClearFields();
		}

		void IXPathDataNavigableObject.Reset()
		{
			this.ResetXmlDueToColumnChanges();
		}

		internal bool IsViewStateLoaded
		{
			get { return this.RunBot.LoadViewStateCalledInternal; }
		}

		internal Control TemplateContainerControl
		{
			get
			{
				if (_templateContainer == null)
				{
					_templateContainer = new Control();
					this.Controls.Add(_templateContainer);
				}
				return _templateContainer;
			}
		}

		internal bool RequiresDataBindingInternal
		{
			get { return this.RequiresDataBinding; }
			set { this.RequiresDataBinding = value; }
		}

		internal GridBehaviorEvents BehaviorEvents
		{
			get
			{
				if (_behaviorEvents == null)
					_behaviorEvents = new GridBehaviorEvents();
				return _behaviorEvents;
			}
		}

		internal virtual EventHandlerList GridEvents
		{
			get
			{
				if (_gridEvents == null)
					_gridEvents = new EventHandlerList();
				return _gridEvents;
			}
		}

		#endregion

		#region Fields

		internal bool ColumnsContains(ControlDataField field)
		{
			return this.Columns.Contains(field);
		}

		internal bool ColumnsInternalContains(ControlDataField field)
		{
			return false;
		}

		internal ControlDataField FindInternalColumn(string key)
		{
			return null;
		}

		internal ControlDataField FindColumn(string key)
		{
			return this.Columns.FromKey(key);
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ControlCollection Templates
		{
			get
			{
				if (_templates == null)
					_templates = new ControlCollection(this);
				return _templates;
			}
		}

		public ITemplate EmptyRowsTemplate
		{
			get { return _emptyRowsTemplate; }
			set { _emptyRowsTemplate = value; }
		}

		public ITemplate ErrorTemplate
		{
			get { return _errorTemplate; }
			set { _errorTemplate = value; }
		}

		/// <summary>
		/// The width of a column whose own width isn't set.
		/// </summary>
		public Unit DefaultColumnWidth
		{
			get { object value = this.ViewState["DefaultColumnWidth"]; return value == null ? Unit.Empty : (Unit)value; }
			set { this.ViewState["DefaultColumnWidth"] = value; }
		}

		/// <summary>
		/// Adds a column of the key and header text, as the designer makes one for a field of the
		/// data.
		/// </summary>
		public void AddColumn(ControlDataField column, string key, string headerText)
		{
			column.Key = key;
			column.HeaderCaption.Text = headerText;
			this.Columns.Add(column);
		}

		/// <summary>
		/// Adds a shown field of the key and header text.
		/// </summary>
		public void AddField(ControlDataField field, string key, string headerText)
		{
			field.Key = key;
			field.HeaderCaption.Text = headerText;
			this.Fields.Add((GridField)field, false);
		}

		/// <summary>
		/// Drops the columns and the shown fields, as a new schema replaces them.
		/// </summary>
		public void ClearLayout()
		{
			this.Columns.Clear();
			this.ClearFields();
		}

		/// <summary>
		/// Makes the shown fields again from the columns.
		/// </summary>
		public void FillFields()
		{
			this.EnsureFields(null);
		}

		/// <summary>
		/// Drops the shown fields, to be made again from the columns and the data.
		/// </summary>
		public void ClearFields()
		{
			_fields = null;
		}

		/// <summary>
		/// Makes the shown fields: a copy of each column, then, when columns are generated, a
		/// field for each field of the schema that no column binds.
		/// </summary>
		internal void EnsureFields(DataFieldCollection schema)
		{
			GridFieldCollection fields = new GridFieldCollection(this);
			foreach (GridField column in this.SourceColumns)
			{
				GridField field = (GridField)Activator.CreateInstance(column.GetType());
				column.CopyPropertiesTo(field);
				fields.Add(field, false);
			}
			if (schema != null && this.GenerateColumns)
			{
				foreach (DataField dataField in schema)
				{
					bool bound = false;
					foreach (ControlDataField field in fields)
					{
						BoundDataField boundField = field as BoundDataField;
						if (boundField != null && string.Equals(boundField.DataFieldName, dataField.Name, StringComparison.OrdinalIgnoreCase))
							bound = true;
					}
					if (bound)
						continue;
					AutoGeneratedDataField generated = new AutoGeneratedDataField();
					generated.Key = dataField.Name;
					generated.Header.Text = dataField.Name;
					fields.Add(generated, false);
					generated.DataSourceField = dataField;
				}
			}
			_fields = fields;
		}

		/// <summary>
		/// The columns that the shown fields copy.
		/// </summary>
		protected virtual FieldCollection SourceColumns
		{
			get { return this.Columns; }
		}

		protected virtual bool GenerateColumns
		{
			get { return this.AutoGenerateColumns; }
		}

		/// <summary>
		/// The view of the grid's data source, over its data member.
		/// </summary>
		public DataSourceObjectView GetDataView()
		{
			if (_dataView == null)
				_dataView = this.CreateDataView();
			return _dataView;
		}

		protected virtual DataSourceObjectView CreateDataView()
		{
			return (DataSourceObjectView)new DataSourceObject(this.GetDataSource(), this.DataMember, this.DataKeyFields).GetView();
		}

		private DataSourceObjectView _dataView;

		/// <summary>
		/// Drops the view, so that the next binding reads the data source again.
		/// </summary>
		internal void ClearDataView()
		{
			_dataView = null;
		}

		public virtual ControlDataRecord CreateRecord()
		{
			return new GridRecord();
		}

		/// <summary>
		/// A date as the client writes it, so that a posted date key compares with the server's.
		/// </summary>
		public string ConvertServerDateToClientString(DateTime date)
		{
			return date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
		}

		#endregion

		#region Data binding and life cycle

		public override void DataBind()
		{
			this.OnDataBinding(EventArgs.Empty);
			this.DataBot.DataBind();
			this.MarkAsDataBound();
			this.OnDataBound(EventArgs.Empty);
		}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();
			foreach (EditorProviderBase provider in this.EditorProviders)
				if (provider.Parent != this)
					this.Controls.Add(provider);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			_initialized = true;
			this.EnsureChildControls();
			// The grid keeps no rows in view state, so one bound through DataSourceID binds on
			// each request.
			if (this.Page != null && !this.EnableDataViewState)
				this.Page.PreLoad += delegate { this.RequiresDataBinding = this.DataSourceID.Length > 0 || this.RequiresDataBinding; };
		}

		/// <summary>
		/// Applies the changes that the behaviors took from the posted client state to the bound
		/// rows.
		/// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			this.EnsureDataBound();
			Behaviors behaviors = this.Behaviors;
			if (behaviors.Sorting != null)
				behaviors.Sorting.ProcessPostedSort();
			if (behaviors.Filtering != null)
				behaviors.Filtering.ProcessPostedFilters();
			if (behaviors.Paging != null)
				behaviors.Paging.ProcessPostedPage();
			if (behaviors.ColumnResizing != null)
				behaviors.ColumnResizing.ProcessPostedWidths();
			if (behaviors.ColumnFixing != null)
				behaviors.ColumnFixing.ProcessPostedFixing();
			if (behaviors.Activation != null)
				behaviors.Activation.ProcessPostedActiveCell();
			if (behaviors.Selection != null)
				behaviors.Selection.ProcessPostedSelection();
			if (behaviors.ColumnMoving != null)
				behaviors.ColumnMoving.ProcessPostedMove();
			if (behaviors.EditingCore != null)
				behaviors.EditingCore.ProcessTransactions();
		}

		protected override void OnLoad(EventArgs e)
		{
			this.Behaviors.LoadBehaviors();
			foreach (GridBehavior behavior in this.Behaviors)
				InstantiateTemplates(behavior);
			base.OnLoad(e);
		}

		/// <summary>
		/// Instantiates the templates of a template behavior, or of the editing core's behaviors.
		/// </summary>
		private static void InstantiateTemplates(GridBehavior behavior)
		{
			ITemplateBehavior templateBehavior = behavior as ITemplateBehavior;
			if (templateBehavior != null)
				templateBehavior.InstantiateTemplates();
			EditingCore editing = behavior as EditingCore;
			if (editing != null)
				foreach (GridBehavior child in editing.Behaviors)
					InstantiateTemplates(child);
		}

		/// <summary>
		/// The behaviors keep their state (the sorted columns, the page) across postbacks.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.Behaviors).TrackViewState();
		}

		protected override object SaveAdditionalViewState()
		{
			return ((IStateManager)this.Behaviors).SaveViewState();
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			((IStateManager)this.Behaviors).LoadViewState(savedState);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			this.BehaviorEvents.OnPreRender(this);
		}

		protected override void OnUnload(EventArgs e)
		{
			this.Behaviors.UnloadBehaviors();
			base.OnUnload(e);
		}

		#endregion

		#region Events

		public event RowUpdatingHandler RowUpdating
		{
			add { this.GridEvents.AddHandler(EventRowUpdatingID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowUpdatingID, value); }
		}

		public event RowUpdatedHandler RowUpdated
		{
			add { this.GridEvents.AddHandler(EventRowUpdatedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowUpdatedID, value); }
		}

		public event RowDeletingHandler RowsDeleting
		{
			add { this.GridEvents.AddHandler(EventRowDeletingID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowDeletingID, value); }
		}

		public event RowDeletedHandler RowDeleted
		{
			add { this.GridEvents.AddHandler(EventRowDeletedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowDeletedID, value); }
		}

		public event RowAddingHandler RowAdding
		{
			add { this.GridEvents.AddHandler(EventRowAddingID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowAddingID, value); }
		}

		public event RowAddedHandler RowAdded
		{
			add { this.GridEvents.AddHandler(EventRowAddedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowAddedID, value); }
		}

		public event CalculateCustomSummaryHandler CalculateCustomSummary
		{
			add { this.GridEvents.AddHandler(EventCalculateCustomSummaryID, value); }
			remove { this.GridEvents.RemoveHandler(EventCalculateCustomSummaryID, value); }
		}

		public event CalculateCustomSummaryHandler CalculateSummary
		{
			add { this.GridEvents.AddHandler(EventCalculateSummaryID, value); }
			remove { this.GridEvents.RemoveHandler(EventCalculateSummaryID, value); }
		}

		public event SummaryCalculatedHandler SummaryCalculated
		{
			add { this.GridEvents.AddHandler(EventSummaryCalculatedID, value); }
			remove { this.GridEvents.RemoveHandler(EventSummaryCalculatedID, value); }
		}

		public event ActiveCellChangedEventHandler ActiveCellChanged
		{
			add { this.GridEvents.AddHandler(EventActiveCellChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventActiveCellChangedID, value); }
		}

		public event SelectedRowEventHandler RowSelectionChanged
		{
			add { this.GridEvents.AddHandler(EventRowSelectionChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowSelectionChangedID, value); }
		}

		public event ColumnMovedEventHandler ColumnMoved
		{
			add { this.GridEvents.AddHandler(EventColumnMovedID, value); }
			remove { this.GridEvents.RemoveHandler(EventColumnMovedID, value); }
		}

		public event DataFilteringHandler DataFiltering
		{
			add { this.GridEvents.AddHandler(EventDataFilteringID, value); }
			remove { this.GridEvents.RemoveHandler(EventDataFilteringID, value); }
		}

		public event DataFilteredHandler DataFiltered
		{
			add { this.GridEvents.AddHandler(EventDataFilteredID, value); }
			remove { this.GridEvents.RemoveHandler(EventDataFilteredID, value); }
		}

		public event ColumnSortedHandler ColumnSorted
		{
			add { this.GridEvents.AddHandler(EventColumnSortedID, value); }
			remove { this.GridEvents.RemoveHandler(EventColumnSortedID, value); }
		}

		public event PageIndexChangedHandler PageIndexChanged
		{
			add { this.GridEvents.AddHandler(EventPageChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventPageChangedID, value); }
		}

		public event ColumnResizedEventHandler ColumnResized
		{
			add { this.GridEvents.AddHandler(EventColumnResizedID, value); }
			remove { this.GridEvents.RemoveHandler(EventColumnResizedID, value); }
		}

		internal void OnColumnSorted(SortingEventArgs e)
		{
			ColumnSortedHandler handler = (ColumnSortedHandler)this.GridEvents[EventColumnSortedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnPageIndexChanged(PagingEventArgs e)
		{
			PageIndexChangedHandler handler = (PageIndexChangedHandler)this.GridEvents[EventPageChangedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnColumnResized(ColumnResizingEventArgs e)
		{
			ColumnResizedEventHandler handler = (ColumnResizedEventHandler)this.GridEvents[EventColumnResizedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnActiveCellChanged(ActiveCellEventArgs e)
		{
			ActiveCellChangedEventHandler handler = (ActiveCellChangedEventHandler)this.GridEvents[EventActiveCellChangedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowSelectionChanged(SelectedRowEventArgs e)
		{
			SelectedRowEventHandler handler = (SelectedRowEventHandler)this.GridEvents[EventRowSelectionChangedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnColumnMoved(ColumnMovingEventArgs e)
		{
			ColumnMovedEventHandler handler = (ColumnMovedEventHandler)this.GridEvents[EventColumnMovedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnDataFiltering(FilteringEventArgs e)
		{
			DataFilteringHandler handler = (DataFilteringHandler)this.GridEvents[EventDataFilteringID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnDataFiltered(FilteredEventArgs e)
		{
			DataFilteredHandler handler = (DataFilteredHandler)this.GridEvents[EventDataFilteredID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowUpdating(RowUpdatingEventArgs e)
		{
			RowUpdatingHandler handler = (RowUpdatingHandler)this.GridEvents[EventRowUpdatingID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowUpdated(RowUpdatedEventArgs e)
		{
			RowUpdatedHandler handler = (RowUpdatedHandler)this.GridEvents[EventRowUpdatedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowsDeleting(RowDeletingEventArgs e)
		{
			RowDeletingHandler handler = (RowDeletingHandler)this.GridEvents[EventRowDeletingID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowDeleted(RowDeletedEventArgs e)
		{
			RowDeletedHandler handler = (RowDeletedHandler)this.GridEvents[EventRowDeletedID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowAdding(RowAddingEventArgs e)
		{
			RowAddingHandler handler = (RowAddingHandler)this.GridEvents[EventRowAddingID];
			if (handler != null)
				handler(this, e);
		}

		internal void OnRowAdded(RowAddedEventArgs e)
		{
			RowAddedHandler handler = (RowAddedHandler)this.GridEvents[EventRowAddedID];
			if (handler != null)
				handler(this, e);
		}

		#endregion
	}

	/// <summary>
	/// The base of the grids.
	/// </summary>
	public abstract class BaseGrid : FlatDataBoundControl
	{
		internal static readonly JavaScriptSerializer JavaScriptSerializer = new JavaScriptSerializer();
	}

	/// <summary>
	/// Which of the grid's own client events post back.
	/// </summary>
	public class DataGridAutoPostBackFlags : ObjectBase
	{
		public DataGridAutoPostBackFlags()
		{
		}

		public DataGridAutoPostBackFlags(bool trackViewState)
			: base(trackViewState)
		{
		}

		public bool HeaderCheckBoxChecked
		{
			get { return this.GetValue("HCBC", false); }
			set { this.SetValue("HCBC", value); }
		}
	}

	/// <summary>
	/// The run bot of the grids: hands each behavior the state that the client posts for it.
	/// </summary>
	public class GridBot : RunBot
	{
		public GridBot(IControlMain control)
			: base(control)
		{
		}

		/// <summary>
		/// Whether the rows are bound later than their view state loads.
		/// </summary>
		internal bool DeferDataLoading
		{
			get { return false; }
		}

		/// <summary>
		/// The posted additional state names behaviors: { name: data }, where an editing
		/// behavior's name may stand under the editing core.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			WebDataGrid grid = this.Control as WebDataGrid;
			if (grid == null)
				return;
			this.LoadBehaviorsState(state);
			if (this.TransactionLists == null)
				return;
			foreach (object entry in this.TransactionLists)
			{
				object[] action = entry as object[];
				GridBehavior behavior = action == null || action.Length < 2 ? null : this.FindBehavior(grid, action[0] as string);
				if (behavior != null)
					behavior.PerformAction((string)action[1], action.Length > 2 ? action[2] : null, action.Length > 3 ? action[3] : null, action.Length > 4 ? action[4] : null);
			}
		}

		/// <summary>
		/// Hands each behavior named in the state, { name: data }, its posted data.
		/// </summary>
		internal void LoadBehaviorsState(object state)
		{
			IDictionary<string, object> behaviorsState = state as IDictionary<string, object>;
			if (behaviorsState == null)
				return;
			foreach (KeyValuePair<string, object> entry in behaviorsState)
			{
				GridBehavior behavior = this.FindBehavior((WebDataGrid)this.Control, entry.Key);
				if (behavior != null)
					behavior.LoadPostedState(entry.Value as object[] ?? (entry.Value == null ? null : new object[] { entry.Value }));
			}
		}

		/// <summary>
		/// The grid's behavior of the name, or the editing behavior of the name under its
		/// editing core.
		/// </summary>
		private GridBehavior FindBehavior(WebDataGrid grid, string name)
		{
			GridBehavior behavior = grid.Behaviors.FromName(name);
			if (behavior == null && grid.Behaviors.EditingCore != null)
				behavior = grid.Behaviors.EditingCore.Behaviors.FromName(name);
			return behavior;
		}
	}
}
