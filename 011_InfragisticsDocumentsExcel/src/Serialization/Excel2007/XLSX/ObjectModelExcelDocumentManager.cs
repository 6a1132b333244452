/*
 * Maps each package part's content type to a part manager. Load runs the matching manager over
 * every part and keeps any non-null result as a round-trip part; Save writes worksheets, then
 * shared strings, then the kept parts through the same managers. Conformance passes between
 * package and workbook: read while loading and copied out at the end, copied in before saving so
 * writers pick their namespaces.
 */
using System;
using System.IO.Packaging;
using Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.Excel.Serialization.Excel2007.XLSX
{
	/// <summary>
	/// Loads a workbook from an .xlsx package and saves it to one, part by part: worksheets, the
	/// shared strings, and the slicer and slicer cache parts, which are kept as read.
	/// </summary>
	internal sealed class ObjectModelExcelDocumentManager : DocumentManagerBase
	{
		private static readonly PartManagerBase[] PartManagers =
		{
			ObjectModelWorksheetPartManager.Instance,
			ObjectModelSharedStringsPartManager.Instance,
			ObjectModelSlicerCachePartManager.Instance,
			ObjectModelSlicerPartManager.Instance,
		};

		private readonly Workbook workbook;

		public ObjectModelExcelDocumentManager(Workbook workbook, Package package) : base(package)
		{
			this.workbook = workbook;
		}

		public Workbook Workbook { get { return this.workbook; } }

		public WorkbookLoadManagerExcel2007 LoadManager { get; private set; }

		public WorkbookSaveManagerExcel2007 SaveManager { get; private set; }

		private static PartManagerBase GetPartManager(string contentType)
		{
			// First manager whose content type matches, or null.
			return Array.Find(PartManagers, partManager => partManager.ContentType == contentType);
		}

		public void Load()
		{
			this.LoadManager = new WorkbookLoadManagerExcel2007();
			foreach (PackagePart part in this.Package.GetParts())
			{
				PartManagerBase partManager = GetPartManager(part.ContentType);
				if (partManager == null)
					continue;

				object context = this.LoadPart(part, partManager);
				// Part URI, content type and result are kept so Save can write the part again
				// through the manager of that type.
				if (context != null)
					this.workbook.RoundTripParts.Add(Tuple.Create(part.Uri, part.ContentType, context));
			}
			this.workbook.Conformance = this.Conformance;
		}

		public void Save()
		{
			this.Conformance = this.workbook.Conformance;
			this.SaveManager = new WorkbookSaveManagerExcel2007(this.workbook);
			for (int i = 0; i < this.workbook.Worksheets.Count; i++)
				this.SavePart(new Uri("/xl/worksheets/sheet" + (i + 1) + ".xml", UriKind.Relative), ObjectModelWorksheetPartManager.Instance, this.workbook.Worksheets[i]);

			// No shared strings part is written when no cell holds a string.
			if (this.SaveManager.TotalSharedStringCount > 0)
				this.SavePart(new Uri("/xl/sharedStrings.xml", UriKind.Relative), ObjectModelSharedStringsPartManager.Instance, null);

			foreach (Tuple<Uri, string, object> part in this.workbook.RoundTripParts)
				this.SavePart(part.Item1, GetPartManager(part.Item2), part.Item3);
		}
	}
}
