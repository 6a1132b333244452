using System;
using Unit = System.Web.UI.WebControls.Unit;
using System.Windows.Forms;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Asks for the width of a grid and of its columns in pixels, which fixed columns need; OK sets
	/// them on the grid.
	/// </summary>
	public class GridWidthColumnWidthDialog : Form
	{
		private readonly WebDataGrid _grid;
		private readonly TextBox _gridWidth = new TextBox();
		private readonly TextBox _columnWidth = new TextBox();

		public GridWidthColumnWidthDialog(WebDataGrid grid)
		{
			_grid = grid;
			Text = "Grid Width";
			_gridWidth.Text = grid.Width.IsEmpty ? "400px" : grid.Width.ToString();
			_columnWidth.Text = grid.DefaultColumnWidth.IsEmpty ? "100px" : grid.DefaultColumnWidth.ToString();
			Infragistics.Design.CssLinkDialog.Layout(this, new Control[] {
				new Label { Text = "Grid width:", AutoSize = true }, _gridWidth,
				new Label { Text = "Default column width:", AutoSize = true }, _columnWidth }, DialogResult.OK, DialogResult.Cancel);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			if (DialogResult == DialogResult.OK)
			{
				_grid.Width = Unit.Parse(_gridWidth.Text);
				_grid.DefaultColumnWidth = Unit.Parse(_columnWidth.Text);
			}
		}
	}
}
