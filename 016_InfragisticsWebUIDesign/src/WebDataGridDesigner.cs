/*
 * Supplies the Visual Studio design-time behavior of the WebDataGrid. Initialize captures the
 * grid, hooks template-mode events from the designer view and creates a designer for each
 * behavior, recursing into behavior containers. Smart-tag items call the Edit handlers, which run
 * a ComponentEditorBase for a command; InstantiateEditor builds the matching editor control and
 * sets the caption that Caption returns. Schema refreshes run in a designer transaction that
 * rebuilds columns and fields from the data source schema and then tells any open column editor.
 * TemplateGroups rebuilds the list of editable templates on every read, and PreFilterEvents hides
 * grid events whose behavior is absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Design;
using System.Drawing;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Web;
using System.Web.Handlers;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Design;
using Infragistics.Design.Html;
using Infragistics.Web.UI;
using Infragistics.Web.UI.ComponentModel;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.Design.ComponentModel;
using Infragistics.Web.UI.DesignTime;
using Infragistics.Web.UI.DesignTime.Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.GridControls.DesignTime;
using Infragistics.Web.UI.Design.Resources;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Also serves as the collection-info, designer-UI and editor-provider source for the grid's
	/// editors. Each of those roles reads the state this designer keeps.
	/// </summary>
	public class WebDataGridDesigner : FlatDataBoundControlDesigner, IProvideCollectionInfo, IProvideDesignerUIInfo, IGridDesignerEditorProviders
	{
		/// <summary>
		/// Set from the component in Initialize. The other members dereference it without a check,
		/// so the designer expects to be attached to a WebDataGrid.
		/// </summary>
		private WebDataGrid _grid;
		/// <summary>
		/// Holds the column editor that InstantiateEditor last built. SchemaRefreshed notifies it
		/// so an open editor can pick up the new schema.
		/// </summary>
		private ControlDataFieldsEditor _columnEditorUserControl;
		/// <summary>
		/// Overwritten by InstantiateEditor for each command and exposed through Caption. Until the
		/// first editor is built it is null.
		/// </summary>
		private string _captionText;
		/// <summary>
		/// The collection served through IProvideCollectionInfo. RemoveItem and GetCollections read
		/// it as it stands, so it must be assigned before those calls.
		/// </summary>
		private ObjectCollection _currentRootItem;
		/// <summary>
		/// The template group being edited at present. OnViewEvent compares it with the incoming
		/// group to decide whether to raise an exit event.
		/// </summary>
		private TemplateGroup _currentTemplateGroup;
		/// <summary>
		/// Rebuilt from scratch on every read of TemplateGroups.
		/// </summary>
		private TemplateGroupCollection _templateGroups;
		/// <summary>
		/// Reentrance flag for PreFilterEvents. It is true only while that method is walking the
		/// grid's events.
		/// </summary>
		private bool _dontFilterEvents;
		/// <summary>
		/// A one-shot target for the columns editor: InstantiateEditor reads it and then clears it.
		/// </summary>
		private GroupField _groupFieldWhoseColEdit;

		#region "Constructors and Initializers"

		public WebDataGridDesigner()
		{
		}

		/// <summary>
		/// Maps each behavior instance to its designer. Because it is keyed by instance,
		/// initializing a second time refreshes the existing designer instead of calling Add with a
		/// key that is already present, which Hashtable would reject.
		/// </summary>
		private Hashtable _behaviorDesigners = new Hashtable();

		/// <summary>
		/// Enables template editing and looks for a view in the control's UserData, trying the
		/// first key and then a second key whose value is used only if it implements
		/// IControlDesignerView. If a view is found, its events are routed to OnViewEvent.
		/// Designers for the grid's behaviors are created last.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			_grid = component as WebDataGrid;
			base.Initialize(component);
			this.SetViewFlags(ViewFlags.TemplateEditing, true);

			IDictionary userData = ((System.Web.UI.IControlDesignerAccessor)_grid).UserData;
			IControlDesignerView view = userData["MWD_WebElementDesigner"] as IControlDesignerView;
			if (view == null)
			{
				object siteAsObject = userData["VisualWebDeveloper_ControlDesignerSite"];
				if (siteAsObject is IControlDesignerView)
				{
					view = siteAsObject as IControlDesignerView;
				}
			}
			if (view != null)
			{
				view.ViewEvent += new ViewEventHandler(this.OnViewEvent);
			}
			this.InitializeBehaviors(_grid.Behaviors);
		}

		/// <summary>
		/// Walks one behavior collection. InitializeBehavior recurses into containers, so nested
		/// behaviors at any depth get designers too.
		/// </summary>
		public void InitializeBehaviors(GridBehaviorCollection behaviors)
		{
			foreach (GridBehavior behavior in behaviors)
			{
				this.InitializeBehavior(behavior);
			}
		}

		/// <summary>
		/// The designer attribute is read through TypeDescriptor. A container's nested collection
		/// gets the grid as ControlMain before its behaviors are initialized.
		/// </summary>
		private void InitializeBehavior(GridBehavior behavior)
		{
			System.ComponentModel.AttributeCollection attrColl = TypeDescriptor.GetAttributes(behavior);
			GridBehaviorDesignerAttribute behaviorDesigner = attrColl[typeof(GridBehaviorDesignerAttribute)] as GridBehaviorDesignerAttribute;
			if (behaviorDesigner != null)
			{
				this.InstantiateBehaviorDesigner(behavior, behaviorDesigner);
			}

			IGridBehaviorContainer container = behavior as IGridBehaviorContainer;
			if (container != null)
			{
				container.Behaviors.ControlMain = _grid;
				this.InitializeBehaviors(container.Behaviors);
			}
		}

		/// <summary>
		/// DesignerType takes precedence over DesignerTypeName. Type.GetType is called with
		/// throwOnError false, so a name that cannot be resolved yields null and no designer is
		/// created. A created instance that is not a GridBehaviorDesigner is discarded.
		/// </summary>
		private void InstantiateBehaviorDesigner(GridBehavior behavior, GridBehaviorDesignerAttribute designerAttribute)
		{
			Type designerType = null;
			if (designerAttribute.DesignerType != null)
			{
				designerType = designerAttribute.DesignerType;
			}
			else if (!string.IsNullOrEmpty(designerAttribute.DesignerTypeName))
			{
				designerType = Type.GetType(designerAttribute.DesignerTypeName, false);
			}

			if (designerType != null)
			{
				GridBehaviorDesigner designer = _behaviorDesigners[behavior] as GridBehaviorDesigner;
				if (designer != null)
				{
					designer.Refresh();
					return;
				}
				designer = Activator.CreateInstance(designerType) as GridBehaviorDesigner;
				if (designer != null)
				{
					designer.Behavior = behavior;
					designer.Initialize();
					_behaviorDesigners.Add(behavior, designer);
				}
			}

		}

		/// <summary>
		/// False makes the designer work with the grid instance itself rather than a temporary
		/// preview copy.
		/// </summary>
		protected override bool UsePreviewControl
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Puts the base action lists first and then adds the grid's own smart-tag list.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.AddRange(base.ActionLists);
				actionLists.Add(new DataGridDesignerActionList(this));
				return actionLists;
			}
		}

		/// <summary>
		/// After any component change, the grid's cached style information is reset and its
		/// design-time rendering is refreshed.
		/// </summary>
		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			base.OnComponentChanged(sender, ce);
			((WebDataGrid)this._grid).RunBot.StyleBot.ResetAppStyleInfo();
			((WebDataGrid)this._grid).RunBot.StyleBot.RefreshDesignTimeControl();
		}
		#endregion

		#region "Editor Launchers"
		/// <summary>
		/// After the editor returns, behaviors are initialized again so that newly added ones get
		/// designers. TypeDescriptor.Refresh then discards cached descriptors, so the event list is
		/// requested again and PreFilterEvents reflects the current behaviors.
		/// </summary>
		protected virtual void OnEditBehaviors(object sender, EventArgs e)
		{
			ComponentEditorBase dgEditor = new ComponentEditorBase(ComponentEditorCommand.EditBehaviors);
			dgEditor.EditComponent(this.Component);
			this.InitializeBehaviors(_grid.Behaviors);
			TypeDescriptor.Refresh(this._grid);
		}

		protected virtual void OnEditColumns(object sender, EventArgs e)
		{
			ComponentEditorBase dgEditor = new ComponentEditorBase(ComponentEditorCommand.EditColumns);
			dgEditor.EditComponent(this.Component);
		}
		protected virtual void OnEditEditorProviders(object sender, EventArgs e)
		{
			ComponentEditorBase dgEditor = new ComponentEditorBase(ComponentEditorCommand.EditEditorProviders);
			dgEditor.EditComponent(this.Component);
		}

		protected virtual void OnEditTemplatesClick(object sender, EventArgs e)
		{
			ComponentEditorBase dgEditor = new ComponentEditorBase(ComponentEditorCommand.EditTemplateCollection);
			dgEditor.EditComponent(this.Component);
		}
		#endregion

		#region "IGridDesignerEditorProviders Methods"
		/// <summary>
		/// Lets callers that hold only the interface open the editor-providers dialog.
		/// </summary>
		void IGridDesignerEditorProviders.CallOnEditEditorProviders()
		{
			this.OnEditEditorProviders(null, null);
		}
		#endregion

		/// <summary>
		/// Gives internal callers access to the protected columns handler.
		/// </summary>
		internal void CallOnEditColumns()
		{
			this.OnEditColumns(null, null);
		}

		public override string GetDesignTimeHtml()
		{
			return base.GetDesignTimeHtml();
		}

		// Called when the user clicks on the refresh schema link
		protected override void OnSchemaRefreshed()
		{
			// Runs SchemaRefreshed as a single designer transaction described by a localized
			// string, so all of its layout changes are committed together.
			System.Web.UI.Design.ControlDesigner.InvokeTransactedChange(this.Component,
				new TransactedChangeCallback(SchemaRefreshed),
				null,   // context
				SR.GetString("WebDataGrid_SchemaRefreshed"));
		}

		/// <summary>
		/// The design surface renders five sample rows.
		/// </summary>
		protected override int SampleRowCount
		{
			get
			{
				return 5;
			}
		}

		/// <summary>
		/// Returns at once on a null schema, which is what GetDataSourceSchema produces when no
		/// schema is available; the grid is then left untouched. Otherwise the fields are cleared
		/// first and rebuilt. A real schema on a grid with no columns creates both columns and
		/// fields. A real schema on a grid that already has columns rebinds those columns. Sample
		/// data creates fields only.
		/// </summary>
		internal void FillBoundColumns(DataFieldCollection schema)
		{
			if (schema == null)
			{
				return;
			}

			_grid.ClearFields();

			if (!IsSampleData(schema)) // Auto Sample Data createion, this should not create columns
			{
				if (_grid.Columns.Count == 0)
				{
					// Get prototypical data field based on the data type
					for (int i = 0; i < schema.Count; i++)
					{
						DataField field = schema[i];
						BoundDataField bf = new BoundDataField();
						// Both bool and nullable bool become checkbox columns. For example, a
						// schema of Id (int) and Active (bool?) yields a BoundDataField named Id
						// and a BoundCheckBoxField named Active, each keyed and captioned by its
						// name.
						if (field.Type == typeof(bool) || field.Type == typeof(bool?))
							bf = new BoundCheckBoxField();
						string colName = field.Name;
						bf.DataSourceField = field;
						_grid.AddColumn(bf, colName, colName);
						// The field receives a clone, so Columns and Fields hold separate
						// instances built from the same settings.
						bf = (BoundDataField)bf.Clone();
						this._grid.AddField(bf, colName, colName);
					}
					// Columns now exist explicitly, so auto-generation is switched off.
					_grid.AutoGenerateColumns = false;
				}
				else
				{
					//Since we add both the Fields property and the Columns property to the remainder dictionary
					//the designer (from serialization) will add columns and fields, just add the discovered schema to each
					for (int i = 0; i < _grid.Columns.Count; i++)
					{
						ControlDataField field = _grid.Columns[i];
						FieldCaption headerCaption = field.HeaderCaption;
						if (field is BoundDataField)
							((BoundDataField)field).DataSourceField = schema.Find(field.Key, true);

						this._grid.AddField(field, field.Key, headerCaption.Text);
					}
				}
			}
			else
			{
				for (int i = 0; i < schema.Count; i++)
				{
					DataField field = schema[i];
					string colName = field.Name;

					if (field.Type == typeof(bool) || field.Type == typeof(bool?))
					{
						BoundCheckBoxField bf = new BoundCheckBoxField();
						bf.DataSourceField = field;
						// The key goes through Fields.ResolveUniqueKey while the caption keeps the
						// raw field name. Columns are not touched in the sample-data case.
						this._grid.AddField(bf, this._grid.Fields.ResolveUniqueKey(colName), colName);
						bf.DataSourceField = field;
					}
					else
					{
						AutoGeneratedDataField bf = new AutoGeneratedDataField();
						bf.DataSourceField = field;
						this._grid.AddField(bf, this._grid.Fields.ResolveUniqueKey(colName), colName);
						bf.DataSourceField = field;
					}
				}
			}
		}

		// when the schema is absolutely refreshed
		private bool SchemaRefreshed(object context)
		{
			// There are three cases. If the grid has columns or data keys, the user is asked
			// before anything is cleared, and choosing No leaves the grid as it is. If there are
			// none but a DataSourceID is set, the grid is refilled whichever button is chosen: Yes
			// clears the whole layout first, No clears only the fields. With neither, only the
			// fields are cleared.
			if (_grid.Columns.Count > 0 || _grid.DataKeyFields.Length > 0)
			{
				if ((System.Windows.Forms.MessageBox.Show(
					DataSourceID.Length > 0 ? SR.GetString("ClearColumnsInfo") : SR.GetString("ClearColumnsInfoEmpty"),
					string.Format(SR.GetString("ClearColumnsInfoCaption"), _grid.ID),
					System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes))
				{
					_grid.DataKeyFields = string.Empty;

					_grid.ClearLayout();
					// When GetDataSourceSchema returns null, this call does nothing, so the grid
					// is left with a cleared layout.
					FillBoundColumns(GetDataSourceSchema());


					// Only Bound Colum State -> AutoGenerateColumns is False
					if (DataSourceID.Length == 0)
					{
						_grid.AutoGenerateColumns = true;
					}
				}
			}
			else if (DataSourceID.Length > 0)
			{
				if (System.Windows.Forms.MessageBox.Show(
					SR.GetString("ClearColumnsInfo"),
					string.Format(SR.GetString("ClearColumnsInfoCaption"), _grid.ID),
					System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
				{
					_grid.ClearLayout();
				}
				else
				{
					_grid.ClearFields();
				}
				FillBoundColumns(GetDataSourceSchema());
			}
			else
			{
				_grid.ClearFields();
			}

			if (this._columnEditorUserControl != null)
				this._columnEditorUserControl.OnSchemaRefreshed();

			// The return value of true tells InvokeTransactedChange that the change succeeded.
			UpdateDesignTimeHtml();
			return true;
		}

		// Returns the DataSourceSchema or null if DataSourceView does not support IDataSourceSchema
		internal DataFieldCollection GetDataSourceSchema()
		{
			// A schema is returned only when the design-time source is a DataSourceDesignerObject
			// whose view has a DataAdapter. A Select with the grid's own select arguments runs
			// first, and then Schema is read.
			DataSourceDesignerObject dsdo = GetDesignTimeDataSource() as DataSourceDesignerObject;
			if (dsdo != null)
			{
				DataSourceDesignerObjectView ddv = dsdo.GetView(DataMember) as DataSourceDesignerObjectView;
				if (ddv.DataAdapter != null)
				{
					ddv.DataAdapter.Select(((IDataBoundControl)_grid).CreateDataSourceSelectArguments());
					return ddv.DataAdapter.Schema;
				}
			}
			if (this.DesignerView != null)
			{
				// With no adapter schema available, the data source designer is asked to refresh
				// its schema (preferSilent false), and null is returned.
				this.DesignerView.DataSourceDesigner.RefreshSchema(false);
			}
			return null;
		}

		internal bool IsSampleData(DataFieldCollection schema)
		{
			// Must have 3 columns
			bool isSampleData = false;
			// Each position is checked on its own against both name patterns. For example,
			// Column0, Databound Col1, Column2 counts as sample data. Column0, Column1, Name does
			// not, and neither does any schema with four fields.
			if (schema.Count == 3)
			{
				// Must have the names Column0, Column1, and Column2, 
				// or Databound Col0, Databound Col1, Databound Col2 for bound data tables
				isSampleData = true;
				for (int i = 0; isSampleData && i < schema.Count; i++)
				{
					string name = schema[i].Name;
					if (name != "Column" + i.ToString() && name != "Databound Col" + i.ToString())
					{
						isSampleData = false;
					}
				}
			}
			return isSampleData;
		}

		protected override IEnumerable GetSampleDataSource()
		{
			return base.GetSampleDataSource();
		}

		#region Data Binding

		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			IEnumerable dataSource = GetDesignTimeDataSource();
			base.DataBind(dataBoundControl);
		}

		/// <summary>
		/// Gives internal callers access to the protected DataBind for a specific grid.
		/// </summary>
		internal void BindGrid(WebDataGrid grid)
		{
			DataBind(grid);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Key, Size and Location are fixed values: an empty key, an empty size and an empty
		/// location.
		/// </summary>
		public string Key
		{
			get
			{
				return "";
			}
		}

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

		/// <summary>
		/// Returns the caption of the editor that InstantiateEditor built most recently.
		/// </summary>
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
				return "WebDataGrid";
			}
		}
		#endregion

		#region DesignerUserControlBase Methods
		/// <summary>
		/// Builds the editor control for one of four commands and records its caption. Any other
		/// command returns null.
		/// </summary>
		public DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm,
			ComponentEditorCommand command)		{
			if (command == ComponentEditorCommand.EditBehaviors)
			{
				List<Assembly> extensionAssemblies = this.GetExtensionAssemblies();
				Assembly typeAssembly = this._grid.GetType().Assembly;
				// When the grid's assembly is itself marked as an extension assembly, it is
				// dropped here so that it is not listed twice.
				if (extensionAssemblies.IndexOf(typeAssembly) >= 0)
					typeAssembly = null;

				// For example, with two extension assemblies and the grid's assembly not among
				// them, the array has three entries and the grid's assembly sits at index 0.
				Assembly[] assemblies = new Assembly[extensionAssemblies.Count + (typeAssembly == null ? 0 : 1)];
				int i = 0;
				if (typeAssembly != null)
					assemblies[i++] = this._grid.GetType().Assembly;

				foreach (Assembly asm in extensionAssemblies)
					assemblies[i++] = asm;

				HeterogenousCollectionEditor behaviorsUserControl = new HeterogenousCollectionEditor(_grid.Behaviors, assemblies);
				_captionText = SR.GetString("EditGridBehaviors");
					return behaviorsUserControl;
			}
			else if (command == ComponentEditorCommand.EditColumns)
			{
				// The group field is read and then cleared, so a later columns edit targets the
				// whole grid unless GroupFieldWhoseColEdit is set again first.
				GroupField groupFieldWhoseColEdit = this._groupFieldWhoseColEdit;
				this._groupFieldWhoseColEdit = null;
				ControlDataFieldsEditor groupColEditor = new ControlDataFieldsEditor(_grid,groupFieldWhoseColEdit);
				_captionText = SR.GetString("EditGridColumns");
				_columnEditorUserControl = groupColEditor;
				return groupColEditor;
			}
			else if (command == ComponentEditorCommand.EditTemplateCollection)
			{
				ItemCollectionEditor collectionEditor = new ItemCollectionEditor(
					new GridTemplateCollectionEditor(_grid));
				// Items in the templates editor are labeled by their TemplateID.
				collectionEditor.TextLabelProperty = "TemplateID";
				_captionText = SR.GetString("EditTemplates");
				return collectionEditor;

			}
			else if (command == ComponentEditorCommand.EditEditorProviders)
			{
				// Builds the assembly list the same way as the behaviors branch.
				List<Assembly> extensionAssemblies = this.GetExtensionAssemblies();
				Assembly typeAssembly = this._grid.GetType().Assembly;
				if (extensionAssemblies.IndexOf(typeAssembly) >= 0)
					typeAssembly = null;

				Assembly[] assemblies = new Assembly[extensionAssemblies.Count + (typeAssembly == null ? 0 : 1)];
				int i = 0;
				if (typeAssembly != null)
					assemblies[i++] = this._grid.GetType().Assembly;

				foreach (Assembly asm in extensionAssemblies)
					assemblies[i++] = asm;

				EditorProvidersCollectionEditor editorUserControl = new EditorProvidersCollectionEditor(_grid.EditorProviders, assemblies);
				_captionText = SR.GetString("EditEditorProviders");
				return editorUserControl;
			}

			return null;
		}
		#endregion DesignerUserControlBase Methods

		#region IProvideCollectionInfo

		internal ObjectCollection CurrentRootItem
		{
			set
			{
				_currentRootItem = value;
			}
			get
			{
				return _currentRootItem;
			}
		}

		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			return CurrentRootItem;
		}

		/// <summary>
		/// Any ControlDataField is labeled "Column" and everything else "Item".
		/// </summary>
		string IProvideCollectionInfo.GetItemText(object item)
		{
			if (item is ControlDataField)
				return "Column";
			else
				return "Item";
		}

		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
		}

		/// <summary>
		/// Only a GridFieldCollection accepts new items. It gains a new BoundDataField, the design
		/// view is redrawn, and the new field is returned. Any other collection gets null and is
		/// left unchanged.
		/// </summary>
		object IProvideCollectionInfo.AddItem(object items)
		{
			if (items is GridFieldCollection)
			{
				BoundDataField bf = new BoundDataField();
				((GridFieldCollection)items).Add(bf);
				UpdateDesignTimeHtml();
				return bf;
			}
			return null;
		}

		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// The item is located by index in the current root collection before it is removed,
			// and then the view is redrawn.
			int index = CurrentRootItem.IndexOf((ICollectionObject)item);
			CurrentRootItem.RemoveAt(index);
			UpdateDesignTimeHtml();
		}

		/// <summary>
		/// Exactly one collection is exposed, and it is the current root item.
		/// </summary>
		int IProvideCollectionInfo.GetCollectionCount()
		{
			return 1;
		}

		ArrayList IProvideCollectionInfo.GetCollections()
		{
			return new ArrayList(1) { CurrentRootItem };
		}

		bool IProvideCollectionInfo.Validate()
		{
			return true;
		}

		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Text";
		}
		#endregion

		#region Templates

		/// <summary>
		/// Reacts only to template-mode changes. Moving from group A to group B raises exit (with B
		/// as the argument) and then enter for B. Moving from A to null raises exit only, and from
		/// null to A raises enter only.
		/// </summary>
		private void OnViewEvent(object sender, ViewEventArgs e)
		{
			TemplateModeChangedEventArgs tme = e.EventArgs as TemplateModeChangedEventArgs;

			if (tme != null)
			{
				if (_currentTemplateGroup != null && _currentTemplateGroup != tme.NewTemplateGroup)
				{
					OnExitTemplateEditingMode(tme.NewTemplateGroup);
				}
				_currentTemplateGroup = tme.NewTemplateGroup;
				if (tme.NewTemplateGroup != null)
				{
					OnEnterTemplateEditingMode(tme.NewTemplateGroup);
				}
			}
		}

		/// <summary>
		/// Each of these events is raised only when at least one handler is attached.
		/// </summary>
		public event EnterTemplateEditingModeHandler EnterTemplateEditingMode;
		private void OnEnterTemplateEditingMode(TemplateGroup newTemplateGroup)
		{
			if (this.EnterTemplateEditingMode != null)
			{
				TemplateModeChangedEventArgs e = new TemplateModeChangedEventArgs(newTemplateGroup);
				this.EnterTemplateEditingMode(this, e);
			}
		}

		public event ExitTemplateEditingModeHandler ExitTemplateEditingMode;
		private void OnExitTemplateEditingMode(TemplateGroup newTemplateGroup)
		{
			if (this.ExitTemplateEditingMode != null)
			{
				TemplateModeChangedEventArgs e = new TemplateModeChangedEventArgs(newTemplateGroup);
				this.ExitTemplateEditingMode(this, e);
			}
		}

		/// <summary>
		/// Clears the base collection and rebuilds it on every read. The groups are added in this
		/// order: behavior templates, one group for each template column, the control's empty-rows
		/// and error templates, and then the grid's Templates collection when it is not empty.
		/// </summary>
		public override TemplateGroupCollection TemplateGroups
		{
			get
			{
				TemplateGroupCollection input = base.TemplateGroups;
				input.Clear();
				_templateGroups = new TemplateGroupCollection();
				TemplateGroup tg;
				ArrayList templates = new ArrayList(10);
				FillBehaviorTemplateArray(_grid.Behaviors, templates);
				if (templates.Count > 0)
				{
					// A single behavior template gives the group its own display name; more than
					// one share a generic group name.
					if (templates.Count == 1)
					{
						tg = new TemplateGroup(((Triplet)templates[0]).Third as string);
					}
					else
					{
						tg = new TemplateGroup(SR.GetString("BehaviorTemplates"));
					}
					for (int n = 0; n < templates.Count; n++)
					{
						GridBehavior behavior = ((Triplet)templates[n]).First as GridBehavior;
						string name = ((Triplet)templates[n]).Second as string;
						string displayName = ((Triplet)templates[n]).Third as string;
						TemplateDefinition behaviorTemplate = new TemplateDefinition(this, displayName, behavior, name);
						behaviorTemplate.SupportsDataBinding = true;
						tg.AddTemplateDefinition(behaviorTemplate);
					}
					_templateGroups.Add(tg);
				}
				// The column index is taken over all columns. A template column that comes second
				// after a bound column is therefore formatted with index 1 and its key.
				for (int i = 0; i < _grid.Columns.Count; i++)
				{
					TemplateDataField col = _grid.Columns[i] as TemplateDataField;
					if (col != null)
					{
						tg = new TemplateGroup(string.Format(SR.GetString("ColumnFormatString"), i, col.Key));
						TemplateDefinition itemTemplate = new TemplateDefinition(this, SR.GetString("ItemTemplate"), col, "ItemTemplate");
						itemTemplate.SupportsDataBinding = true;
						tg.AddTemplateDefinition(itemTemplate);

						TemplateDefinition aitemTemplate = new TemplateDefinition(this, SR.GetString("AlternatingItemTemplate"), col, "AlternatingItemTemplate");
						aitemTemplate.SupportsDataBinding = true;
						tg.AddTemplateDefinition(aitemTemplate);

						TemplateDefinition headerTemplate = new TemplateDefinition(this, SR.GetString("HeaderTemplate"), col, "HeaderTemplate");
						headerTemplate.SupportsDataBinding = true;
						tg.AddTemplateDefinition(headerTemplate);

						TemplateDefinition footerTemplate = new TemplateDefinition(this, SR.GetString("FooterTemplate"), col, "FooterTemplate");
						footerTemplate.SupportsDataBinding = true;
						tg.AddTemplateDefinition(footerTemplate);

						_templateGroups.Add(tg);
					}
				}
				tg = new TemplateGroup(SR.GetString("ControlTemplates"));
				// The empty and error templates are bound to the grid component itself, through
				// its EmptyRowsTemplate and ErrorTemplate properties.
				TemplateDefinition emptyTemplate = new TemplateDefinition(this, SR.GetString("EmptyTemplate"), this.Component, "EmptyRowsTemplate");
				emptyTemplate.SupportsDataBinding = true;
				tg.AddTemplateDefinition(emptyTemplate);

				TemplateDefinition errorTemplate = new TemplateDefinition(this, SR.GetString("ErrorTemplate"), this.Component, "ErrorTemplate");
				errorTemplate.SupportsDataBinding = true;
				tg.AddTemplateDefinition(errorTemplate);

				_templateGroups.Add(tg);
				if (_grid.Templates.Count > 0)
				{
					tg = new TemplateGroup(SR.GetString("TemplateCollection"));
					foreach (ItemTemplate itemTemplate in _grid.Templates)
					{
						// Each collection template is shown under its ID and edited through its
						// Template property.
						TemplateDefinition template = new TemplateDefinition(this, itemTemplate.ID, itemTemplate, "Template");
						template.SupportsDataBinding = true;
						tg.AddTemplateDefinition(template);
					}
					_templateGroups.Add(tg);
				}
				input.AddRange(_templateGroups);
				return input;
			}
		}

		/// <summary>
		/// GetTemplateNames returns a flat array of pairs: each even entry is a template property
		/// name and the following odd entry is its display name. For example, {"A", "Display A",
		/// "B", "Display B"} yields two triplets. Containers are searched depth-first, after their
		/// own templates.
		/// </summary>
		private void FillBehaviorTemplateArray(GridBehaviorCollection behaviors, ArrayList behaviorTemplates)
		{
			for (int i = 0; i < behaviors.Count; i++)
			{
				ITemplateBehavior templateBehavior = behaviors[i] as ITemplateBehavior;
				if (templateBehavior != null)
				{
					string[] templateNames = templateBehavior.GetTemplateNames();
					for (int j = 0; j < templateNames.Length; j += 2)
					{
						behaviorTemplates.Add(new Triplet(templateBehavior, templateNames[j], templateNames[j + 1]));
					}
				}

				IGridBehaviorContainer container = behaviors[i] as IGridBehaviorContainer;
				if (container != null)
				{
					FillBehaviorTemplateArray(container.Behaviors, behaviorTemplates);
				}
			}
		}

		public ITemplate GetTemplateFromText(string text)
		{
			// Both null and empty text raise ArgumentNullException.
			if (string.IsNullOrEmpty(text))
			{
				throw new ArgumentNullException("text");
			}

			IDesignerHost host = (IDesignerHost)this.Component.Site.GetService(typeof(IDesignerHost));
			try
			{
				// The template is parsed with the designer host. Any exception during parsing is
				// swallowed and null is returned.
				ITemplate template = ControlParser.ParseTemplate(host, text);
				return template;
			}
			catch
			{
			}

			return null;
		}

		#endregion

		#region PreFilterEvents()

		// Guards against reentrance: a refresh in the parent class can
		// call PreFilterEvents again before the flag has been reset.

		protected override void PreFilterEvents(IDictionary events)
		{
			// Base filtering runs before the guard, so it happens even on a reentrant call.
			base.PreFilterEvents(events);

			if (_dontFilterEvents)
				return;

			_dontFilterEvents = true;

			foreach (EventDescriptor ed in TypeDescriptor.GetEvents(_grid))
			{
				// An event tagged with a behavior type is removed from the list when the grid's
				// Behaviors collection has no behavior of that type.
				GridBehaviorAttribute attr = ed.Attributes[typeof(GridBehaviorAttribute)] as GridBehaviorAttribute;
				if (attr != null)
				{
					if (_grid.Behaviors.GetBehaviorByType(attr.BehaviorType) == null)
						events.Remove(ed.Name);
				}
			}

			_dontFilterEvents = false;
		}
		#endregion

		/// <summary>
		/// Scans every assembly loaded in the current AppDomain. The attribute must match
		/// WebDataGridExtensionAssemblyAttribute exactly, so subclasses of it do not count.
		/// Assemblies are de-duplicated by FullName, and the break statements add each one at most
		/// once.
		/// </summary>
		private List<Assembly> GetExtensionAssemblies()
		{
			List<Assembly> extensionAssemblies = new List<Assembly>();
			Assembly[] domainAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly asm in domainAssemblies)
			{
				object[] attrs = asm.GetCustomAttributes(false);
				foreach (object o in attrs)
				{
					if (o.GetType() == typeof(WebDataGridExtensionAssemblyAttribute))
					{
						bool found = false;
						int i = 0;
						while (i < extensionAssemblies.Count && !found)
						{
							if (extensionAssemblies[i++].FullName == asm.FullName)
								found = true;
						}
						if (found)
							break;
						extensionAssemblies.Add(asm);
						break;
					}
				}
			}
			return extensionAssemblies;
		}
		/// <summary>
		/// Recreates the design-time representation of the control.
		/// </summary>
		public override void UpdateDesignTimeHtml()
		{
			// clear virtual views
			((IXPathDataNavigableObject)this._grid).Reset();

			// Runs after the reset, so the HTML is regenerated from views that have just been
			// cleared.
			base.UpdateDesignTimeHtml();
		}

		protected override void OnDataSourceChanged(bool forceUpdateView)
		{
			// Fields from the previous source are cleared before the base class reacts to the new
			// one.
			_grid.ClearFields();

			base.OnDataSourceChanged(forceUpdateView);
		}

		/// <summary>
		/// Set before the columns editor opens so that the editor works on one group field.
		/// InstantiateEditor consumes the value.
		/// </summary>
		internal GroupField GroupFieldWhoseColEdit
		{
			get { return this._groupFieldWhoseColEdit; }
			set { this._groupFieldWhoseColEdit = value; }
		}

		/// <summary>
		/// Smart-tag panel for the grid. Method items refer to this class's methods by name, and
		/// property items refer to the EnableAjax and AutoGenerateColumns properties below by name,
		/// so renaming a member breaks its item.
		/// </summary>
		internal class DataGridDesignerActionList : DesignerActionList
		{
			private WebDataGridDesigner _designer;

			public DataGridDesignerActionList(WebDataGridDesigner designer)
				: base(designer.Component)
			{
				_designer = designer;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();
				items.Add(new DesignerActionMethodItem(this, "OnEditBehaviors", SR.GetString("EditBehaviors"), "dialogs", SR.GetString("WHDG_Designer_EditBehaviors")));
				items.Add(new DesignerActionMethodItem(this, "OnEditColumns", SR.GetString("EditColumns"), "dialogs", SR.GetString("WDG_Designer_EditColumns")));
				items.Add(new DesignerActionMethodItem(this, "OnEditEditorProviders", SR.GetString("EditEditorProviders"), "dialogs", SR.GetString("WHDG_Designer_EditEditorProviders")));
				items.Add(new DesignerActionMethodItem(this, "OnEditTemplatesClick", SR.GetString("EditTemplates"), "dialogs", SR.GetString("WHDG_Designer_EditTemplates")));
				items.Add(new DesignerActionPropertyItem("EnableAjax", SR.GetString("WHDG_Designer_P_EnableAjax"), "properties", SR.GetString("WHDG_Designer_EnableAjax")));
				items.Add(new DesignerActionPropertyItem("AutoGenerateColumns", SR.GetString("WHDG_Designer_P_AutoGenerateColumns"), "properties", SR.GetString("WHDG_Designer_AutoGenerateColumns")));
				items.Add(new DesignerActionMethodItem(this, "ShowAboutBox", DesignerStrings.SmartTag_About, "licensing"));
				return items;
			}

			public void OnEditBehaviors()
			{
				_designer.OnEditBehaviors(this, null);
			}

			public void OnEditColumns()
			{
				_designer.OnEditColumns(this, null);
			}

			public void OnEditEditorProviders()
			{
				_designer.OnEditEditorProviders(this, null);
			}

			public void OnEditTemplatesClick()
			{
				_designer.OnEditTemplatesClick(this, null);
			}

			protected void ShowAboutBox()
			{
				_designer.ShowAboutBox(this, null);
			}

			/// <summary>
			/// Assigning the grid property directly raises no component-change notification by
			/// itself, so the setter calls ApplyChanges on the designer afterwards.
			/// </summary>
			public bool EnableAjax
			{
				get
				{
					return ((WebDataGrid)this.Component).EnableAjax;
				}
				set
				{
					((WebDataGrid)this.Component).EnableAjax = value;
					((IDesignerBase)_designer).ApplyChanges();
				}
			}

			/// <summary>
			/// Works like EnableAjax: it reads and writes the grid's flag, then calls ApplyChanges
			/// on the designer.
			/// </summary>
			public bool AutoGenerateColumns
			{
				get
				{
					return ((WebDataGrid)this.Component).AutoGenerateColumns;
				}
				set
				{
					((WebDataGrid)this.Component).AutoGenerateColumns = value;
					((IDesignerBase)_designer).ApplyChanges();
				}
			}

		}
	}
}
