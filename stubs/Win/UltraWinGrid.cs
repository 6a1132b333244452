// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.UltraWinGrid): the grid
// on System.Windows.Forms.DataGridView, bound to its data source; its layout settings are kept, a
// committed cell edit raises AfterCellUpdate and deleted rows raise BeforeRowsDeleted.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Deferred, Immediate }
	public enum ViewStyle { MultiBand, SingleBand }

	public class GroupByBox
	{
		public Appearance Appearance { get; set; }
		public Appearance BandLabelAppearance { get; set; }
		public Appearance PromptAppearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
	}

	public class UltraGridOverride
	{
		public Appearance ActiveCellAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public Appearance GroupByRowAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public Appearance RowAppearance { get; set; }
		public Appearance TemplateAddRowAppearance { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
	}

	public class UltraGridLayout
	{
		private readonly GroupByBox groupByBox = new GroupByBox();
		private readonly UltraGridOverride gridOverride = new UltraGridOverride();
		public Appearance Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public GroupByBox GroupByBox { get { return groupByBox; } }
		public UltraGridOverride Override { get { return gridOverride; } }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ViewStyle ViewStyle { get; set; }
	}

	public class UltraGridCell
	{
		private readonly DataGridViewCell cell;
		internal UltraGridCell(DataGridViewCell cell) { this.cell = cell; }
		public object Value { get { return cell.Value; } }
		public UltraGridRow Row { get { return new UltraGridRow(cell.OwningRow); } }
	}

	public class UltraGridRow
	{
		private readonly DataGridViewRow row;
		internal UltraGridRow(DataGridViewRow row) { this.row = row; }
		public int Index { get { return row.Index; } }
		public UltraGridCell[] Cells
		{
			get { return Array.ConvertAll(CellsOf(row), c => new UltraGridCell(c)); }
		}
		private static DataGridViewCell[] CellsOf(DataGridViewRow row)
		{
			DataGridViewCell[] cells = new DataGridViewCell[row.Cells.Count];
			row.Cells.CopyTo(cells, 0);
			return cells;
		}
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; private set; }
	}

	public class BeforeRowsDeletedEventArgs : System.ComponentModel.CancelEventArgs
	{
		public BeforeRowsDeletedEventArgs(UltraGridRow[] rows) { Rows = rows; DisplayPromptMsg = true; }
		public UltraGridRow[] Rows { get; private set; }
		public bool DisplayPromptMsg { get; set; }
	}

	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

	public class UltraGrid : DataGridView
	{
		private readonly UltraGridLayout layout = new UltraGridLayout();

		public event CellEventHandler AfterCellUpdate;
		public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

		public UltraGrid()
		{
			AllowUserToAddRows = false;
		}

		/// <summary>
		/// The layout and its override are only stored in this stub. Nothing is applied to the
		/// DataGridView, whereas the Infragistics grid draws with these settings.
		/// </summary>
		public UltraGridLayout DisplayLayout { get { return layout; } }

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.RowIndex >= 0 && AfterCellUpdate != null)
				AfterCellUpdate(this, new CellEventArgs(new UltraGridCell(Rows[e.RowIndex].Cells[e.ColumnIndex])));
		}

		protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
		{
			base.OnUserDeletingRow(e);
			if (BeforeRowsDeleted == null)
				return;
			// The handler deletes the rows itself, from the data the grid is bound to.
			BeforeRowsDeleted(this, new BeforeRowsDeletedEventArgs(new UltraGridRow[] { new UltraGridRow(e.Row) }));
			// This stub always stops the DataGridView from deleting the row, and it ignores the
			// handler's Cancel and DisplayPromptMsg. Infragistics deletes the rows unless Cancel
			// is set, and it shows a prompt while DisplayPromptMsg is true.
			e.Cancel = true;
		}
	}
}
