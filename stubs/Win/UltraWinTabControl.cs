// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.UltraWinTabControl): a
// tab control whose tabs are found by key; selecting a tab shows its page and hides the others.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
		public SelectedTabChangedEventArgs(UltraTab previousTab, UltraTab tab) { PreviousSelectedTab = previousTab; Tab = tab; }
		public UltraTab PreviousSelectedTab { get; private set; }
		public UltraTab Tab { get; private set; }
	}

	public class UltraTabPageControl : Panel
	{
		public UltraTab Tab { get; internal set; }
	}

	public class UltraTabSharedControlsPage : UltraTabPageControl { }

	public class UltraTab
	{
		private UltraTabPageControl tabPage;
		public UltraTab() { }
		public UltraTab(string key, string text) { Key = key; Text = text; }
		public string Key { get; set; }
		public string Text { get; set; }
		public bool Visible { get; set; }
		public object Tag { get; set; }
		public Appearance Appearance { get; set; }
		public UltraTabControl TabControl { get; internal set; }
		public UltraTabPageControl TabPage
		{
			get { return tabPage; }
			set { tabPage = value; if (value != null) value.Tab = this; }
		}
		public bool Selected
		{
			get { return TabControl != null && TabControl.SelectedTab == this; }
			set { if (value && TabControl != null) TabControl.SelectedTab = this; }
		}
	}

	public class UltraTabsCollection : Collection<UltraTab>
	{
		private readonly UltraTabControl owner;
		internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
		public UltraTab this[string key]
		{
			get { foreach (UltraTab tab in this) if (tab.Key == key) return tab; throw new ArgumentException(key); }
		}
		public UltraTab Add(string key, string text) { UltraTab tab = new UltraTab(key, text); Add(tab); return tab; }
		public void AddRange(UltraTab[] tabs) { foreach (UltraTab tab in tabs) Add(tab); }
		public bool Exists(string key) { foreach (UltraTab tab in this) if (tab.Key == key) return true; return false; }
		protected override void InsertItem(int index, UltraTab item)
		{
			item.TabControl = owner;
			base.InsertItem(index, item);
			if (item.TabPage != null && !owner.Controls.Contains(item.TabPage)) owner.Controls.Add(item.TabPage);
			if (owner.SelectedTab == null) owner.SelectedTab = item;
			else if (item.TabPage != null) item.TabPage.Visible = false;
		}
	}

	/// <summary>
	/// This stub is a plain panel that draws no tab headers, so only code can change the selected
	/// tab. Infragistics draws tabs that the user can click.
	/// </summary>
	public class UltraTabControl : Panel, ISupportInitialize
	{
		private readonly UltraTabsCollection tabs;
		private UltraTab selectedTab;

		public UltraTabControl() { tabs = new UltraTabsCollection(this); }

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabsCollection Tabs { get { return tabs; } }
		/// <summary>
		/// This page is only stored in this stub, and its controls are never shown. Infragistics
		/// shows them on every tab.
		/// </summary>
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }
		public Color ImageTransparentColor { get; set; }
		public Appearance Appearance { get; set; }

		public UltraTab SelectedTab
		{
			get { return selectedTab; }
			set
			{
				if (value == selectedTab) return;
				UltraTab previous = selectedTab;
				selectedTab = value;
				foreach (UltraTab tab in tabs)
				{
					if (tab.TabPage == null) continue;
					tab.TabPage.Visible = tab == value;
					if (tab == value) { tab.TabPage.Dock = DockStyle.Fill; tab.TabPage.BringToFront(); }
				}
				if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(previous, value));
			}
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}
}
