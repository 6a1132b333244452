using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A control whose objects bind to a data source, given as an object or by the id of a data
	/// source control; its data binding manager makes the objects.
	/// </summary>
	public abstract class DataBoundControlMain : ControlMain, IDataBoundControl
	{
		private object _dataSource;
		private DataBindingManager _dataBindingManager;
		private DataBindingCollection _dataBindings;
		private bool _requiresDataBinding;
		private bool _isDataBound;
		private bool _initialized;

		/// <summary>
		/// Raised once the control's objects are bound.
		/// </summary>
		public event EventHandler DataBound;

		[Bindable(true)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				_requiresDataBinding = true;
			}
		}

		[DefaultValue("")]
		[IDReferenceProperty(typeof(DataSourceControl))]
		public virtual string DataSourceID
		{
			get { return this.RunBot.GetValue("DataSourceID", string.Empty) as string; }
			set
			{
				this.RunBot.SetValue("DataSourceID", value);
				if (_initialized)
					_requiresDataBinding = true;
			}
		}

		[DefaultValue("")]
		public virtual string DataMember
		{
			get { return this.RunBot.GetValue("DataMember", string.Empty) as string; }
			set { this.RunBot.SetValue("DataMember", value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual DataBindingCollection DataBindings
		{
			get
			{
				if (_dataBindings == null)
					_dataBindings = new DataBindingCollection();
				return _dataBindings;
			}
		}

		[Browsable(false)]
		public DataBindingManager DataBindingManager
		{
			get
			{
				if (_dataBindingManager == null)
					_dataBindingManager = this.CreateDataBindingManager(this);
				return _dataBindingManager;
			}
		}

		/// <summary>
		/// The manager that binds the control's objects; none for a control that hands its
		/// binding to an inner control.
		/// </summary>
		protected virtual DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return null;
		}

		protected bool RequiresDataBinding
		{
			get { return _requiresDataBinding; }
			set { _requiresDataBinding = value; }
		}

		protected virtual DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			return DataSourceSelectArguments.Empty;
		}

		DataSourceSelectArguments IDataBoundControl.CreateDataSourceSelectArguments()
		{
			return this.CreateDataSourceSelectArguments();
		}

		/// <summary>
		/// The data to bind: the data source, or what the data source control of the id selects.
		/// </summary>
		protected internal object GetDataSource()
		{
			string id = this.DataSourceID;
			if (id.Length == 0)
				return this.DataSource;
			Control control = this.FindDataSourceControl(id);
			if (control == null)
				throw new System.Web.HttpException("No data source control has the id " + id);
			IHierarchicalDataSource hierarchical = control as IHierarchicalDataSource;
			if (hierarchical != null)
				return hierarchical.GetHierarchicalView(string.Empty).Select();
			IDataSource source = control as IDataSource;
			if (source == null)
				return null;
			IEnumerable data = null;
			source.GetView(this.DataMember).Select(this.CreateDataSourceSelectArguments(), delegate(IEnumerable result) { data = result; });
			return data;
		}

		private Control FindDataSourceControl(string id)
		{
			Control owner = this.NamingContainer ?? this.Page;
			Control control = owner == null ? null : owner.FindControl(id);
			if (control == null && this.Page != null)
				control = this.Page.FindControl(id);
			return control;
		}

		public override void DataBind()
		{
			this.OnDataBinding(EventArgs.Empty);
			this.ClearDataItems();
			this.EnsureTemplates();
			object data = this.GetDataSource();
			if (data != null)
				this.DataBindingManager.DataBind(data);
			this.MarkAsDataBound();
			this.OnDataBound(EventArgs.Empty);
		}

		/// <summary>
		/// Binds the control if its data changed and it was not bound since.
		/// </summary>
		protected virtual void EnsureDataBound()
		{
			if (_requiresDataBinding && (this.DataSourceID.Length > 0 || _dataSource != null))
				this.DataBind();
		}

		protected void MarkAsDataBound()
		{
			_requiresDataBinding = false;
			_isDataBound = true;
		}

		/// <summary>
		/// Tells whether the control was bound in this request.
		/// </summary>
		protected bool IsDataBound
		{
			get { return _isDataBound; }
		}

		protected virtual void OnDataBound(EventArgs e)
		{
			if (this.DataBound != null)
				this.DataBound(this, e);
		}

		/// <summary>
		/// Clears the objects that a former binding made.
		/// </summary>
		protected virtual void ClearDataItems()
		{
		}

		public virtual void EnsureTemplates()
		{
		}

		public virtual void ClearTemplates()
		{
		}

		/// <summary>
		/// A control binds on the first request, or each request when it keeps no view state, and
		/// whenever its data source control reports a change; else its objects come from view state.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (this.Page != null)
				this.Page.PreLoad += delegate { this.Initialize(); };
		}

		protected override void OnLoad(EventArgs e)
		{
			this.Initialize();
			base.OnLoad(e);
		}

		private void Initialize()
		{
			if (_initialized)
				return;
			_initialized = true;
			if (this.Page != null && (!this.Page.IsPostBack || !this.IsViewStateEnabled))
				_requiresDataBinding = true;
			Control control = this.DataSourceID.Length == 0 ? null : this.FindDataSourceControl(this.DataSourceID);
			IHierarchicalDataSource hierarchical = control as IHierarchicalDataSource;
			if (hierarchical != null)
				hierarchical.DataSourceChanged += delegate { _requiresDataBinding = true; };
			else if (control is IDataSource)
				((IDataSource)control).GetView(this.DataMember).DataSourceViewChanged += delegate { _requiresDataBinding = true; };
		}

		protected override void OnPreRender(EventArgs e)
		{
			this.EnsureDataBound();
			base.OnPreRender(e);
		}
	}

	/// <summary>
	/// A control whose objects bind to the records of a flat data source.
	/// </summary>
	public abstract class FlatDataBoundControl : DataBoundControlMain
	{
		/// <summary>
		/// Makes the collection of the control's items; none for a control that holds no items.
		/// </summary>
		protected internal virtual ObjectCollection CreateItemsCollection(CollectionUIObject item)
		{
			return null;
		}
	}

	/// <summary>
	/// A control whose objects bind to hierarchical data, from its root data member down.
	/// </summary>
	public abstract class HierarchicalDataBoundControlMain : DataBoundControlMain
	{
		[DefaultValue("")]
		public virtual string RootDataMember
		{
			get { return this.RunBot.GetValue("RootDataMember", string.Empty) as string; }
			set { this.RunBot.SetValue("RootDataMember", value); }
		}
	}
}

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A data-bound control as its designer sees it: the designer selects from the data source
	/// with the control's own arguments.
	/// </summary>
	public interface IDataBoundControl
	{
		DataSourceSelectArguments CreateDataSourceSelectArguments();
	}
}
