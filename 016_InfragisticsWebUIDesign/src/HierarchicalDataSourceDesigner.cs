/*
 * Provides the design-time designer for a WebHierarchicalDataSource control. It edits the
 * control's DataViews and DataRelations, offers smart-tag actions, and supplies schemas and sample
 * data to designer views. Editing methods change the control's collections and then call
 * ApplyChanges through IDesignerBase so the edit reaches the designer. Relation editing relies on
 * a parent and a child DataView ID kept in two fields, which callers set with SetParentDataViewID
 * and SetChildDataViewID before calling AddDataRelation or the relation-column methods. To read a
 * DataView's schema, the inherited DataSourceID is pointed at that view's source for the read and
 * then restored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.Design;
using Microsoft.Win32;
using Infragistics.WebUI.Design.Misc;
using Infragistics.WebUI.Design;
using Infragistics.Web.UI.Design.Properties;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.CodeDom;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Initialize must run before the other members, since nearly all of them read the _dataSource
	/// field set there.
	/// </summary>
	public class HierarchicalDataSourceDesigner : HierarchicalDataSourceControlMainDesigner, IDataSourceDesigner, IProvideDesignerUIInfo, IHierarchicalSchemaProvider
	{
		/// <summary>
		/// The control being designed, cast once in Initialize and used by every editing and schema
		/// method.
		/// </summary>
		Infragistics.Web.UI.DataSourceControls.WebHierarchicalDataSource
			_dataSource;
		/// <summary>
		/// DataView IDs chosen by the caller that select which relation the relation-column methods
		/// act on; they stay null until the setters are called.
		/// </summary>
		string
			_parentDataViewID,
			_childDataViewID;

		

		#region IDataSourceDesigner Members

		/// <summary>
		/// Explicit interface events forward to the base class's events, so handlers attached
		/// through IDataSourceDesigner receive the events raised by RefreshSchema.
		/// </summary>
		event EventHandler IDataSourceDesigner.DataSourceChanged
		{
			add { DataSourceChanged += value; }
			remove { DataSourceChanged -= value; }
		}

		event EventHandler IDataSourceDesigner.SchemaRefreshed
		{
			add { SchemaRefreshed += value; }
			remove { SchemaRefreshed -= value; }
		}

		#endregion

		public override void Initialize( IComponent component )
		{
			// A component that is not a WebHierarchicalDataSource, null included, makes the cast
			// yield null, and the designer rejects it before the base class is initialized.
			_dataSource = component as Infragistics.Web.UI.DataSourceControls.WebHierarchicalDataSource;
			if (_dataSource == null)
				throw new ArgumentException(SR.GetString("WHDS_InitializeException"), "component");

			base.Initialize(component);
		}







		public override DesignerActionListCollection ActionLists
		{
			get 
			{
				// A new collection is built on every read, holding one action list bound to this
				// designer.
				DesignerActionListCollection list = new DesignerActionListCollection();
				list.Add( new HierarchicalDataSourceActionList( this ) );
				return list;
			}
		}

		internal class HierarchicalDataSourceActionList : DesignerActionList
		{
			private HierarchicalDataSourceDesigner _designer;

			public HierarchicalDataSourceActionList(HierarchicalDataSourceDesigner designer) : base(designer.Component)
			{
				_designer = designer;
			}

			/// <summary>
			/// Configure and Refresh Schema appear only when the designer allows them, and the
			/// About item is always added last. DesignerActionMethodItem invokes a member by its
			/// name string, so renaming Configure, RefreshSchema or ShowAboutBox breaks the
			/// matching item.
			/// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();

				if (_designer.CanConfigure)
				{
					// The trailing true also lists Configure as a designer verb; Refresh Schema
					// passes false and stays in the smart tag only.
					DesignerActionMethodItem configDs = new DesignerActionMethodItem(this, "Configure", SR.GetString("SmartTag_ConfigureDataSource"), SR.GetString("DataSourceDesigner_DataActionGroup"), SR.GetString("SmartTag_ConfigureDataSource_Desc"), true);
					configDs.AllowAssociate = true;
					items.Add(configDs);
				}

				if (_designer.CanRefreshSchema)
				{
					DesignerActionMethodItem refreshSchema = new DesignerActionMethodItem(this, "RefreshSchema", SR.GetString("SmartTag_RefreshSchema"), SR.GetString("DataSourceDesigner_DataActionGroup"), SR.GetString("SmartTag_RefreshSchema_Desc"), false);
					refreshSchema.AllowAssociate = true;
					items.Add(refreshSchema);
				}

				
				items.Add(new DesignerActionMethodItem(this, "ShowAboutBox", Infragistics.Web.UI.Design.Resources.DesignerStrings.SmartTag_About, "Description Text"));

				return items;
			}

			public void OnCreateRelationsClick()
			{
				_designer.OnCreateRelationsClick(this, null);
			}

			public void ShowAboutBox()
			{
				_designer.ShowAboutBox(this, null);
			}

			#region IDataSourceDesigner Members

			public void Configure()
			{
				_designer.Configure();
			}

			public void RefreshSchema()
			{
				// A smart-tag refresh always passes false for preferSilent.
				_designer.RefreshSchema(false);
			}

			#endregion
		}

		#region WebDataSourceControl contract

		/// <summary>
		/// Creates a relation from the stored parent DataView to childDataViewID, or to the parent
		/// itself when isSelfReferencing is true, in which case childDataViewID is ignored. Only
		/// one relation may exist per parent/child pair, so a second one throws, with a message
		/// that depends on whether it is self-referencing. Example: with parent Orders and
		/// isSelfReferencing true, the relation is Orders to Orders, and the call throws if that
		/// pair is already present.
		/// </summary>
		public void AddDataRelation(string[] parentColumns, string[] childColumns, string childDataViewID, bool isSelfReferencing)
		{
			
			// _childDataViewID is not consulted here; only the parent must have been set.
			if (string.IsNullOrEmpty(_parentDataViewID))
				throw new Exception(SR.GetString("UnableDetermineParentDataViewID"));

			
			Infragistics.Web.UI.DataSourceControls.DataRelation relation = new Infragistics.Web.UI.DataSourceControls.DataRelation();
			relation.ParentDataViewID = _parentDataViewID;
			relation.ParentColumns = parentColumns;
			relation.ChildDataViewID = isSelfReferencing ? _parentDataViewID : childDataViewID;
			relation.ChildColumns = childColumns;

			
			if (_dataSource.DataRelations.Find(relation.ParentDataViewID, relation.ChildDataViewID) != null)
			{
				if (isSelfReferencing)
					throw new Exception(SR.GetString("SelfRefRelationAlreadyExists", relation.ParentDataViewID));
				else
					throw new Exception(SR.GetString("ParentChildRelationAlreadyExists", relation.ParentDataViewID, relation.ChildDataViewID));
			}

			
			_dataSource.DataRelations.Add(relation);

			
			((IDesignerBase)this).ApplyChanges();
		}

		/// <summary>
		/// Returns null when the parent/child pair is not set or no relation matches it.
		/// </summary>
		public string[] GetDataRelationParentColumns()
		{
			Infragistics.Web.UI.DataSourceControls.DataRelation relation = GetActiveDataRelation();
			return relation != null ? relation.ParentColumns : null;
		}

		public string[] GetDataRelationChildColumns()
		{
			Infragistics.Web.UI.DataSourceControls.DataRelation relation = GetActiveDataRelation();
			return relation != null ? relation.ChildColumns : null;
		}

		/// <summary>
		/// Replaces both column arrays on the active relation; with no active relation nothing
		/// changes and ApplyChanges is not called.
		/// </summary>
		public void SetDataRelationColumns(string[] newParentColumns, string[] newChildColumns)
		{
			Infragistics.Web.UI.DataSourceControls.DataRelation relation = GetActiveDataRelation();

			if (relation == null)
				return;

			relation.ParentColumns = newParentColumns;
			relation.ChildColumns = newChildColumns;

			
			((IDesignerBase)this).ApplyChanges();
		}

		/// <summary>
		/// Linear scan that returns the first relation whose parent and child IDs both equal the
		/// stored pair under ordinal string comparison.
		/// </summary>
		Infragistics.Web.UI.DataSourceControls.DataRelation GetActiveDataRelation()
		{
			// return null if the parent and child DataViews have not been set
			if (string.IsNullOrEmpty(_parentDataViewID) || string.IsNullOrEmpty(_childDataViewID))
				return null;

			foreach (Infragistics.Web.UI.DataSourceControls.DataRelation relation in this._dataSource.DataRelations)
				if (relation.ParentDataViewID == _parentDataViewID && relation.ChildDataViewID == _childDataViewID)
					return relation;

			return null;
		}

		/// <summary>
		/// Adds a new <see cref="Infragistics.Web.UI.DataSourceControls.DataView"/> for the given member (table / view name) under a unique generated id
		/// </summary>
		public string AddDataView( string dataSourceID, string dataViewName )
		{
			Infragistics.Web.UI.DataSourceControls.DataView newView = new Infragistics.Web.UI.DataSourceControls.DataView();
			newView.ID = GenerateDataViewID(dataSourceID, dataViewName);
			newView.DataSourceID = dataSourceID;
			newView.DataMember = dataViewName;
			_dataSource.DataViews.Add( newView );

			
			((IDesignerBase)this).ApplyChanges();

			// The generated ID is returned because it may carry a numeric suffix the caller cannot
			// predict.
			return newView.ID;
		}

		internal string GenerateDataViewID( string dataSourceID, string dataViewName )
		{
			// Base view name will be created as datasourceID_datamember.
			// For example, GeneratedView1_Employees.
			// User can change the id after it has been created, but the tool will
			// just generate a unique id first based on datasource and data member.
			// If the id exists, encrement with _1. For example: 
			// GeneratedView1_Employees_1. GeneratedView1_Employees_2. And so forth.
			int i = 1;

			string baseDVID = string.Format( "{0}_{1}", dataSourceID, dataViewName);
			string newDVID = baseDVID;
			// Example: with Src_Orders and Src_Orders_1 present, the loop tests Src_Orders, then
			// Src_Orders_1, and returns Src_Orders_2. The suffix is always appended to the base
			// name, never stacked onto an earlier suffix.
			while ( _dataSource.DataViews.FindByID(newDVID) != null )
			{
				newDVID = string.Format( "{0}_{1}", baseDVID, i );
				++i;
			}

			return newDVID;

		}

		/// <summary>
		/// A null or empty ID returns without touching the control or calling ApplyChanges;
		/// otherwise the control's own RemoveDataViewSubTree does the removal.
		/// </summary>
		public void RemoveDataViewSubTree(string dataViewID, string parentDataViewID)
		{
			if( string.IsNullOrEmpty( dataViewID ) == true )
				return;

			_dataSource.RemoveDataViewSubTree(dataViewID, parentDataViewID);
			
			((IDesignerBase)this).ApplyChanges();

		}

		/// <summary>
		/// Moves the target DataView to the index the anchor view held before the move. That index
		/// is read before the target is removed, and nothing changes unless the target is found and
		/// the index is non-negative.
		/// </summary>
		public void MoveDataView(string targetDataViewID, string moveBeforeDataViewID)
		{
			Infragistics.Web.UI.DataSourceControls.DataViewCollection collDataView = _dataSource.DataViews;
			Infragistics.Web.UI.DataSourceControls.DataView dataView = collDataView.FindByID(targetDataViewID);
			int index = collDataView.IndexOf(collDataView.FindByID(moveBeforeDataViewID));
			if (dataView != null && index >= 0)
			{
				collDataView.Remove(dataView);
				collDataView.Insert(index, dataView);

			
				((IDesignerBase)this).ApplyChanges();
			}
		}

		/// <summary>
		/// Same reordering as MoveDataView, applied to relations. Both relations are looked up
		/// under the same parent, so only relations sharing one parent can be reordered against
		/// each other.
		/// </summary>
		public void MoveDataRelation(string parentDataViewID, string targetDataViewID, string moveBeforeDataViewID)
		{
			Infragistics.Web.UI.DataSourceControls.DataRelationCollection collDataRelation = _dataSource.DataRelations;
			Infragistics.Web.UI.DataSourceControls.DataRelation dataRelation = collDataRelation.Find(parentDataViewID, targetDataViewID);
			int index = collDataRelation.IndexOf(collDataRelation.Find(parentDataViewID, moveBeforeDataViewID));
			if (dataRelation != null && index >= 0)
			{
				collDataRelation.Remove(dataRelation);
				collDataRelation.Insert(index, dataRelation);


				((IDesignerBase)this).ApplyChanges();
			}
		}

		/// <summary>
		/// The setters only store the ID; no check is made that a DataView with that ID exists.
		/// </summary>
		public void SetParentDataViewID(string id)
		{
			_parentDataViewID = id;
		}

		public void SetChildDataViewID(string id)
		{
			_childDataViewID = id;
		}

		/// <summary>
		/// Each call resolves the view from the stored ID instead of caching it, so later edits to
		/// DataViews are seen.
		/// </summary>
		public Infragistics.Web.UI.DataSourceControls.DataView GetParentDataView()
		{
			return _dataSource.DataViews.FindByID(_parentDataViewID);
		}

		public Infragistics.Web.UI.DataSourceControls.DataView GetChildDataView()
		{
			return _dataSource.DataViews.FindByID(_childDataViewID);
		}

		/// <summary>
		/// Points this designer at another data source for a moment to read its schema, then
		/// restores the old DataSourceID, even if the refresh or the schema read throws.
		/// </summary>
		public IDataSourceViewSchema GetDataSourceSchema(string dataSourceID)
		{
			string oldDataSourceID = DataSourceID;
			IDataSourceViewSchema schema;
			try
			{
				DataSourceID = dataSourceID;
				// DataSourceDesigner and DesignerView are read after the swap, so they belong to
				// the source named by dataSourceID, not to this designer's own source.
				IDataSourceDesigner designer = DataSourceDesigner;
				if (designer != null && designer.CanRefreshSchema)
					designer.RefreshSchema(true);
				schema = DesignerView.Schema;
			}
			finally
			{
				DataSourceID = oldDataSourceID;
			}

			return schema;
		}

		/// <summary>
		/// Swaps DataSourceID the same way GetDataSourceSchema does to fetch another source's
		/// designer view, then restores the old ID before returning.
		/// </summary>
		public DesignerDataSourceView GetDesignerView(string dataSourceID)
		{
			string oldDataSourceID = DataSourceID;
			DataSourceID = dataSourceID;
			DesignerDataSourceView view = DesignerView;
			DataSourceID = oldDataSourceID;

			return view;
		}

		#endregion

        public override string GetDesignTimeHtml(System.Web.UI.Design.DesignerRegionCollection regions)
        {
            return base.GetDesignTimeHtml(regions);
        }

        public override System.Web.UI.Design.DesignerHierarchicalDataSourceView GetView(string viewPath)
        {
            // Each call creates a new hierarchical view for viewPath; nothing is cached.
            return new HierarchicalDesignerDataSourceView(this, viewPath);
        }

		internal DataSourceControls.WebHierarchicalDataSource GetDesignTimeHierarchicalDataSource()
		{
			return _dataSource;
		}

		/// <summary>
		/// Returns null when the control is absent or gives no hierarchical view for path;
		/// otherwise the rows come from that view's own Select.
		/// </summary>
		internal IHierarchicalEnumerable GetHierarchicalRuntimeEnumerable(string path)
		{
			DataSourceControls.WebHierarchicalDataSource rt = GetDesignTimeHierarchicalDataSource();
			if (rt == null)
				return null;

			System.Web.UI.HierarchicalDataSourceView view = ((IHierarchicalDataSource)rt).GetHierarchicalView(path);
			if (view == null)
				return null;

			return view.Select();
		}

		internal System.Collections.IEnumerable GetRuntimeEnumerable(string listName)
		{
			DataSourceControls.WebHierarchicalDataSource rt = GetDesignTimeHierarchicalDataSource();

			if (rt == null)
				return null;

			DataSourceControls.WebHierarchicalFlatDataSourceView view = (DataSourceControls.WebHierarchicalFlatDataSourceView)((IDataSource)rt).GetView(listName);

			if (view == null)
				return null;

			System.Collections.IEnumerable ie = view.Select(DataSourceSelectArguments.Empty);
			System.Collections.ICollection coll = ie as System.Collections.ICollection;
			// An empty ICollection is reported as null, the same as a missing view. An enumerable
			// that is not an ICollection is returned even when it has no items.
			if (coll != null && coll.Count == 0)
				return null;
			return ie;
		}

		#region DataSource Members

		internal DataSourceControls.WebHierarchicalDataSource HierarchicalDataSource
		{
			get { return _dataSource; }
		}

		#endregion

		#region IDataSourceDesigner Members

		/// <summary>
		/// Any view name gets a flat view over this designer, while GetViewNames reports no names.
		/// </summary>
		DesignerDataSourceView IDataSourceDesigner.GetView(string viewName)
		{
			return new HierarchicalDesignerFlatDataSourceView(this, viewName);
		}

		public string[] GetViewNames()
		{
			return new string[0];
		}

		#endregion

		#region DataSourceControlMainDesigner Members

		/// <summary>
		/// Lets the base class create a new data source, reads the DataSourceID it leaves on the
		/// control, then puts the old DataSourceID back so the control keeps its original source.
		/// When the ID changed, it can add a DataView over the new source and returns the new ID;
		/// an unchanged ID returns an empty string. Example: new source Src2 with createDataView
		/// true adds view Src2_DefaultView, or Src2_DefaultView_1 if that ID is taken.
		/// </summary>
		public string CreateDataSource(bool createDataView)
		{
			string oldDataSourceID = _dataSource.DataSourceID;
			base.CreateDataSource();
			string newDataSourceID = _dataSource.DataSourceID;
			_dataSource.DataSourceID = oldDataSourceID;

			if (newDataSourceID != oldDataSourceID)
			{
				if (createDataView)
				{
					DataSourceControls.DataView view = new DataSourceControls.DataView();
					view.ID = GenerateDataViewID(newDataSourceID, "DefaultView");
					view.DataSourceID = newDataSourceID;
					_dataSource.DataViews.Add(view);

					((IDesignerBase)this).ApplyChanges();
				}

				return newDataSourceID;
			}

			return string.Empty;
		}

		#endregion

		#region DesignerUserControlBase Factory Members

		public string Key
		{
			get { return ""; }
		}

		public System.Drawing.Size Size
		{
			get { return System.Drawing.Size.Empty; }
		}

		public System.Drawing.Point Location
		{
			get { return System.Drawing.Point.Empty; }
		}

		public string Caption
		{
			get { return SR.GetString("EditWHDS"); }
		}

		public string ComponentName
		{
			get { return "WebHierarchicalDataSource"; }
		}

		public DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			return null;
		}
		#endregion

		#region IDataSourceDesigner Members

		/// <summary>
		/// Configure hands off to OnCreateRelationsClick with this designer as sender and null
		/// event args, the same call the action list's relation handler makes.
		/// </summary>
		public override void Configure()
		{
			OnCreateRelationsClick(this, null);
		}

		/// <summary>
		/// Both events are raised while data source events are suppressed. ResumeDataSourceEvents
		/// runs in finally so a handler that throws cannot leave them suppressed.
		/// </summary>
		public override void RefreshSchema(bool preferSilent)
		{
			try
			{
				SuppressDataSourceEvents();
				OnDataSourceChanged(EventArgs.Empty);
				OnSchemaRefreshed(EventArgs.Empty);
			}
			finally
			{
				ResumeDataSourceEvents();
			}
		}

		/// <summary>
		/// Explicit interface members forward to the public overrides, so the interface path and
		/// the class path behave the same.
		/// </summary>
		void IDataSourceDesigner.Configure()
		{
			Configure();
		}

		void IDataSourceDesigner.RefreshSchema(bool preferSilent)
		{
			RefreshSchema(preferSilent);
		}

		void IDataSourceDesigner.ResumeDataSourceEvents()
		{
			ResumeDataSourceEvents();
		}

		void IDataSourceDesigner.SuppressDataSourceEvents()
		{
			SuppressDataSourceEvents();
		}

		public override bool CanConfigure
		{
			get { return true; }
		}

		public override bool CanRefreshSchema
		{
			get { return true; }
		}

		bool IDataSourceDesigner.CanConfigure
		{
			get { return CanConfigure; }
		}

		bool IDataSourceDesigner.CanRefreshSchema
		{
			get { return CanRefreshSchema; }
		}

		#endregion

		#region IHierarchicalSchemaProvider

		/// <summary>
		/// dataMember is looked up as a DataView ID, not a table name; an unknown ID gives null.
		/// </summary>
		public Infragistics.Web.UI.Framework.Data.DataFieldCollection GetViewSchema(string dataMember)
		{
			DataSourceControls.DataView dataView = _dataSource.DataViews.FindByID(dataMember);
			if (dataView != null)
				return GetDataViewFields(dataView);

			return null;
		}

		public List<IHierarchicalSchemaView> GetHierarchicalSchema(int maxDepth)
		{
			// The control builds the hierarchy itself, using GetDataViewFields as the callback
			// that supplies each view's fields.
			return _dataSource.GetHierarchicalSchema(maxDepth, this.GetDataViewFields);
		}

		/// <summary>
		/// Reads the schema of the view's data source through GetDataSourceSchema and copies each
		/// field's name and type into a new DataField. Nothing here catches, so a failed schema
		/// read propagates to the caller.
		/// </summary>
		private DataFieldCollection GetDataViewFields(Infragistics.Web.UI.DataSourceControls.DataView dataView)
		{
			DataFieldCollection dataFields = new DataFieldCollection();
			foreach (IDataSourceFieldSchema fs in GetDataSourceSchema(dataView.DataSourceID).GetFields())
			{
				DataField dataField = new DataField(fs.Name, fs.DataType, null, false);
				dataFields.Add(dataField);
			}

			return dataFields;
		}

		#endregion
	}

	#region HierarchicalDataViewSchema
	/// <summary>
	/// Schema for a single DataView, named by the view's ID, whose fields come from the view's data
	/// source.
	/// </summary>
	internal sealed class HierarchicalDataViewSchema : IDataSourceViewSchema
	{
		HierarchicalDataSourceDesigner _owner;
		DataSourceControls.DataView _dataView;
		/// <summary>
		/// Filled by the first successful GetFields read and reused on later calls.
		/// </summary>
		IDataSourceFieldSchema[] _fieldSchemas;
		string _name;

		public HierarchicalDataViewSchema( HierarchicalDataSourceDesigner owner, DataSourceControls.DataView dataView )
		{
			_owner = owner;
			_dataView = dataView;
			_name = dataView.ID;
		}
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Returns null because this schema reports no child views.
		/// </summary>
		public IDataSourceViewSchema[] GetChildren()
		{
			// We should only have nested DataViews
			return null;
		}

		public IDataSourceFieldSchema[] GetFields()
		{
			if (_fieldSchemas == null)
			{
				// A failed read returns an empty array without caching it, so the next GetFields
				// call tries the read again.
				try
				{
					_fieldSchemas = _owner.GetDataSourceSchema(_dataView.DataSourceID).GetFields();
				}
				catch
				{
					return new IDataSourceFieldSchema[0];
				}
			}

			return _fieldSchemas;
		}
	}
	#endregion
}
