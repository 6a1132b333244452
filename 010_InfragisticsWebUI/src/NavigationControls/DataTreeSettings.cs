using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The css classes that a tree's nodes take when they name none of their own.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataTreeNodeSettings
	{
		[DefaultValue("")]
		public string CssClass { get; set; } = string.Empty;

		[DefaultValue("")]
		public string SelectedCssClass { get; set; } = string.Empty;

		[DefaultValue("")]
		public string ActiveCssClass { get; set; } = string.Empty;

		[DefaultValue("")]
		public string HoverCssClass { get; set; } = string.Empty;

		[DefaultValue("")]
		public string DisabledCssClass { get; set; } = string.Empty;

		/// <summary>
		/// The class of the element that holds a node's child nodes.
		/// </summary>
		[DefaultValue("")]
		public string GroupCssClass { get; set; } = string.Empty;

		/// <summary>
		/// The class of the element that holds a node and its child nodes.
		/// </summary>
		[DefaultValue("")]
		public string HolderCssClass { get; set; } = string.Empty;

		/// <summary>
		/// The class added to a node below the root that has child nodes.
		/// </summary>
		[DefaultValue("")]
		public string NodeParentCssClass { get; set; } = string.Empty;
	}

	/// <summary>
	/// Which of a tree's client events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataTreeAutoPostBackFlags : ObjectBase
	{
		public DataTreeAutoPostBackFlags()
		{
		}

		public DataTreeAutoPostBackFlags(bool trackViewState)
			: base(trackViewState)
		{
		}

		private AutoPostBackFlag Get(string id)
		{
			return this.GetValue<AutoPostBackFlag>(id, AutoPostBackFlag.Off);
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeClick
		{
			get { return this.Get("NodeClick"); }
			set { this.SetValue("NodeClick", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeEditingTextChanged
		{
			get { return this.Get("NodeEditingTextChanged"); }
			set { this.SetValue("NodeEditingTextChanged", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag SelectionChanged
		{
			get { return this.Get("SelectionChanged"); }
			set { this.SetValue("SelectionChanged", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag CheckBoxSelectionChanged
		{
			get { return this.Get("CheckBoxSelectionChanged"); }
			set { this.SetValue("CheckBoxSelectionChanged", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeExpanded
		{
			get { return this.Get("NodeExpanded"); }
			set { this.SetValue("NodeExpanded", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeCollapsed
		{
			get { return this.Get("NodeCollapsed"); }
			set { this.SetValue("NodeCollapsed", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeAdded
		{
			get { return this.Get("NodeAdded"); }
			set { this.SetValue("NodeAdded", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeRemoved
		{
			get { return this.Get("NodeRemoved"); }
			set { this.SetValue("NodeRemoved", value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag NodeDropped
		{
			get { return this.Get("NodeDropped"); }
			set { this.SetValue("NodeDropped", value); }
		}
	}

	/// <summary>
	/// The settings of editing a tree's node text on the client.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DataTreeNodeEditing
	{
		private WebDataTree _tree;

		public DataTreeNodeEditing(WebDataTree tree)
		{
			_tree = tree;
		}
	}
}
