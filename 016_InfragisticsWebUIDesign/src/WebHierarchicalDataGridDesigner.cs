#region Using directives

using System;
using System.Data;
using System.Reflection;


using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Web.Security;
using System.Drawing;
using System.Drawing.Design;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;
using System.Collections.Generic;


#endregion // Using directives

namespace Infragistics.Web.UI.Design
{
	public class WebHierarchicalDataGridDesigner : HierararchicalDataBoundControlMainDesigner,
		IProvideDesignerUIInfo, IProvideHierarchicalCollectionInfo, IProvideCollectionInfo, IGridDesignerEditorProviders
	{
		#region Fields

		// the 'root level' hierarchical grid
		private WebHierarchicalDataGrid _hierarchicalGrid;

		// the 'current level', which indicates the band/grid that the next column/band/behavior editors should edit the collections on
		private IBand _activeBand;

		private TemplateGroupCollection _templateGroups;
		private string _captionText;

		// The groupField who's collection editor to which we need to pass the column collection of the currently selected band.
		private GroupField _groupFieldWhoseColEdit;

		/// <summary>
		/// This is set to avoid an infinite loop situation when in the PreFilterEvents event, we are trying to remove all the events
		/// </summary>
		private bool _dontFilterEvents;

		// The current view's template group.  We keep track of this so that OnExitTemplateEditingMode can get called, and then EnterTemplateEditingMode
		// to get called again.
		private TemplateGroup _currentTemplateGroup;

		#endregion //Fields

		#region Schema caching
		private Dictionary<String, DataFieldCollection> _schemaCache = new Dictionary<String, DataFieldCollection>();
		#endregion // Schema caching cache

		#region Initialize

		// Initializes the designer's View.  The parent, ControlDesigner, sets up the dom but the webhierarchicalgrid's
		// userdata object doesn't get loaded with the current view so we need to do it.
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			_hierarchicalGrid = (WebHierarchicalDataGrid)component;
			
			// Template editing is enabled before the view lookup so that template groups are
			// available once the view raises its events.
			this.SetViewFlags(ViewFlags.TemplateEditing, true);
			IDictionary userData = ((IControlDesignerAccessor)_hierarchicalGrid).UserData;

            // use the MWD_ element first
			IControlDesignerView MWDView = userData["MWD_WebElementDesigner"] as IControlDesignerView;
			// The MWD view is preferred; the VWD site is used only when the MWD entry is absent.
			if (MWDView == null)
			{
				// If the MWD elemnet wasnt found try the VWD element 
				object value = userData["VisualWebDeveloper_ControlDesignerSite"];
				if (value is IControlDesignerView)
				{
					MWDView = value as IControlDesignerView;
				}
			}

			if (MWDView != null)
			{
				// Without either view, template-group changes never raise the enter or exit
				// events.
				MWDView.ViewEvent += new ViewEventHandler(OnViewEvent);
			}
		}

		#endregion //Initialize

		#region ActionLists

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection col = new DesignerActionListCollection();
				col.AddRange(base.ActionLists);
				col.Add(new HierarchicalGridDesignerActionList(this));

