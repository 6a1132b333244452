/*
 * Loads and saves the worksheet part of an .xlsx package. Load adds a worksheet named after the
 * part and keeps it in loadingWorksheet while the base reader walks the XML, so the
 * sheetProtection callback registered in the constructor can store what it reads on that
 * worksheet. The protection options are the public bool fields of
 * Excel2007SheetProtectionRoundTripData, found by reflection. An option whose attribute is absent
 * takes its default from OptionsOnByDefault, and SaveCore writes only the options that differ from
 * that default. SaveCore writes an empty sheetData and then, if protection was read, the
 * sheetProtection element.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;

namespace Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers
{
	/// <summary>
	/// Part manager for a worksheet part: each part read adds a worksheet to the workbook, named
	/// after the part, with the sheet protection read from it kept for the save.
	/// </summary>
	internal sealed class ObjectModelWorksheetPartManager : XmlPartManagerBase
	{
		/// <summary>
		/// The single shared instance; the constructor is private, so every load and save goes
		/// through it.
		/// </summary>
		public static readonly ObjectModelWorksheetPartManager Instance = new ObjectModelWorksheetPartManager();

		/// <summary>
		/// The protection options that are on unless the element says otherwise; the others are off.
		/// </summary>
		private static readonly string[] OptionsOnByDefault = { "formatCells", "formatColumns", "formatRows", "insertColumns", "insertRows", "insertHyperlinks", "deleteColumns", "deleteRows", "sort", "autoFilter", "pivotTables" };

		/// <summary>
		/// Set only for the length of Load; the static sheetProtection callback reaches it by
		/// casting the part manager back to this type.
		/// </summary>
		private Worksheet loadingWorksheet;

		private ObjectModelWorksheetPartManager()
		{
			RegisterOnElementLoadedCallback(SpreadsheetMLMain.StrictNamespace + "/sheetProtection", LoadSheetProtectionElement);
		}

		public override string ContentType
		{
			get { return "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"; }
		}

		public override object Load()
		{
			ObjectModelExcelDocumentManager documentManager = (ObjectModelExcelDocumentManager)this.DocumentManager;
			// The worksheet is named after the part's file name without its folder or extension,
			// so a part at "/xl/worksheets/sheet1.xml" gives a sheet named "sheet1".
			this.loadingWorksheet = documentManager.Workbook.AddWorksheet(Path.GetFileNameWithoutExtension(this.PartUri.OriginalString));
			base.Load();
			this.loadingWorksheet = null;
			return null;
		}

		private static void LoadSheetProtectionElement(XmlPartManagerBase partManager)
		{
			XmlReader reader = partManager.XmlReadManager;
			Excel2007SheetProtectionRoundTripData data = new Excel2007SheetProtectionRoundTripData();
			// The password attribute is read only when present; otherwise data.password keeps its
			// default, and SaveCore then writes no password.
			string password = reader.GetAttribute("password");
			if (password != null)
				data.password = ST_UnsignedShortHex.Parse(password);
			data.algorithmName = reader.GetAttribute("algorithmName");
			data.hashValue = reader.GetAttribute("hashValue");
			data.saltValue = reader.GetAttribute("saltValue");
			data.spinCount = SpreadsheetMLMain.ReadUIntAttribute(partManager, "spinCount");

			foreach (FieldInfo option in GetOptions())
			{
				string value = reader.GetAttribute(option.Name);
				// A missing attribute takes the option's default: a missing "sort" reads as true
				// because it is in OptionsOnByDefault, and a missing attribute for a bool field
				// outside that list reads as false. XmlConvert.ToBoolean accepts "true", "false",
				// "1" and "0" and throws FormatException on any other text.
				option.SetValue(data, value == null ? IsOnByDefault(option) : XmlConvert.ToBoolean(value));
			}

			Worksheet worksheet = ((ObjectModelWorksheetPartManager)partManager).loadingWorksheet;
			string sheet = reader.GetAttribute("sheet");
			// The sheet counts as protected only when the sheet attribute is present and true, but
			// the round-trip data is stored either way.
			worksheet.IsProtected = sheet != null && XmlConvert.ToBoolean(sheet);
			worksheet.Excel2007RoundTripData = data;
		}

		/// <summary>
		/// Writes a worksheet with no cells and, when protection was read for it, the sheetProtection
		/// element with the same values.
		/// </summary>
		protected override void SaveCore(object context)
		{
			Worksheet worksheet = (Worksheet)context;
			XmlWriter writer = this.XmlWriteManager;
			// The worksheet element stays open until the final WriteEndElement; sheetData is
			// closed at once, so no cells are written, and it comes first because the schema puts
			// sheetProtection after sheetData.
			SpreadsheetMLMain.WriteStartElement(this, "worksheet");
			SpreadsheetMLMain.WriteStartElement(this, "sheetData");
			writer.WriteEndElement();

			Excel2007SheetProtectionRoundTripData data = worksheet.Excel2007RoundTripData;
			if (data != null)
			{
				SpreadsheetMLMain.WriteStartElement(this, "sheetProtection");
				// The legacy password is left out of Strict conformance output.
				if (data.password != null && this.DocumentManager.Conformance != ST_ConformanceClass.Strict)
					writer.WriteAttributeString("password", data.password.Value.ToString());
				// The hash attributes are written only when ShouldSaveStrictSheetProtectionElement
				// allows it, and WriteAttribute skips each one that is null.
				if (data.ShouldSaveStrictSheetProtectionElement(this))
				{
					WriteAttribute(writer, "algorithmName", data.algorithmName);
					WriteAttribute(writer, "hashValue", data.hashValue);
					WriteAttribute(writer, "saltValue", data.saltValue);
					WriteAttribute(writer, "spinCount", data.spinCount == null ? null : XmlConvert.ToString(data.spinCount.Value));
				}
				if (worksheet.IsProtected)
					writer.WriteAttributeString("sheet", "1");
				foreach (FieldInfo option in GetOptions())
				{
					bool value = (bool)option.GetValue(data);
					// Only values that differ from their default are written, as "1" or "0"; a
					// sheet read with sort="0" gets sort="0" back, and an option still at its
					// default gets no attribute.
					if (value != IsOnByDefault(option))
						writer.WriteAttributeString(option.Name, value ? "1" : "0");
				}
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// The attribute names are the field names, so renaming or adding a public bool field
		/// changes which attributes are read and written.
		/// </summary>
		private static FieldInfo[] GetOptions()
		{
			return System.Array.FindAll(typeof(Excel2007SheetProtectionRoundTripData).GetFields(), field => field.FieldType == typeof(bool));
		}

		/// <summary>
		/// Exact, case-sensitive match of the field name against the list.
		/// </summary>
		private static bool IsOnByDefault(FieldInfo option)
		{
			return System.Array.IndexOf(OptionsOnByDefault, option.Name) >= 0;
		}

		/// <summary>
		/// Keeps an absent value absent instead of writing an empty attribute.
		/// </summary>
		private static void WriteAttribute(XmlWriter writer, string name, string value)
		{
			if (value != null)
				writer.WriteAttributeString(name, value);
		}
	}
}
