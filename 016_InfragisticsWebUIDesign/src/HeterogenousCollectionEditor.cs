using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using Infragistics.Web.UI;
using System.Collections.Generic;
using Infragistics.Web.UI.GridControls;
using Microsoft.Win32;
using WFCheckBox = System.Windows.Forms.CheckBox;
using WFLabel = System.Windows.Forms.Label;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.Design
{		
	//This type editor allow editing of collections which could manipulate more than one type
	// a collection of behaviors is representatice of such a collection. The editor creates
	// a tree with available types that the collection can hold and places property grid
	// for manipulating the parameters of the ative type.
	#region HeterogenousCollectionEditor
	public class HeterogenousCollectionEditor : DesignerUserControlBase
	{
		#region Member Variables
		
		private CollectionBase _targetCollection;
		private Type _targetCollectionElementType;
		private System.Reflection.Assembly[] _assemblies;
		private bool _editingRoot = false;
		private System.Windows.Forms.PropertyGrid objectProperties;
		private System.Windows.Forms.TreeView tvAvailObjects;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblDescription;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList behaviorIcons;
		private System.Windows.Forms.TextBox bhvrDescr;

		#endregion //Member Variables


		#region Constructor and Destructor
		
		public HeterogenousCollectionEditor(CollectionBase targetCollection,System.Reflection.Assembly[] assemblies)
		{	
		
			_targetCollection = targetCollection;
			
			ElementTypeAttribute targetTypeAttribute = 
				TypeDescriptor.GetAttributes( _targetCollection )[ typeof(ElementTypeAttribute) ] as ElementTypeAttribute;
			if ( targetTypeAttribute == null ) 
			{
				throw new System.NotSupportedException("The collection type must define ElementTypeAttribute to be used with this type editor.");
			}

			_targetCollectionElementType = targetTypeAttribute.ElementType;
			_assemblies = assemblies;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		#endregion Constructor

		#region Base Class Override Methods
		
		
		protected override void OnLoad(EventArgs e)
		{
			
			base.OnLoad (e);
		
			// Gathers the concrete, non-generic subclasses of the collection's element type from
			// the exported types of each given assembly. For a BandBehaviors collection, a type
			// must also implement IHierarchicalBehavior, must not be marked non-hierarchical, and,
			// below the root, must not be marked without band level support.
			List<Type> compatibleTypes = new List<Type>(10);

			foreach ( System.Reflection.Assembly asm in _assemblies )
			{
			
				Type [] types = null;
				try 
				{
					types = asm.GetExportedTypes();
				}
				catch ( Exception ex )
				{
					// handle this .. the assembly may not be actually loaded? 
					MessageBox.Show(ex.Message, "WebDataGrid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// If any assembly's types cannot be read, the whole load stops here and the
					// tree stays empty.
					return;
				}

			//check whether it's behavior collection
				bool isBhvrCollection =  false;
				if (_targetCollection != null && _targetCollection is BandBehaviors)
					isBhvrCollection = true;

				foreach ( Type t in types ) 
				{
					//check whether the type is IHierarchicalBehavior and hierarchical levels support
					bool isHierarchicalBhvr = false;		// supports child behaviors at any level
					bool supportsBandLevelBhvr = true;		// supports child behaviors at root level
					object[] attributes = t.GetCustomAttributes (typeof (HierarchicalBehaviorAttribute), false);
					// A missing HierarchicalBehaviorAttribute counts as hierarchical; only an
					// explicit false excludes the type.
					if (attributes.Length == 1 && !((HierarchicalBehaviorAttribute)attributes[0]).IsHierarchical)
						isHierarchicalBhvr = false;
					else
						isHierarchicalBhvr = true;

					// check whether to add behaviors at root level or child level
					if (!this.EditingRoot)
					{
						// Band level support is only checked below the root; at the root
						// supportsBandLevelBhvr keeps its default of true.
						attributes = t.GetCustomAttributes (typeof (BandLevelSupportAttribute), false);
						if (attributes.Length == 1 && !((BandLevelSupportAttribute)attributes[0]).HasBandLevelSupport)
							supportsBandLevelBhvr = false;
						else
							supportsBandLevelBhvr = true;
					}

					/*
						The above three strategies helps in finding the ccorrect behaviors allowed at the 
						corresponding behavior level. In case of circular dependency, to limit the design,
						it is assumed that a behavior would support child behaviors at either multi level
						or at root band only. If behavior supports child level behaviors then it is assumed
						that it supports child level behavior at "one" level only
					*/
					bool isPlausibleBhvr = false;
					if (typeof (IHierarchicalBehavior).IsAssignableFrom (t) 
						&& isHierarchicalBhvr
						&& isBhvrCollection
						)
					{
						if (this.EditingRoot ||
							(!this.EditingRoot && supportsBandLevelBhvr)
							)
							isPlausibleBhvr = true;
					}
					//This special case we want to check IsSubclassOf instead of
					//IsAssignableFrom.

                    if (t.IsClass && t.IsSubclassOf(_targetCollectionElementType) && !t.IsGenericType && !t.IsAbstract)
					{
						
						if (! isBhvrCollection ||
							(isBhvrCollection && isPlausibleBhvr)
							)
							compatibleTypes.Add( t );
					}
				}
			}

			this.bhvrDescr.Text = String.Empty;

			this.FillAvailableObjects( compatibleTypes );
			//add the ones checked for this instance.
			this.CheckSelectedObjects(this._targetCollection, this.tvAvailObjects.Nodes);

			// Clears the selection so AfterSelect does not fire for a node, which would create an
			// instance for it, until the user picks one.
			this.tvAvailObjects.SelectedNode = null;
		} // OnLoad()
		
		#endregion Base Class Override Methods
		
		#region Methods
		private void GetSelectedNodes(TreeNode parentNode, TreeNodeCollection selectedNodes)
		{
			if(parentNode.Checked)
				selectedNodes.Add(parentNode);

			foreach(TreeNode node in parentNode.Nodes)
				this.GetSelectedNodes(node, selectedNodes);
		}

		private Type GetObjectParentType(Type type)
		{
			AttributeCollection rgattrib = TypeDescriptor.GetAttributes( type );
			ParentObjectTypeAttribute parentType = 
				rgattrib[ typeof(ParentObjectTypeAttribute) ]	as ParentObjectTypeAttribute;
			
			if(parentType != null)
				return parentType.ParentType;

			return null;
		}

		/// <summary>
		/// Types whose ParentObjectTypeAttribute names a type not yet in the tree are left in the
		/// list and retried on the next pass. The loop ends when every type has been placed or
		/// when a pass places none; types whose parent never appears are left out of the tree.
		/// </summary>
		private void FillAvailableObjects(List<Type> compatibleTypes)
		{	
			// we may not be able to add an item because its parent has not been
			// created yet, so we keep doing reps until we have added all nodes we can
			while ( compatibleTypes.Count > 0 )
			{
				int countBefore = compatibleTypes.Count;
				// i advances only when the type at i stays in the list, because RemoveAt shifts
				// the next type into slot i.
				for(int i =0; i < compatibleTypes.Count;)
				{
					Type objectType = compatibleTypes[i];

					Type parentType = this.GetObjectParentType(objectType);
					if(parentType == null)
					{
						// if no parent is defined then object is a root object/
						TreeNode newObjectNode = new TreeNode(this.GetTypeName(objectType));
						newObjectNode.ToolTipText = objectType.FullName;
						newObjectNode.Tag = objectType;
						newObjectNode.ImageKey = newObjectNode.SelectedImageKey = GetTypeName(objectType);
						newObjectNode.Name = objectType.FullName;
						tvAvailObjects.Nodes.Add(newObjectNode);
						compatibleTypes.RemoveAt(i);
						
					}
					else
					{
						if(this.InsertAvailableTypeNode(this.tvAvailObjects.Nodes, parentType, objectType))
							compatibleTypes.RemoveAt(i);
						else
							i++;
					}
				}
				// a pass that places no type means the remaining parents are not in the tree
				if(compatibleTypes.Count == countBefore)
					break;
			}
			this.tvAvailObjects.ExpandAll();
		}

		#region InsertAvailableTypeNode
		/// <summary>
		/// Depth-first search for the first node tagged with parentType; the new node is added
		/// under that node only. Returns false when the parent is not in the tree yet, which tells
		/// FillAvailableObjects to try again on a later pass.
		/// </summary>
		private bool InsertAvailableTypeNode(TreeNodeCollection nodes, Type parentType, Type type)
		{
			if(nodes == null ||	nodes.Count == 0)
				return false;

			foreach(TreeNode node in nodes)
			{
				if(node.Tag as Type == parentType)
				{
					TreeNode newNode = new TreeNode(this.GetTypeName(type));
					newNode.ToolTipText = type.FullName;
					newNode.Tag = type;
					newNode.ImageKey = newNode.SelectedImageKey = GetTypeName(type);
					newNode.Name = type.FullName;
					node.Nodes.Add(newNode);
					return true;
				}
				else
					if(InsertAvailableTypeNode(node.Nodes, parentType, type))
					return true;
			}

			return false;
		}
		#endregion //InsertAvailableTypeNode

		#region CheckSelectedObjects
		private void CheckSelectedObjects(CollectionBase coll, TreeNodeCollection nodes)
		{
			if(coll == null)
				return;

			foreach(object obj in coll)
			{
				foreach(TreeNode oNode in nodes)
					CheckTreeItem(obj, obj.GetType().FullName, oNode);
			}
		}

		/// <summary>
		/// A node matches when its ToolTipText, which FillAvailableObjects sets to the type's full
		/// name, equals the item's type name. The Type tag is then replaced by the live item, so
		/// the property grid edits the object already in the collection rather than a new one.
		/// </summary>
		private void CheckTreeItem(object item , string fullName, TreeNode node)
		{
			if( node.ToolTipText == fullName)
			{
				// We just need to check the node and associate it with the actual behavior object.
				// No need to add it to the controls collection since that would have been done already.
				// while syncing control and behavior collections.
				node.Tag = item;
				node.Checked = true;

				AttributeCollection rgAttrib = TypeDescriptor.GetAttributes( item );
				ChildObjectsPropertyAttribute childObjProp = rgAttrib[ typeof(ChildObjectsPropertyAttribute) ] as ChildObjectsPropertyAttribute;
				if ( childObjProp != null )
				{
					PropertyDescriptor pdChild = TypeDescriptor.GetProperties( item )[ childObjProp.PropertyName ];
					if ( pdChild != null )
					{
						// get value of childControls
						CheckSelectedObjects( pdChild.GetValue( item ) as CollectionBase, node.Nodes );
					}
				}				
			}

			// Descends into child nodes even after a match, so a type that appears at more than
			// one level is matched wherever it sits.
			foreach(TreeNode child in node.Nodes)
				CheckTreeItem(item, fullName, child);
		}
		#endregion //CheckSelectedObjects


		/// <summary>
		/// This might not be required.
		/// </summary>
		private void FillSelectedObjects(CollectionBase coll, TreeNodeCollection nodes)
		{
			if(coll == null)
				return;

			

			foreach(object obj in coll)
			{
				TreeNode node = new TreeNode(GetTypeName(obj.GetType()));
				node.ToolTipText = obj.GetType().FullName;
				node.Tag = obj;
				
				nodes.Add(node);

				AttributeCollection rgAttrib = TypeDescriptor.GetAttributes( obj );
				ChildObjectsPropertyAttribute childObjProp = rgAttrib[ typeof(ChildObjectsPropertyAttribute) ] as ChildObjectsPropertyAttribute;
				if ( childObjProp != null )
				{
					PropertyDescriptor pdChild = TypeDescriptor.GetProperties( obj )[ childObjProp.PropertyName ];
					if ( pdChild != null )
					{
						// get value of childControls
						FillSelectedObjects( pdChild.GetValue( obj ) as CollectionBase, node.Nodes );
					}
				}
				node.Expand();
			}
		}

		#region InsertSelectedObject
		private bool InsertSelectedObject(Type type, TreeNodeCollection nodes)
		{
			Type parentType = this.GetObjectParentType(type);
			if(parentType != null)
			{
				foreach(TreeNode node in nodes)
				{
					if(node.Tag.GetType() == parentType)
					{
						this.CreateAndAssignSelectedObject(type, node.Nodes);
						return true;
					}
					else
					{
						if(this.InsertSelectedObject(type, node.Nodes))
						{
							return true; 
						}
					}
				}
				return false;
			}
			else
			{
				this.CreateAndAssignSelectedObject(type, nodes);
				return true;
			}
		}

		private void CreateAndAssignSelectedObject(Type type, TreeNodeCollection nodes)
		{
			
			//create just one instance of the current behavior. That way one
			//node not necessarily mean one behavior.
			TreeNode newNode = new TreeNode(GetTypeName(type));
			newNode.ToolTipText = type.FullName;

			newNode.Tag = System.Activator.CreateInstance(type);
			nodes.Add(newNode);
			

			if(newNode.Parent != null)
				newNode.Parent.Expand();
		}
		#endregion //InsertSelectedObject

		private bool IsObjectSelected(Type objectType, TreeNodeCollection nodes)
		{
			foreach(TreeNode node in nodes)
			{
				if(node.Tag.GetType() == objectType)
					return true;
				else
				{
					if(IsObjectSelected(objectType, node.Nodes))
						return true;
				}
			}

			return false;
		}

		private TreeNode GetAvailableObjectNode(Type type, TreeNodeCollection nodes)
		{
			foreach(TreeNode node in nodes)
			{
				if(node.Tag as Type == type)
					return node;
				else
				{
					TreeNode foundNode = GetAvailableObjectNode(type, node.Nodes);
					if(foundNode != null)
						return foundNode;
				}
			}

			return null;
		}

		private string GetTypeName(Type type)
		{
			string name = null;
			// First thing to check is if they have specified a localized display name
			LocalizedDisplayNameAttribute localizedDisplayName = TypeDescriptor.GetAttributes(type)[typeof(LocalizedDisplayNameAttribute)] as LocalizedDisplayNameAttribute;
            if (localizedDisplayName != null)
            {
                name = localizedDisplayName.DisplayName;
            }

            if (String.IsNullOrEmpty(name))
            {
                DisplayNameAttribute displayName = TypeDescriptor.GetAttributes(type)[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (displayName != null)
                    name = displayName.DisplayName;
            }

            if (String.IsNullOrEmpty(name))
            {
                return type.Name;
            }

            return name;
        }

        /// <summary>
        /// Make sure we are dealing with a real behavior object and not just a placeholder type. If it is 
        /// just a type we need to intialize it before we hand it off to the PropertyGrid and ending up with 
        /// null ref exceptions if someone tries to modify any of the properties.
        /// </summary>
        private void EnsureUnderlyingObject(TreeNode node)
        {
            Type bhvrType = node.Tag as Type;
            if (bhvrType != null)
            {
                node.Tag = System.Activator.CreateInstance(bhvrType);
            }
		}

		#region CheckParent
		/// <summary>
		/// Ticks the node and then every ancestor up to the root, making each a real instance
		/// first. The parents are synced before this node, since a child's collection is read from
		/// its parent's instance and the parent must already sit in its own collection.
		/// </summary>
		private void CheckParent(TreeNode node, bool isChecked)
		{
			node.Checked = isChecked;
			// before we sync make sure we are dealing with a real object
			EnsureUnderlyingObject(node);
			if(node.Parent != null)
				CheckParent(node.Parent, isChecked);
			
			//update the collection based on 'ok'
			this.SyncWithTargetCollection(node, isChecked);
				
		}
		#endregion //CheckParent

		/// <summary>
		/// A node's Tag is either a behavior Type, before the node is selected or ticked, or the
		/// behavior instance. Only instances go into a collection, so a Type tag is skipped.
		/// </summary>
		private void SyncWithTargetCollection(TreeNode node, bool isChecked)
		{
			//treenodes are added as type of behaviors 
			//so need to instantiate the types before accsesing it
			if(node.Tag is Type)
				return;

			Type type = null;
			CollectionBase coll = null;

			if(node.Parent == null)
			{
				//if we are the root level node then the target
				//collection is 'this.targetCollection'
				coll = _targetCollection;
			}
			else
			{
				//if we have a parent node then the target collection is the
				//'child collection' of the parent object
				AttributeCollection rgAttrib = TypeDescriptor.GetAttributes( node.Parent.Tag );
				ChildObjectsPropertyAttribute childObjProp = rgAttrib[ typeof(ChildObjectsPropertyAttribute) ] as ChildObjectsPropertyAttribute;
				if ( childObjProp != null )
				{
					PropertyDescriptor pdChild = TypeDescriptor.GetProperties( node.Parent.Tag )[ childObjProp.PropertyName ];
					if ( pdChild != null )
					{
						// get value of childControls
						coll = pdChild.GetValue( node.Parent.Tag ) as CollectionBase;
					}
				}
			}

			// Reached when a parent has no ChildObjectsPropertyAttribute, or that property is
			// missing or is not a CollectionBase.
			if(coll == null)
				throw new System.Exception("");

			//a new behavior has been added/removed so add/remove it
			//from the coresponding collection
			
			//reflectionWay of doing it 
			type = coll.GetType();
			int index = (int)type.GetMethod("IndexOf").Invoke(coll, new object[]{node.Tag});
			if(isChecked)
			{
				if(index == -1)
					type.GetMethod("Add").Invoke(coll, new object[]{node.Tag});
			}
			else
			{
				if(index > -1)
					type.GetMethod("Remove").Invoke(coll, new object[]{node.Tag});
			}
			
		}

		#region CheckDescendants
		private void CheckDescendants(TreeNode node, bool isChecked)
		{
			node.Checked = isChecked;
			this.SyncWithTargetCollection(node, isChecked);

			foreach(TreeNode child in node.Nodes)
				CheckDescendants(child, isChecked);
		}
		#endregion //CheckDescendants

		#region CheckDependencies
		private void CheckDependencies(TreeNode n)
		{
			Type type = n.Tag as Type;
			if(type == null)
				type = n.Tag.GetType();

			// Row deleting asks to switch on Selection with single whole-row selection, and then
			// RowSelectors. Nodes are found by Name, which is set to the type's full name, so
			// these strings must match the full type names exactly.
			if(type == typeof(Infragistics.Web.UI.GridControls.RowDeleting))
			{
				TreeNode [] nodes = tvAvailObjects.Nodes.Find(
					"Infragistics.Web.UI.GridControls.Selection", true);

				TreeNode [] secondaryNodes = tvAvailObjects.Nodes.Find(
					"Infragistics.Web.UI.GridControls.RowSelectors", true);

				if( nodes.Length > 0 && !nodes[0].Checked 
					&& ((GridBehavior)this.objectProperties.SelectedObject).Enabled
					)
				{
					GridBehavior rowDeletingBhvr = 
						(GridBehavior) this.objectProperties.SelectedObject;

					DialogResult r = MessageBox.Show(SR.GetString("SelectionDependency"), 
						SR.GetString("DependencyAlertCaption"), MessageBoxButtons.YesNo);

					if(r == DialogResult.Yes)
					{
						this.CheckParent(nodes[0], true);
						((GridBehavior)nodes[0].Tag).Enabled = true;

						((Selection)nodes[0].Tag).CellClickAction = CellClickAction.Row;
						((Selection)nodes[0].Tag).RowSelectType = SelectType.Single;
						
						// Check for rowSelectors as well, if the selectors are not enabled, we may not see the delete-row In the UI, leaving the user confused.
						if( secondaryNodes.Length > 0 && !secondaryNodes[0].Checked 
							&& ((GridBehavior)this.objectProperties.SelectedObject).Enabled
							)
						{
							this.CheckParent(secondaryNodes[0], true);
							((GridBehavior)secondaryNodes[0].Tag).Enabled = true;
						}

						//restore the 'rowDeleting' behavior which gets lost in the behavior shuffle.
						this.objectProperties.SelectedObject = rowDeletingBhvr;
						this.tvAvailObjects.SelectedNode = tvAvailObjects.Nodes.Find("Infragistics.Web.UI.GridControls.RowDeleting", true)[0];
					}						
				}
			}			

			if(type == typeof(Infragistics.Web.UI.GridControls.ColumnFixing))
			{
				Infragistics.Web.UI.GridControls.WebDataGrid grid = 
					Designer.ViewControlCreated ? Designer.ViewControl as Infragistics.Web.UI.GridControls.WebDataGrid : null;
					
				if (grid != null)
				{						
					// Column fixing is offered the width dialog only when the grid has no width,
					// or when the default column width is empty or not in pixels.
					if (
						grid.Width.IsEmpty || 
						(grid.DefaultColumnWidth.IsEmpty || 
						grid.DefaultColumnWidth.Type != System.Web.UI.WebControls.UnitType.Pixel))
					{
						GridWidthColumnWidthDialog dialog = new GridWidthColumnWidthDialog(grid);

						if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							//To refresh property grid - upon grid width change, also updating default with of the columns.
							TypeDescriptor.Refresh(grid);
						}
					}
				}
			}

			if(type == typeof(Infragistics.Web.UI.GridControls.RowEditingTemplate))
			{					
				TreeNode [] secondaryNodes = tvAvailObjects.Nodes.Find(
					"Infragistics.Web.UI.GridControls.RowSelectors", true);

				if( secondaryNodes.Length > 0 && !secondaryNodes[0].Checked 
					&& ((GridBehavior)this.objectProperties.SelectedObject).Enabled
					)
				{
					GridBehavior rowEditTemplateBhvr = 
						(GridBehavior) this.objectProperties.SelectedObject;

					DialogResult r = MessageBox.Show(SR.GetString("RowSelectorDependency"), 
						SR.GetString("DependencyAlertCaption"), MessageBoxButtons.YesNo);

					if(r == DialogResult.Yes)
					{
						// Check for rowSelectors as well, if the selectors are not enabled, we may not see the delete-row In the UI, leaving the user confused.
						if( secondaryNodes.Length > 0 && !secondaryNodes[0].Checked 
							&& ((GridBehavior)this.objectProperties.SelectedObject).Enabled
							)
						{
							this.CheckParent(secondaryNodes[0], true);
							((GridBehavior)secondaryNodes[0].Tag).Enabled = true;
						}

						//restore the 'rowDeleting' behavior which gets lost in the behavior shuffle.
						this.objectProperties.SelectedObject = rowEditTemplateBhvr;
						this.tvAvailObjects.SelectedNode = tvAvailObjects.Nodes.Find("Infragistics.Web.UI.GridControls.RowSelectors", true)[0];
					}						
				}
			}
			// Clipboard depends on Activation, Selection and EditingCore. One prompt covers all
			// three, and a yes enables all three, even those already ticked.
			if(n.Checked && type == typeof(Infragistics.Web.UI.GridControls.Clipboard))
			{					
				bool foundGapsInDependencies = false;
				GridBehavior clipboardBhvr = (GridBehavior) this.objectProperties.SelectedObject;
				
				TreeNode[] nodesA = tvAvailObjects.Nodes.Find("Infragistics.Web.UI.GridControls.Activation", true);
				if(nodesA.Length > 0 && !nodesA[0].Checked)
				{
					foundGapsInDependencies = true;
				}
				TreeNode[] nodesS = tvAvailObjects.Nodes.Find("Infragistics.Web.UI.GridControls.Selection", true);
				if(nodesS.Length > 0 && !nodesS[0].Checked)
				{
					foundGapsInDependencies = true;
				}
				TreeNode[] nodesC = tvAvailObjects.Nodes.Find("Infragistics.Web.UI.GridControls.EditingCore", true);
				if(nodesC.Length > 0 && !nodesC[0].Checked)
				{
					foundGapsInDependencies = true;
				}

                if (foundGapsInDependencies && clipboardBhvr.Enabled
					&& MessageBox.Show(SR.GetString("ClipboardDependency"), SR.GetString("DependencyAlertCaption"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
					// Indexes [0] without a length check; this assumes all three nodes exist
					// whenever any one of them was found missing.
					this.CheckParent(nodesA[0], true);
					((GridBehavior)nodesA[0].Tag).Enabled = true;

					this.CheckParent(nodesS[0], true);
					((GridBehavior)nodesS[0].Tag).Enabled = true;

					this.CheckParent(nodesC[0], true);
					((GridBehavior)nodesC[0].Tag).Enabled = true;
					
                }
			}
		}

		#endregion //CheckDependencies
		//end of methods
		#endregion Methods

		#region Properties


		public bool EditingRoot
		{
			get 
			{
				return _editingRoot;
			}
			set 
			{ 
				_editingRoot = value;
			}
		}
		#endregion Properties

		#region TreeView Event Handlers

		private void tvAvailObjects_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(this.tvAvailObjects.SelectedNode != null)
			{
				Type nodeType = e.Node.Tag as Type;
				if(nodeType != null)
				{
					e.Node.Tag = System.Activator.CreateInstance(nodeType);
				}
				// The cast through GridBehavior yields null for any other Tag type, and null gives
				// an empty attribute set, so the description is left as it was.
				AttributeCollection rgattrib = TypeDescriptor.GetAttributes( e.Node.Tag as GridBehavior );
				Infragistics.Web.UI.LocalizedDescriptionAttribute bhvrDescriptionAttrib = 
					rgattrib[ typeof(Infragistics.Web.UI.LocalizedDescriptionAttribute) ] 
					as Infragistics.Web.UI.LocalizedDescriptionAttribute;
				if(bhvrDescriptionAttrib != null)
					this.bhvrDescr.Text = bhvrDescriptionAttrib.Description;
				this.objectProperties.SelectedObject = e.Node.Tag;
				// The grid is read-only until the node is ticked, so an unticked behavior cannot
				// be set up.
				this.objectProperties.Enabled = e.Node.Checked;
			}
			else
				this.objectProperties.SelectedObject = null;
								  
		}

		private void tvAvailObjects_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Collapsing is always cancelled, so the tree stays fully expanded as
			// FillAvailableObjects leaves it.
			e.Cancel = true;
		}

		#region tvAvailObjects_BeforeCheck
		private void tvAvailObjects_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{

		}
		
		#endregion //tvAvailObjects_BeforeCheck

		private void tvAvailObjects_NodeDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			// sync the property grid enabled state with the node's checked state
			objectProperties.Enabled = e.Node.Checked;
		}

		#region tvAvailObjects_AfterCheck
		private void tvAvailObjects_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// AfterCheck is unhooked for the whole handler because CheckParent, CheckDescendants
			// and the restore of Checked below all set Checked again; without this each of those
			// sets would re-enter this handler and show the dialogs again. Every path must reach
			// the re-hook at the end, or the tree stops reacting to checks.
			this.tvAvailObjects.AfterCheck -= new TreeViewEventHandler(tvAvailObjects_AfterCheck);
			if(e.Node.Checked)
			{	
				// Make sure we are dealing with a real object before we hand it off to the PropertyGrid.
				Type type = e.Node.Tag as Type;
				if (type != null)
				{
					e.Node.Tag = System.Activator.CreateInstance(type);
				}
				
				if (e.Node.Parent != null)
					this.CheckParent(e.Node.Parent, e.Node.Checked);
					
				this.SyncWithTargetCollection(e.Node, e.Node.Checked);

				this.tvAvailObjects.SelectedNode = e.Node; 

				//enable the prop grid for editing
				this.objectProperties.Enabled = e.Node.Checked;

				//check dependencies that this behavior might have
				if (e.Action != TreeViewAction.Unknown)
					this.CheckDependencies(e.Node);
			}
			//if unchecked then make sure to remove all children too.
			else if (e.Node.Nodes.Count > 0)
			{
				// Unticking a node that has children asks first; a yes removes the node and all
				// its descendants from their collections.
				DialogResult r = MessageBox.Show(SR.GetString("RemoveBehavior"), SR.GetString("RemoveBehaviorCaption"), MessageBoxButtons.YesNo);
				if (r == DialogResult.Yes)
				{
					//remove all
					SyncWithTargetCollection(e.Node, false);
					CheckDescendants(e.Node, false);
					//disable the prop grid for editing
					this.objectProperties.Enabled = false;
				}
				else
				{
					//restore checked state
					e.Node.Checked = true;
					this.tvAvailObjects.SelectedNode = e.Node;
					//enable the prop grid for editing
					this.objectProperties.Enabled = true;
				}										
			}
			else
			{
				//reset the node actiion
				SyncWithTargetCollection(e.Node, false);
				//disable the prop grid for editing
				this.objectProperties.Enabled = false;
			}

			// Re-hooks the handler removed at the top; this must stay the last tree change in the
			// method so the edits made above do not raise AfterCheck.
			this.tvAvailObjects.AfterCheck += new TreeViewEventHandler(tvAvailObjects_AfterCheck);
			this.EnableApplyButton();
		}
		#endregion //tvAvailObjects_AfterCheck

		#endregion //TreeView Event Handlers

		#region PropertyGrid Event Handlers

		private void objectProperties_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// Turning Enabled on for row deleting in the grid runs the same dependency prompt as
			// ticking its node.
			if ( ((GridBehavior)objectProperties.SelectedObject).GetType() == typeof(Infragistics.Web.UI.GridControls.RowDeleting)
				&& e.ChangedItem.Label == "Enabled" && (bool)e.ChangedItem.Value == true)
			{
				CheckDependencies(tvAvailObjects.Nodes.Find("Infragistics.Web.UI.GridControls.RowDeleting", true)[0]);
			}
			this.EnableApplyButton();
		}

		#endregion //PropertyGrid Event Handlers

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeterogenousCollectionEditor));
			this.objectProperties = new System.Windows.Forms.PropertyGrid();
            this.tvAvailObjects = new System.Windows.Forms.TreeView();
			this.behaviorIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
			this.bhvrDescr = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// objectProperties
			// 
			resources.ApplyResources(this.objectProperties, "objectProperties");
			this.objectProperties.BackColor = System.Drawing.Color.White;
			this.objectProperties.Name = "objectProperties";
			this.objectProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.objectProperties_PropertyValueChanged);
			// 
			// tvAvailObjects
			// 
			resources.ApplyResources(this.tvAvailObjects, "tvAvailObjects");
			this.tvAvailObjects.CheckBoxes = true;
            this.tvAvailObjects.FullRowSelect = true;
			this.tvAvailObjects.HideSelection = false;
			this.tvAvailObjects.ImageList = behaviorIcons;
			this.tvAvailObjects.Name = "tvAvailObjects";
			this.tvAvailObjects.ShowLines = false;
			this.tvAvailObjects.ShowNodeToolTips = true;
			this.tvAvailObjects.ShowPlusMinus = false;
			this.tvAvailObjects.ShowRootLines = false;
			this.tvAvailObjects.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvAvailObjects_BeforeCheck);
            this.tvAvailObjects.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvAvailObjects_AfterCheck);
			this.tvAvailObjects.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvAvailObjects_BeforeCollapse);
			this.tvAvailObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAvailObjects_AfterSelect);
			this.tvAvailObjects.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvAvailObjects_NodeDoubleClick);
			this.behaviorIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("behaviorIcons.ImageStream")));
			this.behaviorIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.behaviorIcons.Images.SetKeyName(0, "Generic");
			this.behaviorIcons.Images.SetKeyName(1, "Activation");
			this.behaviorIcons.Images.SetKeyName(2, "Row Adding");
			this.behaviorIcons.Images.SetKeyName(3, "Column Resizing");
			this.behaviorIcons.Images.SetKeyName(4, "Row Deleting");
			this.behaviorIcons.Images.SetKeyName(5, "Row Editing Template");
			this.behaviorIcons.Images.SetKeyName(6, "Editing Core");
			this.behaviorIcons.Images.SetKeyName(7, "Paging");
			this.behaviorIcons.Images.SetKeyName(8, "Selection");
			this.behaviorIcons.Images.SetKeyName(9, "Sorting");
			this.behaviorIcons.Images.SetKeyName(10, "Cell Editing");
			this.behaviorIcons.Images.SetKeyName(11, "Virtual Scrolling");
			this.behaviorIcons.Images.SetKeyName(12, "Filtering");
			this.behaviorIcons.Images.SetKeyName(13, "Row Selectors");
			this.behaviorIcons.Images.SetKeyName(14, "Column Fixing");
			this.behaviorIcons.Images.SetKeyName(15, "Column Moving");
			this.behaviorIcons.Images.SetKeyName(16, "Summary Row");
			this.behaviorIcons.Images.SetKeyName(17, "Clipboard");
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.Name = "lblTitle";
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
						// 
			// bhvrDescr
			// 
			resources.ApplyResources(this.bhvrDescr, "bhvrDescr");
			this.bhvrDescr.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.bhvrDescr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bhvrDescr.Name = "bhvrDescr";
			this.bhvrDescr.ReadOnly = true;
			// 
			// HeterogenousCollectionEditor_Form
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bhvrDescr);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.tvAvailObjects);
			this.Controls.Add(this.objectProperties);
			this.Controls.Add(this.lblDescription);
			this.Name = "HeterogenousCollectionEditor";
			
			this.ResumeLayout(false);
			this.PerformLayout();	
		}
		#endregion
	}
	#endregion // HEterogeneousCollection Editor

	/// <summary>
	/// Summary description for BehaviorCollectionUITypeEditor.
	/// </summary>
	#region BehaviorCollectionUITypeEditor
	internal class BehaviorCollectionUITypeEditor : UITypeEditor
	{
		private ConfigWebSettings _webSettings;
		protected Infragistics.Web.UI.GridControls.WebDataGrid Control
		{
			get 
			{ 
				return _control;
			}
		}
		private Infragistics.Web.UI.GridControls.WebDataGrid _control;

		protected IDesignerHost DesignerHost
		{
			get 
			{ 
				return _designerHost;
			}
		}
		private IDesignerHost _designerHost;

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			// The designer must be an IDesignerBase; if not, null is returned and the value is
			// left unchanged.
			IDesignerHost designerHost = ( IDesignerHost )context.GetService(typeof( IDesignerHost));
			IComponent designedComponent = ( IComponent )context.Instance;
			_control =  designedComponent as Infragistics.Web.UI.GridControls.WebDataGrid;
			IDesignerBase icd = designerHost.GetDesigner(designedComponent) as IDesignerBase;
			// Add this ref for the property editor 
			ClientSideEventEditor.behaviorsDesigner = icd as System.Web.UI.Design.ControlDesigner;
			if ( icd != null ){
				//call a designer editor
                object updatedVal = icd.InvokeDesignerEditor( ComponentEditorCommand.EditBehaviors, null );

				//refresh myself so that the colleciton is now viewable. The collection
				//may have been empty so the expand box would not have appeared when the 
				//grid is opened. This is a trick to overcome this.
				TypeDescriptor.Refresh(_control);
				((WebDataGridDesigner)icd).InitializeBehaviors(_control.Behaviors);

				// this hook allows derived classes to react when the dialog gets
				// closed 
				OnOK();
				return updatedVal;
			}

			return null; //leave value unchanged
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.Modal;
		}

		protected virtual void OnOK()
		{
		}

	}
	#endregion //BehaviorCollectionUITypeEditor
}
