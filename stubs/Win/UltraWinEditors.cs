// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.UltraWinEditors): the
// editors, on the plain System.Windows.Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox
	{
		public Appearance Appearance { get; set; }
	}

	public class UltraCheckEditor : CheckBox
	{
		public Appearance Appearance { get; set; }
	}

	/// <summary>A drop-down list whose items carry a data value and a display text.</summary>
	public class UltraComboEditor : ComboBox
	{
		private readonly ValueListItemsCollection items = new ValueListItemsCollection();
		public new ValueListItemsCollection Items
		{
			get
			{
				if (base.Items.Count != items.Count)
				{
					base.Items.Clear();
					foreach (ValueListItem item in items)
						base.Items.Add(item);
				}
				return items;
			}
		}
		public Appearance Appearance { get; set; }
		public object Value
		{
			get { ValueListItem item = SelectedItem as ValueListItem; return item != null ? item.DataValue : null; }
			set { foreach (ValueListItem item in Items) if (object.Equals(item.DataValue, value)) SelectedItem = item; }
		}
	}

	/// <summary>A colour box: the colour's name is its text; a change raises ColorChanged.</summary>
	public class UltraColorPicker : TextBox, System.ComponentModel.ISupportInitialize
	{
		void System.ComponentModel.ISupportInitialize.BeginInit() { }
		void System.ComponentModel.ISupportInitialize.EndInit() { }
		private Color color = Color.Empty;
		public event EventHandler ColorChanged;
		public Color Color
		{
			get { return color; }
			set
			{
				if (color == value) return;
				color = value;
				Text = value.IsEmpty ? string.Empty : ColorTranslator.ToHtml(value);
				if (ColorChanged != null) ColorChanged(this, EventArgs.Empty);
			}
		}
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			try { Color = Text.Length == 0 ? Color.Empty : ColorTranslator.FromHtml(Text); }
			catch (Exception) { }
		}
	}
}
