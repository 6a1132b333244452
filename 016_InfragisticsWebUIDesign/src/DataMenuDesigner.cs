/*
 * Supplies design-time support for WebDataMenu: smart-tag actions, template groups for template
 * editing, and the item, template and data-binding collection hooks used by the shared collection
 * editors. Initialize caches the menu in _dataMenu, which the collection, binding and template
 * members read, so it must run before them. The smart-tag list forwards each action to the
 * designer. Its edit-templates action opens a component editor with the EditTemplateCollection
 * command, and InstantiateEditor answers that command with an ItemCollectionEditor over a
 * DataMenuTemplateCollectionEditor. Item edits act directly on the menu's item collections, and
 * several of them refresh the design surface afterwards.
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

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// The hierarchical data-bound designer for the <see cref="Infragistics.Web.UI.NavigationControls.WebDataMenu"/>.
	/// This designer coordinates the design-time behavior of the WebDataMenu in the WebFormDesigner.
	/// </summary>
	public class DataMenuDesigner : HierararchicalDataBoundControlMainDesigner, IProvideHierarchicalCollectionInfo, IProvideCollectionInfo, IProvideDataBindingInfo, IProvideDesignerUIInfo
	{
		/// <summary>
		/// Menu being designed, set in Initialize; the collection, binding and template members
		/// below all read it.
		/// </summary>
		private WebDataMenu _dataMenu;
		/// <summary>
		/// Holds the groups built by the most recent TemplateGroups get; each get replaces it.
		/// </summary>
		private TemplateGroupCollection _templateGroups;
		#region Initialization

		/// <summary>
		/// Initializes the designer and loads the specified component.
		/// </summary>
		/// <param name="component">The WebDataMenu component to design</param>
		public override void Initialize( IComponent component )
		{
			// The base call comes first so the designer is set up for the component before the
			// cast and the view flag change.
			base.Initialize( component );
			_dataMenu = (WebDataMenu)component;

			// Turns on template editing so the groups built in TemplateGroups can be edited on the
			// design surface.
			this.SetViewFlags(System.Web.UI.Design.ViewFlags.TemplateEditing, true);
		}

		#endregion // Initialization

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
				// A fresh collection is built on each get, with the inherited lists first and the
				// menu list last, so the smart tag shows the base actions ahead of these.
				DesignerActionListCollection coll = new DesignerActionListCollection();
				coll.AddRange( base.ActionLists );
				coll.Add( new DataMenuDesignerActionList( this ) );
				return coll;
			}
		}

		internal void OnEditTemplatesClick()
		{
			// Uses the same EditTemplateCollection command that InstantiateEditor answers with the
			// template collection editor.
			ComponentEditorBase s = new ComponentEditorBase(ComponentEditorCommand.EditTemplateCollection);
			s.EditComponent(this.Component);
		}

		// This is the mini-class that defines the new "Tag".
		internal class DataMenuDesignerActionList : System.ComponentModel.Design.DesignerActionList
		{

			/// <summary>
			/// Designer that every method action on this list forwards to.
			/// </summary>
			private DataMenuDesigner _designer;

			public DataMenuDesignerActionList( DataMenuDesigner designer ) : base(designer.Component)
			{
				_designer = designer;
			}	

            /// <summary>
            /// Returns the SortedActionItems for this designer.
            /// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				// Method items are bound by method name, so renaming a handler below without
				// changing its string here breaks that action. All items except the about box
				// share the data category.
				return new DesignerActionItemCollection
				{
					new DesignerActionMethodItem( this, "OnEditItemsClick", Resources.DataMenuStrings.EditItems, "Description Text", Resources.DesignerStrings.SmartTag_Category_Data ),
					new DesignerActionMethodItem( this, "OnEditDataBindingsClick", Resources.DataMenuStrings.EditDataBindings, "Description Text", Resources.DesignerStrings.SmartTag_Category_Data ),
					new DesignerActionMethodItem( this, "OnEditTemplatesClick", SR.GetString("EditTemplates"), "Description Text", Resources.DesignerStrings.SmartTag_Category_Data ),
					new DesignerActionMethodItem( this, "ShowAboutBox", SR.GetString("AboutBox"), "Description Text" ),
				};
			}

			/// <summary>
			/// Method called from the Tag to invoke the item collection editor.
			/// </summary>
			public void OnEditItemsClick()
			{
				// Forwards to the inherited handler, passing this list as sender and null event
				// args.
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

		#region Data Binding

		[Browsable( false ),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
			EditorBrowsable( EditorBrowsableState.Never )]
		protected override void DataBind(BaseDataBoundControl dataBoundControl)
		{
			// Works on ViewControl, the design-surface instance, and does not use the parameter.
			WebDataMenu dataMenu = (WebDataMenu)ViewControl;

			// Operator precedence makes this a plain OR of three cases: a non-empty DataSourceID,
			// a DataSource object, or no items at all. A menu with three hand-made items and no
			// data source keeps them. With a DataSourceID set, the items are cleared and bound
			// again.
			if (dataMenu.DataSourceID != null && dataMenu.DataSourceID.Length > 0 || (dataMenu.DataSource != null || dataMenu.Items.Count == 0))
			{
				//clear the nodes if we can databind
				dataMenu.Items.Clear();
				base.DataBind(dataMenu);
			}
		}
		#endregion // Data Binding

		#region TemplateGroups
		/// <summary>
		/// Gets the designer template groups.  Returns values like the ItemTemplate
		/// </summary>
		public override TemplateGroupCollection TemplateGroups
		{
			get
			{
				// The inherited groups collection is reused as the return value but emptied, so
				// only the three groups built below appear.
				TemplateGroupCollection backupColl = base.TemplateGroups;
				backupColl.Clear(); // don't show the "Content" items which don't exist.

				// Rebuilt on every get, so templates and items added since the last call show up.
				_templateGroups = new TemplateGroupCollection();

				// Create the tag header/footer templates group
				TemplateGroup group = new TemplateGroup(SR.GetString("MenuItemTemplate"));

				//add the node template
				TemplateDefinition template = new TemplateDefinition(this, SR.GetString("ItemTemplate"), this.Component, "ItemTemplate");
				template.SupportsDataBinding = true;
				group.AddTemplateDefinition(template);

				_templateGroups.Add( group );

				// Create the tempate collection group ... aka templates
				group = new TemplateGroup(SR.GetString("TemplateCollection"));
				// Adds one definition per entry in the control's Templates collection, titled by
				// its ID and editing that template's own Template property.
				foreach (ItemTemplate nt in ((NavControl)_dataMenu).Templates)
				{
					TemplateDefinition td = new TemplateDefinition(this, nt.ID, nt, "Template");
					td.SupportsDataBinding = true;
					group.AddTemplateDefinition(td);
				}

				_templateGroups.Add( group );

				// Now the TemplateGroup for all the nodes templates
				group = new TemplateGroup(SR.GetString("ItemTemplates"));
				// AllItems is walked regardless of depth; separators are skipped, so they never
				// appear in this group.
				foreach (DataMenuItem n in ((NavControl)_dataMenu).AllItems)
				{
					if (!n.IsSeparator)
					{
						// The title falls back from Text to FullAddress to the literal unknown, so
						// an item with neither still gets an entry.
						string text = n.Text;
						if (String.IsNullOrEmpty(text))
						{
							text = n.FullAddress;
						}

						if (String.IsNullOrEmpty(text))
						{
							text = "unknown";
						}

						// The definition targets the item's own Template property, so edits land
						// on that item.
						TemplateDefinition td = new TemplateDefinition(this, text, n, "Template");
						td.SupportsDataBinding = true;
						group.AddTemplateDefinition(td);
					}
				}

				_templateGroups.Add( group );

				// The groups appear in this order: item template, template collection, then
				// per-item templates.
				backupColl.AddRange( _templateGroups );
				return backupColl;
			}
		}
		#endregion // TemplateGroups

		#region IProvideCollectionInfo Members
		string IProvideCollectionInfo.GetItemText(object item)
		{
			// Direct cast, so anything other than a DataMenuItem throws.
			return ((DataMenuItem)item).Text;
		}

		object IProvideCollectionInfo.AddItem(object items)
		{
			DataMenuItem node = null;
			// A reference comparison picks the default text: the root collection gets the root
			// label and any nested collection gets the child label. The surface is not refreshed
			// after adding.
			if (items == _dataMenu.Items)
			{
				// Root items collection...
				node = ((DataMenuItemCollection)items).Add(SR.GetString("RootItem"));
			}
			else
			{
				// Child node...
				node = ((DataMenuItemCollection)items).Add(SR.GetString("ChildItem"));
			}

			return node;
		}

		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// Anything that is not a menu item is ignored, but the surface is still refreshed.
			DataMenuItem node = item as DataMenuItem;
			if (node != null)
			{
				// Owner is the collection holding the item, so root and nested items are removed
				// the same way.
				node.Owner.Remove(node);
			}
			this.UpdateDesignTimeHtml();
		}

		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
			DataMenuItem node = (DataMenuItem)item;
			node.Text = text;
			this.UpdateDesignTimeHtml();
		}

		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			return _dataMenu.Items;
		}

		int IProvideCollectionInfo.GetCollectionCount()
		{
			// Reports one collection, matching the single-entry list from GetCollections.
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
			// Adds under the given item with the child label; a null or non-menu item throws here.
			return (item as DataMenuItem).Items.Add(SR.GetString("ChildItem"));
		}

		IEnumerable IProvideHierarchicalCollectionInfo.GetChildItems(object item)
		{
			DataMenuItem node = item as DataMenuItem;
			// Returns null rather than an empty collection when there are no children, so callers
			// must check for null.
			if (node.HasChildren)
			{
				return node.Items;
			}
			return null;
		}

		void IProvideHierarchicalCollectionInfo.MoveUp(object item)
		{
			DataMenuItem node = item as DataMenuItem;
			// The sibling list is the parent's items, or the menu's root items for a top-level
			// item.
			DataMenuItemCollection nodes = _dataMenu.Items;
			if (node.ParentItem != null)
			{
				nodes = node.ParentItem.Items;
			}

			DataMenuItem newPrevNode = node.PreviousItem;
			if (newPrevNode != null)
			{
				// Move this node up one by shifting all others down one
				node.Remove();
				// The previous sibling keeps its index when this item is removed, so inserting
				// there puts this item just before it. With the item at 2 and its predecessor at
				// 1, the item lands at 1 and the predecessor moves to 2. A first item has no
				// predecessor and stays put.
				nodes.Insert(newPrevNode.Index, node);
			}

			this.UpdateDesignTimeHtml();
		}

		void IProvideHierarchicalCollectionInfo.MoveDown(object item)
		{
			DataMenuItem node = item as DataMenuItem;
			DataMenuItemCollection nodes = _dataMenu.Items;
			if (node.ParentItem != null)
			{
				nodes = node.ParentItem.Items;
			}

			DataMenuItem newNextNode = node.NextItem;
			if (newNextNode != null)
			{
				// Move this node down one by shifting all others up one
				node.Remove();
				// Inserting one past the next sibling's index puts this item after it. With the
				// item at 2 and its successor at 3, removal leaves the successor at 2, and the
				// item then goes to 3. A last item stays put.
				nodes.Insert(newNextNode.Index + 1, node);
			}

			this.UpdateDesignTimeHtml();
		}

		#endregion // IProvideHierarchicalCollectionInfo Members

		#region IProvideDataBindingInfo Members
		DataBindingCollection IProvideDataBindingInfo.GetDataBindings()
		{
			// Returns the live collection, so the binding editor's changes go straight to the
			// menu.
			return _dataMenu.DataBindings;
		}

		DataBinding IProvideDataBindingInfo.AddDataBinding(IList items)
		{
			// The items argument is not used; each call appends one new empty binding to the menu
			// and returns it for editing.
			DataMenuItemBinding db = new DataMenuItemBinding();
			_dataMenu.DataBindings.Add(db);

			return db;
		}

		void IProvideDataBindingInfo.RemoveDataBinding(DataBinding dataBinding)
		{
			if (dataBinding != null)
			{
				_dataMenu.DataBindings.Remove(dataBinding as DataMenuItemBinding);
			}
		}
		#endregion

		#region IProvideDesignerUIInfo Members
		/// <summary>
		/// Key, Size and Location return empty values; Caption, ComponentName and InstantiateEditor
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
				return SR.GetString("EditDataMenuItems");
			}
		}

		public string ComponentName
		{
			get
			{
				return SR.GetString("WebDataMenuCaption");
			}
		}

		public DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			// Only the template collection command yields an editor, which labels entries by
			// TemplateID; any other command returns null.
			if (command == ComponentEditorCommand.EditTemplateCollection)
			{
				return new ItemCollectionEditor((IProvideCollectionInfo)new DataMenuTemplateCollectionEditor(_dataMenu)) { TextLabelProperty = "TemplateID" };
			}
			return null;
		}
		#endregion
	}

	/// <summary>
	/// Adapter that presents the menu's Templates to the shared item collection editor, creating,
	/// renaming and removing ItemTemplate controls.
	/// </summary>
	internal class DataMenuTemplateCollectionEditor : IProvideCollectionInfo
	{
		private WebDataMenu _dataMenu;
		internal DataMenuTemplateCollectionEditor(WebDataMenu dataMenu)
		{
			this._dataMenu = dataMenu;
		}

		/// <summary>
		/// A name counts as taken if any control's ID or any ItemTemplate's TemplateID equals it,
		/// so new templates avoid both.
		/// </summary>
		private static bool IsTemplateNameTaken(ControlCollection col, string name)
		{
			foreach (Control c in col)
			{
				ItemTemplate t = c as ItemTemplate;
				if (c.ID == name || (t != null && t.TemplateID == name))
				{
					return true;
				}
			}
			return false;
		}
		#region IProvideCollectionInfo Members
		string IProvideCollectionInfo.GetItemText(object item)
		{
			return ((ItemTemplate)item).TemplateID;
		}

		object IProvideCollectionInfo.AddItem(object items)
		{
			ItemTemplate template = new ItemTemplate();
			// The passed collection is treated as a ControlCollection, and a new template gets the
			// same value for TemplateID and ID.
			ControlCollection col = (ControlCollection)items;
			// The name starts from the current count, so with two templates the new one is
			// "Template2", moving on to the next number while that name is already taken.
			int index = col.Count;
			while (IsTemplateNameTaken(col, "Template" + index.ToString()))
			{
				index++;
			}
			template.TemplateID = "Template" + index.ToString();
			template.ID = "Template" + index.ToString();
			col.Add(template);
			return template;
		}

		void IProvideCollectionInfo.RemoveItem(object item)
		{
			// Removes the template from the menu's Templates, not from a collection passed in.
			Control c = item as Control;

			 ((ControlCollection)((NavControl)_dataMenu).Templates).Remove(c);
		}

		void IProvideCollectionInfo.SetItemText(object item, string text)
		{
			// Replace removes every space in one pass, so the loop body runs at most once. For
			// example, My Template becomes MyTemplate. Only TemplateID changes; ID is left as is.
			while (text.IndexOf(" ") >= 0)
			{
				text = text.Replace(" ", "");
			}
			((ItemTemplate)item).TemplateID = text;
		}

		IEnumerable IProvideCollectionInfo.GetRootItems()
		{
			return ((NavControl)_dataMenu).Templates;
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
			// Matches the TextLabelProperty that InstantiateEditor sets.
			return "TemplateID";
		}
		#endregion
	}
}
