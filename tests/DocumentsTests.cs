/*
 * Tests the spreadsheet library's reading and writing: shared strings, slicer parts kept through a
 * round trip, load options and open passwords, sheet protection in both the 2007 XML and the 2003
 * record forms, and calc error and array values. MakePackage builds an in-memory package from
 * (URI, content type, text) triples. ReadPart returns one part of a saved stream as text, and
 * LoadSharedStrings runs the workbook loader over a package to get its shared string table.
 * ReadPart and LoadSharedStrings rewind the stream first, so one saved stream can be read several
 * times.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;
using Infragistics.Documents.Core.Packaging;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.CalcEngine;
using Infragistics.Documents.Excel.Serialization.BIFF8;
using Infragistics.Documents.Excel.Serialization.Excel2007.XLSX;
using Xunit;

namespace Tests
{
	public class DocumentsTests
	{
		/// <summary>
		/// This is the main namespace of the transitional spreadsheet format; the protection theory
		/// pairs it against the strict one.
		/// </summary>
		private const string Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

		private static MemoryStream MakePackage(params Tuple<string, string, string>[] parts)
		{
			MemoryStream stream = new MemoryStream();
			// Disposing the package writes its parts into the stream. Called with no triples, it
			// still yields an empty package, which the load-options test relies on.
			using (Package package = Package.Open(stream, FileMode.Create))
				foreach (var part in parts)
					using (Stream partStream = package.CreatePart(new Uri(part.Item1, UriKind.Relative), part.Item2).GetStream())
					{
						byte[] bytes = Encoding.UTF8.GetBytes(part.Item3);
						partStream.Write(bytes, 0, bytes.Length);
					}
			// Rewinding lets a caller load from the returned stream right away.
			stream.Position = 0;
			return stream;
		}

		private static string ReadPart(Stream stream, string uri)
		{
			stream.Position = 0;
			using (Package package = Package.Open(stream, FileMode.Open, FileAccess.Read))
			using (StreamReader reader = new StreamReader(package.GetPart(new Uri(uri, UriKind.Relative)).GetStream()))
				return reader.ReadToEnd();
		}

		private static List<StringElement> LoadSharedStrings(Stream stream)
		{
			stream.Position = 0;
			using (Package package = Package.Open(stream, FileMode.Open, FileAccess.Read))
			{
				// The loader is built over an empty workbook and the open package; the shared
				// string table is read from its LoadManager after Load.
				ObjectModelExcelDocumentManager manager = new ObjectModelExcelDocumentManager(new Workbook(), package);
				manager.Load();
				return manager.LoadManager.SharedStringTable;
			}
		}

		[Fact]
		public void SharedStringsPartWritesEachDistinctStringOnceAndReadsThemBack()
		{
			// With carriage-return removal on, " b\r\nc " is saved as " b\nc ", and the leading
			// and trailing spaces are kept.
			Workbook workbook = new Workbook { ShouldRemoveCarriageReturnsOnSave = true };
			WorksheetRow row = workbook.AddWorksheet("Sheet1").GetRow(0);
			row.SetCellValue(0, "a");
			row.SetCellValue(1, " b\r\nc ");
			row.SetCellValue(2, 5.0);
			workbook.AddWorksheet("Sheet2").GetRow(3).SetCellValue(1, "a");
			MemoryStream stream = new MemoryStream();
			workbook.Save(stream);

			XElement sst = XElement.Parse(ReadPart(stream, "/xl/sharedStrings.xml"));
			// Four cells are set, but one holds the number 5.0, leaving three string cells with
			// "a" used twice: count 3, uniqueCount 2.
			Assert.Equal("3", (string)sst.Attribute("count"));
			Assert.Equal("2", (string)sst.Attribute("uniqueCount"));
			Assert.Equal(new[] { "a", " b\nc " }, LoadSharedStrings(stream).Select(s => s.UnformattedString));
		}

		[Fact]
		public void SharedStringsWithRunsStayFormattedAndPlainOnesDoNot()
		{
			MemoryStream stream = MakePackage(Tuple.Create("/xl/sharedStrings.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml",
				"<sst xmlns='" + Main + "' count='2' uniqueCount='2'><si><t>plain</t></si><si><r><rPr/><t>bo</t></r><r><t xml:space='preserve'>ld </t></r></si></sst>"));

			// The package holds one plain entry and one made of two runs, the second run marked to
			// preserve its trailing space.
			List<StringElement> table = LoadSharedStrings(stream);

			// Only the entry with runs becomes a FormattedStringElement, and its run texts keep
			// the preserved trailing space.
			Assert.IsNotType<FormattedStringElement>(table[0]);
			FormattedStringElement formatted = Assert.IsType<FormattedStringElement>(table[1]);
			Assert.Equal(new[] { "bo", "ld " }, formatted.GetRunTexts());
		}

		[Fact]
		public void SlicerAndSlicerCachePartsAreWrittenBackAsRead()
		{
			MemoryStream stream = MakePackage(
				Tuple.Create("/xl/slicers/slicer1.xml", "application/vnd.ms-excel.slicer+xml", "<slicers a='1'/>"),
				Tuple.Create("/xl/slicerCaches/slicerCache1.xml", "application/vnd.ms-excel.slicerCache+xml", "<slicerCacheDefinition b='2'/>"));
			// Slicer and slicer-cache parts from the loaded package are kept and written back
			// verbatim, single-quoted attributes included.
			Workbook workbook = Workbook.Load(stream);
			// A context that is not kept bytes writes an empty part.
			workbook.RoundTripParts.Add(Tuple.Create(new Uri("/xl/slicers/slicer2.xml", UriKind.Relative), "application/vnd.ms-excel.slicer+xml", (object)"other"));

			MemoryStream saved = new MemoryStream();
			workbook.Save(saved);

			Assert.Equal("<slicers a='1'/>", ReadPart(saved, "/xl/slicers/slicer1.xml"));
			Assert.Equal("<slicerCacheDefinition b='2'/>", ReadPart(saved, "/xl/slicerCaches/slicerCache1.xml"));
			Assert.Equal("", ReadPart(saved, "/xl/slicers/slicer2.xml"));
		}

		private class CountingPackageFactory : IPackageFactory
		{
			/// <summary>
			/// This counts the calls to Open, so the test can see whether the loader used this
			/// factory.
			/// </summary>
			public int Opened;

			public Package Open(Stream stream, FileMode packageMode, FileAccess packageAccess)
			{
				this.Opened++;
				return Package.Open(stream, packageMode, packageAccess);
			}
		}

		[Fact]
		public void LoadOptionsReachTheLoadedWorkbook()
		{
			CountingPackageFactory factory = new CountingPackageFactory();
			// A count of one shows the loader opened the package through the factory passed in the
			// options.
			WorkbookLoadOptions options = new WorkbookLoadOptions("secret", factory) { Culture = new CultureInfo("de-DE") };

			Workbook workbook = Workbook.Load(MakePackage(), options);

			Assert.Equal(1, factory.Opened);
			Assert.Equal("de-DE", workbook.Culture.Name);
			Assert.Equal("secret", workbook.OpenPassword);
			// Only the plain password was given, so the secure form stays null.
			Assert.Null(workbook.OpenPasswordSecure);
		}

		[Fact]
		public void OpenPasswordFormsAreExclusiveAndTheDefaultKeyIsUsedWithoutOne()
		{
			SecureString secure = new SecureString();
			foreach (char c in "pw")
				secure.AppendChar(c);
			// Setting the secure password after building the options with a plain one clears the
			// plain form.
			WorkbookLoadOptions options = new WorkbookLoadOptions("plain") { OpenPasswordSecure = secure };

			Assert.Null(options.OpenPassword);
			// GetOpenPasswordUnicode returns the UTF-16 little-endian bytes of the secure
			// characters.
			Assert.Equal(Encoding.Unicode.GetBytes("pw"), options.GetOpenPasswordUnicode());
			options.OpenPasswordSecure = null;
			Assert.False(options.HasOpenPassword);
			// With neither form set, HasOpenPassword is false and the method falls back to the
			// default key's bytes.
			Assert.Equal(Encoding.Unicode.GetBytes("VelvetSweatshop"), options.GetOpenPasswordUnicode());
		}

		private const string Protection = "<sheetProtection password=\"CC1A\" sheet=\"1\" objects=\"1\" formatCells=\"0\" selectLockedCells=\"1\" />";
		private const string StrictProtection = "<sheetProtection algorithmName=\"SHA-512\" hashValue=\"aGFzaA==\" saltValue=\"c2FsdA==\" spinCount=\"100000\" sheet=\"1\" />";

		[Theory]
		[InlineData(Main, Protection)]
		[InlineData("http://purl.oclc.org/ooxml/spreadsheetml/main", StrictProtection)]
		public void SheetProtection2007ReadFromASheetIsWrittenBackUnchanged(string ns, string protection)
		{
			MemoryStream stream = MakePackage(Tuple.Create("/xl/worksheets/sheet1.xml", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml",
				"<worksheet xmlns='" + ns + "'><sheetData/>" + protection + "</worksheet>"));
			Workbook workbook = Workbook.Load(stream);
			MemoryStream saved = new MemoryStream();
			workbook.Save(saved);

			string sheet = ReadPart(saved, "/xl/worksheets/sheet1.xml");
			// Contains is used because the whole part holds more than the worksheet element. The
			// serializer also rewrites the xmlns quotes and empty-element spacing, while the
			// protection element must come back exactly as given.
			Assert.Contains("<worksheet xmlns=\"" + ns + "\"><sheetData />" + protection + "</worksheet>", sheet);
		}

		[Fact]
		public void SheetProtection2003ReadFromASheetIsWrittenBackUnchanged()
		{
			byte[] records =
			{
				0x12, 0x00, 2, 0, 1, 0,          // PROTECT
				0x55, 0x00, 2, 0, 8, 0,          // DEFCOLWIDTH, not kept
				0xDD, 0x00, 2, 0, 1, 0,          // SCENPROTECT
				0x63, 0x00, 2, 0, 1, 0,          // OBJPROTECT
				0x13, 0x00, 2, 0, 0x1A, 0xCC,    // PASSWORD
				0x67, 0x08, 3, 0, 7, 8, 9,       // FEATHEADR
				0x0A, 0x00, 0, 0,                // EOF
			};
			Worksheet worksheet = new Workbook().AddWorksheet("Sheet1");
			WorksheetProtectionRecords.Load(new MemoryStream(records), worksheet);
			MemoryStream saved = new MemoryStream();
			WorksheetProtectionRecords.Save(saved, worksheet);

			// Take(6) keeps the PROTECT record and Skip(12) resumes at SCENPROTECT, so the
			// expected output is the input with the six-byte DEFCOLWIDTH record removed.
			Assert.Equal(records.Take(6).Concat(records.Skip(12)), saved.ToArray());
		}

		[Fact]
		public void ErrorValueShowsItsCodeAndRaisesItself()
		{
			ExcelCalcErrorValue div = new ExcelCalcErrorValue(ExcelCalcErrorCode.Div);
			Assert.Equal("#DIV/0!", div.ToString());
			Assert.Equal("Division by zero.", div.Message);
			Assert.Equal("A name is not recognized.", new ExcelCalcErrorValue(ExcelCalcErrorCode.Name).Message);
			// With a custom message, ToString still shows the code's text rather than the message.
			Assert.Equal("#NAME!", new ExcelCalcErrorValue(ExcelCalcErrorCode.Name, "custom").ToString());
			// RaiseException throws an UltraCalcErrorException whose Value is this same instance.
			Assert.Same(div, Assert.Throws<UltraCalcErrorException>(() => div.RaiseException()).Value);

			UltraCalcException inner = new UltraCalcException("inner");
			// When an inner exception was given, that exception itself is thrown.
			Assert.Same(inner, Assert.Throws<UltraCalcException>(() => new ExcelCalcErrorValue(ExcelCalcErrorCode.Value, "m", inner).RaiseException()));
		}

		[Fact]
		public void ArrayValuesCarryTheOwnersStateInTheOrderAsked()
		{
			ExcelCalcValue[,] values = new ExcelCalcValue[2, 3];
			for (int x = 0; x < 2; x++)
				for (int y = 0; y < 3; y++)
					values[x, y] = new ExcelCalcValue(x * 10 + y);
			CLRArrayProxy array = new CLRArrayProxy(values);
			object context = new object();
			// Wrapping the array in a value makes that value its OwningValue, and a context set on
			// the owner is seen by every element.
			new ExcelCalcValue(array).CalculationContext = context;
			array.OwningValue.IsDynamicReference = true;

			Assert.Same(context, array[1, 2].CalculationContext);
			// IsDynamicReference set on the owner is not passed on to the elements.
			Assert.False(array[1, 2].IsDynamicReference);
			// Enumeration runs with x outermost: 0, 1, 2, then 10, 11, 12.
			Assert.Equal(new object[] { 0, 1, 2, 10, 11, 12 }, array.Select(v => v.Value));
			List<object> iterated = new List<object>();
			array.IterateValues(false, (value, at) => iterated.Add(value.Value));
			// IterateValues runs with y outermost, giving 0, 10, 1, 11, 2, 12.
			Assert.Equal(new object[] { 0, 10, 1, 11, 2, 12 }, iterated);
			// GetIterator(1, 2) yields the values 2 and 12, those at y = 2.
			Assert.Equal(new object[] { 2, 12 }, array.GetIterator(1, 2).Select(pair => pair.Value.Value));
			// x = 2 is past the first dimension's length of 2. The exception comes only while
			// enumerating, so ToList is needed to trigger it.
			Assert.Equal("The index is outside the bounds of the array.", Assert.Throws<IndexOutOfRangeException>(() => array.GetIterator(2, 0).ToList()).Message);
		}
	}
}