				return col;
			}
		}

		#endregion // ActionLists

		#region "Editing commands"

		// Called when click the smart-tag editor column item
		internal void CallOnEditColumns()
		{
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditColumns);
			editor.EditComponent(this.Component);
		}

		internal void OnEditBandsClick()
		{
			// edit the Bands collection of 'current' hierchical grid - always the root grid to start with - the designer of the root grid
			// is not sophisticated enough to know which Band level of the hier. grid has focus at the design surface.
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditBands);
			editor.EditComponent(this.Component);
		}

		internal void OnEditBehaviorsClick()
		{
			// Behavior editing always starts at the root grid, whatever band was active before.
			ActiveBand = _hierarchicalGrid;
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditBehaviors);
			editor.EditComponent(this.Component);
		}

		internal void OnEditTemplatesClick()
		{
			ComponentEditorBase editor = new ComponentEditorBase(ComponentEditorCommand.EditTemplateCollection);
			editor.EditComponent(this.Component);
		}

		// backwards compatible name for grid designer's smart tag entry
		internal void OnEditEditorProviders(object sender, EventArgs e)
		{
			ComponentEditorBase editor =new ComponentEditorBase(ComponentEditorCommand.EditEditorProviders);
			editor.EditComponent(this.Component);
		}

		#endregion // "Editor Command" methods

		#region TemplateGroups

		#region Hierarchy support

		#region FillBehaviorTemplateArray

		private void FillBehaviorTemplateArray(GridBehaviorCollection behaviors, ArrayList behaviorTemplates)
		{
			for (int i = 0; i < behaviors.Count; i++)
			{
				InitializeBehavior(behaviors[i]);

				ITemplateBehavior itiplBehavior = behaviors[i] as ITemplateBehavior;
				if (null != itiplBehavior)
				{
					string[] names = itiplBehavior.GetTemplateNames();
					// GetTemplateNames returns a flat array of pairs: even index is the template
					// property name, the following odd index is its display text. An odd-length
					// array would read past the end on the last pair.
					for (int nTemplate = 0; nTemplate < names.Length; nTemplate += 2)
						behaviorTemplates.Add(new Triplet(itiplBehavior, names[nTemplate], names[nTemplate + 1]));
				}

				IGridBehaviorContainer container = behaviors[i] as IGridBehaviorContainer;
				if (null != container)
					FillBehaviorTemplateArray(container.Behaviors, behaviorTemplates);
			}
		}

		#endregion // FillBehaviorTemplateArray

		#region FillBandTemplateArray

		private void FillBandTemplateArray(IBand band)
		{
			for (int nColumn = 0; nColumn < band.Columns.Count; nColumn++)
			{
				if (band.Columns[nColumn] is TemplateDataField)
				{
					string groupDescriptor = string.Format(SR.GetString("BandColumnFormatString"), nColumn, band.Key, ((ControlDataField)band.Columns[nColumn]).Key);
										
					TemplateGroup TG = new TemplateGroup(groupDescriptor);
				
					TemplateDefinition tdItemTemplate = new TemplateDefinition(this, SR.GetString("ItemTemplate"), band.Columns[nColumn], "ItemTemplate");
					tdItemTemplate.SupportsDataBinding = true;
					TG.AddTemplateDefinition(tdItemTemplate);

					TemplateDefinition tdAlternatingItemTemplate = new TemplateDefinition(this, SR.GetString("AlternatingItemTemplate"), band.Columns[nColumn], "AlternatingItemTemplate");
					tdAlternatingItemTemplate.SupportsDataBinding = true;
					TG.AddTemplateDefinition(tdAlternatingItemTemplate);

					TemplateDefinition tdHeaderTemplate = new TemplateDefinition(this, SR.GetString("HeaderTemplate"), band.Columns[nColumn], "HeaderTemplate");
					tdHeaderTemplate.SupportsDataBinding = true;
					TG.AddTemplateDefinition(tdHeaderTemplate);

					TemplateDefinition tdFooterTemplate = new TemplateDefinition(this, SR.GetString("FooterTemplate"), band.Columns[nColumn], "FooterTemplate");
					tdFooterTemplate.SupportsDataBinding = true;
					TG.AddTemplateDefinition(tdFooterTemplate);

					_templateGroups.Add(TG);
				}
			}

			for (int nBand = 0; nBand < band.Bands.Count; nBand++)
				FillBandTemplateArray(band.Bands[nBand]);
		}

		#endregion // FillBandTemplateArray
	
		#region FillBandBehaviorTemplates
		
		private void FillBandBehaviorTemplates(IBand band)
		{
			ArrayList behaviorTemplates = new ArrayList(10);
			FillBehaviorTemplateArray(band.Behaviors, behaviorTemplates);

			if (behaviorTemplates.Count > 0)
			{
				TemplateGroup TG;
				// A single behavior template names its group after that template; several share
				// one group per band.
				if (behaviorTemplates.Count == 1)
					TG = new TemplateGroup(string.Format(SR.GetString("BandFormat"), ((Triplet)behaviorTemplates[0]).Third as string, band.Key));
				else
					TG = new TemplateGroup(string.Format(SR.GetString("BandBehaviorTemplates"), band.Key));

				for (int i = 0; i < behaviorTemplates.Count; i++)
				{
					GridBehavior behavior = ((Triplet)behaviorTemplates[i]).First as GridBehavior;
					string templateName = ((Triplet)behaviorTemplates[i]).Second as string;
					string templateDescriptor = ((Triplet)behaviorTemplates[i]).Third as string;

					TemplateDefinition td = new TemplateDefinition(this, templateDescriptor, behavior, templateName);
					td.SupportsDataBinding = true;
					TG.AddTemplateDefinition(td);
				}
				_templateGroups.Add(TG);
			}

			for (int nBand = 0; nBand < band.Bands.Count; nBand++)
				FillBandBehaviorTemplates(band.Bands[nBand]);
		} 

		#endregion // FillBandBehaviorTemplates

		#endregion //Hierarchy support

		public override TemplateGroupCollection TemplateGroups
		{
			get
			{
				TemplateGroupCollection groups = base.TemplateGroups;
				// The base collection is cleared and refilled on every read, so groups always
				// reflect the current bands and behaviors.
				groups.Clear();

				_templateGroups = new TemplateGroupCollection();

				// in hierarchical grids, we need to recurse the elements of the tree in order to know which behaviors
				// and fields are associated with which band.
				this.FillBandBehaviorTemplates(_hierarchicalGrid);
				this.FillBandTemplateArray(_hierarchicalGrid);

				TemplateGroup TG = new TemplateGroup(SR.GetString("ControlTemplates"));
				TemplateDefinition td = new TemplateDefinition(this, SR.GetString("EmptyTemplate"),
					 this.Component, "EmptyRowsTemplate");

				td.SupportsDataBinding = true;
				TG.AddTemplateDefinition(td);

				td = new TemplateDefinition(this, SR.GetString("ErrorTemplate"),
					this.Component, "ErrorTemplate");

				td.SupportsDataBinding = true;
				TG.AddTemplateDefinition(td);
				_templateGroups.Add(TG);

				// Separate template collection items out of custom behaviors.
				if (_hierarchicalGrid.Templates.Count > 0)
				{
					TG = new TemplateGroup(SR.GetString("TemplateCollection"));

					foreach (ItemTemplate itm in _hierarchicalGrid.Templates)
					{
						td = new TemplateDefinition(this, itm.ID, itm, "Template" );
						td.SupportsDataBinding = true;
						TG.AddTemplateDefinition(td);
					}
					_templateGroups.Add(TG);
				}

				groups.AddRange(_templateGroups);

				return groups;
			}
		}

		#endregion TemplateGroups

		#region GetDesignTimeHtml

		public override string GetDesignTimeHtml()
		{
			return base.GetDesignTimeHtml();
		}

		#endregion //GetDesignTimeHtml

		#region GetSampleDataSource

		protected override IHierarchicalEnumerable GetSampleDataSource()	  
		{
			return new WHDGSampleData(0, 5);
		}

		#endregion // GetSampleDataSource

		#region GetDesignTimeDataSource

		protected override IHierarchicalEnumerable GetDesignTimeDataSource()	   
		{
			return base.GetDesignTimeDataSource();  
		}

		#endregion // GetDesignTimeDataSource

		#region DataBind

		// This gets called after the datasource's associated with the control. This lets us wrap the datasource in our own
		// designer-specific datasource so that we can inspect the schema requested by the rowisland controls.
		//
		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			// Since DataBind can be called multiple times on the same instance of the designer and two instances of the 
			// designer won't ever exist at the same time, we can remove the cache built up from the last instance.
			_schemaCache.Clear();

			WebHierarchicalDataGrid grid = this.ViewControl as WebHierarchicalDataGrid;

			if (grid == null)
			{
				base.DataBind(dataBoundControl);
				return;
			}
			
			// The handler must be attached before the base bind so that row islands created during
			// that bind are wrapped and their schemas cached.
			grid.RowIslandDataBinding += new RowIslandEventHandler(hierarchicalGrid_RowIslandDataBinding);

			// call our base's version of the databind so that the designerobject is associated with the datasource
			base.DataBind(grid);

			// Runs after binding because rows exist only then; only the first row at each level is
			// expanded to show sample child data.
			ExpandRows(grid.GridView);
		}

		// This method expands the first row of the grid and, recursively, the first row of each of its
		// child row islands.
		private  void ExpandRows(ContainerGrid grid)
		{
			// Stops on an empty grid or a first row without children, which also ends the
			// recursion.
			if (grid == null || grid.Rows.Count < 1 || !grid.Rows[0].HasRowIslands)
				return;

			grid.Rows[0].Expanded = true;

			foreach (ContainerGrid childGrid in grid.Rows[0].RowIslands)
			{
				ExpandRows(childGrid);
			}
		}

		internal Dictionary<String, DataFieldCollection> SchemaCache
		{
			get
			{
				return _schemaCache;
			}
		}

		// This is called for any rowislands that are associated with a datasource and is much like how we wrap the
		// grid's datasource
		private void hierarchicalGrid_RowIslandDataBinding(object sender, RowIslandEventArgs e)
		{
			DataSourceDesignerObject schemaGenerator = new DataSourceDesignerObject(e.RowIsland, e.RowIsland.DataSource);
			// The island's own data source is wrapped, so schema reads go through the designer
			// object from here on.
			e.RowIsland.DataSource = schemaGenerator;
			
			// Islands without a site borrow the root grid's site so the designer object can reach
			// design-time services.
			if (null == e.RowIsland.Site)
				e.RowIsland.Site = _hierarchicalGrid.Site;
			
			// Perform our schema gathering if we haven't already populated the cache for that datamember - this will
			// occur after the databinding of each rowisland
			if (!_schemaCache.ContainsKey(e.RowIsland.DataMember))
			{
				DataSourceDesignerObject designer = e.RowIsland.DataSource as DataSourceDesignerObject;
				if (designer != null)
				{
					DataSourceDesignerObjectView designerView = designer.GetView(e.RowIsland.DataMember) as DataSourceDesignerObjectView;
					if (designerView.DataAdapter != null)
					{
						// The select runs before Schema is read; the schema is taken from the
						// adapter after that select.
						designerView.DataAdapter.Select(((IDataBoundControl)e.RowIsland).CreateDataSourceSelectArguments());
						 
						DataFieldCollection schema = designerView.DataAdapter.Schema;
						_schemaCache.Add(e.RowIsland.DataMember, schema);
					}
				}
			}
		}

		#endregion // DataBinding

        #region OnSchemaRefreshed

        protected override void  OnSchemaRefreshed()
        {
            // Cannot do this inside a transaction via OnSchemaRefreshed event because can't access the control
            // and/or its DataSource, instead execute what we want via InvokeTransactedChange.  
            ControlDesigner.InvokeTransactedChange(this.Component, new TransactedChangeCallback(this.SchemaRefreshed), null, SR.GetString("WHDG_SchemaRefreshed"));
        }

        #endregion //OnSchemaRefreshed

		#region SchemaRefreshed

		internal IHierarchicalSchemaProvider GetHierarchicalSchemaProvider()
		{
			// A data source designer that supplies a hierarchical schema wins; otherwise the grid
			// derives one from its current data source.
			if (DataSourceDesigner is IHierarchicalSchemaProvider)
				return (IHierarchicalSchemaProvider)DataSourceDesigner;

			object dataSource = _hierarchicalGrid.GetDataSource();
			return _hierarchicalGrid.GetHierarchicalSchemaProvider(dataSource);
		}

		internal IHierarchicalSchemaView GetHierarchicalSchemaView(string rootDataMember)
		{
			IHierarchicalSchemaProvider provider = GetHierarchicalSchemaProvider();
			if (provider == null)
				return null;

			// Only views up to MaxDataBindDepth levels deep are returned.
			List<IHierarchicalSchemaView> schemaViews = provider.GetHierarchicalSchema(_hierarchicalGrid.MaxDataBindDepth);
			if (schemaViews.Count == 0)
				return null;

			IHierarchicalSchemaView rootView;
			// A named member must match a root view exactly or an ArgumentException is thrown; an
			// empty name takes the first view.
			if (!string.IsNullOrEmpty(rootDataMember))
			{
				rootView = schemaViews.Find(delegate(IHierarchicalSchemaView schemaView)
				{
					return rootDataMember.Equals(schemaView.DataMember);
				});

				if (rootView == null)
					throw new ArgumentException(string.Format("Invalid data member: {0}", rootDataMember));
			}
			else
			{
				rootView = schemaViews[0];
			}

			return rootView;
		}
	
		private void FillBands()
		{
			IHierarchicalSchemaView rootSchemaView = GetHierarchicalSchemaView(_hierarchicalGrid.DataMember);
			if (rootSchemaView != null)
				FillBand(_hierarchicalGrid, rootSchemaView);
		}

		private void FillBand(IBand band, IHierarchicalSchemaView schemaView)
		{
			// Existing DataMember and Key values are kept; only empty ones are taken from the
			// schema.
			if (string.IsNullOrEmpty(band.DataMember))
				band.DataMember = schemaView.DataMember;
			if (string.IsNullOrEmpty(band.Key))
				band.Key = schemaView.DataMember;

			DataField[] primaryKeys = schemaView.PrimaryKey;
			if (primaryKeys != null && primaryKeys.Length > 0)
			{
				string[] keys = new string[primaryKeys.Length];
				for (int i = 0; i < keys.Length; i++)
				{
					keys[i] = primaryKeys[i].Name;
				}

				// Composite keys become a comma-separated list, e.g. primary keys Id and Code give
				// "Id,Code".
				band.DataKeyFields = string.Join(",", keys);
			}
			band.IsSelfReference = schemaView.IsSelfReference;
			// Columns are built explicitly below, so auto-generation is turned off to avoid
			// duplicating them at run time.
			band.AutoGenerateColumns = false;

			foreach (DataField field in schemaView.Fields)
			{
				BoundDataField boundField = new BoundDataField();

				// Boolean and nullable Boolean fields become check-box columns; every other type
				// gets a plain bound field.
				if (field.Type == typeof(Boolean) || field.Type == typeof(Boolean?))
				{
					boundField = new BoundCheckBoxField();
				}

				boundField.DataFieldName = field.Name;
				boundField.Key = field.Name;
				boundField.HeaderCaption.Text = field.Name;
				boundField.DataSourceField = field;

				band.Columns.Add(boundField);
			}

			foreach (IHierarchicalSchemaView childView in schemaView.ChildViews)
			{
				// The child band is added to its parent before being filled, so it has its owner
				// when its own properties are set.
				Band childBand = new Band();
				band.Bands.Add(childBand);

				FillBand(childBand, childView);
			}
		}

        private bool SchemaRefreshed(object context)
        {      
            // Without a schema provider the grid can only fall back to auto-generation, never to
            // building explicit bands.
            bool requiresPropTreatment = GetHierarchicalSchemaProvider() != null;

            // Prompt the user with an option to clear any bands that exist already because they obviously want to be able
            // to replace those columns with a new schema.
            if (_hierarchicalGrid.Columns.Count > 0 || _hierarchicalGrid.Bands.Count > 0 || !string.IsNullOrEmpty(_hierarchicalGrid.DataKeyFields) ||
                !string.IsNullOrEmpty(_hierarchicalGrid.DataMember) || !string.IsNullOrEmpty(_hierarchicalGrid.Key))
            {
                string con = DataSourceID.Length > 0 ? SR.GetString("WHDG_ClearBandsInfo") : SR.GetString("WHDG_ClearBandsInfoEmpty");
                string cap = SR.GetString("WHDG_ClearBandsInfoCaption", _hierarchicalGrid.ID);

                if (MessageBox.Show(con, cap, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _hierarchicalGrid.DataKeyFields = string.Empty;
					_hierarchicalGrid.DataMember = string.Empty;
					_hierarchicalGrid.Key = string.Empty;
                    
                    // remove the child bands
                    _hierarchicalGrid.ClearLayout();

                    // With no data source or no schema provider, clearing switches the grid back
                    // to auto-generating columns and bands.
                    if (DataSourceID.Length == 0 || requiresPropTreatment == false)                   
                    {
                        _hierarchicalGrid.AutoGenerateColumns = true;
                        _hierarchicalGrid.AutoGenerateBands = true;
                    }
                    else // fill runtime
                    {
                        try
                        {
							FillBands();

                            // Auto-generation is turned off only after the bands were filled
                            // without throwing.
                            _hierarchicalGrid.AutoGenerateColumns = false;
                            _hierarchicalGrid.AutoGenerateBands = false;
                        }
                        catch (NotSupportedException)
                        {
                            //The control designer does not support bound columns.
                        }
                    }
                }
            }
            // See if we should ask the user if we should fill out design-time metadata
            else if (DataSourceID.Length > 0)				
            {
                string con = SR.GetString("WHDG_ClearBandsInfo");
                string cap = SR.GetString("WHDG_ClearBandsInfoCaption", _hierarchicalGrid.ID);

                if (requiresPropTreatment && MessageBox.Show(con, cap, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // remove the child bands
                    _hierarchicalGrid.ClearLayout();

                    try
                    {
                        FillBands();

                        _hierarchicalGrid.AutoGenerateColumns = false;
                        _hierarchicalGrid.AutoGenerateBands = false;
                    }
                    catch (NotSupportedException)
                    {
                        //The control designer does not support bound columns.
                    }
                }
            }

            // The design surface is redrawn whether or not the user agreed to change anything.
            this.UpdateDesignTimeHtml();
            return true;
        }
		#endregion // SchemaRefreshed

		#region GetExtensionAssemblies

		// Returns a collection of the extension assemblies - i.e. assemblies which are marked with the WebDataGridExtensionAssemblyAttribute
		private List<Assembly> GetExtensionAssemblies()
		{
			List<Assembly> assemblies = new List<Assembly>();

			foreach (Assembly current in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (object attr in current.GetCustomAttributes(false))
				{
					if (attr.GetType() == typeof(WebDataGridExtensionAssemblyAttribute))
					{
						bool bFoundAssembly = false;
						int  i = 0;

						// Assemblies are compared by full name, so the same assembly loaded twice
						// into the app domain is listed once.
						while ((i < assemblies.Count) && !bFoundAssembly)
						{
							if (assemblies[i++].FullName == current.FullName)
							{
								bFoundAssembly = true;
							}
						}

						// Either way the inner loop ends at the first matching attribute, so one
						// assembly is added at most once however many attributes it carries.
						if (bFoundAssembly)
							break;

						assemblies.Add(current);
						break;
					}
				}
			}

			return assemblies;
		}

		#endregion GetExtensionAssemblies

		#region InstantiateEditor
		public DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			switch (command)
			{
				case ComponentEditorCommand.EditBands:
				{
					BandsEditor ctl = new BandsEditor(this);
					_captionText = SR.GetString("EditWHDGBands");
					return ctl;
				}
				case ComponentEditorCommand.EditColumns:
				{
					BandColumnsEditor ctl = null;
					// if the GroupFieldWhoseColEdit is not null then the request to edit columns is coming from group field's
					// collection property so pass which group field as one of the params to the BandColumnsEditor
					GroupField gf = _groupFieldWhoseColEdit;
					if (gf != null)
					{
						//_groupFieldWhoseColEdit's collection gets sent as the collection editor's instance
						_groupFieldWhoseColEdit = null;
						ctl = new BandColumnsEditor(this, ActiveBand, gf);
					}
					else
					{
						ctl = new BandColumnsEditor(this, ActiveBand);
					}
					_captionText = SR.GetString("EditGridColumns");
					return ctl;
				}
				case ComponentEditorCommand.EditEditorProviders:
				{	
					
					// Get our extension assemblies
					List<Assembly> extensionAssemblies = this.GetExtensionAssemblies();
					
					// see if the assembly for the web data grid is a registered assembly. If so, we dont want to include in the extension assemblies list
					Assembly asm = _hierarchicalGrid.GetType().Assembly;
					// The grid's own assembly goes first in the array; when it is already an
					// extension assembly it is skipped here so it is not listed twice. Example: 2
					// extension assemblies not including the grid's gives an array of 3 with the
					// grid's assembly at index 0.
					if (extensionAssemblies.IndexOf(asm) >= 0)
						asm = null;

					Assembly[] asmArray = new Assembly[extensionAssemblies.Count + (asm == null ? 0 : 1)];
						
					int iIndex = 0;
					
					// Append the web dat agrid assembly if its not a member of the extension assemblies that we've already calculated
					if (asm != null)
						asmArray[iIndex++] = _hierarchicalGrid.GetType().Assembly;
					
					// Append any extension assemblies that were setup
					foreach (Assembly a in extensionAssemblies)
						asmArray[iIndex++] = a;

					EditorProvidersCollectionEditor ctl = 
						new EditorProvidersCollectionEditor(_hierarchicalGrid.EditorProviders,
						asmArray);
					_captionText = SR.GetString("EditEditorProviders");
					return ctl;
				}
				case ComponentEditorCommand.EditBehaviors:
				{
					// Get our extension assemblies
					List<Assembly> extensionAssemblies = this.GetExtensionAssemblies();
					
					// see if the assembly for the web data grid is a registered assembly. If so, we dont want to include in the extension assemblies list
					Assembly asm = _hierarchicalGrid.GetType().Assembly;
					if (extensionAssemblies.IndexOf(asm) >= 0)
						asm = null;

					Assembly[] asmArray = new Assembly[extensionAssemblies.Count + (asm == null ? 0 : 1)];
						
					int iIndex = 0;

					// Append the web dat agrid assembly if its not a member of the extension assemblies that we've already calculated
					if (asm != null)
						asmArray[iIndex++] = _hierarchicalGrid.GetType().Assembly;
					
					// Append any extension assemblies that were setup
					foreach (Assembly a in extensionAssemblies)
						asmArray[iIndex++] = a;

					Behaviors behaviors = null;
					if (ActiveBand != null)
						behaviors = ActiveBand.Behaviors;
					else
						behaviors = _hierarchicalGrid.Behaviors;

					HeterogenousCollectionEditor ctl = new HeterogenousCollectionEditor(behaviors, asmArray );
					// Root-level editing is flagged only when the active band is the grid itself;
					// a null active band edits the root collection but reports false.
					ctl.EditingRoot = (ActiveBand is WebHierarchicalDataGrid);					
					
					_captionText = SR.GetString("EditGridBehaviors");
					
					return ctl;
				}
				case ComponentEditorCommand.EditTemplateCollection:
				{
					ItemCollectionEditor templatesEditor = new ItemCollectionEditor(new GridTemplateCollectionEditor(_hierarchicalGrid));
					
					// specify to use the TemplateID property for the name of the items in the collection being edited
					templatesEditor.TextLabelProperty = "TemplateID";
					
					_captionText = SR.GetString("EditTemplates");
					return templatesEditor;
				}
				default:
					return null;
			}
		}
		#endregion //InstantiateEditor

		#region IProvideDesignerUIInfo Members (hierarchical grid)

		// can just return empty here because this is overridden at the implementation level
		public string Key
		{
			get
			{
				return "";
			}
		}

		// these three properties on all implementations of IProvideDesignerUIInfo
		//	return Point/Size.Empty since the context for which it will be 
		//	used is in a dialog
		public Size Size
		{
			get
			{
				return Size.Empty;
			}
		}

		public Point Location
		{
			get
			{
				return Point.Empty;
			}
		}

		public string Caption
		{
			get
			{
				return _captionText;
			}
		}

		public string ComponentName
		{
			get
			{
				return SR.GetString("WHDGCaption");
			}
		}
		#endregion

		#region IProvideHierarchicalCollectionInfo

		public IEnumerable GetChildItems(object item)
		{
			return ((IBand)item).Bands;
		}

		public object AddChildItem(object item)
		{
			Band newBand = new Band();
			((IBand)item).Bands.Add(newBand);
			// The key uses the index the band got on being added, e.g. the third child becomes
			// "ChildBand_2"; this must follow the Add.
			newBand.Key = String.Format("ChildBand_{0}", newBand.Index);
			return newBand;
		}

		public void MoveUp(object item)
		{
			// The root grid has no owner collection and cannot be reordered.
			if (item is WebHierarchicalDataGrid)
				return;

			IBand band = item as IBand;

			IList collection = band.OwnerCollection;

			if (collection == null)
				return;

			int i = collection.IndexOf(band);

			// Moving the first band up or the last band down leaves the order unchanged.
			if (i > 0)
			{
				collection.RemoveAt(i);
				collection.Insert(i - 1, band);
			}
		}

		public void MoveDown(object item)
		{
			if (item is WebHierarchicalDataGrid)
				return;

			IBand band = item as IBand;

			IList collection = band.OwnerCollection;
			if (collection == null)
				return;

			int i = collection.IndexOf(band);

			if (i < collection.Count - 1)
			{
				collection.RemoveAt(i);
				collection.Insert(i + 1, band);
			}
		}

		#endregion

		#region IProvideCollectionInfo

		public IEnumerable GetRootItems()
		{
			List<IBand> items = new List<IBand>(1);
			items.Add(_hierarchicalGrid);
			return items;
		}

		public string GetItemText(object item)
		{
			return ((IBand)item).Key;
		}

		public void SetItemText(object item, string text)
		{
			((IBand)item).Key = text;
		}

		public object AddItem(object items)
		{
			Band newBand = new Band();
			((IList)items).Add(newBand);
			newBand.Key = String.Format("ChildBand_{0}", newBand.Index);
			return newBand;
		}

		public void RemoveItem(object item)
		{
			IBand band = item as IBand;

			if (band != null && band.OwnerCollection != null)
			{
				// The design surface is redrawn only after the band has left its owner collection.
				band.OwnerCollection.Remove(band);
				this.UpdateDesignTimeHtml();
			}			
		}

		public int GetCollectionCount()
		{
			return 1;
		}

		public ArrayList GetCollections()
		{
			ArrayList arr = new ArrayList(1);
			arr.Add(GetRootItems());
			return arr;
		}

		public string GetTextLabelProperty()
		{
			return "Key";
		}

		public bool Validate()
		{
			return true;
		}

		#endregion

		#region IGridDesignerEditorProviders Members

		void IGridDesignerEditorProviders.CallOnEditEditorProviders()
		{
			OnEditEditorProviders(null, null);
		}

		#endregion

		#region Properties

		internal IBand ActiveBand
		{
			get
			{
				return _activeBand;
			}
			set
			{
				_activeBand = value;
			}
		}

		internal GroupField GroupFieldWhoseColEdit
		{
			get
			{
				return _groupFieldWhoseColEdit;
			}
			set
			{
				_groupFieldWhoseColEdit = value;
			}
		}

		private Hashtable _behaviorDesigners = new Hashtable();
		#endregion

		#region Events

		#region PreFilterEvents
		/// <summary>
		/// Removes events that represent behaviors which are no longer used
		/// </summary>
		protected override void PreFilterEvents(IDictionary events)
		{
			base.PreFilterEvents(events);

			// Guards against re-entry: the work below can cause the events to be filtered again,
			// which would otherwise recurse without end.
			if (_dontFilterEvents)
				return;

			_dontFilterEvents = true;


			// Events are read from the GridView but matched only against the root grid's
			// behaviors, so an event tied to a behavior that exists only on a child band is still
			// removed.
			foreach (EventDescriptor evt in TypeDescriptor.GetEvents(_hierarchicalGrid.GridView))
			{
				GridBehaviorAttribute attr = evt.Attributes[typeof(GridBehaviorAttribute)] as GridBehaviorAttribute;

				if (attr != null)
				{
					GridBehavior behavior = _hierarchicalGrid.Behaviors.GetBehaviorByType(attr.BehaviorType);

					if (null == behavior)
						events.Remove(evt.Name);
				}
			}
			
			// If anything above throws, the flag stays set and later calls stop filtering events.
			_dontFilterEvents = false;
		}
		#endregion //PreFilterEvents

		#region OnViewEvent

		private void OnViewEvent(object sender, ViewEventArgs e)
		{
			// if the template group that we're editing changes then need to notify that the previous group is no longer being edited
			TemplateModeChangedEventArgs templateGroupChangedEvent = e.EventArgs as TemplateModeChangedEventArgs;
			if (templateGroupChangedEvent != null)
			{
				// Exit is raised only when a different group replaces the one being edited, so
				// re-selecting the same group does not fire a spurious exit; the exit event
				// carries the new group, not the one being left.
				if (_currentTemplateGroup != null && _currentTemplateGroup != templateGroupChangedEvent.NewTemplateGroup)
					this.OnExitTemplateEditingMode(templateGroupChangedEvent.NewTemplateGroup);

				// The current group is updated before the enter event fires, so handlers that
				// re-enter this path see the new group as current and skip a second exit.
				_currentTemplateGroup = templateGroupChangedEvent.NewTemplateGroup;

				if (null != templateGroupChangedEvent.NewTemplateGroup)
					this.OnEnterTemplateEditingMode(templateGroupChangedEvent.NewTemplateGroup);
			}
		}
		#endregion //OnViewEvent

		#region EnterTemplateEditingMode

		/// <summary>
		/// Event fired when a <see cref="TemplateGroup"/> is being loaded.
		/// </summary>
		public event EnterTemplateEditingModeHandler EnterTemplateEditingMode;

		private void OnEnterTemplateEditingMode(TemplateGroup newTemplateGroup)
		{
			if (null != this.EnterTemplateEditingMode)
			{
				TemplateModeChangedEventArgs ea = new TemplateModeChangedEventArgs(newTemplateGroup);
				this.EnterTemplateEditingMode(this, ea);
			}
		}

		#endregion //EnterTemplateEditingMode

		#region ExitTemplateEditingMode
		/// <summary>
		/// Event fired when a <see cref="TemplateGroup"/> is being unloaded.
		/// </summary>
		public event ExitTemplateEditingModeHandler ExitTemplateEditingMode;

		private void OnExitTemplateEditingMode(TemplateGroup newTemplateGroup)
		{
			if (null != this.ExitTemplateEditingMode)
			{
				TemplateModeChangedEventArgs ea = new TemplateModeChangedEventArgs(newTemplateGroup);
				this.ExitTemplateEditingMode(this, ea);
			}
		}

		#endregion //ExitTemplateEditingMode

		#endregion //Events

		#region Methods
		
		#region InitializeBehaviors
		/// <summary>
		/// Initializes the designers for the behaviors in the specified collection.
		/// </summary>
		public void InitializeBehaviors(GridBehaviorCollection behaviors)
		{
			foreach (GridBehavior behavior in behaviors)
			{
				InitializeBehavior(behavior);
			}
		}
		#endregion //InitializeBehaviors

		#region InitializeBehavior
		/// <summary>
		/// Initializes the designer for a single behavior.
		/// </summary>
		private void InitializeBehavior(GridBehavior behavior)
		{
			// see if it has a designer
			GridBehaviorDesignerAttribute designerAttr  = TypeDescriptor.GetAttributes(behavior)[typeof(GridBehaviorDesignerAttribute)] as GridBehaviorDesignerAttribute;

			// if so, init the designer
			if (null != designerAttr)
			{
				this.InstantiateBehaviorDesigner(behavior, designerAttr);
			}

			// if the behavior is a container, iterate over its behaviors
			IGridBehaviorContainer container = behavior as IGridBehaviorContainer;
			if (null != container)
			{
				// Nested behavior collections must point at the root grid before their designers
				// are initialized below.
				container.Behaviors.ControlMain = this._hierarchicalGrid;
				this.InitializeBehaviors(container.Behaviors);
			}
		}
		#endregion //InitializeBehavior

		#region InstantiateBehaviorDesigner
		/// <summary>
		/// Instantiates the designer for the specified behavior
		/// </summary>
		private void InstantiateBehaviorDesigner(GridBehavior behavior, GridBehaviorDesignerAttribute designerAttribute)
		{
			Type designerType = null;

			// resolve the designer's type
			if (null != designerAttribute.DesignerType)
				designerType = designerAttribute.DesignerType;
			else if (!string.IsNullOrEmpty(designerAttribute.DesignerTypeName))
				designerType = Type.GetType(designerAttribute.DesignerTypeName, false);

			// instantiate the designer
			if (null != designerType)
			{
				// try to get the designer for the behavior if it already exists.
				GridBehaviorDesigner designer = _behaviorDesigners[behavior] as GridBehaviorDesigner;
				// A behavior seen before keeps its designer; refreshing instead of re-creating
				// avoids adding a second base template group each time the template groups are
				// rebuilt.
				if (designer != null)
				{
					// If we have a designer then refresh it and return so
					// we don't end up defining a base template group for each
					// instance of the grid you open the webapp in.
					designer.Refresh();
					return;
				}

				designer = Activator.CreateInstance(designerType) as GridBehaviorDesigner;

				if (null != designer)
				{
					designer.Behavior = behavior;
					designer.Initialize();

					// Keyed by the behavior instance, so the table grows with every distinct
					// behavior object and is never cleared here.
					_behaviorDesigners.Add(behavior, designer);
				}
			}
		}
		#endregion //InstantiateBehaviorDesigner

		#region GetTemplateFromText

		/// <summary>
		/// Returns a <see cref="ITemplate"/> from the specified text.
		/// </summary>
		public ITemplate GetTemplateFromText(string text)
		{
			// An empty string is rejected too, though the exception names a null argument.
			if (string.IsNullOrEmpty(text))
				throw new ArgumentNullException("text");

			IDesignerHost host = (IDesignerHost)this.Component.Site.GetService(typeof(IDesignerHost));

			// Any parse failure is swallowed and reported as a null template.
			try
			{
				return System.Web.UI.Design.ControlParser.ParseTemplate(host, text);
			}
			catch
			{
			}

			return null;
		}
		#endregion //GetTemplateFromText

		#region IsSampleData

		internal bool IsSampleData(DataFieldCollection schema)
		{
			// it has three columns...
			bool sampleSchema = false;

			// Matches only the three-column layout of the designer's own sample data, so a real
			// schema with these names would be treated as sample data too.
			if (schema.Count == 3)
			{
				sampleSchema = true;

				// and its the same columns that we use in the sample data
				for (int i = 0; sampleSchema && i < schema.Count; i++)
				{
					string fieldName = schema[i].Name;

					// see what this looks like
					if (fieldName != "Column" + i.ToString() &&
						fieldName != "Databound Col" + i.ToString())
						sampleSchema = false;
				}
			}

			return sampleSchema;
		}
		#endregion //IsSampleData
		
		#endregion //Methods
	
		/// <summary>
		/// An extraction of this class as DesignerActionList
		/// </summary>
		internal class HierarchicalGridDesignerActionList : DesignerActionList
		{
			private WebHierarchicalDataGridDesigner _designer;

			public HierarchicalGridDesignerActionList(WebHierarchicalDataGridDesigner designer)
				:
				base(designer.Component)
			{
				_designer = designer;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();

				items.Add(new DesignerActionMethodItem(this, "OnEditBandsClick", SR.GetString("WHDG_EditBands"), "dialogs", SR.GetString("WHDG_Designer_EditBands")));
				
				items.Add(new DesignerActionMethodItem(this, "OnEditBehaviorsClick", SR.GetString("EditBehaviors"), "dialogs", SR.GetString("WHDG_Designer_EditBehaviors")));
				
				items.Add(new DesignerActionMethodItem(this, "OnEditEditorProviders", SR.GetString("EditEditorProviders"), "dialogs", SR.GetString("WHDG_Designer_EditEditorProviders")));
				
				items.Add(new DesignerActionMethodItem(this, "OnEditTemplatesClick", SR.GetString("EditTemplates"), "dialogs", SR.GetString("WHDG_Designer_EditTemplates")));

				items.Add(new DesignerActionPropertyItem("EnableAjax", SR.GetString("WHDG_Designer_P_EnableAjax"),
					"properties", SR.GetString("WHDG_Designer_EnableAjax")));
				
				items.Add(new DesignerActionPropertyItem("EnableRowGrouping", SR.GetString("WHDG_Designer_P_EnableRowGrouping"),
					"properties", SR.GetString("WHDG_Designer_EnableRowGrouping")));
				
				items.Add(new DesignerActionPropertyItem("AutoGenerateBands", SR.GetString("WHDG_Designer_P_AutoGenerateBands"), 
					"properties", SR.GetString("WHDG_Designer_AutoGenerateBands")));
				
				items.Add(new DesignerActionPropertyItem("AutoGenerateColumns", SR.GetString("WHDG_Designer_P_AutoGenerateColumns"), 
					"properties", SR.GetString("WHDG_Designer_AutoGenerateColumns")));

				items.Add(new DesignerActionMethodItem(this, "ShowAboutBox", SR.GetString("AboutBox"), "licensing" ));

				return items;
			}

			public void OnEditBandsClick()
			{
				_designer.OnEditBandsClick();
			}

			public void OnEditBehaviorsClick()
			{
				_designer.OnEditBehaviorsClick();
			}

			public void OnEditTemplatesClick()
			{
				_designer.OnEditTemplatesClick();
			}

			public void OnEditEditorProviders()
			{
				_designer.OnEditEditorProviders(this, null);
			}

			public void ShowAboutBox()
			{
				_designer.ShowAboutBox(this, null);
			}

			public bool EnableAjax
			{
				get
				{
					return ((WebHierarchicalDataGrid)this.Component).EnableAjax;
				}
				set
				{
					((WebHierarchicalDataGrid)this.Component).EnableAjax = value;
					((IDesignerBase)this._designer).ApplyChanges();
				}
			}

			public bool EnableRowGrouping
			{
				get
				{
					// Row grouping maps to column grouping: only an explicit True counts as on, so
					// the default reads as off.
					return ((WebHierarchicalDataGrid)this.Component).GroupingSettings.EnableColumnGrouping == DefaultableBoolean.True;
				}
				set
				{
					((WebHierarchicalDataGrid)this.Component).GroupingSettings.EnableColumnGrouping = value ? DefaultableBoolean.True : DefaultableBoolean.False;
					((IDesignerBase)this._designer).ApplyChanges();
				}
			}
			public bool AutoGenerateBands
			{
				get
				{
					return ((WebHierarchicalDataGrid)this.Component).AutoGenerateBands;
				}
				set
				{
					((WebHierarchicalDataGrid)this.Component).AutoGenerateBands = value;
					((IDesignerBase)this._designer).ApplyChanges();
				}
			}

			public bool AutoGenerateColumns
			{
				get
				{
					return ((WebHierarchicalDataGrid)this.Component).AutoGenerateColumns;
				}
				set
				{
					((WebHierarchicalDataGrid)this.Component).AutoGenerateColumns = value;
					((IDesignerBase)this._designer).ApplyChanges();
				}
			}
		}		
	}
}
