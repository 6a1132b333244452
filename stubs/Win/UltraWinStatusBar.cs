// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.UltraWinStatusBar): a
// status bar of keyed text panels on System.Windows.Forms.StatusStrip.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum PanelSizingMode { Default, Fixed, Automatic, Spring }
	public enum PanelStyle { Default, Text, CursorPosition, Control }
	public enum ResizeStyle { Default, None, Immediate, Deferred }

	public class UltraStatusPanel
	{
		internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
		public string Key { get; set; }
		public string Text { get { return Label.Text; } set { Label.Text = value; } }
		/// <summary>
		/// Only Spring is kept here, so Fixed or Automatic read back as Default. Infragistics keeps
		/// whichever mode was set.
		/// </summary>
		public PanelSizingMode SizingMode { get { return Label.Spring ? PanelSizingMode.Spring : PanelSizingMode.Default; } set { Label.Spring = value == PanelSizingMode.Spring; } }
		public PanelStyle Style { get; set; }
		public Control Control { get; set; }
		public int Width { get { return Label.Width; } set { Label.Width = value; } }
	}

	public class StatusPanelsCollection : Collection<UltraStatusPanel>
	{
		private readonly UltraStatusBar owner;
		internal StatusPanelsCollection(UltraStatusBar owner) { this.owner = owner; }
		public UltraStatusPanel this[string key]
		{
			get { foreach (UltraStatusPanel p in this) if (p.Key == key) return p; throw new ArgumentException(key); }
		}
		public void AddRange(UltraStatusPanel[] panels) { foreach (UltraStatusPanel p in panels) Add(p); }
		/// <summary>
		/// Only insertion reaches the strip, so removed or cleared panels keep their labels on it,
		/// unlike Infragistics.
		/// </summary>
		protected override void InsertItem(int index, UltraStatusPanel item)
		{
			base.InsertItem(index, item);
			owner.Items.Insert(index, item.Label);
		}
	}

	public class UltraStatusBar : StatusStrip
	{
		private readonly StatusPanelsCollection panels;
		public UltraStatusBar() { panels = new StatusPanelsCollection(this); }
		public StatusPanelsCollection Panels { get { return panels; } }
		public ResizeStyle ResizeStyle { get; set; }
		public new DefaultableBoolean SizeGripVisible { get { return SizingGrip ? DefaultableBoolean.True : DefaultableBoolean.False; } set { SizingGrip = value != DefaultableBoolean.False; } }
		public bool WrapText { get; set; }
	}
}
