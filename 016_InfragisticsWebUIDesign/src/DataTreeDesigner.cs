/*
 * Supplies design-time support for WebDataTree: smart-tag actions including a drag-and-drop
 * toggle, template groups for template editing, and the node, template and data-binding collection
 * hooks used by the shared collection editors. Initialize caches the tree in _dataTree, which the
 * collection, binding and template members read, so it must run first. The smart-tag list forwards
 * its actions to the designer. Its edit-templates action opens a component editor with the
 * EditTemplateCollection command, which InstantiateEditor answers with an ItemCollectionEditor
 * over a TemplateCollectionEditor. Node edits act directly on the tree's node collections.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.NavigationControls;
using Infragistics.WebUI.Design.Win.Misc;
using DataBinding = Infragistics.Web.UI.Framework.Data.DataBinding;
using DataBindingCollection = Infragistics.Web.UI.Framework.Data.DataBindingCollection;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// The hierarchical data-bound designer for the <see cref="Infragistics.Web.UI.NavigationControls.WebDataTree"/>.
	/// This designer coordinates the design-time behavior of the WebDataTree in the WebFormDesigner.
	/// </summary>
	public class DataTreeDesigner : HierararchicalDataBoundControlMainDesigner, IProvideHierarchicalCollectionInfo, IProvideCollectionInfo, IProvideDataBindingInfo, IProvideDesignerUIInfo
	{
		/// <summary>
		/// Tree being designed; set in Initialize and read by the collection, binding and template
		/// members below.
		/// </summary>
		private WebDataTree _dataTree;
		/// <summary>
		/// Groups built by the latest TemplateGroups get, replaced on each call.
		/// </summary>
		private TemplateGroupCollection _templateGroups;

		/// <summary>
		/// Initializes the designer and loads the specified component.
		/// </summary>
		/// <param name="component">The WebDataTree component to design</param>
		public override void Initialize( IComponent component )
		{
			base.Initialize( component );
			_dataTree = (WebDataTree)component;
			// Enables template editing so the groups from TemplateGroups are editable on the
			// design surface.
			this.SetViewFlags(System.Web.UI.Design.ViewFlags.TemplateEditing, true);
		}

		#region DesignerActionLists
		// We need to add the new DesignerActionListCollection, which is tied to the 
		// embedded mini-class below
		/// <summary>
		/// Returns the DesignerActionListCollection for this designer
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on each get, with the inherited lists first and then
				// the tree's own list.
				DesignerActionListCollection coll = new DesignerActionListCollection();
				coll.AddRange( base.ActionLists );
				coll.Add( new DataTreeDesignerActionList( this ) );
				return coll;
			}
		}

		internal void OnEditTemplatesClick()
		{
			// Uses the same command that InstantiateEditor answers with the template collection
			// editor.
			ComponentEditorBase s = new ComponentEditorBase(ComponentEditorCommand.EditTemplateCollection);
			s.EditComponent(this.Component);
		}

		// This is the mini-class that defines the new "Tag".
		internal class DataTreeDesignerActionList : System.ComponentModel.Design.DesignerActionList
		{

			/// <summary>
			/// Designer that the method actions on this list forward to.
			/// </summary>
			private DataTreeDesigner _designer;

			public DataTreeDesignerActionList( DataTreeDesigner designer )
				: base(designer.Component)
			{
				_designer = designer;
			}

            /// <summary>
            /// Returns the SortedActionItems for this designer.
            /// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				// The property item binds to EnableDragDrop on this list and the method items bind
				// by name, so each string must match a member below. EnableAjax has no item of its
				// own; ForceSerialization uses it.
				return new DesignerActionItemCollection
				{
					new DesignerActionPropertyItem( "EnableDragDrop", SR.GetString("EnableDragDrop"), Resources.DesignerStrings.SmartTag_Category_Behavior ),
					new DesignerActionMethodItem( this, "OnEditNodesClick", Resources.DataTreeStrings.EditNodes, "Description Text", Resources.DesignerStrings.SmartTag_Category_Data ),
					new DesignerActionMethodItem( this, "OnEditDataBindingsClick", Resources.DataTreeStrings.EditDataBindings, "Description Text", Resources.DesignerStrings.SmartTag_Category_Data ),
					new DesignerActionMethodItem( this, "OnEditTemplatesClick", SR.GetString("EditTemplates"), "Description Text", Resources.DesignerStrings.SmartTag_Category_Data ),
					new DesignerActionMethodItem( this, "ShowAboutBox", SR.GetString("AboutBox"), "Description Text" ),
				};
			}

			/// <summary>
			/// Gets/Sets whether drag and drop is enabled.
			/// </summary>
			public bool EnableDragDrop
			{
				get
				{
					// Reads straight off the control; a component that is not a WebDataTree throws
					// here.
					return (Component as WebDataTree).DragDropSettings.EnableDragDrop;
				}
				set
				{
					// The nested settings object is fetched and changed through property
					// descriptors, the designer's change path, instead of by direct assignment.
					object dragDropSettings = TypeDescriptor.GetProperties(Component)["DragDropSettings"].GetValue(Component);
					TypeDescriptor.GetProperties(dragDropSettings)["EnableDragDrop"].SetValue(dragDropSettings, value);
					// Follows the nested write with a change to a top-level property of the
					// component itself.
					ForceSerialization();
				}
			}

			/// <summary>
			/// Gets/Sets whether AJAX is enabled.
			/// </summary>
			public bool EnableAjax
			{
				get
				{
					return (Component as WebDataTree).EnableAjax;
				}
				set
				{
					// Writing through the property descriptor lets the designer see the change,
					// unlike assigning the property directly.
					TypeDescriptor.GetProperties(Component)["EnableAjax"].SetValue(Component, value);
				}
			}

			private void ForceSerialization()
			{
				// The two flips restore the original EnableAjax value, but each one is a
				// descriptor write on the component. As a result, the designer records the
				// component as changed after the drag-and-drop edit.
				this.EnableAjax = !this.EnableAjax;
				this.EnableAjax = !this.EnableAjax;
			}

			/// <summary>
			/// Method called from the Tag to invoke the item collection editor.
			/// </summary>
			public void OnEditNodesClick()
			{
				// Forwards to the inherited handler with this list as sender.
				_designer.OnEditNodesClick( this, null );
			}

			/// <summary>
			/// Method called from the Tag to invoke the databindings editor.
			/// </summary>
			public void OnEditDataBindingsClick()
			{
				_designer.OnEditDataBindingsClick( this, null );
			}

			public void OnEditTemplatesClick()
			{
				_designer.OnEditTemplatesClick();
			}
			/// <summary>
			/// Method called from the Tag to invoke the AboutBox.
			/// </summary>
			public void ShowAboutBox( )
			{
				_designer.ShowAboutBox( this, null );
			}
		}
		#endregion // DesignerActionLists

		[Browsable( false ),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
			EditorBrowsable( EditorBrowsableState.Never )]
		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			// Uses ViewControl, the design-surface instance, not the parameter.
			WebDataTree dataTree = (WebDataTree)ViewControl;
			// Precedence makes this one OR: a non-empty DataSourceID, a DataSource object, or an
			// empty node list. A tree with hand-built nodes and no source keeps them, while any
			// source causes them to be cleared and bound again.
			if (dataTree.DataSourceID != null && dataTree.DataSourceID.Length > 0 || (dataTree.DataSource != null || dataTree.Nodes.Count == 0))
			{
				//clear the nodes if we can databind
				dataTree.Nodes.Clear();
				base.DataBind(dataTree);
			}
		}

		#region TemplateGroups
		/// <summary>
		/// Gets the designer template groups.  Returns values like the ItemTemplate
		/// </summary>
		public override TemplateGroupCollection TemplateGroups
		{
			get
			{
				// The inherited groups are emptied, and the collection is reused as the return
				// value.
				TemplateGroupCollection backupColl = base.TemplateGroups;
				backupColl.Clear(); // don't show the "Content" items which don't exist.

				// Rebuilt on every get, so new templates and nodes appear the next time the groups
				// are read.
				_templateGroups = new TemplateGroupCollection();

				// Create the tag header/footer templates group
				TemplateGroup group = new TemplateGroup(SR.GetString("WebDataTreeTemplates"));

				//add the node template
				TemplateDefinition template = new TemplateDefinition(this, SR.GetString("NodeTemplate"), this.Component, "ItemTemplate");
				// The node template supports data binding; the data-loading and no-nodes templates
				// below do not.
				template.SupportsDataBinding = true;
				group.AddTemplateDefinition(template);

				//add the data loading template
				TemplateDefinition dataLoadTemplate =  new TemplateDefinition(this, SR.GetString("DataLoadingTemplate"), this.Component, "DataLoadingTemplate");
				dataLoadTemplate.SupportsDataBinding = false;
				group.AddTemplateDefinition(dataLoadTemplate);

				//add the no nodes template
				TemplateDefinition noNodesTemplate =  new TemplateDefinition(this, SR.GetString("NoNodesTemplate"), this.Component, "NoNodesTemplate");
				noNodesTemplate.SupportsDataBinding = false;
				group.AddTemplateDefinition(noNodesTemplate);

				_templateGroups.Add( group );

				// Create the tempate collection group ... aka templates
				group = new TemplateGroup(SR.GetString("TemplateCollection"));
				// Adds one entry per template in Templates, titled by its ID and editing its
				// Template property.
				foreach (ItemTemplate nt in ((NavControl)_dataTree).Templates)
				{
					TemplateDefinition td = new TemplateDefinition(this, nt.ID, nt, "Template");
					td.SupportsDataBinding = true;
					group.AddTemplateDefinition(td);
				}

				_templateGroups.Add( group );

				// Now the TemplateGroup for all the nodes templates
				group = new TemplateGroup(SR.GetString("NodeTemplates"));
				// Every node gets an entry, using a fixed fallback title when Text is empty; nodes
				// with the same text get the same title.
				foreach (DataTreeNode n in _dataTree.AllNodes)
				{
					string text = n.Text;
					if (String.IsNullOrEmpty(text)) 
					{
						text = "Node Template";
					}

					TemplateDefinition td = new TemplateDefinition(this, text, n, "Template");
					td.SupportsDataBinding = true;
					group.AddTemplateDefinition(td);
				}

				_templateGroups.Add( group );

				// The groups appear in this order: control templates, template collection, then
				// per-node templates.
				backupColl.AddRange( _templateGroups );
				return backupColl;
			}
		}
		#endregion // TemplateGroups

		#region IProvideCollectionInfo Members
		string IProvideCollectionInfo.GetItemText(object item)
		{
			// Direct cast, so a non-node item throws.
			DataTreeNode tvi = (DataTreeNode)item;
			return tvi.Text;
		}

		object IProvideCollectionInfo.AddItem(object items)
		{
			DataTreeNode node = null;
			// A reference comparison picks the label: root text for the tree's top-level
			// collection and child text for any nested one.
			if (items == _dataTree.Nodes)
			{
				// Root items collection...
				node = ((DataTreeNodeCollection)items).Add(SR.GetString("RootNode"));
			}
			else
			{
				// Child node...
				node = ((DataTreeNodeCollection)items).Add(SR.GetString("ChildNode"));
			}

			return node;
		}

		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// Non-node items are skipped, but the surface still refreshes.
			DataTreeNode node = item as DataTreeNode;
			if (node != null)
			{
				// Owner is the node's containing collection, so top-level and nested nodes are
				// removed alike.
				node.Owner.Remove(node);
			}
			this.UpdateDesignTimeHtml();
		}

		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
			DataTreeNode node = (DataTreeNode)item;
			node.Text = text;
			this.UpdateDesignTimeHtml();
		}

		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			return _dataTree.Nodes;
		}

		int IProvideCollectionInfo.GetCollectionCount()
		{
			// Reports a single collection, matching GetCollections.
			return 1;
		}

		ArrayList IProvideCollectionInfo.GetCollections()
		{
			ArrayList collections = new ArrayList(1);
			collections.Add(((IProvideCollectionInfo)this).GetRootItems());
			return collections;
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

		#region IProvideHierarchicalCollectionInfo Members
		object IProvideHierarchicalCollectionInfo.AddChildItem(object item)
		{
			// A null or non-node item throws on the Nodes access.
			return (item as DataTreeNode).Nodes.Add(SR.GetString("ChildNode"));
		}

		IEnumerable IProvideHierarchicalCollectionInfo.GetChildItems(object item)
		{
			DataTreeNode node = item as DataTreeNode;
			// A node without children yields null, not an empty collection.
			if (node.HasChildren)
			{
				return node.Nodes;
			}
			return null;
		}

		void IProvideHierarchicalCollectionInfo.MoveUp(object item)
		{
			DataTreeNode node = item as DataTreeNode;
			// Siblings come from the parent node, or from the tree's root collection for a
			// top-level node.
			DataTreeNodeCollection nodes = _dataTree.Nodes;
			if (node.ParentNode != null)
			{
				nodes = node.ParentNode.Nodes;
			}

			DataTreeNode newPrevNode = node.PreviousNode;
			if (newPrevNode != null)
			{
				// Move this node up one by shifting all others down one
				node.Remove();
				// The previous sibling keeps its index when this node is removed, so inserting
				// there places the node ahead of it. With the node at 2 and its predecessor at 1,
				// the node ends at 1. With no predecessor, nothing moves.
				nodes.Insert(newPrevNode.Index, node);
			}
		}

		void IProvideHierarchicalCollectionInfo.MoveDown(object item)
		{
			DataTreeNode node = item as DataTreeNode;
			DataTreeNodeCollection nodes = _dataTree.Nodes;
			if (node.ParentNode != null)
			{
				nodes = node.ParentNode.Nodes;
			}

			DataTreeNode newNextNode = node.NextNode;
			if (newNextNode != null)
			{
				// Move this node down one by shifting all others up one
				node.Remove();
				// After removal the next sibling shifts down one, so its index plus one lands just
				// after it. With the node at 2 and its successor at 3, the successor moves to 2
				// and the node goes to 3. A last node does not move.
				nodes.Insert(newNextNode.Index + 1, node);
			}
		}

		#endregion // IProvideHierarchicalCollectionInfo Members

		#region IProvideDataBindingInfo Members
		DataBindingCollection IProvideDataBindingInfo.GetDataBindings()
		{
			// Returns the live collection, so the binding editor edits the tree's bindings
			// directly.
			return _dataTree.DataBindings;
		}

		DataBinding IProvideDataBindingInfo.AddDataBinding(IList items)
		{
			// The items argument is ignored; each call appends one empty node binding and returns
			// it for editing.
			DataTreeNodeBinding db = new DataTreeNodeBinding();
			_dataTree.DataBindings.Add(db);

			return db;
		}

		void IProvideDataBindingInfo.RemoveDataBinding(DataBinding dataBinding)
		{
			if (dataBinding != null)
			{
				_dataTree.DataBindings.Remove(dataBinding as DataTreeNodeBinding);
			}
		}
		#endregion

		#region IProvideDesignerUIInfo Members
		/// <summary>
		/// Key, Size and Location return empty values; the caption strings and InstantiateEditor
		/// carry the content.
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

		public string Caption
		{
			get
			{
				return SR.GetString("EditDataTreeItems");
			}
		}

		public string ComponentName
		{
			get
			{
				return SR.GetString("WebDataTreeCaption");
			}
		}

		public DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			// Only the template collection command gets an editor, labelled by (ID); other
			// commands return null.
			if (command == ComponentEditorCommand.EditTemplateCollection)
			{
				return new ItemCollectionEditor((IProvideCollectionInfo)new TemplateCollectionEditor(_dataTree)) { TextLabelProperty = "(ID)" };
			}
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Adapter that exposes the tree's Templates to the shared item collection editor, creating,
	/// renaming and removing ItemTemplate entries.
	/// </summary>
	internal class TemplateCollectionEditor : IProvideCollectionInfo
	{
		private WebDataTree _dataTree;
		internal TemplateCollectionEditor(WebDataTree dataTree)
		{
			this._dataTree = dataTree;
		}
		#region IProvideCollectionInfo Members
		string IProvideCollectionInfo.GetItemText(object item)
		{
			return ((ItemTemplate)item).TemplateID;
		}

		object IProvideCollectionInfo.AddItem(object items)
		{
			ItemTemplate template = new ItemTemplate();

			// Numbering starts at 1, and the ID is the tree's ID followed by the template name, so
			// both TemplateID and ID must be free.
			int foundindex = 1;
			bool conflict = false;
			string templateid = "Template" + foundindex.ToString();
			string id = _dataTree.ID + templateid;
			ItemTemplateCollection col = (ItemTemplateCollection)items;
			do {
				conflict = false;
				// A clash on either name bumps the number and restarts the scan from the first
				// template, so the loop ends only after a full pass finds no clash. With Template1
				// and Template2 taken, it tries 1, then 2, then settles on Template3.
				for (int i = 0; i < col.Count; i++)
				{
					if (col[i].TemplateID == templateid || col[i].ID == id)
					{
						foundindex++;
						templateid = "Template" + foundindex.ToString();
						id = _dataTree.ID + templateid;
						conflict = true;
						break;
					}
				}
			}while(conflict);
			template.TemplateID = templateid;
			template.ID = id;
			col.Add(template);
			return template;
		}

		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// Removes the template from the tree's Templates, whichever collection the editor
			// holds.
			Control c = item as Control;

			 ((ControlCollection)((NavControl)_dataTree).Templates).Remove(c);
		}

		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
			// One Replace strips every space, so My Template becomes MyTemplate. Only TemplateID
			// changes; ID stays as it was.
			while (text.IndexOf(" ") >= 0)
			{
				text = text.Replace(" ", "");
			}
			((ItemTemplate)item).TemplateID = text;
		}

		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			return ((NavControl)_dataTree).Templates;
		}

		int IProvideCollectionInfo.GetCollectionCount()
		{
			return 1;
		}

		ArrayList IProvideCollectionInfo.GetCollections()
		{
			ArrayList collections = new ArrayList(1);
			collections.Add(((IProvideCollectionInfo)this).GetRootItems());
			return collections;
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
	}
}
