using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A worksheet: its rows, and the protection read from a file so a save writes it back.
	/// </summary>
	public class Worksheet
	{
		private readonly string name;
		private readonly SortedDictionary<int, WorksheetRow> rows = new SortedDictionary<int, WorksheetRow>();
		internal bool IsProtected;
		internal Excel2003SheetProtectionRoundTripData Excel2003RoundTripData;
		internal Excel2007SheetProtectionRoundTripData Excel2007RoundTripData;

		internal Worksheet(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Gets the name of the worksheet.
		/// </summary>
		public string Name { get { return this.name; } }

		/// <summary>
		/// Returns the row at the zero-based index, creating it when it doesn't exist yet.
		/// </summary>
		public WorksheetRow GetRow(int index)
		{
			WorksheetRow row;
			if (!this.rows.TryGetValue(index, out row))
				this.rows.Add(index, row = new WorksheetRow(index));
			return row;
		}

		internal IEnumerable<WorksheetRow> Rows { get { return this.rows.Values; } }
	}

	/// <summary>
	/// A row of a worksheet and the values of its cells.
	/// </summary>
	public class WorksheetRow
	{
		private readonly int index;
		private readonly SortedDictionary<int, object> cellValues = new SortedDictionary<int, object>();

		internal WorksheetRow(int index)
		{
			this.index = index;
		}

		/// <summary>
		/// Gets the zero-based index of the row.
		/// </summary>
		public int Index { get { return this.index; } }

		/// <summary>
		/// Sets the value of the cell in the zero-based column.
		/// </summary>
		public void SetCellValue(int columnIndex, object value)
		{
			this.cellValues[columnIndex] = value;
		}

		internal IEnumerable<object> CellValues { get { return this.cellValues.Values; } }
	}
}
