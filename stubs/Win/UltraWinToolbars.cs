// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.UltraWinToolbars): a
// toolbars manager whose keyed tools are menu items; clicking one raises ToolClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right }
	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}

	public class BeforeToolDropdownEventArgs : CancelEventArgs
	{
		public BeforeToolDropdownEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; private set; }
	}

	public class AppearancesSmall { public Appearance Appearance { get; set; } }

	public class SharedProps
	{
		private readonly ToolBase tool;
		internal SharedProps(ToolBase tool) { this.tool = tool; AppearancesSmall = new AppearancesSmall(); }
		public string Caption { get { return tool.Item.Text; } set { tool.Item.Text = value; } }
		public object Tag { get; set; }
		public Shortcut Shortcut { get { return (Shortcut)tool.Item.ShortcutKeys; } set { tool.Item.ShortcutKeys = (Keys)value; } }
		public AppearancesSmall AppearancesSmall { get; private set; }
		public bool Enabled { get { return tool.Item.Enabled; } set { tool.Item.Enabled = value; } }
	}

	/// <summary>
	/// IsFirstInGroup is only stored, so no separator goes before the tool, as Infragistics would
	/// put one.
	/// </summary>
	public class InstanceProps { public bool IsFirstInGroup { get; set; } }

	public abstract class ToolBase
	{
		internal readonly ToolStripMenuItem Item = new ToolStripMenuItem();
		protected ToolBase(string key)
		{
			Key = key;
			SharedProps = new SharedProps(this);
			InstanceProps = new InstanceProps();
			Item.Text = key;
			Item.Click += delegate { if (Manager != null) Manager.OnToolClick(this); };
		}
		public string Key { get; private set; }
		public SharedProps SharedProps { get; private set; }
		public InstanceProps InstanceProps { get; private set; }
		public UltraToolbarsManager Manager { get; internal set; }
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection tools;
		public PopupMenuTool(string key) : base(key)
		{
			tools = new ToolsCollection(this);
			Item.DropDownOpening += delegate { if (Manager != null) Manager.OnBeforeToolDropdown(this); };
		}
		public ToolsCollection Tools { get { return tools; } }
		internal ContextMenuStrip ContextMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate { if (Manager != null) Manager.OnBeforeToolDropdown(this); menu.Items.Clear(); foreach (ToolBase t in tools) menu.Items.Add(t.Copy()); };
			return menu;
		}
	}

	public class ToolsCollection : Collection<ToolBase>
	{
		private readonly object owner;
		internal ToolsCollection(object owner) { this.owner = owner; }
		public ToolBase this[string key]
		{
			get { foreach (ToolBase t in this) if (t.Key == key) return t; throw new ArgumentException(key); }
		}
		public void AddRange(ToolBase[] tools) { foreach (ToolBase t in tools) Add(t); }
		public bool Exists(string key) { foreach (ToolBase t in this) if (t.Key == key) return true; return false; }
		protected override void InsertItem(int index, ToolBase item)
		{
			base.InsertItem(index, item);
			UltraToolbarsManager manager = owner as UltraToolbarsManager;
			PopupMenuTool menu = owner as PopupMenuTool;
			item.Manager = manager ?? (menu != null ? menu.Manager : null);
			if (menu != null) menu.Item.DropDownItems.Insert(index, item.Item);
		}
		protected override void ClearItems()
		{
			PopupMenuTool menu = owner as PopupMenuTool;
			if (menu != null) menu.Item.DropDownItems.Clear();
			base.ClearItems();
		}
	}

	internal static class ToolCopy
	{
		/// <summary>A new menu item for the tool, sharing its caption and click.</summary>
		internal static ToolStripItem Copy(this ToolBase tool)
		{
			// The copy carries only the caption. In a context menu a disabled tool stays
			// clickable, its shortcut is not shown and a popup tool opens no submenu, unlike the
			// Infragistics menu, which shows the tools themselves.
			ToolStripMenuItem item = new ToolStripMenuItem(tool.SharedProps.Caption);
			item.Click += delegate { tool.Manager.OnToolClick(tool); };
			return item;
		}
	}

	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly ToolsCollection tools;
		public UltraToolbarsManager() { tools = new ToolsCollection(this); }
		public UltraToolbarsManager(IContainer container) : this() { container.Add(this); }

		public event ToolClickEventHandler ToolClick;
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;

		public ToolsCollection Tools { get { return tools; } }
		/// <summary>
		/// This is only stored in this stub: no toolbar or menu bar appears in the container, where
		/// Infragistics docks them.
		/// </summary>
		public Control DockWithinContainer { get; set; }
		public Color ImageTransparentColor { get; set; }
		public int ShowFullMenusDelay { get; set; }

		/// <summary>
		/// The keyed popup menu becomes the control's context menu; when the manager is being
		/// initialized, once its tools are all added.
		/// </summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			if (initializing)
				contextMenus[control] = key;
			else
				control.ContextMenuStrip = ((PopupMenuTool)tools[key]).ContextMenu();
		}

		private bool initializing;
		private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();

		internal void OnToolClick(ToolBase tool) { if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool)); }
		/// <summary>
		/// This stub ignores the handler's Cancel and the drop-down opens anyway. In Infragistics,
		/// Cancel stops it from dropping down.
		/// </summary>
		internal void OnBeforeToolDropdown(ToolBase tool) { if (BeforeToolDropdown != null) BeforeToolDropdown(this, new BeforeToolDropdownEventArgs(tool)); }

		void ISupportInitialize.BeginInit() { initializing = true; }
		void ISupportInitialize.EndInit()
		{
			initializing = false;
			foreach (KeyValuePair<Control, string> menu in contextMenus)
				SetContextMenuUltra(menu.Key, menu.Value);
			contextMenus.Clear();
		}
	}

	public class UltraToolbarsDockArea : Panel
	{
		public DockedPosition DockedPosition { get; set; }
		public UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
