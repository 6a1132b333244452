using System.Collections.Generic;

namespace Infragistics.Documents.Excel.Serialization.Excel2007
{
	/// <summary>
	/// The state of one .xlsx save: the workbook and its shared strings, gathered from the text
	/// values of its cells.
	/// </summary>
	internal sealed class WorkbookSaveManagerExcel2007
	{
		private readonly Workbook workbook;
		private readonly List<StringElement> sharedStrings = new List<StringElement>();
		private uint totalStringsUsedInDocument;

		public WorkbookSaveManagerExcel2007(Workbook workbook)
		{
			this.workbook = workbook;

			HashSet<StringElement> found = new HashSet<StringElement>();
			foreach (Worksheet worksheet in workbook.Worksheets)
				foreach (WorksheetRow row in worksheet.Rows)
					foreach (object value in row.CellValues)
					{
						StringElement element = value is string ? new StringElement((string)value) : value as StringElement;
						if (element == null)
							continue;

						this.totalStringsUsedInDocument++;
						if (found.Add(element))
							this.sharedStrings.Add(element);
					}
		}

		public Workbook Workbook { get { return this.workbook; } }

		/// <summary>
		/// The number of cells that hold a string.
		/// </summary>
		public uint TotalStringsUsedInDocument { get { return this.totalStringsUsedInDocument; } }

		/// <summary>
		/// The number of distinct strings.
		/// </summary>
		public int TotalSharedStringCount { get { return this.sharedStrings.Count; } }

		public IEnumerable<StringElement> GetSharedStrings()
		{
			return this.sharedStrings;
		}
	}

	/// <summary>
	/// The state of one .xlsx load: the shared string table, in document order.
	/// </summary>
	internal sealed class WorkbookLoadManagerExcel2007
	{
		private readonly List<StringElement> sharedStringTable = new List<StringElement>();

		public List<StringElement> SharedStringTable { get { return this.sharedStringTable; } }
	}
}
