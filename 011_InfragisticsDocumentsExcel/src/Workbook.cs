using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Security;
using Infragistics.Documents.Core.Packaging;
using Infragistics.Documents.Excel.Serialization.Excel2007.XLSX;
using Infragistics.Documents.OfficeOpenXml.Core;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A workbook: its worksheets, and the parts kept as read so a save writes them back.
	/// </summary>
	public class Workbook
	{
		private readonly List<Worksheet> worksheets = new List<Worksheet>();
		internal readonly List<Tuple<Uri, string, object>> RoundTripParts = new List<Tuple<Uri, string, object>>();
		internal string OpenPassword;
		internal SecureString OpenPasswordSecure;
		internal ST_ConformanceClass Conformance;

		public Workbook()
		{
			this.Culture = CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// Gets the worksheets of the workbook, in order.
		/// </summary>
		public IList<Worksheet> Worksheets { get { return this.worksheets.AsReadOnly(); } }

		/// <summary>
		/// Gets or sets the culture of the workbook.
		/// </summary>
		public CultureInfo Culture { get; set; }

		/// <summary>
		/// Gets or sets whether carriage returns are left out of the strings when the workbook is saved.
		/// </summary>
		public bool ShouldRemoveCarriageReturnsOnSave { get; set; }

		/// <summary>
		/// Adds a worksheet at the end of the workbook.
		/// </summary>
		public Worksheet AddWorksheet(string name)
		{
			Worksheet worksheet = new Worksheet(name);
			this.worksheets.Add(worksheet);
			return worksheet;
		}

		internal void SetOpenPassword(string openPassword)
		{
			this.OpenPassword = openPassword;
		}

		internal void SetOpenPassword(SecureString openPasswordSecure)
		{
			this.OpenPasswordSecure = openPasswordSecure;
		}

		/// <summary>
		/// Writes the workbook to the stream as an .xlsx package.
		/// </summary>
		public void Save(Stream stream)
		{
			using (Package package = new PackageFactory().Open(stream, FileMode.Create, FileAccess.ReadWrite))
				new ObjectModelExcelDocumentManager(this, package).Save();
		}

		/// <summary>
		/// Reads a workbook from an .xlsx package, with the given options.
		/// </summary>
		public static Workbook Load(Stream stream, WorkbookLoadOptions loadOptions = null)
		{
			if (loadOptions == null)
				loadOptions = new WorkbookLoadOptions();

			Workbook workbook = new Workbook();
			if (loadOptions.Culture != null)
				workbook.Culture = loadOptions.Culture;
			loadOptions.SetOpenPasswordOnWorkbook(workbook);

			using (Package package = loadOptions.PackageFactory.Open(stream, FileMode.Open, FileAccess.Read))
				new ObjectModelExcelDocumentManager(workbook, package).Load();
			return workbook;
		}
	}
}
