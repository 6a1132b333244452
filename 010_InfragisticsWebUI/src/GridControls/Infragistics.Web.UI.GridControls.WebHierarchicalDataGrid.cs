using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Licensing;
using Infragistics.Web.UI.Framework.Persistence;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Drawing;
using Infragistics.Web.UI.Framework.Validators;
using Infragistics.Web.UI.Framework.Events;
using System.Diagnostics;
using Infragistics.Web.UI.DataSourceControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// 	<para class="xmldocs">
	/// Represents a Hierarchical Grid that presents tabular data from a hierarchical data source, such as a <see cref="T:System.Data.DataSet"/> or <see cref="T:Infragistics.Web.UI.DataSourceControls.WebHierarchicalDataSource"/>, and is used to display hierarchical data in tabular form and configure automatically populated relationships.</para>
	/// </summary>
	[Designer("Infragistics.Web.UI.Design.WebHierarchicalDataGridDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebHierarchicalDataGrid runat=server Width=\"400px\" Height=\"350px\" />")]
	[ToolboxBitmap(typeof(WebHierarchicalDataGrid), "WebHierarchicalDataGrid.png")]
	[ValidationProperty("ValidationProperty")]
	[UltraLicense("WebHierarchicalDataGrid")]
	public class WebHierarchicalDataGrid : HierarchicalDataBoundControlMain, IBand, IPostBackDataHandler, ITemplateCollection
	{
		#region Constants
		
		
		/// <summary>
		/// Property containing the Url to the default image for the expand button.
		/// </summary>
		public const string ExpandBtnImageUrl = "ighg_Expand.gif";

		/// <summary>
		/// Property containing the Url to the default hover image for the expand button.
		/// </summary>
		public const string ExpandBtnImageUrlHovered = "ighg_ExpandHover.gif";

		/// <summary>
		/// Property containing the Url to the default pressed image for the expand button.
		/// </summary>
		public const string ExpandBtnImageUrlPressed = "ighg_ExpandPressed.gif";

		/// <summary>
		/// Property containing the Url to the default Url property for the collapse button.
		/// </summary>
		public const string CollapseBtnImageUrl = "ighg_Collapse.gif";

		/// <summary>
		/// Property containing the Url to the default hover image for the collapse button.
		/// </summary>
		public const string CollapseBtnImageUrlHovered = "ighg_CollapseHover.gif";

		/// <summary>
		/// Property containing the Url to the default pressed image for the collapse button.
		/// </summary>
		public const string CollapseBtnImageUrlPressed = "ighg_CollapsePressed.gif";
		#endregion
		
		// used to determine whether to perform default data bind when the data grid's DataBind method is called
		private bool _isDataBound = false;
		private bool _bandsLoaded;

		/// <summary>
		/// Stores the reference to the ContainerGrid.
		/// </summary>
		private ContainerGrid _gridView;

		/// <summary>
		/// Stores the reference to the band collection.
		/// </summary>
		private BandCollection _bands;

		/// <summary>
		/// Stores the reference to the behaviors collection.
		/// </summary>
		private BandBehaviors _behaviors;

		/// <summary>
		/// Stores the reference to the columns collection.
		/// </summary>
		private GridFieldCollection _columnsCollection;

		/// <summary>
		/// Stores the reference to the expand button.
		/// </summary>
		private GridBehaviorsImageButton _expandButton;
		/// <summary>
		/// Stores the reference to the collapse button.
		/// </summary>
		private GridBehaviorsImageButton _collapseButton;

		/// <summary>
		/// Stores the reference to ExpandCollapseAnimation property.
		/// </summary>
		private Infragistics.Web.UI.Framework.SlideFadeAnimation _expandCollapseAnimation = null;

		private bool _dataBinding = false;
		
		private HierarchicalGridGroupingSettings _groupingSettings;

		/// <summary>
		/// Stores the reference to the AutoPostBackFlags collection.
		/// </summary>
		private DataGridAutoPostBackFlags _autoPostBackFlags;

		internal bool savingViewState;

		#region IPostBackDataHandler handling private values

		private string _dataKeyFields = string.Empty;

		// used to check the current PostData of child controls
		internal int loadPostDataChildCounter = 0;
		
		internal string postDataKeyInternal;
		internal NameValueCollection postCollectionInternal;

		// same for RaisePostDataChangedEvent, but this handler can not cancel the event
		internal int raisePostDataChangedEventChildCounter = 0;

		// set when the Init event is raised on the Grid's control tree.
		internal bool _initialized = false;
		
		#endregion //IPostBackDataHandler handling private values
		
		#region BandBehaviorsPropertyIds

		private const string ENABLEAJAX = "HG0";
		private const string AUTOGENERATECOLUMNS = "HG1";
		private const string ALTITEMCSS = "HG2";
		private const string FOOTERCAPTIONCSSCLASS = "HG3";
		private const string HEADERCAPTIONCSSCLASS = "HG4";
		private const string ITEMCSSCLASS = "HG5";
		private const string CELLSPACING = "HG6";
		private const string SHOWFOOTER = "HG7";
		private const string SHOWHEADER = "HG8";
		private const string AUTOGENERATEBANDS = "HG9";
		private const string EXPANDABLEAREACSSCLASS = "HG10";
		private const string MAXDATABINDDEPTH = "HG11";
		private const string KEY = "HG12";
		private const string ENABLERELATIVELAYOUT = "HG13";
		private const string EXPANSIONCOLUMNCSS = "HG14";
		private const string DEFAULTCOLUMNWIDTH = "HG15";
		private const string INITIALDATABINDDEPTH = "HG16";
		private const string DATAKEYFIELDS = "HG17";
		private const string INITIALEXPANDDEPTH = "HG18";
		private const string ISSELFREFERENCE = "HG19";
		private const string DEFERLOADPOSTDATAPROCESSING = "HG20";

		#endregion

		#region DesignMode

		/// <summary>
		/// Gets a value indicating whether the control is being used on a design surface.
		/// </summary>
		protected internal new bool DesignMode
		{
			get { return base.DesignMode; }
		}

		#endregion //DesignMode

		#region DataSource

		/// <summary>
		/// Gets or sets the object from which the grid retrieves its data.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public override object DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
				Type dsType = GetDataSource() != null ? GetDataSource().GetType() : null;
				// Only the exact DataSet and WebHierarchicalDataSource types set the flag, so
				// subclasses of either leave it false. The flag is also carried through view
				// state.
				SourceIsDSOrWHDS = dsType == typeof(System.Data.DataSet) || dsType == typeof(WebHierarchicalDataSource);
			}
		}

		#endregion //DataSource

		#region EnableEmptyRowIslands & EnableChildlessRowsPopulation properties

		private bool? _enableEmptyRowIslands;
		private bool? _enableChildlessRowsPopulation;

		internal bool EnableEmptyRowIslandsInternal
		{
			// Reads the raw fields without resolving them, so it is true only after a value has
			// been set or resolved.
			get { return (_enableEmptyRowIslands == true || _enableChildlessRowsPopulation == true); }
		}

		bool IBand.EnableEmptyRowIslands
		{
			get
			{
				// A null value means "not yet resolved". The first read resolves it from the
				// behaviors and caches it on this band.
				if (this._enableEmptyRowIslands == null)
					ResolveEnableEmptyRowIslands(this);

				return (this._enableEmptyRowIslands == true);
			}
			set { _enableEmptyRowIslands = value; }
		}

		bool IBand.EnableChildlessRowsPopulation
		{
			get
			{
				if (this._enableChildlessRowsPopulation == null)
					ResolveEnableEmptyRowIslands(this);

				return (this._enableChildlessRowsPopulation == true);
			}
			set { _enableChildlessRowsPopulation = value; }
		}

		/// <summary>
		/// Determines the effective value of _EnableEmptyRowIslands and _EnableChildlessRowsPopulation
		/// and sets those values accordingly for 'band'.
		/// </summary>
		/// <param name="band">
		/// The band on which to set the EnableEmptyRowIslands and EnableChildlessRowsPopulation properties' values.
		/// </param>
		internal void ResolveEnableEmptyRowIslands(IBand band)
		{
			// Behavior resolution: an EmptyRowIslands behavior on the band itself wins. The grid's
			// behavior applies only when its EnableInheritance is set. With neither, both flags
			// become false.
			bool enableEmptyRowIslands = false;
			bool enableChildlessRowsPopulation = false;

			IEmptyRowIslands behavior = FindEmptyRowsBehavior(band.Behaviors);
			if (behavior == null)
			{
				// no EmptyRowIslands behavior on band, search grid's behaviors
				behavior = this.FindEmptyRowsBehavior(Behaviors);
				if (behavior != null && !((IInheritableBehavior)behavior).EnableInheritance)
					behavior = null;		// behavior does not allow inheritance
			}

			if (behavior != null)
			{
				enableEmptyRowIslands = behavior.EnablesEmptyRowIslands;
				enableChildlessRowsPopulation = behavior.EnableChildlessRowsPopulation;

				// An inheritable behavior also pushes its flags down to the child bands.
				if (behavior is IInheritableBehavior && ((IInheritableBehavior)behavior).EnableInheritance && band.HasBands)
					SetBandsEmptyRowIslands(band.Bands, enableEmptyRowIslands, enableChildlessRowsPopulation);
			}

			band.EnableEmptyRowIslands = enableEmptyRowIslands;
			band.EnableChildlessRowsPopulation = enableChildlessRowsPopulation;
		}

		private IEmptyRowIslands FindEmptyRowsBehavior(Behaviors behaviors)
		{
			foreach (GridBehavior gridBehavior in behaviors)
			{
				IEmptyRowIslands behavior = gridBehavior as IEmptyRowIslands;
				if (behavior != null)
					return behavior;
			}
			return null;
		}

		private void SetBandsEmptyRowIslands(BandCollection bands, bool emptyRowIslands, bool childlessPopulation)
		{
			if (bands == null || bands.Count == 0)
				return;

			foreach (IBand band in bands)
			{
				IEmptyRowIslands behavior = null;
				bool emptyIslands, childless;
				bool bandChildlessPopulation = childlessPopulation;
				emptyIslands = childless = false;

				// A child band with no behaviors collection takes the inherited value. A band that
				// has its own behavior recurses further only if that behavior allows inheritance.
				if (!band.BandHasBehaviors)
				{
					emptyIslands = childless = emptyRowIslands;
				}
				else
				{
					behavior = FindEmptyRowsBehavior(band.Behaviors);
					if (behavior != null)
					{
						emptyIslands = behavior.EnablesEmptyRowIslands;
						bandChildlessPopulation = behavior.EnableChildlessRowsPopulation;
						childless = behavior is IInheritableBehavior && ((IInheritableBehavior)behavior).EnableInheritance;
					}
				}

				band.EnableEmptyRowIslands = emptyIslands;
				band.EnableChildlessRowsPopulation = bandChildlessPopulation;

				if (band.HasBands && childless)
					SetBandsEmptyRowIslands(band.Bands, emptyIslands, bandChildlessPopulation);
			}
		}

		bool IBand.HasEmptyRowIslandBands
		{
			get
			{
				// Checks only the direct child bands. The grid's own flags count only for a
				// self-referencing grid, whose child levels reuse this band.
				foreach (IBand band in this.Bands)
				{
					if (band.EnableEmptyRowIslands || band.EnableChildlessRowsPopulation)
						return true;
				}

				if (IsSelfReference)
				{
					if (((IBand)this).EnableEmptyRowIslands || ((IBand)this).EnableChildlessRowsPopulation)
						return true;
				}

				return false;
			}
		}

		#endregion // EnableEmptyRowIslands & EnableChildlessRowsPopulation properties

		#region GridView

		/// <summary>
		/// Returns true if the GridView object should be serialized.
		/// </summary>
		/// <returns>True if the GridView object should be serialized, false otherwise.</returns>
		protected bool ShouldSerializeGridView()
		{
			return true;
		}

		/// <summary>
		/// Returns the ContainerGrid object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public ContainerGrid GridView
		{
			get
			{
				if (_gridView == null)
					this.CreateGridView();
				return _gridView;
			}
		}

		private void CreateGridView()
		{
			// create the inner grid
			this._gridView = new ContainerGrid(this, null, null);
			// The container grid is always level 0 and uses this grid as its band.
			// RowIslandCreated is raised for it like for any other row island.
			this._gridView.ClientIDMode = ClientIDMode.AutoID;
			this._gridView.Level = 0;
			this._gridView.Band = this;
			this.Controls.Add(this._gridView);
			this.OnRowIslandCreated(new RowIslandEventArgs(this._gridView));
		}
		#endregion //GridView

		#region DataMember

		/// <summary>
		/// Root DataMember for HierarchicalDataSourceControl. 
		/// It is kept for back compatibility and is hidden from the designer.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public override string RootDataMember
		{
			get
			{
				return base.RootDataMember;
			}
			set
			{
				base.RootDataMember = value;
			}
		}

		/// <summary>
		/// Gets the data-binding manager of the control. 
		/// </summary>
		protected internal new HierarchicalGridBindingManager DataBindingManager
		{
			get { return (HierarchicalGridBindingManager)base.DataBindingManager; }
		}
		#endregion

		#region OnLoad

		/// <summary>
		/// Called when the event Load is raised.
		/// Provides RecreateBandTemplates callback.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Without its data in view state, a grid bound through DataSourceID binds again on a
			// postback, before its posted state (expanded rows, edits) loads onto its rows.
			if (!DesignMode && Page != null && Page.IsPostBack && this.DataSourceID.Length > 0 && !this.EnableDataViewState)
			{
				this.RequiresDataBinding = true;
				this.EnsureDataBound();
			}
			base.OnLoad(e);
			if (!DesignMode)
			{
				SharedGridEditorsLoader.EnsureDefaultEditors(this);
				if (Page != null && Page.IsPostBack)
					RaiseRecreateBandTemplates(this);
			}
		}

		#endregion //OnLoad

		#region OnInit

		/// <summary>
		/// Initializes the control during ASP.NET control tree initialization.
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> that holds data that is related to this event.</param>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this._initialized = true;
			// The container grid is created here if needed, and its client events are copied once
			// the grid is initialized.
			this.GridView.CopyClientEventsToRunBot();
		}
		#endregion //OnInit

		#region OnUnload

		/// <summary>
		/// Called when the event Unload is raised.
		/// Raises IBand.OnUnload for all bands.
		/// </summary>
		protected override void OnUnload(EventArgs e)
		{
			this.NotifyBandUnload(this);
			base.OnUnload(e);
		}

		#endregion //OnUnload

		#region OnPreRender

		/// <summary>
		/// Performs necessary tasks before the control renders itself.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> that contains the event data.</param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// When DataBind never ran in this request, bands still receive OnLoad once before
			// rendering.
			if (!_bandsLoaded)
				NotifyBandLoad(this);
		}
		#endregion //OnPreRender

		#region InitBand

		private void InitBand(IBand band)
		{
			BandEventArgs e = new BandEventArgs(band);
			this.OnInitializeBand(e);

			foreach (IBand childBand in band.Bands)
				this.InitBand(childBand);


			if (band.HasColumns)
			{
				// reset VisibleIndex
				int[] visIndex = new int[band.Columns.Count];
				for (int i = 0; i < band.Columns.Count; i++)
				{
					visIndex[i] = band.Columns[i].VisibleIndex;
					((IVisibleItem)band.Columns[i]).VisibleIndex = -1;
				}
				for (int i = 0; i < band.Columns.Count; i++)
				{
					band.Columns[i].VisibleIndex = visIndex[i];
				}
			}
		}

		#endregion //InitBand

		#region RefreshBehaviors
		/// <summary>
		/// Refreshes all the behaviors owned by the data grid; then, a full grid rebinding occurs.
		/// </summary>
		public void RefreshBehaviors()
		{
			// Behaviors are rebuilt, and then the next binding clears the existing records and
			// rebinds them.
			this._gridView.DeleteBehaviors();
			this._gridView.Behaviors.LoadBehaviors();
			this._gridView.RequireDataBinding(true);
			this._gridView.RequireRecordsClear = true;
		}
		#endregion //RefreshBehaviors

		#region DataBind

		/// <summary>
		/// Binds the <see cref="T:Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid"/> control to the specified data source.
		/// </summary>
		public override void DataBind()
		{
			try
			{
				// With load on demand (InitialDataBindDepth not -1), InitialExpandDepth must not
				// exceed the bind depth and must not be -1. Otherwise the grid would try to expand
				// levels that were never bound.
				if (InitialDataBindDepth != -1)
				{
					if (InitialExpandDepth > InitialDataBindDepth || InitialExpandDepth == -1)
					{
						throw new Exception(SR.GetString("LD_WHDG_InitExapndDepthException"));
					}
				}
				// Guards against re-entry: handlers raised during binding may call DataBind again.
				if (_dataBinding)
					return;
				_dataBinding = true;

				// On the first request, a grid that has already been bound is not bound a second
				// time.
				if (_isDataBound && Page != null && !Page.IsPostBack)
				{
					_dataBinding = false;
					return;
				}

				// Raises InitializeBand for the declared bands before any bands are generated from
				// the data.
				InitBand(this);

				// Setting both DataSource and DataSourceID at once is rejected.
				if (DataSource != null && DataSourceID.Length > 0)
				{
					_dataBinding = false;
					throw new InvalidOperationException(SR.GetString("DataBot_MultipleDataSources", this.ID));
				}


				object dataSource = this.GetDataSource();
				if (dataSource == null)
				{
					// With no data source at all, binding is marked as satisfied, so
					// EnsureDataBound does not retry on every access.
					_dataBinding = false;
					RequiresDataBinding = false;
					return;
				}

				// On a full-page load-on-demand request, the shared editors loader is switched to
				// render as an editor and attached to the root grid once. The flag check keeps
				// this from repeating.
				if (this.InitialDataBindDepth > -1 && !AppSettings.IsAjaxPostBack)
				{
					SharedGridEditorsLoader loader = SharedGridEditorsLoader.GetSharedGridEditorsLoader(this.GridView, false);
					if (loader != null && loader.Flag != SharedGridEditorsLoader.LoaderFlag.RenderAsEditor)
					{
						loader.Flag = SharedGridEditorsLoader.LoaderFlag.RenderAsEditor;
						loader.SetGrid(this.GridView);
					}
				}
				// The order matters. Bands are generated from the schema first, then every band
				// (including the new ones) receives OnLoad. Only after that does DataBinding fire,
				// and validation runs before the container grid binds rows.
				this.FillBands(dataSource);
				
				// Notify bands after autogenerated bands are populated.
				this.NotifyBandLoad(this);
				// Records that band load notification has happened, so OnPreRender does not repeat
				// it.
				_bandsLoaded = true;
				
				this.OnDataBinding(EventArgs.Empty);

				this.ValidateBands();
				GridView.DataBind();

				RequiresDataBinding = false;
				this.MarkAsDataBound();

				this._isDataBound = true;
				this.OnDataBound(EventArgs.Empty);
				_dataBinding = false;
			}
			catch (Exception ex)
			{
				_dataBinding = false;
				// The inner exception's stack trace is preferred, because it points at the
				// original failure rather than the wrapper.
				string stackTrace = ex.StackTrace;

				if (ex.InnerException != null)
					stackTrace = ex.InnerException.StackTrace;

				// If the error template can take the error, it is shown in place of the grid.
				// Otherwise the exception propagates.
				if (this.GridView.InitErrorTemplate(ex.Message,
					stackTrace) == false)
					throw ex;
			}
		}

		private void ValidateBands()
		{
			ValidateBand(this);
		}

		private void ValidateBand(IBand band)
		{
			// Load on demand needs DataKeyFields on every band that has child bands, because child
			// rows are later located by those keys.
			if (InitialDataBindDepth > -1 && string.IsNullOrEmpty(band.DataKeyFields) && band.HasBands && band.Bands.Count > 0)
			{
				throw new Exception(SR.GetString("WHDG_LoadOnDemandKeysException"));
			}
			foreach (IBand childBand in band.Bands)
			{
				this.ValidateBand(childBand);
			}
		}
		#endregion //DataBind

		#region GetDataView
		internal virtual DataSourceObjectView GetDataView(string dataMember, ContainerGrid grid, bool searchChildren)
		{
			DataSourceObject dataSourceObject = this.GetDataSourceObject(dataMember, grid, searchChildren) as DataSourceObject;

			if (dataSourceObject != null)
			{
				return dataSourceObject.GetView(dataMember) as DataSourceObjectView;
			}
			return null;
		}
		#endregion //GetDataView

		#region GetDataSourceObject
		internal virtual IDataSource GetDataSourceObject(string dataMember, ContainerGrid grid, bool searchChildren)
		{
			IDataSource dsSource = null;
			// An IDataSource taken from GetDataSource is used only when DataSource itself is null,
			// so a directly assigned DataSource takes precedence.
			if (this.DataSource == null)
				dsSource = GetDataSource() as IDataSource;

			if (dsSource == null && this.DataSource == null && this.DataSourceID.Length == 0)
				return null;

			DataSourceObject dataSourceObject = CreateDataSourceObject(dataMember);
			if (dsSource == null)
			{
				// The chain walk applies only to plain IEnumerable sources when binding a child
				// grid. Root grids and other source kinds receive the grid's DataSource as it is.
				if (DataBot.AnalyzeDataSource(this.DataSource) == DataSourceType.IEnumerable &&
					grid.ParentRow != null && searchChildren)
				{
					// Builds a comma-separated chain of DataMembers, starting at this grid and
					// walking up to the root, each followed by a comma. The walk below reads the
					// chain backwards, from the root side down to this grid.
					string gridChain = grid.DataMember + ",";
					string[] membersChain;
					Hashtable parentKeysChains = new Hashtable();
					ContainerGridRecord parentRow = grid.ParentRow;

					while (parentRow != null)
					{
						ContainerGrid parentGrid = parentRow.OwnerControl;
						if (!string.IsNullOrEmpty(parentGrid.DataMember))
						{
							gridChain = gridChain + parentGrid.DataMember + ",";
						}
						// A self-referencing grid repeats the same DataMember at every level. Only
						// its first occurrence is recorded, because Hashtable.Add throws on a
						// duplicate key.
						if (parentGrid.IsSelfReference == false || parentKeysChains.ContainsKey(parentGrid.DataMember) == false)
							parentKeysChains.Add(parentGrid.DataMember, parentGrid.DataKeyFields);
						parentRow = parentGrid.ParentRow;
					}

					// Because of the trailing comma, Split leaves a final empty entry. That entry
					// is looked up in parentKeysChains like any other member name, and a grid with
					// an empty DataMember is stored under "".
					membersChain = gridChain.Split(',');
					object currentSource = this.DataSource;
					object currentChild = null;
					Type currentSourceType = null;
					// The parent row's DataPath holds the key values separated by '/'. The first
					// segment is skipped, and each level also consumes one extra segment after its
					// key values. For example, with one key field per level, the first level reads
					// keyChain[1] and the next level reads keyChain[3].
					string[] keyChain = grid.ParentRow.DataPath.Split('/');
					int keyChainIndex = 0;
					int keyFieldsCount = 0;
					// Stops at index 1, so entry 0 (this grid's own DataMember) is never matched.
					// It is used only as the name of the child property read from the last matched
					// item.
					for (int i = membersChain.Length - 1; i >= 1; i--)
					{
						string[] keyFieldsArray = ((string)(parentKeysChains[membersChain[i]])).Split(',');

						bool propDescConsideration = false;
						PropertyDescriptorCollection propDescriptors = null;
						// An ITypedList source exposes its item properties through descriptors.
						// Any other source is read through each item's type descriptor.
						if (currentSource is ITypedList)
						{
							propDescConsideration = true;
							propDescriptors = (currentSource as ITypedList).GetItemProperties(null);
						}

						foreach (object item in currentSource as IEnumerable)
						{
							bool match = true;
							currentChild = null;
							currentSourceType = item.GetType();
							keyFieldsCount = 0;
							foreach (string fieldKey in keyFieldsArray)
							{
								if (propDescConsideration)
								{
									PropertyDescriptor propDesc = propDescriptors[fieldKey];
									object propVal = propDesc != null ? propDesc.GetValue(item) : null;
									// A key field with no descriptor, or with a null value, is not
									// compared and does not break the match.
									if (propVal != null && DataBot.Compare(propVal, keyChain[1 + keyChainIndex + keyFieldsCount]) != 0)
									{
										match = false;
										break;
									}

									keyFieldsCount++;
									continue;
								}

								if (DataBot.Compare(TypeDescriptor.GetProperties(item)[fieldKey].GetValue(item),
									keyChain[1 + keyChainIndex + keyFieldsCount]) != 0)
								{
									match = false;
									break;
								}
								keyFieldsCount++;
							}

							if (match)
							{
								// Moves past the key values this level consumed. The extra +1
								// after the if/else skips the separator segment between levels.
								keyChainIndex = keyChainIndex + keyFieldsArray.Length;
								currentChild = item;
								break;
							}
						}

						if (currentChild != null)
						{
							// Descends into the matched item's child collection, named by the next
							// DataMember in the chain. If no such property exists, currentSource
							// stays as it is.
							PropertyInfo propInfoChildren = currentSourceType.GetProperty(membersChain[i - 1]);
							if (propInfoChildren != null)
							{
								currentSource = propInfoChildren.GetValue(currentChild, null);
							}
						}
						else
						{
							// A parent row whose key values match no item in the source cannot be
							// resolved, so the lookup fails instead of binding the wrong rows.
							throw new Exception(SR.GetString("DA_EX_ItemNotFound"));
						}

						keyChainIndex = keyChainIndex + 1;
					}

					dataSourceObject.DataSource = currentSource;
				}
				else
				{
					// Bound through DataSourceID, the grid's rows are what its data source selects.
					dataSourceObject.DataSource = this.DataSource ?? this.GetDataSource();
				}
			}
			else
			{
				dataSourceObject.DataSource = dsSource;
			}
			return dataSourceObject;
		}
		#endregion //GetDataSourceObject

		#region CreateDataSourceObject
		/// <summary>
		/// Creates a <see cref="DataSourceObject"/>.
		/// </summary>
		/// <param name="dataMember">A string value that represents the data member for which to create a data-source object.</param>
		/// <returns>A <see cref="DataSourceObject"/> object.</returns>
		protected virtual DataSourceObject CreateDataSourceObject(string dataMember)
		{
			return new DataSourceObject((FlatDataBoundControl)null, null)
			{
				DataMember = dataMember
			};
		}

		#endregion //CreateDataSourceObject

		#region RaisePostDataChangedEvent

		// This event is raised after loadPostData is processed on the grid and its child controls.
		protected override void RaisePostDataChangedEvent()
		{
			if (Page != null && Page.IsPostBack)
			{
				// During an AJAX postback, rebinding happens only for callbacks of this grid or
				// its container grid. Full postbacks rebind whenever binding is still required.
				if (!AppSettings.IsAjaxPostBack ||  
					(AppSettings.IsAjaxPostBack && (this.RunBot.IsCallback || this.GridView.RunBot.IsCallback)))
				{
					if (RequiresDataBinding)
						this.DataBind();
				}

			}
			RunBot.HandleRaisePostDataChangedEvent();
		}
		#endregion //RaisePostDataChangedEvent

		#region FillBands
		/// <summary>
		/// Creates columns and bands from the given data source and sets every column to non-bound state.
		/// </summary>
		/// <param name="dataSource">The given data source.</param>
		protected internal virtual void FillBands(object dataSource)
		{
			// Band generation is skipped when AutoGenerateBands is off, or when there is no data
			// at runtime. The designer may run it with a null source.
			if (AutoGenerateBands == false || (DesignMode == false && dataSource == null))
				return;

			IHierarchicalSchemaProvider schemaProvider = this.GetHierarchicalSchemaProvider(dataSource);
			if (schemaProvider == null)
				return;


			List<IHierarchicalSchemaView> schemaViews = schemaProvider.GetHierarchicalSchema(MaxDataBindDepth);
			if (schemaViews.Count == 0)
				return;

			IHierarchicalSchemaView topLevelView = null;
			// A named DataMember must exist in the schema, otherwise binding fails. With no name
			// given, the first schema view is used as the top level.
			if (!String.IsNullOrEmpty(DataMember))
			{
				topLevelView =
					schemaViews.Find(delegate(IHierarchicalSchemaView schemaView)
					{ return DataMember.Equals(schemaView.DataMember); });

				if (topLevelView == null)
					throw new Exception(String.Format("Invalid data member: {0}", DataMember));
			}
			else
			{
				topLevelView = schemaViews[0];
			}

			FillBand(this, topLevelView);
		}

		/// <summary>
		/// Makes any necessary schema changes or other operations based on values obtained from the data schema.
		/// </summary>
		/// <param name="band">The band where to fill from the data.</param>
		/// <param name="schemaView">The data source schema to use.</param>
		protected void FillBand(IBand band, IHierarchicalSchemaView schemaView)
		{
			// The grid's own DataMember is never overwritten from the schema. Only child bands
			// take it.
			if (String.IsNullOrEmpty(band.DataMember) && band != (IBand)this)
				band.DataMember = schemaView.DataMember;

			if (String.IsNullOrEmpty(band.Key))
				band.Key = schemaView.DataMember;

			DataField[] primaryKey = schemaView.PrimaryKey;
			// An empty DataKeyFields is filled from the schema's primary key, joined by commas.
			// For example, a key of OrderID and LineNo gives "OrderID,LineNo".
			if (String.IsNullOrEmpty(band.DataKeyFields) && primaryKey != null && primaryKey.Length > 0)
			{
				string[] keyFields = new string[primaryKey.Length];
				for (int i = 0; i < keyFields.Length; ++i)
					keyFields[i] = primaryKey[i].Name;

				band.DataKeyFields = string.Join(",", keyFields);
			}

			band.IsSelfReference = schemaView.IsSelfReference;

			foreach (IHierarchicalSchemaView childView in schemaView.ChildViews)
			{
				// Existing bands are matched by DataMember and updated in place without an event.
				// Only newly created bands raise InitializeBand, after they have been filled.
				IBand childBand = band.Bands.FindByDataMember(childView.DataMember);
				if (childBand != null)
				{
					FillBand(childBand, childView);
				}
				else
				{
					childBand = new Band();
					band.Bands.Add((Band)childBand);
					if (band.Bands.ControlMain == null)
						band.Bands.ControlMain = this;

					FillBand(childBand, childView);
					BandEventArgs e = new BandEventArgs(childBand);
					OnInitializeBand(e);

				}
			}
		}

		#endregion //FillBands

		#region NotifyBandLoad / NotifyBandUnload / GetHierarchicalSchemaProvider
		/// <summary>
		/// Notifies band that it's just loaded.
		/// </summary>
		/// <param name="band">Band to be notified.</param>
		private void NotifyBandLoad(IBand band)
		{
			band.OnLoad();
			foreach (IBand childBand in band.Bands)
				NotifyBandLoad(childBand);
		}
		/// <summary>
		/// Notifies band that it's just unloaded.
		/// </summary>
		/// <param name="band">Band to be notified.</param>
		private void NotifyBandUnload(IBand band)
		{
			band.OnUnLoad();
			foreach (IBand childBand in band.Bands)
				NotifyBandUnload(childBand);
		}


		internal protected IHierarchicalSchemaProvider GetHierarchicalSchemaProvider(Object dataSource)
		{
			// A DataSet without its own schema provider is wrapped. Any other kind of source
			// yields null, and then no bands are generated.
			if (dataSource is IHierarchicalSchemaProvider)
				return (IHierarchicalSchemaProvider)dataSource;
			if (dataSource is System.Data.DataSet)
				return new DataSetHierarchicalSchemaProvider((System.Data.DataSet)dataSource);

			return null;
		}
		#endregion //NotifyBandLoad / NotifyBandUnload

		#region ClearLayout
		/// <summary>
		/// Clears the child Columns, Behaviors column-related information, and Bands.
		/// </summary>
		protected internal virtual void ClearLayout()
		{
			this.Columns.Clear();
			this.ClearColumnSettings(Behaviors);
			this.Bands.Clear();
		}

		private void ClearColumnSettings(GridBehaviorCollection behaviors)
		{
			foreach (GridBehavior gridBehavior in behaviors)
			{
				IColumnSettings columnSettingsOwner = gridBehavior as IColumnSettings;
				if (columnSettingsOwner != null)
					columnSettingsOwner.ColumnSettings.Clear();

				IGridBehaviorContainer gridBehaviors = gridBehavior as IGridBehaviorContainer;

				if (gridBehaviors != null)
					ClearColumnSettings(gridBehaviors.Behaviors);

				IClearBehaviorColumnInfo clearBehavior = gridBehavior as IClearBehaviorColumnInfo;
				if (clearBehavior != null)
					clearBehavior.ClearBehaviorColumnInfo();
			}

		}
		#endregion

		#region CreateDataBindingManager
		/// <summary>
		/// Creates a data binding manager for the control.
		/// </summary>
		/// <param name="control">The control to use as the scope of the data binding manager.</param>
		/// <returns>A <see cref="DataBindingManager"/> instance.</returns>
		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return new HierarchicalGridBindingManager(control);
		}
		#endregion //CreateDataBindingManager		

		#region CreateRunBot
		/// <summary>
		/// Creates a HierarchicalGridBot, in charge of shared operations.
		/// </summary>
		/// <returns>A HierarchicalGridBot instance.</returns>
		protected override RunBot CreateRunBot()
		{
			return new HierarchicalGridBot(this);
		}
		#endregion //CreateRunBot

		#region CreateRenderer

		/// <summary>
		/// Creates a renderer, in charge of rendering operations.
		/// </summary>
		/// <returns>A RendererBase instance.</returns>
		protected override RendererBase CreateRenderer()
		{
			return new HierarchicalGridRenderer();
		}
		#endregion //CreateRenderer

		#region Renderer

		/// <summary>
		/// Gets or sets a reference to the renderer of the hierarchical grid.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new HierarchicalGridRenderer Renderer
		{
			get
			{
				return base.Renderer as HierarchicalGridRenderer;
			}
			set
			{
				base.Renderer = value;
			}
		}
		#endregion //Renderer

		#region Properties
		#region EnableAjax
		/// <summary>
		/// Gets or sets a value indicating whether this Hierarchical Grid uses Microsoft Ajax to load child grids.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_P_EnableAjax")]
		[BandEditorBrowsable(false)]
		public bool EnableAjax
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.ENABLEAJAX, true); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.ENABLEAJAX, value); }
		}
		#endregion //EnableAjax

		#region AutoGenerateColumns
		/// <summary>
		/// Gets or sets a value indicating whether the columns in a data grid are automatically created for bound fields.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_P_AutoGenerateColumns")]
		public virtual bool AutoGenerateColumns
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.AUTOGENERATECOLUMNS, true); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.AUTOGENERATECOLUMNS, value); }
		}

		#endregion //AutoGenerateColumns

		#region AutoGenerateBands
		/// <summary>
		/// Gets or sets a value indicating whether the bands in a hierarchical grid are automatically created for data relations.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_P_AutoGenerateBands")]
		[BandEditorBrowsable(false)]
		public virtual bool AutoGenerateBands
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.AUTOGENERATEBANDS, true); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.AUTOGENERATEBANDS, value); }
		}

		#endregion //AutoGenerateBands

		#region MaxDataBindDepth
		/// <summary>
		/// Gets or sets the maximum number of levels through which to autogenerate relations in a hierarchical grid each time the WebHierarchicalDataGrid DataBind method is called.
		/// </summary>
		[DefaultValue(-1)]
		[LocalizedDescription("LD_WHDG_P_MaxDataBindDepth")]
		[LocalizedCategory("LC_Data")]
		[BandEditorBrowsable(false)]
		public int MaxDataBindDepth
		{
			get { return RunBot.GetValue<int>(WebHierarchicalDataGrid.MAXDATABINDDEPTH, -1); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.MAXDATABINDDEPTH, value); }
		}

		#endregion //MaxDataBindDepth

		#region InitialDataBindDepth
		/// <summary>
		/// Gets or sets a value indicating how many band levels are bound initially.
		/// </summary>
		/// <remarks>
		/// <para> Typically used with Load on demand.</para>
		/// </remarks>
		[DefaultValue(0)]
		[LocalizedDescription("LD_WHDG_P_InitialDataBindDepth")]
		[LocalizedCategory("LC_Data")]
		[BandEditorBrowsable(false)]
		public int InitialDataBindDepth
		{
			get { return RunBot.GetValue<int>(WebHierarchicalDataGrid.INITIALDATABINDDEPTH, 0); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.INITIALDATABINDDEPTH, value); }
		}

		#endregion //InitialDataBindDepth

		#region InitialExpandDepth
		/// <summary>
		/// Gets or sets the depth up to which child bands are initially rendered expanded.
		/// </summary>
		/// <remarks>
		/// This property is meant to be used in conjunction with the InitialDataBindDepth when using load on demand and when you want to immediately expand some child band levels of the grid.
		/// </remarks>
		[DefaultValue(0)]
		[LocalizedDescription("LD_WHDG_P_InitialExpandDepth")]
		[LocalizedCategory("LC_Data")]
		[BandEditorBrowsable(false)]
		public int InitialExpandDepth
		{
			get { return RunBot.GetValue<int>(WebHierarchicalDataGrid.INITIALEXPANDDEPTH, 0); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.INITIALEXPANDDEPTH, value); }
		}

		#endregion //InitialExpandDepth
						
		#region ClientEvents
		/// <summary>
		///	Gets a reference to an object for managing client side events under the grid.
		/// </summary>
		/// <seealso cref="ContainerGridClientEvents"/>
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		[BandEditorBrowsable(false)]
		public ContainerGridClientEvents ClientEvents
		{
			get { return this.GridView.ClientEvents; }
		}

		/// <summary>
		/// Determines whether the <b>ClientEvents</b> object should be serialized.
		/// </summary>
		/// <returns>Serialization flag.</returns>
		protected bool ShouldSerializeClientEvents()
		{
			return true;
		}

		#endregion // ClientEvents

		#region DeferLoadPostDataProcessing
		/// <summary>
		/// Indicates whether the grid processes its LoadPostData logic in its own LoadPostData logic or in its parent's Initialize logic.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_P_DeferLoadPostDataProcessing")]
		public bool DeferLoadPostDataProcessing
		{
			get { return RunBot.GetValue<bool>(DEFERLOADPOSTDATAPROCESSING, true); }
			set { RunBot.SetValue(DEFERLOADPOSTDATAPROCESSING, value); }
		}
		#endregion // DeferLoadPostDataProcessing

		#region AutoPostBackFlags
		/// <summary>
		/// Determines whether the AutoPostBackFlags object should be serialized.
		/// </summary>
		/// <returns>True if the AutoPostBackFlags should be serialized, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			// The flags are serialized only once they have been created and hold a non-default
			// value.
			return _autoPostBackFlags != null && !_autoPostBackFlags.IsEmpty;
		}

		/// <summary>
		/// Represents the settings that trigger a postback on specific events.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_P_ColumnResizingAutoPostBackFlags")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DataGridAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
				{
					// The flags track view state from the start if they are created after tracking
					// has begun.
					_autoPostBackFlags = new DataGridAutoPostBackFlags(IsTrackingViewState);
				}
				return _autoPostBackFlags;
			}
		}
		
		#endregion // AutoPostBackFlags

		#region ExpandButton

		
		/// <summary>
		/// A reference to the expander button of this grid.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WHDG_P_ExpandButton")]
		public GridBehaviorsImageButton ExpandButton
		{
			get
			{
				if (_expandButton == null)
					this.InitializeExpandButton();
				return _expandButton;
			}
		}

		internal bool HasExpandButton
		{
			get { return _expandButton != null; }
		}

		private void InitializeExpandButton()
		{
			GridBehaviorsImageButton button = new GridBehaviorsImageButton(RunBot, 
				"", SR.GetString("LD_WHDG_ExpandBtnToolTip"));

			// inherit properties
			if (_expandButton != null)
			{
				button.AltText = _expandButton.AltText;
				button.ImageUrl = _expandButton.ImageUrl;
				button.HoverImageUrl = _expandButton.HoverImageUrl;
				button.PressedImageUrl = _expandButton.PressedImageUrl;
			}


			_expandButton = button;

			_expandButton.SetupDefaultImages(WebHierarchicalDataGrid.ExpandBtnImageUrl,
				WebHierarchicalDataGrid.ExpandBtnImageUrlHovered,
				WebHierarchicalDataGrid.ExpandBtnImageUrlPressed);
		}

		#endregion //ExpandButton

		#region CollapseButton

		/// <summary>
		/// A reference to the collapse button of this grid.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WHDG_P_CollapseButton")]
		public GridBehaviorsImageButton CollapseButton
		{
			get
			{
				if (_collapseButton == null)
					this.InitializeCollapseButton();
				return _collapseButton;
			}
		}

		internal bool HasCollapseButton
		{
			get { return _collapseButton != null; }
		}

		private void InitializeCollapseButton()
		{
			GridBehaviorsImageButton button = new GridBehaviorsImageButton(RunBot, 
				"", SR.GetString("LD_WHDG_CollapseBtnToolTip"));

			// inherit properties
			if (_collapseButton != null)
			{
				button.AltText = _collapseButton.AltText;
				button.ImageUrl = _collapseButton.ImageUrl;
				button.HoverImageUrl = _collapseButton.HoverImageUrl;
				button.PressedImageUrl = _collapseButton.PressedImageUrl;
			}

			_collapseButton = button;

			_collapseButton.SetupDefaultImages(WebHierarchicalDataGrid.CollapseBtnImageUrl,
				WebHierarchicalDataGrid.CollapseBtnImageUrlHovered,
				WebHierarchicalDataGrid.CollapseBtnImageUrlPressed);
		}

		#endregion //CollapseButton

		#region IBand Members
		GroupingSettings IBand.GroupingSettings
		{
			get
			{
				if (_groupingSettings == null)
				{
					_groupingSettings = new HierarchicalGridGroupingSettings(this);
					// Objects created after tracking has begun must start tracking themselves, or
					// their changes would not be saved.
					if (IsTrackingViewState)
						((IStateManager)_groupingSettings).TrackViewState();
				}
				return _groupingSettings;
			}

		}

		#endregion //IBand Members

		#region GroupingSettings

		/// <summary>
		/// Gets a reference to the hierarchical grid grouping settings available if the grid 
		/// is using a Grouping and GroupBy (<see cref="HierarchicalGridGroupingBehavior"/> and 
		/// <see cref="HierarchicalGridGroupByBehavior"/>) or if the grid is using the 
		/// <see cref="HierarchicalGridSummaryBehavior"/>.
		/// </summary>
		/// <value>
		/// <see cref="HierarchicalGridGroupingSettings"/> object, which exposes properties such as <see cref="HierarchicalGridGroupingSettings.EnableCollapseAll"/>.
		/// </value>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WHDG_P_GroupingSettings")]
		public HierarchicalGridGroupingSettings GroupingSettings
		{
			get
			{
				return ((IBand)this).GroupingSettings as HierarchicalGridGroupingSettings;
			}
		}

		#endregion //GroupingSettings

		#region BehaviorEvents

		/// <summary>
		/// Wrapper for invoking grid's events.
		/// </summary>
		/// <seealso cref="GridHierarchicalBehaviorEvents"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public GridHierarchicalBehaviorEvents BehaviorEvents
		{
			get
			{
				if (_functionalEvents == null)
					_functionalEvents = new GridHierarchicalBehaviorEvents(this);

				return _functionalEvents;
			}
		}

		private GridHierarchicalBehaviorEvents _functionalEvents = null;
		#endregion //BehaviorEvents

		#region EditorProviders

		/// <summary>
		/// Represents the collection of non-standard editing providers, they can be
		/// used to set custom editing tools to registered user data types. <see cref="GridEditorProvider"/>
		/// <seealso cref="EditorProviderCollection"/>
		/// </summary>
		[LocalizedDescription("LD_P_EditorProviders")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(null)]
		[MergableProperty(false)]
		[PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
		Editor("Infragistics.Web.UI.Design.EditorProvidersUITypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		[BandEditorBrowsable(false)]
		public EditorProviderCollection EditorProviders
		{
			get { return this.GridView.EditorProviders; }
		}

		/// <summary>
		/// Gets a value indicating whether the grid has any editor providers.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool HasEditorProviders
		{
			get { return this.GridView.HasEditorProviders; }
		}

		#endregion //EditorProviders

		#region ExpandCollapseAnimation

		/// <summary>
		/// Gets a reference to the SlideFadeAnimation property, which is used for configuring and 
		/// storing the a configuration settings that represent animation settings used when rows 
		/// are expanded and collapsed.
		/// </summary>
		/// <value>
		/// <see cref="Infragistics.Web.UI.Framework.SlideFadeAnimation"/> object, which exposes properties 
		/// such as SlideDuration and SlideEasing.
		/// </value>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WHDG_P_ExpandCollapseAnimation")]
		[BandEditorBrowsable(false)]
		public Infragistics.Web.UI.Framework.SlideFadeAnimation ExpandCollapseAnimation
		{
			get
			{
				if (_expandCollapseAnimation == null)
					_expandCollapseAnimation = new SlideFadeAnimation(RunBot, "ExpandCollapseAnimation");
				return _expandCollapseAnimation;
			}
		}

		/// <summary>
		/// Returns true if the ExpandCollapseAnimation object should be serialized.
		/// </summary>
		/// <returns>True if the ExpandCollapseAnimation object should be serialized, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeExpandCollapseAnimation()
		{
			return (_expandCollapseAnimation != null && !_expandCollapseAnimation.IsEmpty);
		}

		/// <summary>
		/// Resets the ExpandCollapseAnimation settings to their default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetExpandCollapseAnimation()
		{
			if (this.ShouldSerializeExpandCollapseAnimation())
				this.ExpandCollapseAnimation.Reset();
		}

		#endregion //ExpandCollapseAnimation

		#region AltItemCssClass
		/// <summary>
		/// Gets or sets the CSS class to use for the alternating items.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_AltItemCssClass")]
		public string AltItemCssClass
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.ALTITEMCSS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.ALTITEMCSS, value); }
		}

		#endregion //AltItemCssClass

		#region FooterCaptionCssClass
		/// <summary>
		/// Gets or sets the specific CSS class for footer text.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_FooterCssClass")]
		public string FooterCaptionCssClass
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.FOOTERCAPTIONCSSCLASS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.FOOTERCAPTIONCSSCLASS, value); }
		}
		#endregion //FooterCssClass

		#region HeaderCaptionCssClass
		/// <summary>
		/// Gets or sets the specific Cascading Style Sheet (CSS) class for header text.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_HeaderCssClass")]
		public string HeaderCaptionCssClass
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.HEADERCAPTIONCSSCLASS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.HEADERCAPTIONCSSCLASS, value); }
		}
		#endregion //HeaderCssClass

		#region ItemCssClass
		/// <summary>
		/// Gets or sets the CSS class to use for the rows.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_ItemCssClass")]
		public string ItemCssClass
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.ITEMCSSCLASS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.ITEMCSSCLASS, value); }
		}

		#endregion //ItemCssClass

		#region ExpandableAreaCssClass
		
		/// <summary>
		/// The CSS class to use for the created expandable area.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WHDG_P_ExpandableAreaCssClass")]
		public string ExpandableAreaCssClass
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.EXPANDABLEAREACSSCLASS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.EXPANDABLEAREACSSCLASS, value); }
		}
		#endregion //ExpandableAreaCssClass

		#region ExpansionColumnCss
		/// <summary>
		/// The CSS class to use for the created expansion column.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WHDG_P_ExpansionColumnCss")]
		public string ExpansionColumnCss
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.EXPANSIONCOLUMNCSS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.EXPANSIONCOLUMNCSS, value); }
		}
		#endregion //ExpansionColumnCss

		#region DefaultColumnWidth
		/// <summary>
		/// Gets or sets the default width of a column.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		[LocalizedDescription("LD_WDG_P_DefaultColumnWidth")]
		public Unit DefaultColumnWidth
		{
			get
			{
				return RunBot.GetValue<Unit>(WebHierarchicalDataGrid.DEFAULTCOLUMNWIDTH, Unit.Empty);
			}
			set
			{
				// Negative widths are rejected. An empty Unit has value 0 and passes.
				if (value.Value < 0)
				{
					throw new Exception(SR.GetString("WDG_DefaultColumnWidth_Exception"));
				}
				RunBot.SetValue(WebHierarchicalDataGrid.DEFAULTCOLUMNWIDTH, value);
			}
		}
		#endregion //DefaultColumnWidth

		#region CellSpacing
		/// <summary>
		/// The space, in pixels, between cells - expandable area and expansion column cells.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_P_CellSpacing")]
		public int CellSpacing
		{
			get { return RunBot.GetValue<int>(WebHierarchicalDataGrid.CELLSPACING, 0); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.CELLSPACING, value); }
		}
		#endregion //CellSpacing

		#region ShowFooter
		/// <summary>
		/// Gets or sets a value indicating whether the footer is visible for all bands.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_Band_P_ShowFooter")]
		public bool ShowFooter
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.SHOWFOOTER, false); }
			set
			{
				RunBot.SetValue(WebHierarchicalDataGrid.SHOWFOOTER, value);
				
				this.BehaviorEvents.OnShowFooterChanged(this);
			}
		}
		#endregion //ShowFooter

		#region ShowHeader
		/// <summary>
		/// Gets or sets a value indicating whether the header is visible for all bands.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_Band_P_ShowHeader")]
		public bool ShowHeader
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.SHOWHEADER, true); }
			set 
			{ 
				RunBot.SetValue(WebHierarchicalDataGrid.SHOWHEADER, value);
				
				this.BehaviorEvents.OnShowHeaderChanged(this);
			}
		}
		#endregion //ShowHeader

		#region EnableDataViewState
		/// <summary>
		/// Gets or sets a value indicating whether to preserve the data-grid data in the view state across postbacks. 
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_P_EnableDataViewState")]
		[BandEditorBrowsable(false)]
		[PersistenceIgnore]
		public bool EnableDataViewState
		{
			get
			{
				object o = ViewState["EnableDataViewState"];
				if (o == null)
					return false;

				return (bool)o;
			}
			set { ViewState["EnableDataViewState"] = value; }
		}

		#endregion //EnableDataViewState

		#region EnableRelativeLayout

		/// <summary>
		/// Gets or sets a value indicating whether the container div of the expandable area will be set to position relative (true) or static (false).
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_WDG_P_EnableRelativeLayout")]
		[BandEditorBrowsable(false)]
		public virtual bool EnableRelativeLayout
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.ENABLERELATIVELAYOUT, false); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.ENABLERELATIVELAYOUT, value); }
		}

		#endregion //EnableRelativeLayout

		#region Width
		/// <summary>
		/// Gets or sets the width of the grid control.
		/// </summary>
		public override System.Web.UI.WebControls.Unit Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
				// A percentage size is applied to the outer control, and the inner grid is set to
				// fill it at 100%. Absolute sizes are copied to the inner grid as they are.
				if (value.Type == UnitType.Percentage)
				{
					this.GridView.Width = Unit.Percentage(100);
				}
				else
					this.GridView.Width = value;
			}
		}
		#endregion //Width

		#region Height
		/// <summary>
		/// Gets or sets the height of the WebHierarchicalDataGrid control.
		/// </summary>
		public override System.Web.UI.WebControls.Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
				if (value.Type == UnitType.Percentage)
				{
					this.GridView.Height = Unit.Percentage(100);
				}
				else
					this.GridView.Height = value;
			}

		}
		#endregion //Height

		#region StyleSetPath
		/// <summary>
		/// Gets or sets the path to the style sets.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string StyleSetPath
		{
			get
			{
				return base.StyleSetPath;
			}
			set
			{
				base.StyleSetPath = value;                
			}
		}
		#endregion // StyleSetPath

		#region StyleSetName
		/// <summary>
		/// Gets or sets the style set to be used by the grid control.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string StyleSetName
		{
			get
			{
				return base.StyleSetName;
			}
			set
			{
				base.StyleSetName = value;
			}
		}
		#endregion // StyleSetName

		#region Enabled
		/// <summary>
		/// Gets or sets a value indicating whether the control is enabled.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
		#endregion //Enabled

		#region EnableTheming
		/// <summary>
		/// Gets or sets a value indicating whether themes apply to this control.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override bool EnableTheming
		{
			get { return base.EnableTheming; }
			set { base.EnableTheming = value; }
		}
		#endregion // EnableTheming

		#region EnableViewState
		/// <summary>
		/// Gets or sets a value indicating whether the server control persists its view state, and the view state of any child controls it contains, to the requesting client.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override bool EnableViewState
		{
			get
			{
				return base.EnableViewState;
			}
			set
			{
				base.EnableViewState = value;
			}
		}
		#endregion //EnableViewState

		#region Visible
		/// <summary>
		/// Gets or sets a value indicating whether the grid is visible.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		#endregion //Visible

		#region DataSourceID
		/// <summary>
		/// Gets or sets the ID of the control from which the data-bound control retrieves its list of data items.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string DataSourceID
		{
			get
			{
				return base.DataSourceID;
			}
			set
			{
				base.DataSourceID = value;
			}
		}

		#endregion //DataSourceID

		#region ID
		/// <summary>
		/// Gets or sets the programmatic identifier assigned to the server control.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string ID
		{
			get
			{
				return base.ID;
			}
			set
			{
				base.ID = value;
			}
		}
		#endregion //ID

		#region CreateChildControls

		/// <summary>
		/// Loads the client data for this grid available in the posted back information.
		/// </summary>
		protected override void CreateChildControls()
		{
			this.RunBot.LoadClientData();
		}
		#endregion //CreateChildControls

		#region AccessKey
		/// <summary>
		/// Gets or sets the access key that allows the user to quickly navigate the Grid.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string AccessKey
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}

		#endregion //AccessKey

		#region BackColor
		/// <summary>
		/// Gets or sets the background color of the grid control.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override Color BackColor
		{
			get
			{
				return this.GridView.BackColor;
			}
			set
			{
				this.GridView.BackColor = value;
			}
		}

		#endregion //BackColor

		#region BorderColor
		/// <summary>
		/// Gets or sets the border color of the grid control.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override Color BorderColor
		{
			get
			{
				return this.GridView.BorderColor;
			}
			set
			{
				this.GridView.BorderColor = value;
			}
		}

		#endregion //BorderColor

		#region BorderStyle
		/// <summary>
		/// Gets or sets the border style of the Grid.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return this.GridView.BorderStyle;
			}
			set
			{
				this.GridView.BorderStyle = value;
			}
		}
		#endregion //BorderStyle

		#region BorderWidth
		/// <summary>
		/// Gets or sets the border width of the WebHierarchicalDataGrid.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override Unit BorderWidth
		{
			get
			{
				return this.GridView.BorderWidth;
			}
			set
			{
				this.GridView.BorderWidth = value;
			}
		}

		#endregion //BorderWidth

		#region CssClass
		/// <summary>
		/// Gets or sets the CSS class of the Grid.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string CssClass
		{
			get
			{
				return this.GridView.CssClass;
			}
			set
			{
				this.GridView.CssClass = value;
			}
		}

		#endregion //CssClass

		#region Font
		/// <summary>
		/// Gets the font used for text in the grid control.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override FontInfo Font
		{
			get
			{
				return this.GridView.Font;
			}
		}

		#endregion //Font

		#region ForeColor
		/// <summary>
		/// Gets or sets the foreground color (typically the color of the text) of the Grid.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override Color ForeColor
		{
			get
			{
				return this.GridView.ForeColor;
			}
			set
			{
				this.GridView.ForeColor = value;
			}
		}

		#endregion //ForeColor

		#region SkinID
		/// <summary>
		/// Gets or sets the skin to apply.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override string SkinID
		{
			get
			{
				return this.GridView.SkinID;
			}
			set
			{
				this.GridView.SkinID = value;
			}
		}

		#endregion //SkinID

		#region TabIndex
		/// <summary>
		/// Gets or sets the tab index of the Grid.
		/// </summary>
		[BandEditorBrowsable(false)]
		public override short TabIndex
		{
			get
			{
				return this.GridView.TabIndex;
			}
			set
			{
				this.GridView.TabIndex = value;
			}
		}

		#endregion //TabIndex

		#region ToolTip
		/// <summary>
		/// Gets or sets the tool tip of the Grid control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string ToolTip
		{
			get
			{
				return base.ToolTip;
			}
			set
			{
				base.ToolTip = value;
			}
		}
		#endregion //ToolTip

		#region DataKeyFields
		/// <summary>
		/// Gets or sets the key field(s) from the data source to use as data keys for a grid; separate the field names with the comma character. 
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[Editor("Infragistics.Web.UI.Design.BandSchemaDropDownUITypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_WDG_P_DataKeyFields")]
		public virtual string DataKeyFields
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.DATAKEYFIELDS, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.DATAKEYFIELDS, value); }
		}
		#endregion //DataKeyFields

		#region DataMember

		/// <summary>
		/// For HierarchicalDataSource, specifies the data member to use for data binding.
		/// For DataSet - the Table.
		/// </summary>
		public override string DataMember
		{
			get
			{
				return base.DataMember;
			}
			set
			{
				base.DataMember = value;
			}
		}

		#endregion //DataMember

		#region IsSelfReference
		/// <summary>
		/// Gets or sets a value determining whether a band references itself like in the case with self-referencing SQL tables.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_P_IsSelfReference")]
		public virtual bool IsSelfReference
		{
			get { return RunBot.GetValue<bool>(WebHierarchicalDataGrid.ISSELFREFERENCE, false); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.ISSELFREFERENCE, value); }
		}

		#endregion //IsSelfReference

		#region HasColumns

		/// <summary>
		/// Determines whether the band has any columns set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasColumns
		{
			get { return _columnsCollection != null; }
		}
		#endregion //HasColumns

		#region Columns

		/// <summary>
		/// Determines whether the Columns object should be serialized.
		/// </summary>
		/// <returns>Serialization flag.</returns>
		protected bool ShouldSerializeColumns()
		{
			return true;
		}

		/// <summary>
		/// Gets a collection containing columns in the grid.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false),
		Editor("Infragistics.Web.UI.Design.BandColumnsTypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Layout")]
		[LocalizedDescription("LD_WDG_P_Columns")]
		public GridFieldCollection Columns
		{
			get
			{
				if (_columnsCollection == null)
				{
					_columnsCollection = new GridFieldCollection();
					_columnsCollection.Band = this;
					if (IsTrackingViewState)
						((IStateManager)_columnsCollection).TrackViewState();
				}
				return _columnsCollection;
			}
		}
		#endregion //Columns

		#region Rows

		/// <summary>
		/// Gets a collection containing row(s) in the grid.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridRecordCollection Rows
		{
			get
			{
				// Reading Rows may trigger data binding.
				this.EnsureDataBound();
				return this.GridView.Rows;
			}
		}
		#endregion //Rows

		#region Behaviors

		/// <summary>
		/// Determines whether the Behaviors object should be serialized.
		/// </summary>
		/// <returns>Serialization flag.</returns>
		protected bool ShouldSerializeBehaviors()
		{
			return true;
		}

		/// <summary>
		/// Gets a collection containing behaviors for the grid.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false),
		NotifyParentPropertyAttribute(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
		Editor("Infragistics.Web.UI.Design.BandBehaviorsTypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
		typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_Behaviors")]
		[DefaultValue(null)]
		public Behaviors Behaviors
		{
			get
			{
				if (_behaviors == null)
				{
					_behaviors = new BandBehaviors();
					_behaviors.Owner = this;
					if (IsTrackingViewState)
						((IStateManager)_behaviors).TrackViewState();
				}
				return _behaviors;
			}
		}
		#endregion //Behaviors

		#region Bands

		/// <summary>
		/// Determines whether the Bands object should be serialized.
		/// </summary>
		/// <returns>Serialization flag.</returns>
		protected bool ShouldSerializeBands()
		{
			return true;
		}

		/// <summary>
		/// Gets the collection of child bands of the grid.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor("Infragistics.Web.UI.Design.BandTypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_WHDG_P_Bands")]
		[BandEditorBrowsable(false)]
		public BandCollection Bands
		{
			get
			{
				if (_bands == null)
				{
					_bands = new BandCollection();
					_bands.InitializeReferences(this, this);
					if (IsTrackingViewState)
						((IStateManager)_bands).TrackViewState();
				}
				return _bands;
			}
		}

		#endregion //Bands

		#region HasBand
		/// <summary>
		/// Determines whether the grid contains bands.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasBands
		{
			get { return _bands != null; }
		}

		/// <summary>
		/// Determines whether the band has behaviors set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool BandHasBehaviors
		{
			get { return _behaviors != null; }
		}

		#endregion //HasBands	

		#region HasDataSource
		/// <summary>
		/// Gets a value that indicates whether the data grid has either a DataSource or a DataSourceID set.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasDataSource
		{
			get { return !string.IsNullOrEmpty(this.DataSourceID) || this.DataSource != null; }
		}
		#endregion //HasDataSource

		#region Key
		
		/// <summary>
		/// Gets or sets the identifier for the data grid data source.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_P_Key")]
		[DefaultValue("")]
		public string Key
		{
			get { return RunBot.GetValue<string>(WebHierarchicalDataGrid.KEY, String.Empty); }
			set { RunBot.SetValue(WebHierarchicalDataGrid.KEY, value); }
		}

		#endregion //Key

		#region IBand Members
		System.Collections.IList IBand.OwnerCollection
		{
			get { return null; }
		}

		string IBand.BandIndexAddress
		{
			get { return "0"; }
		}
		#endregion

		#region AjaxIndicator
		
		/// <summary>
		/// Gets the reference to the settings for the ajax indicator element of the grid.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_P_AjaxIndicator")]
		[BandEditorBrowsable(false)]
		public AjaxIndicator AjaxIndicator
		{
			get { return this.RunBot.AjaxIndicator; }
		}

		/// <summary>
		/// Determines whether the object should be serialized.
		/// </summary>
		/// <returns>Serialization flag.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAjaxIndicator()
		{
			return !this.AjaxIndicator.IsEmpty;
		}

		/// <summary>
		/// Resets the object to default settings.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAjaxIndicator()
		{
			this.AjaxIndicator.Reset();
		}
		#endregion
		
		#region ValidationProperty

		
		/// <summary>
		/// No functionality implemented.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public object ValidationProperty
		{
			get { return null; }
		}

		#endregion //ValidationProperty

		#region DataBindings
		
		/// <summary>
		/// This property is not applicable for the grid.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Infragistics.Web.UI.Framework.Data.DataBindingCollection DataBindings
		{
			get { return null; }
		}
		#endregion

		#region EnsureChildControls

		/// <summary>
		/// Ensures the control hierarchy of the control.
		/// </summary>
		protected override void EnsureChildControls()
		{
			base.EnsureChildControls();
			// The container grid is created lazily, either here or on the first GridView access.
			// Either way, only one is ever added.
			if (_gridView == null)
				this.CreateGridView();
		}
		#endregion //EnsureChildControls

		#region EnsureDataBound
		/// <summary>
		/// Ensures that the model is properly data bound by binding to the DataSource
		/// object if the RequiresDataBinding property is true.
		/// </summary>
		protected override void EnsureDataBound()
		{
			// Binds directly only when a DataSource object is set. Otherwise the base handles the
			// case, for example a DataSourceID.
			if (this.RequiresDataBinding && DataSource != null)
				this.DataBind();
			else
				base.EnsureDataBound();
		}
		#endregion //EnsureDataBound

		#endregion //Properties

		#region Events

		#region GroupedColumnsChanging
		
		/// <summary>
		/// Occurs when columns are being grouped in this band.
		/// </summary>
		/// <seealso cref="GroupedColumnsChangingEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_GroupedColumnsChanging")]
		public event GroupedColumnsChangingEventHandler GroupedColumnsChanging
		{
			add { this.Events.AddHandler(WebHierarchicalDataGrid.EventGroupedColumnsChanging, value); }
			remove { this.Events.RemoveHandler(WebHierarchicalDataGrid.EventGroupedColumnsChanging, value); }
		}

		private static readonly Object EventGroupedColumnsChanging = new Object();

		/// <summary>
		/// Raised when columns are being grouped in this band.
		/// </summary>
		protected internal virtual bool OnGroupedColumnsChanging(IBand band, GroupByChangeAction action, GroupedColumn[] effectedColumns)
		{
			return OnGroupedColumnsChanging(band, action, effectedColumns, -1);
		}
		/// <summary>
		/// Raised when columns are being grouped in this band.
		/// </summary>
		protected internal virtual bool OnGroupedColumnsChanging(IBand band, GroupByChangeAction action, GroupedColumn[] effectedColumns, int newIndex)
		{
			if (this.Events[WebHierarchicalDataGrid.EventGroupedColumnsChanging] != null)
			{
				GroupedColumnsChangingEventArgs e =
					new GroupedColumnsChangingEventArgs(band, action, effectedColumns, newIndex);
				((GroupedColumnsChangingEventHandler)this.Events[WebHierarchicalDataGrid.EventGroupedColumnsChanging])(this, e);
				// Returns true when a handler cancels the grouping change. With no handlers, the
				// change proceeds.
				return e.Cancel;
			}
			// With no handlers attached, the grouping change always goes ahead.
			return false; // We shouldn't cancel the operation
		}

		#endregion //GroupedColumnsChanging

		#region GroupedColumnsChanged
		
		/// <summary>
		/// Occurs when the columns are grouped in this band.
		/// </summary>
		/// <seealso cref="GroupedColumnsChangedEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_GroupedColumnsChanged")]
		public event GroupedColumnsChangedEventHandler GroupedColumnsChanged
		{
			add { this.Events.AddHandler(WebHierarchicalDataGrid.EventGroupedColumnsChanged, value); }
			remove { this.Events.RemoveHandler(WebHierarchicalDataGrid.EventGroupedColumnsChanged, value); }
		}

		private static readonly Object EventGroupedColumnsChanged = new Object();

		/// <summary>
		/// Raises the GroupedColumnsChanged event.
		/// </summary>
		protected internal virtual void OnGroupedColumnsChanged(IBand band, GroupByChangeAction action)
		{
			if (this.Events[WebHierarchicalDataGrid.EventGroupedColumnsChanged] != null)
			{
				GroupedColumnsChangedEventArgs e =
					new GroupedColumnsChangedEventArgs(band, action);
				((GroupedColumnsChangedEventHandler)this.Events[WebHierarchicalDataGrid.EventGroupedColumnsChanged])(this, e);
			}
		}

		#endregion //GroupedColumnsChanged

		#region RowIslandCreated

		/// <summary>
		/// Occurs when a new row island (row collection) is added to the data grid.
		/// </summary>
		/// <seealso cref="RowIslandEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowIslandCreated")]
		public event RowIslandEventHandler RowIslandCreated
		{
			add { this.Events.AddHandler(EventRowIslandCreated, value); }
			remove { this.Events.RemoveHandler(EventRowIslandCreated, value); }
		}
		private static readonly Object EventRowIslandCreated = new Object();

		/// <summary>
		/// Raises the RowIslandCreated event.
		/// </summary>
		protected internal virtual void OnRowIslandCreated(RowIslandEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowIslandCreated] != null)
			{
				((RowIslandEventHandler)this.Events[WebHierarchicalDataGrid.EventRowIslandCreated])(this, e);
			}
		}

		#endregion //RowIslandCreated

		#region RowIslandDataBinding
		
		/// <summary>
		/// Occurs when the data binding is about to occur in a row island that is added to the grid.
		/// </summary>
		/// <seealso cref="RowIslandEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowIslandDataBinding")]
		public event RowIslandEventHandler RowIslandDataBinding
		{
			add { this.Events.AddHandler(EventRowIslandDataBinding, value); }
			remove { this.Events.RemoveHandler(EventRowIslandDataBinding, value); }
		}

		private static readonly Object EventRowIslandDataBinding = new Object();

		/// <summary>
		/// Raises the RowIslandDataBinding event.
		/// </summary>
		protected internal virtual void OnRowIslandDataBinding(RowIslandEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowIslandDataBinding] != null)
			{
				((RowIslandEventHandler)(this.Events[WebHierarchicalDataGrid.EventRowIslandDataBinding]))(this, e);
			}
		}

		#endregion //RowIslandDataBinding

		#region RowIslandDataBound
		
		/// <summary>
		/// Occurs when data binding of a row island has completed.
		/// </summary>
		/// <seealso cref="RowIslandEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowIslandDataBound")]
		public event RowIslandEventHandler RowIslandDataBound
		{
			add { this.Events.AddHandler(EventRowIslandDataBound, value); }
			remove { this.Events.RemoveHandler(EventRowIslandDataBound, value); }
		}
		private static readonly Object EventRowIslandDataBound = new Object();

		/// <summary>
		/// Raises the RowIslandDataBound event.
		/// </summary>
		protected internal virtual void OnRowIslandDataBound(RowIslandEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowIslandDataBound] != null)
			{
				((RowIslandEventHandler)(this.Events[WebHierarchicalDataGrid.EventRowIslandDataBound]))(this, e);
			}
		}

		#endregion //RowIslandDataBound

		#region RowIslandsPopulating
		
		/// <summary>
		/// Occurs before the row collection is populated and is cancelable.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowIslandsPopulating")]
		public event ContainerRowCancelEventHandler RowIslandsPopulating
		{
			add { this.Events.AddHandler(EventRowIslandsPopulating, value); }
			remove { this.Events.RemoveHandler(EventRowIslandsPopulating, value); }
		}
		private static readonly Object EventRowIslandsPopulating = new Object();

		/// <summary>
		/// Raises the RowIslandsPopulating event.
		/// </summary>
		protected internal virtual bool OnEventRowIslandsPopulating(ContainerRowCancelEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowIslandsPopulating] != null)
			{
				((ContainerRowCancelEventHandler)(this.Events[WebHierarchicalDataGrid.EventRowIslandsPopulating]))(this, e);

				// Returns the handler's Cancel flag. With no handlers, population is never
				// cancelled.
				return e.Cancel;
			}
			return false;
		}

		#endregion //RowIslandsPopulating

		#region RowIslandsPopulated
		/// <summary>
		/// Occurs when a band has been populated with rows.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowIslandsPopulated")]
		public event ContainerRowEventHandler RowIslandsPopulated
		{
			add { this.Events.AddHandler(EventRowIslandsPopulated, value); }
			remove { this.Events.RemoveHandler(EventRowIslandsPopulated, value); }
		}
		private static readonly Object EventRowIslandsPopulated = new Object();

		/// <summary>
		/// Raised when a band has been populated with rows.
		/// </summary>
		protected internal virtual void OnEventRowIslandsPopulated(ContainerRowEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowIslandsPopulated] != null)
			{
				((ContainerRowEventHandler)(this.Events[WebHierarchicalDataGrid.EventRowIslandsPopulated]))(this, e);
			}
		}

		#endregion //RowIslandsPopulated

		#region InitializeBand
		
		/// <summary>
		/// Occurs when a Band object receives its initial values.
		/// </summary>
		/// <seealso cref="InitializeBandEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_InitializeBand")]
		public event InitializeBandEventHandler InitializeBand
		{
			add { this.Events.AddHandler(EventInitializeBand, value); }
			remove { this.Events.RemoveHandler(EventInitializeBand, value); }
		}
		private static readonly Object EventInitializeBand = new Object();

		/// <summary>
		///  Raises the InitializeBand event.
		/// </summary>
		protected internal virtual void OnInitializeBand(BandEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventInitializeBand] != null)
			{
				((InitializeBandEventHandler)(this.Events[WebHierarchicalDataGrid.EventInitializeBand]))(this, e);
			}
		}

		#endregion //InitializeBand

		#region InitializeRow
		
		/// <summary>
		/// Occurs when a Data Row object receives its initial values.
		/// </summary>
		/// <seealso cref="InitializeRowEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_InitializeRow")]
		public event InitializeRowEventHandler InitializeRow
		{
			add { this.Events.AddHandler(EventInitializeRow, value); }
			remove { this.Events.RemoveHandler(EventInitializeRow, value); }
		}
		private static readonly Object EventInitializeRow = new Object();

		/// <summary>
		///  Raises the InitializeRow event.
		/// </summary>
		protected internal virtual void OnInitializeRow(RowEventArgs e)
		{
			if (this.HandlesInitializeRow)
				((InitializeRowEventHandler)(this.Events[WebHierarchicalDataGrid.EventInitializeRow]))(this, e);
		}

		internal bool HandlesInitializeRow { get { return this.Events[WebHierarchicalDataGrid.EventInitializeRow] != null; } }

		#endregion //InitializeRow

		#region ItemCommand
		
		/// <summary>
		/// Occurs when a command is raised by a control inside the grid.
		/// </summary>
		/// <seealso cref="ItemCommandEventHandler"/>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ItemCommand")]
		public event ItemCommandEventHandler ItemCommand
		{
			add { this.Events.AddHandler(EventItemCommand, value); }
			remove { this.Events.RemoveHandler(EventItemCommand, value); }
		}
		private static readonly Object EventItemCommand = new Object();

		/// <summary>
		///  Raises the ItemCommand event.
		/// </summary>
		protected internal virtual bool OnItemCommand(HandleCommandEventArgs e)
		{
			if (HandlesItemCommand)
			{
				((ItemCommandEventHandler)(this.Events[WebHierarchicalDataGrid.EventItemCommand]))(this, e);
				
				// Returns whether a handler marked the command as handled. With no handlers, this
				// is false.
				return e.Handled;
			}

			return false;
		}

		internal bool HandlesItemCommand { get { return this.Events[WebHierarchicalDataGrid.EventItemCommand] != null; } }

		#endregion //ItemCommand

		#region HeaderCheckBoxClicked
		
		/// <summary>
		/// Occurs when the user clicks the header check box in a column.
		/// </summary>
		/// <seealso cref="HeaderCheckBoxClickedEventHandler"/>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_HeaderCheckBoxClicked")]
		public event HeaderCheckBoxClickedEventHandler HeaderCheckBoxClicked
		{
			add { this.Events.AddHandler(EventHeaderCheckBoxClicked, value); }
			remove { this.Events.RemoveHandler(EventHeaderCheckBoxClicked, value); }
		}
		private static readonly Object EventHeaderCheckBoxClicked = new Object();

		/// <summary>
		///  Raises the OnHeaderCheckBoxClicked event.
		/// </summary>
		protected internal virtual void OnHeaderCheckBoxClicked(HeaderCheckBoxEventArgs e)
		{
			if (HandlesHeaderCheckBoxClicked)
				((HeaderCheckBoxClickedEventHandler)(this.Events[WebHierarchicalDataGrid.EventHeaderCheckBoxClicked]))(this, e);
		}

		internal bool HandlesHeaderCheckBoxClicked { get { return this.Events[WebHierarchicalDataGrid.EventHeaderCheckBoxClicked] != null; } }

		#endregion //HeaderCheckBoxClicked

		#region BandViewStateLoaded
		
		/// <summary>
		/// Occurs when the view state for a specific band is loaded on a PostBack.
		/// </summary>
		/// <seealso cref="BandViewStateLoadedEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_E_BandViewStateLoaded")]
		public event BandViewStateLoadedEventHandler BandViewStateLoaded
		{
			add { this.Events.AddHandler(EventBandViewStateLoaded, value); }
			remove { this.Events.RemoveHandler(EventBandViewStateLoaded, value); }
		}
		private bool HasBandViewStateLoadedHandled { get { return this.Events[WebHierarchicalDataGrid.EventBandViewStateLoaded] != null; } }

		private static readonly Object EventBandViewStateLoaded = new Object();

		/// <summary>
		/// Raises the BandViewStateLoaded event.
		/// </summary>
		protected internal virtual void OnBandViewStateLoaded(IBand band)
		{
			if (this.HasBandViewStateLoadedHandled)
				((BandViewStateLoadedEventHandler)(this.Events[WebHierarchicalDataGrid.EventBandViewStateLoaded]))(this, new BandEventArgs(band));
		}

		private void RaiseBandViewStateLoaded(IBand band)
		{
			this.OnBandViewStateLoaded(band);

			if (band.HasBands)
			{
				foreach (IBand childBand in band.Bands)
					this.RaiseBandViewStateLoaded(childBand);
			}
		}

		#endregion //BandViewStateLoaded

		#region RecreateBandTemplates
		
		/// <summary>
		/// Occurs on postbacks during Load, allowing band templates to be recreated.
		/// </summary>
		/// <seealso cref="RecreateBandTemplatesEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_E_RecreateBandTemplates")]
		public event RecreateBandTemplatesEventHandler RecreateBandTemplates
		{
			add { this.Events.AddHandler(EventRecreateBandTemplates, value); }
			remove { this.Events.RemoveHandler(EventRecreateBandTemplates, value); }
		}
		private bool HasRecreateBandTemplatesHandled { get { return this.Events[WebHierarchicalDataGrid.EventRecreateBandTemplates] != null; } }

		private static readonly Object EventRecreateBandTemplates = new Object();

		/// <summary>
		/// Raises the RecreateBandTemplates event.
		/// </summary>
		protected internal virtual void OnRecreateBandTemplates(IBand band)
		{
			if (this.HasRecreateBandTemplatesHandled)
				((RecreateBandTemplatesEventHandler)(this.Events[WebHierarchicalDataGrid.EventRecreateBandTemplates]))(this, new BandEventArgs(band));
		}

		private void RaiseRecreateBandTemplates(IBand band)
		{
			this.OnRecreateBandTemplates(band);

			if (band.HasBands)
			{
				foreach (IBand childBand in band.Bands)
					this.RaiseRecreateBandTemplates(childBand);
			}
		}

		#endregion //RecreateBandTemplates

		#region ContainerGridDataBinding
		
		/// <summary>
		/// Occurs just prior to <see cref="T:Infragistics.Web.UI.GridControls.ContainerGrid"/> doing any data binding. 	
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_E_ContainerGridDataBinding")]
		public event DataBindingEventHandler ContainerGridDataBinding
		{
			add { this.Events.AddHandler(EventContainerGridDataBinding, value); }
			remove { this.Events.RemoveHandler(EventContainerGridDataBinding, value); }
		}
		private bool HasDataBindingHandled { get { return this.Events[WebHierarchicalDataGrid.EventContainerGridDataBinding] != null; } }

		private static readonly Object EventContainerGridDataBinding = new Object();

		/// <summary>
		/// Raises the ContainerGridDataBinding event.
		/// </summary>
		protected internal virtual void OnContainerGridDataBinding(ContainerGrid grid, DataBindingEventArgs e)
		{
			if (this.HasDataBindingHandled)
				((DataBindingEventHandler)(this.Events[WebHierarchicalDataGrid.EventContainerGridDataBinding]))(grid, e);
		}

		#endregion //ContainerGridDataBinding

		#region RowExpanded

		/// <summary>
		/// Occurs when any row in the hierarchical grid is expanded.
		/// </summary>
		/// <seealso cref="ContainerRowEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowExpanded")]
		public event ContainerRowEventHandler RowExpanded
		{
			add { this.Events.AddHandler(EventRowExpanded, value); }
			remove { this.Events.RemoveHandler(EventRowExpanded, value); }
		}

		private static readonly Object EventRowExpanded = new Object();

		/// <summary>
		/// Raises the RowExpanded event.
		/// </summary>
		protected internal virtual void OnEventRowExpanded(ContainerGridRecord row)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowExpanded] != null)
			((ContainerRowEventHandler)(this.Events[WebHierarchicalDataGrid.EventRowExpanded]))(row.OwnerControl, new ContainerRowEventArgs(row));
		}

		#endregion //RowExpanded

		#region RowCollapsed
		
		/// <summary>
		/// Occurs when a row in the hierarchical grid is collapsed.
		/// </summary>
		/// <seealso cref="ContainerRowEventHandler"/>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_RowCollapsed")]
		public event ContainerRowEventHandler RowCollapsed
		{
			add { this.Events.AddHandler(EventRowCollapsed, value); }
			remove { this.Events.RemoveHandler(EventRowCollapsed, value); }
		}

		private static readonly Object EventRowCollapsed = new Object();

		/// <summary>
		/// Raises the RowCollapsed event.
		/// </summary>
		protected internal virtual void OnEventRowCollapsed(ContainerGridRecord row)
		{
			if (this.Events[WebHierarchicalDataGrid.EventRowCollapsed] != null)
			((ContainerRowEventHandler)(this.Events[WebHierarchicalDataGrid.EventRowCollapsed]))(row.OwnerControl, new ContainerRowEventArgs(row));
		}

		#endregion //RowCollapsed

		#region GroupedRowInitialized
		/// <summary>
		/// Occurs when a GroupedRecord object receives its initial values.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WHDG_E_GroupedRowInitialized")]
		public event GroupedRowInitializedEventHandler GroupedRowInitialized
		{
			add { this.Events.AddHandler(EventGroupedRowInitialized, value); }
			remove { this.Events.RemoveHandler(EventGroupedRowInitialized, value); }
		}
		private static readonly Object EventGroupedRowInitialized = new Object();

		/// <summary>
		/// Raised when a GroupedRecord object receives its initial values.
		/// </summary>
		protected internal virtual void OnEventGroupedRowInitialized(ContainerGrid grid, GroupedRecord row)
		{
			if (this.Events[WebHierarchicalDataGrid.EventGroupedRowInitialized] != null)
				((GroupedRowInitializedEventHandler)(this.Events[WebHierarchicalDataGrid.EventGroupedRowInitialized]))(grid, new GroupedRowEventArgs(row));
		}

		#endregion //GroupedRowInitialized

		#endregion //Events

		#region Interface handling

		#region Activation

		#region ActiveCellChanged

		/// <summary>
		/// Event raised when Activation behavior is used and the active cell changes.
		/// </summary>
		[GridBehavior(typeof(Activation))]
		[DisplayName("Activation.ActiveCellChanged")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_ActiveCellChanged")]
		public event ActiveCellChangedEventHandler ActiveCellChanged
		{
			add { GridView.GridEvents.AddHandler(WebDataGrid.EventActiveCellChangedID, value); }
			remove { GridView.GridEvents.RemoveHandler(WebDataGrid.EventActiveCellChangedID, value); }
		}
		#endregion // ActiveCellChanged

		#region ActiveGroupedRowChanged

		/// <summary>
		/// Event raised when Activation behavior is used and the active grouped row changes.
		/// </summary>
		[GridBehavior(typeof(Activation))]
		[DisplayName("Activation.ActiveGroupedRowChanged")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_ActiveGroupedRowChanged")]
		public event ActiveGroupedRowChangedEventHandler ActiveGroupedRowChanged
		{
			add { GridView.GridEvents.AddHandler(ContainerGrid.EventActiveGroupedRowChangedID, value); }
			remove { GridView.GridEvents.RemoveHandler(ContainerGrid.EventActiveGroupedRowChangedID, value); }
		}
		#endregion // ActiveGroupedRowChanged

		#endregion // Activation

		#region ColumnMoving

		#region Events

		internal static readonly Object EventColumnMovedID = new Object();
		internal static readonly Object EventColumnResizedID = new Object();

		#region ColumnMoved

		/// <summary>
		/// Event raised when ColumnMoving behavior is used.
		/// </summary>
		[GridBehavior(typeof(ColumnMoving))]
		[DisplayName("ColumnMoving.ColumnMoved")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnMoved")]
		public event ColumnMovedEventHandler ColumnMoved
		{
			add
			{
				// ColumnMoved is registered on both the container grid and this control, so the
				// event is raised for root-level and band-level moves.
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventColumnMovedID, value);
				this.Events.AddHandler(WebHierarchicalDataGrid.EventColumnMovedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnMovedID, value);
				this.Events.RemoveHandler(WebHierarchicalDataGrid.EventColumnMovedID, value);
			}
		}
		#endregion // ColumnMoved

		#endregion // Events

		#region OnColumnMoved

		/// <summary>
		/// Raises the ColumnMoved event.
		/// </summary>
		protected internal virtual void OnColumnMoved(IBand band, ColumnMovingEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventColumnMovedID] != null)
				((ColumnMovedEventHandler)(this.Events[WebHierarchicalDataGrid.EventColumnMovedID]))(band, e);
		}

		#endregion // OnColumnMoved

		#endregion // ColumnMoving

		#region ColumnResizing

		#region Events

		#region ColumnResized

		/// <summary>
		/// Event raised when ColumnResizing behavior is used.
		/// </summary>
		[GridBehavior(typeof(ColumnResizing))]
		[DisplayName("ColumnResizing.ColumnResized")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnResized")]
		public event ColumnResizedEventHandler ColumnResized
		{
			add
			{
				// Like ColumnMoved, the handler is kept in both event lists.
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventColumnResizedID, value);
				this.Events.AddHandler(WebHierarchicalDataGrid.EventColumnResizedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnResizedID, value);
				this.Events.RemoveHandler(WebHierarchicalDataGrid.EventColumnResizedID, value);
			}
		}
		#endregion // ColumnResized

		#endregion // Events

		#region OnColumnResized

		/// <summary>
		/// Raises the ColumnResized event.
		/// </summary>
		protected internal virtual void OnColumnResized(IBand band, ColumnResizingEventArgs e)
		{
			if (this.Events[WebHierarchicalDataGrid.EventColumnResizedID] != null)
				((ColumnResizedEventHandler)(this.Events[WebHierarchicalDataGrid.EventColumnResizedID]))(band, e);
		}

		#endregion // OnColumnResized

		#endregion // ColumnResizing

		#region Updating

		#region Events

		#region RowUpdating

		/// <summary>
		/// Event raised when Editing behavior is used and a Active row of the grid is about to be updated.
		/// </summary>
		[GridBehavior(typeof(EditingCore))]
		[DisplayName("EditingCore.RowUpdating")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Updating_E_RowUpdating")]
		public event RowUpdatingHandler RowUpdating
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventRowUpdatingID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowUpdatingID, value);
			}
		}
		#endregion // RowUpdating

		#region RowUpdated

		/// <summary>
		/// Event raised when Editing behavior is used and a Active row of the grid has been updated.
		/// </summary>
		[GridBehavior(typeof(EditingCore))]
		[DisplayName("EditingCore.RowUpdated")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Updating_E_RowUpdated")]
		public event RowUpdatedHandler RowUpdated
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventRowUpdatedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowUpdatedID, value);
			}
		}
		#endregion // RowUpdated

		#endregion // Events

		#endregion // Updating

		#region Deleting

		#region Events

		#region RowsDeleting

		/// <summary>
		/// Event raised when Editing behavior is used and rows of the grid are about to be deleted.
		/// </summary>
		[GridBehavior(typeof(EditingCore))]
		[DisplayName("EditingCore.RowsDeleting")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Deleting_E_RowDeleting")]
		public event RowDeletingHandler RowsDeleting
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventRowDeletingID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowDeletingID, value);
			}
		}
		#endregion // RowsDeleting

		#region RowDeleted

		/// <summary>
		/// Event raised when Editing behavior is used and a row of the grid has been deleted.
		/// </summary>
		[GridBehavior(typeof(EditingCore))]
		[DisplayName("EditingCore.RowDeleted")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Deleting_E_RowDeleted")]
		public event RowDeletedHandler RowDeleted
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventRowDeletedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowDeletedID, value);
			}
		}
		#endregion // RowDeleted

		#endregion // Events

		#endregion // Deleting

		#region AddNewRow

		#region Events

		#region RowAdding

		/// <summary>
		/// Event raised when Editing behavior is used and a new row of the grid is about to be added.
		/// </summary>
		[GridBehavior(typeof(EditingCore))]
		[DisplayName("EditingCore.RowAdding")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_AddNewRow_E_RowAdding")]
		public event RowAddingHandler RowAdding
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventRowAddingID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowAddingID, value);
			}
		}
		#endregion // RowAdding

		#region RowAdded

		/// <summary>
		/// Event raised when Editing behavior is used and a new row of the grid has been added.
		/// </summary>
		[GridBehavior(typeof(EditingCore))]
		[DisplayName("EditingCore.RowAdded")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_AddNewRow_E_RowAdded")]
		public event RowAddedHandler RowAdded
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventRowAddedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowAddedID, value);
			}
		}
		#endregion // RowAdded

		#endregion // Events

		#endregion // AddNewRow

		#region SummaryRow

		#region Events

		#region CalculateCustomSummary

		/// <summary>
		/// Event raised when 'Summary' feature is used and a CustomSummaryOperand is added.
		/// </summary>
		[GridBehavior(typeof(SummaryRow))]
		[DisplayName("SummaryRow.CalculateCustomSummary")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CalculateCustomSummary")]
		public event CalculateCustomSummaryHandler CalculateCustomSummary
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventCalculateCustomSummaryID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventCalculateCustomSummaryID, value);
			}
		}
		#endregion //CalculateCustomSummary

		#region CalculateSummary

		/// <summary>
		/// Event raised when 'Summary' feature is used.
		/// </summary>
		[GridBehavior(typeof(SummaryRow))]
		[DisplayName("SummaryRow.CalculateSummary")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CalculateSummary")]
		public event CalculateCustomSummaryHandler CalculateSummary
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventCalculateSummaryID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventCalculateSummaryID, value);
			}
		}
		#endregion // CalculateSummary

		#region SummaryCalculated

		/// <summary>
		/// Event raised when summaries for a given column have been calculated based on the displayed rows in a grid.
		/// </summary>
		[GridBehavior(typeof(SummaryRow))]
		[DisplayName("SummaryRow.SummaryCalculated")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_SummaryCalculated")]
		public event SummaryCalculatedHandler SummaryCalculated
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventSummaryCalculatedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventSummaryCalculatedID, value);
			}
		}
		#endregion // SummaryCalculated

		#endregion // Events

		#endregion // SummaryRow

		#region Filtering

		#region Events

		#region DataFiltering

		/// <summary>
		/// Event raised when Filtering behavior is used and a data bound filtering is about to occur.
		/// </summary>
		[GridBehavior(typeof(Filtering))]
		[DisplayName("Filtering.DataFiltering")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_DataFiltering")]
		public event DataFilteringHandler DataFiltering
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventDataFilteringID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventDataFilteringID, value);
			}
		}
		#endregion //DataFiltering

		#region DataFiltered

		/// <summary>
		/// Event raised when Filtering behavior is used and a data bound filtering has occurred.
		/// </summary>
		[GridBehavior(typeof(Filtering))]
		[DisplayName("Filtering.DataFiltered")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_DataFiltered")]
		public event DataFilteredHandler DataFiltered
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventDataFilteredID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventDataFilteredID, value);
			}
		}
		#endregion //DataFiltered

		#region PopulateUniqueFilterValues

		/// <summary>
		/// Event raised when Filtering behavior is used and a list with options for the filter drop down is populated.
		/// </summary>
		[GridBehavior(typeof(Filtering))]
		[DisplayName("Filtering.PopulateUniqueFilterValues")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_PopulateUniqueFilterValues")]
		public event PopulateUniqueFilterValuesHandler PopulateUniqueFilterValues
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventPopulateUniqueFilterValuesID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventPopulateUniqueFilterValuesID, value);
			}
		}
		#endregion //PopulateUniqueFilterValues

		#endregion // Events

		#endregion // Filtering

		#region Paging

		#region Events

		#region PageIndexChanged

		/// <summary>
		/// Event raised when Paging behavior is used and a requested page is loaded
		/// </summary>
		[GridBehavior(typeof(Paging))]
		[DisplayName("Paging.PageIndexChanged")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_PageIndexChanged")]
		public event PageIndexChangedHandler PageIndexChanged
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventPageChangedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventPageChangedID, value);
			}
		}
		#endregion // PageIndexChanged

		#endregion // Events

		#endregion // Paging

		#region Selection

		#region Events

		#region CellSelectionChanged

		/// <summary>
		/// Event raised when Selection behavior is used and some new cells are selected.
		/// </summary>
		[GridBehavior(typeof(Selection))]
		[DisplayName("Selection.CellSelectionChanged")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CellSelectionChanged")]
		public event SelectedCellEventHandler CellSelectionChanged
		{
			add { GridView.GridEvents.AddHandler(WebDataGrid.EventCellSelectionChangedID, value); }
			remove { GridView.GridEvents.RemoveHandler(WebDataGrid.EventCellSelectionChangedID, value); }
		}
		#endregion // CellSelectionChanged

		#region RowSelectionChanged

		/// <summary>
		/// Event raised when Selection behavior is used and some new rows are selected.
		/// </summary>
		[GridBehavior(typeof(Selection))]
		[DisplayName("Selection.RowSelectionChanged")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_RowSelectionChanged")]
		public event SelectedRowEventHandler RowSelectionChanged
		{
			add { GridView.GridEvents.AddHandler(WebDataGrid.EventRowSelectionChangedID, value); }
			remove { GridView.GridEvents.RemoveHandler(WebDataGrid.EventRowSelectionChangedID, value); }
		}
		#endregion // RowSelectionChanged

		#region ColumnSelectionChanged

		/// <summary>
		/// Event raised when Selection behavior is used and some new columns are selected.
		/// </summary>
		[GridBehavior(typeof(Selection))]
		[DisplayName("Selection.ColumnSelectionChanged")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_ColumnSelectionChanged")]
		public event SelectedColumnEventHandler ColumnSelectionChanged
		{
			add { GridView.GridEvents.AddHandler(WebDataGrid.EventColumnSelectionChangedID, value); }
			remove { GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnSelectionChangedID, value); }
		}
		#endregion // ColumnSelectionChanged

		#endregion // Events

		#endregion // Selection

		#region Sorting

		#region Events

		#region ColumnSorted

		/// <summary>
		/// Event raised when Sorting behavior is used and after the grid is sorted on some column(s).
		/// </summary>
		[GridBehavior(typeof(Sorting))]
		[DisplayName("Sorting.ColumnSorted")]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnSorted")]
		public event ColumnSortedHandler ColumnSorted
		{
			add
			{
				this.GridView.GridEvents.AddHandler(WebDataGrid.EventColumnSortedID, value);
			}
			remove
			{
				this.GridView.GridEvents.RemoveHandler(WebDataGrid.EventColumnSortedID, value);
			}
		}
		#endregion // ColumnSorted

		#endregion // Events

		#endregion // Sorting

		#region IPostBackDataHandler Members
		/// <summary>
		/// Processes the posted data for the grid once all child controls have processed theirs.
		/// </summary>
		/// <param name="postDataKey">The key identifier for the control.</param>
		/// <param name="postCollection">The collection of all incoming name values.</param>
		/// <returns>True if the state of the grid changed.</returns>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// Defers the grid's own post-data handling until every child control has handled its
			// post data, which is counted in loadPostDataChildCounter. Until then the key and
			// collection are kept in postDataKeyInternal and postCollectionInternal, and true is
			// returned so ASP.NET still queues RaisePostDataChangedEvent for this control.
			if (loadPostDataChildCounter == this.Controls.Count)
				return this.RunBot.HandleLoadPostData(postDataKey, postCollection);

			postDataKeyInternal = postDataKey;
			postCollectionInternal = postCollection;
			return true;
		}

		// set to true when RaisePostDataChangedEvent method of the WHDG is processed - and is ready to be invoked by the other IPostDataHandlers.
		bool _raisePostDataChangedProcessed;
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			// Runs the grid's post-data-changed step only after all child controls have raised
			// theirs, and at most once per request. _raisePostDataChangedProcessed stops the later
			// invocations that child handlers may trigger.
			if (raisePostDataChangedEventChildCounter == this.Controls.Count && _raisePostDataChangedProcessed == false)
			{
				this.RaisePostDataChangedEvent();
				_raisePostDataChangedProcessed = true;
			}
		}
		#endregion

		#region State Management
		/// <summary>
		/// Starts state-management.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_columnsCollection != null)
				((IStateManager)this.Columns).TrackViewState();
			if (_bands != null)
				((IStateManager)this.Bands).TrackViewState();
			if (_behaviors != null)
				((IStateManager)this.Behaviors).TrackViewState();
			if (_groupingSettings != null)
				((IStateManager)this.GroupingSettings).TrackViewState();
			if (_autoPostBackFlags != null)
				((IStateManager)this.AutoPostBackFlags).TrackViewState();
		}

		/// <summary>
		/// Loads ViewState information.
		/// </summary>
		/// <param name="savedState">An object containing values to be loaded.</param>
		protected override void LoadViewState(object savedState)
		{
			// Slot order must match SaveViewState: 0 base, 1 columns, 2 behaviors, 3 bands, 4
			// container grid, 5 auto-postback flags, 6 data-source kind flag.
			ArrayList viewStateArray = (ArrayList)savedState;
			base.LoadViewState(viewStateArray[0]);
			if (viewStateArray[1] != null)
				((IStateManager)this.Columns).LoadViewState(viewStateArray[1]);
			if (viewStateArray[2] != null)
				((IStateManager)this.Behaviors).LoadViewState(viewStateArray[2]);
			if (viewStateArray[3] != null)
			{
				((IStateManager)this.Bands).LoadViewState(viewStateArray[3]);
				// BandViewStateLoaded is raised for each band in the tree, but only when band
				// state was actually restored.
				this.RaiseBandViewStateLoaded(this);
			}
			if (viewStateArray[4] != null)
				((IStateManager)this.GridView).LoadViewState(viewStateArray[4]);
			if (viewStateArray[5] != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(viewStateArray[5]);
			
			if (viewStateArray[6] != null)
			{
				SourceIsDSOrWHDS = (bool)viewStateArray[6];
			}
			else
			{				
				SourceIsDSOrWHDS = false;
			}
			((HierarchicalGridBot)this.RunBot).LoadClientStateForBands();

		}
		
		/// <summary>
		/// Saves ViewState information.
		/// </summary>
		/// <returns>An object that contains state-related values.</returns>
		protected override object SaveViewState()
		{
			// savingViewState is set while the slots are produced, so that code called during
			// saving can detect it.
			this.savingViewState = true;

			ArrayList viewStateArray = new ArrayList();
			if (_gridView != null)
			{
				List<string> expanded = new List<string>();
				_gridView.VisitExpandedRows(new List<object>(), expanded, false);
				this.ExpandedRowPaths = expanded.ToArray();
			}

			viewStateArray.Add(base.SaveViewState());
			viewStateArray.Add(_columnsCollection != null ? ((IStateManager)this.Columns).SaveViewState() : null);
			viewStateArray.Add(_behaviors != null ? ((IStateManager)this.Behaviors).SaveViewState() : null);
			viewStateArray.Add(_bands != null ? ((IStateManager)this.Bands).SaveViewState() : null);
			viewStateArray.Add(_gridView != null ? ((IStateManager)this.GridView).SaveViewState() : null);
			viewStateArray.Add(_autoPostBackFlags != null ? ((IStateManager)this.AutoPostBackFlags).SaveViewState() : null);

			Type dsType = GetDataSource()!=null ? GetDataSource().GetType() : null;
			bool isDSOrWHDS = dsType == typeof(System.Data.DataSet) || dsType == typeof(WebHierarchicalDataSource);

			// The actual data-source kind is recorded only on a first request with data view state
			// enabled. On later requests, the previously loaded value is carried forward, because
			// the source may not be set then.
			if (EnableDataViewState == true && !Page.IsPostBack)
			{
				viewStateArray.Add(isDSOrWHDS);
			}
			else
			{
				viewStateArray.Add(SourceIsDSOrWHDS);
			}

			this.savingViewState = false;

			return viewStateArray;
		}

		#endregion

		internal bool SourceIsDSOrWHDS { get; set; }

		/// <summary>
		/// The paths of the rows expanded when the grid last rendered, kept until a post collapses
		/// them.
		/// </summary>
		internal string[] ExpandedRowPaths
		{
			get { return (string[])this.ViewState["ExpandedRows"]; }
			set { this.ViewState["ExpandedRows"] = value; }
		}
		void IBand.OnLoad()
		{
		}

		void IBand.OnUnLoad()
		{
		}

		#region ITemplateCollection members
		/// <summary>
		/// Gets a collection that contains the templates of the grid.
		/// It is valid only for ContainerGrid.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty), LocalizedDescription("LD_P_Templates")]
		public System.Web.UI.ControlCollection Templates
		{
			get { return this.GridView.Templates; }
		}

		/// <summary>
		/// Gets or sets the template rendered when the grid has no rows.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable( false )]
		public ITemplate EmptyRowsTemplate
		{
			get { return this.GridView.EmptyRowsTemplate; }
			set {this.GridView.EmptyRowsTemplate = value; }
		}

		/// <summary>
		/// Gets or sets the template rendered when an error occurs during data binding.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public ITemplate ErrorTemplate
		{
			get { return this.GridView.ErrorTemplate; }
			set { this.GridView.ErrorTemplate = value; }
		}
		#endregion //ITemplateCollection members

		#region Processing Callback
		/// <summary>
		/// Defines hidden columns' css classes over the grid and its band.
		/// </summary>
		protected virtual void GenerateHiddenCssClasses(IBand band)
		{
			foreach (ControlDataField field in band.Columns)
			{
				// On full requests, hidden-column classes are always registered. During AJAX
				// requests, they are registered only for callbacks, and only for columns that do
				// not have a class yet. Columns whose hidden setting is Default get no class.
				if (!AppSettings.IsAjaxPostBack ||
					(this.RunBot.IsCallback && string.IsNullOrEmpty(field.HiddenCssClass)))
				{
					if (field.HiddenInternal != DefaultableBoolean.Default)
					{
						field.HiddenCssClass = AppSettings.AppStylingManager.CssRegistry.Add(string.Format("{0}", field.HiddenInternal == DefaultableBoolean.True ? "display:none;" : string.Empty), null);
					}
				}
			}

			foreach (IBand childBand in band.Bands)
			{
				GenerateHiddenCssClasses(childBand);
			}
		}
		/// <summary>
		/// Renders the Grid in response to the callback.
		/// </summary>
		/// <param name="callbackObject">The <see cref="CallbackObject"/> allows easy way to communicate between client and server by passing data to the server and returning a string.</param>
		protected override void CallbackRender(CallbackObject callbackObject)
		{
			if (this._gridView!= null)
			{
				// Child grid script descriptors must be registered before the base render runs.
				// This is done only if the container grid exists.
				this.GridView.RegisterScriptDescriptorsForChildGrids();
			}

			// The callback result lists, in this fixed order: client state, the rendered markup,
			// and the serialized style block. The hidden-column classes are generated before the
			// style block, so it includes them.
			base.CallbackRender(callbackObject);
			//CLIENTSTATE
			StringBuilder sb = new StringBuilder();
			((IClientState)this.RunBot).WriteClientState(sb);

			
			callbackObject.ReturnList.Add(sb.ToString());

			System.IO.StringWriter stw = new System.IO.StringWriter();
			System.Web.UI.HtmlTextWriter htw = new System.Web.UI.HtmlTextWriter(stw);
			this.RunBot.HandleRenderContents(htw, this.Renderer);
			callbackObject.ReturnList.Add(stw.ToString());

			GenerateHiddenCssClasses(this);

			callbackObject.ReturnList.Add(BaseGrid.JavaScriptSerializer.Serialize(AppSettings.AppStylingManager.CssRegistry.GetStyleBlock(Page, false)));
		}

		internal void ProcessCallBack(string type, Dictionary<string, object> actionInfo)
		{
			if (type == "moveCol")
			{
				IBand band = GetBandFromStringAddress(actionInfo["bandAdr"] as string);
				if (band != null && band.Columns.Count > 0)
				{
					Dictionary<string, object> colInfo = actionInfo["moveInfo"] as Dictionary<string, object>;
					ControlDataField sourceColumn = GridView.FindInternalColumn(band.Columns, (string)colInfo["SourceColumn"]);
					int index = (int)colInfo["TargetIndex"];
					int origIndex = (int)colInfo["OriginalIndex"];

					ColumnMovingEventArgs e = new ColumnMovingEventArgs(sourceColumn, origIndex);

					// When a column moves to the right, its removal shifts the later positions
					// down by one. For example, moving from 1 to target 4 gives VisibleIndex 3.
					if (index > origIndex)
					{
						index--; // start counting indexes at 0 not 1
					}

					sourceColumn.VisibleIndex = index;
					OnColumnMoved(band, e);
				}
			}
			else if (type == "resizeCol")
			{
				IBand band = GetBandFromStringAddress(actionInfo["bandAdr"] as string);
				
				if (band != null && band.Columns.Count > 0)
				{
					Dictionary<string, object> colInfo = actionInfo["resizeInfo"] as Dictionary<string, object>;
					GridField sourceColumn = (GridField)GridView.FindInternalColumn(band.Columns, (string)colInfo["SourceColumn"]);
					object newSize = actionInfo["newSize"];
					// All columns listed in ResizedColumns receive the same new pixel width.
					// Entries not found in the band are skipped.
					Unit width = Unit.Pixel((int)actionInfo["newSize"]);
					object[] resizedCols = (object[])colInfo["ResizedColumns"];
					GridField[] resColumns = new GridField[resizedCols.Length];
					for (int i = 0; i < resizedCols.Length; i++)
					{
						resColumns[i] = (GridField)GridView.FindInternalColumn(band.Columns, (string)resizedCols[i]);
					}

					object[] originalWidths = (object[])colInfo["OriginalWidths"];
					Unit[] origWidths = new Unit[originalWidths.Length];
					for (int j = 0; j < originalWidths.Length; j++)
					{
						origWidths[j] = Unit.Parse((string)originalWidths[j]);
					}

					ColumnResizingEventArgs e = new ColumnResizingEventArgs(sourceColumn, resColumns, origWidths);

					for (int i = 0; i < resColumns.Length; i++)
					{
						if (resColumns[i] != null)
						{
							resColumns[i].Width = width;
						}
					}
					OnColumnResized(band, e);
				}
			}
		}

		private IBand GetBandFromStringAddress(string bandAdr)
		{
			// Band addresses are '_'-separated child indexes, with a leading root segment that is
			// ignored. For example, "0_2_1" resolves to Bands[2].Bands[1]. The root's own address
			// is "0".
			string[] adrArr = bandAdr.Split(new char[] { '_' });
			IBand resultBand = null;
			for (int i = 0; i < adrArr.Length; i++)
			{
				if (i == 0)
				{
					resultBand = this;
				}
				else
				{
					resultBand = resultBand.Bands[int.Parse(adrArr[i])];
				}
			}
			return resultBand;
		}
		#endregion

		#region IOptimizeStateSupport Members

		/// <summary>
		/// Returns true, as the WebHierarchicalDataGrid supports the optimize collections property and will save only the rows/columns which changed.
		/// </summary>
		protected internal override bool IsOptimizeCollectionsStateSupported
		{
			get { return true; }
		}
		#endregion

		#region Grid Methods

		#region ExpandAll
		/// <summary>
		/// Expands all child grids of the data grid, recursively.
		/// </summary>
		public void ExpandAll()
		{
			// Only the top-level rows are iterated. The deeper levels are expanded through
			// ExpandChildren.
			foreach (ContainerGridRecord item in GridView.Rows)
			{
				item.ExpandChildren();
			}
		}
		#endregion //ExpandAll

		#region CollapseAll
		/// <summary>
		/// Collapses all child grids of the rows in the data grid.
		/// </summary>
		public void CollapseAll()
		{
			// Only the top-level rows are iterated. Their child grids are collapsed through
			// CollapseChildren.
			foreach (ContainerGridRecord item in GridView.Rows)
			{
				item.CollapseChildren();
			}
		}
		#endregion //CollapseAll

		#region ClearDataSource

		/// <summary>
		/// Clears the DataSource and DataSourceID of the hierarchical data grid.
		/// </summary>
		public void ClearDataSource()
		{
			GridView.ClearDataSource();
			Bands.Clear();
			DataSource = String.Empty;
			DataSourceID = String.Empty;
		}

		#endregion //ClearDataSource

		#endregion //Grid Methods
		#region EnsureTemplates
		/// <summary>
		/// Reinitializes the templates in the grid.
		/// </summary>
		public override void EnsureTemplates()
		{
            // Check for presence of data view state.              
            if ( Page != null && Page.IsPostBack && EnableDataViewState ) 
            {                    
                // If this feature is requested and data is in viewstate,
                // call ensure templates (re-init). Otherwise it will explicitly be 
                // done within DataBind.                        
                this.GridView.EnsureTemplates();
            }
        }
		#endregion
		#endregion //Interface handling
	}
}
