using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DataRelation = System.Data.DataRelation;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;
using DataBinding = Infragistics.Web.UI.Framework.Data.DataBinding;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Binds a tree's nodes to hierarchical data: the records of a hierarchical data source, or
	/// the rows of a DataSet's root table with their child rows by its relations. Each record
	/// becomes a node, bound by the first of the tree's bindings that names its data member and
	/// depth; its children become the node's child nodes.
	/// </summary>
	public class DataTreeBindingManager : DataBindingManager
	{
		private DataTreeNodeBinding _defaultBinding;
		private DataTreeNode _rootWebObject;

		public DataTreeBindingManager(WebControl control)
			: base(control)
		{
		}

		private WebDataTree Tree
		{
			get { return (WebDataTree)this.Control; }
		}

		/// <summary>
		/// The node whose children the next binding makes; null to bind the root nodes.
		/// </summary>
		public DataTreeNode RootWebObject
		{
			get { return _rootWebObject; }
			set { _rootWebObject = value; }
		}

		protected internal override IList CreateCollection(IDataObject parent)
		{
			DataTreeNode node = parent as DataTreeNode ?? _rootWebObject;
			return node == null ? this.Tree.Nodes : node.Nodes;
		}

		protected internal override IDataObject CreateWebObject(IList collection)
		{
			DataTreeNode node = (DataTreeNode)this.Tree.CallCreateItem();
			((DataTreeNodeCollection)collection).Add(node);
			return node;
		}

		protected internal override void OnItemBound(IDataObject dataObject)
		{
			this.Tree.OnNodeBound(new DataTreeNodeEventArgs((DataTreeNode)dataObject));
		}

		public override DataBinding GetDefaultBinding()
		{
			if (_defaultBinding == null)
				_defaultBinding = new DataTreeNodeBinding();
			return _defaultBinding;
		}

		public override void DataBind(object dataSource)
		{
			DataSet set = dataSource as DataSet;
			if (set != null)
			{
				if (set.Tables.Count == 0)
					return;
				DataTable root = set.Tables.Contains(this.Tree.DataMember) ? set.Tables[this.Tree.DataMember] : null;
				foreach (DataTable table in set.Tables)
					if (root == null && table.ParentRelations.Count == 0)
						root = table;
				dataSource = (root ?? set.Tables[0]).DefaultView;
			}
			IEnumerable records = dataSource as IHierarchicalEnumerable ?? GetRecords(dataSource, null);
			if (records != null)
				this.Bind(records, null, 0);
		}

		private void Bind(IEnumerable records, DataTreeNode parent, int depth)
		{
			IList nodes = this.CreateCollection(parent);
			IHierarchicalEnumerable hierarchy = records as IHierarchicalEnumerable;
			int maxDepth = this.Tree.MaxDataBindDepth;
			foreach (object record in records)
			{
				object item = record;
				string member = string.Empty;
				IEnumerable children = null;
				if (hierarchy != null)
				{
					IHierarchyData data = hierarchy.GetHierarchyData(record);
					item = data;
					member = data.Type;
					if (data.HasChildren)
						children = data.GetChildren();
				}
				else if (record is DataRowView)
				{
					DataRowView row = (DataRowView)record;
					member = row.Row.Table.TableName;
					List<object> rows = new List<object>();
					foreach (DataRelation relation in row.Row.Table.ChildRelations)
						foreach (object child in row.CreateChildView(relation))
							rows.Add(child);
					children = rows;
				}

				DataTreeNode node = (DataTreeNode)this.CreateWebObject(nodes);
				ApplyNodeBinding(this.FindBinding(member, depth), node, item);
				this.OnItemBound(node);
				if (children != null && (maxDepth < 0 || depth < maxDepth))
					this.Bind(children, node, depth + 1);
			}
		}

		/// <summary>
		/// The first binding of the tree for the data member and depth, or the default binding.
		/// </summary>
		private DataBinding FindBinding(string member, int depth)
		{
			foreach (DataBinding binding in this.Tree.DataBindings)
				if ((binding.DataMember.Length == 0 || binding.DataMember == member) && (binding.Depth < 0 || binding.Depth == depth))
					return binding;
			return this.GetDefaultBinding();
		}

		private static void ApplyNodeBinding(DataBinding binding, DataTreeNode node, object record)
		{
			DataTreeNodeBinding nodeBinding = binding as DataTreeNodeBinding;
			if (binding is ExplorerBarItemBinding)
				nodeBinding = (DataTreeNodeBinding)(ExplorerBarItemBinding)binding;
			ApplyBinding(nodeBinding ?? binding, node, record);
			// A hierarchy item bound by no text field gives its own text, as an asp:TreeView takes it.
			if (record is IHierarchyData && (nodeBinding == null || nodeBinding.TextField.Length == 0))
				node.Text = record.ToString();
			if (nodeBinding == null)
				return;
			if (node.Text.Length == 0)
				node.Text = nodeBinding.DefaultText;
			if (nodeBinding.TextFormatString.Length > 0)
				node.Text = string.Format(CultureInfo.CurrentCulture, nodeBinding.TextFormatString, node.Text);
			if (nodeBinding.NavigateUrlFields.Length > 0)
			{
				string[] fields = nodeBinding.NavigateUrlFields.Split(',');
				object[] values = new object[fields.Length];
				for (int i = 0; i < fields.Length; i++)
					values[i] = DataBinder.GetPropertyValue(FieldHolder(record, fields[i].Trim()), fields[i].Trim());
				node.NavigateUrl = nodeBinding.NavigateUrlFormatString.Length > 0 ? string.Format(CultureInfo.InvariantCulture, nodeBinding.NavigateUrlFormatString, values) : Convert.ToString(values[0], CultureInfo.InvariantCulture);
			}
		}
	}
}
