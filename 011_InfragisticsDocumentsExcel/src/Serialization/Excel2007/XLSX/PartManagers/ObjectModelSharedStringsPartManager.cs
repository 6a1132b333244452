/*
 * Reads and writes the workbook's shared string table part. On load, the constructor's callbacks
 * push a FormattedStringElement for each si element, let the shared formatted-string callbacks
 * fill it from the children, and on the si end add it to the load manager's SharedStringTable. On
 * save, the sst element is written with the document's string counts, followed by one si element
 * per shared string in GetSharedStrings order, and is then closed.
 */
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;

namespace Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers
{
	internal sealed class ObjectModelSharedStringsPartManager : SharedStringsPartManager
	{
		public static readonly ObjectModelSharedStringsPartManager Instance = new ObjectModelSharedStringsPartManager();

		private ObjectModelSharedStringsPartManager()
		{
			// The si start pushes the element that the registered formatted-string callbacks fill
			// in, so those callbacks depend on this push happening first.
			RegisterOnElementLoadedCallback("http://purl.oclc.org/ooxml/spreadsheetml/main/si", LoadSiElement);
			// Runs after the si children are processed, when the pushed element holds the full
			// text and runs.
			RegisterOnChildrenLoadedCallback("http://purl.oclc.org/ooxml/spreadsheetml/main/si", LoadSiEndElement);
			RegisterOnElementLoadedCallback("http://purl.oclc.org/ooxml/spreadsheetml/main/sst", LoadSstElement);
			ObjectModelCommonPartHelpers.RegisterFormattedStringElementCallbacks(this);
		}

		protected override void SaveCore(object context)
		{
			var saveManager = ExcelDocumentManager.SaveManager;
			uint num = saveManager.TotalStringsUsedInDocument;
			// Passes the total number of string uses and the number of distinct shared strings;
			// the sst element stays open until after the loop.
			SpreadsheetMLMain.WriteSstElement(this, num, (uint)saveManager.TotalSharedStringCount);

			bool shouldRemoveCarriageReturnsOnSave = saveManager.Workbook.ShouldRemoveCarriageReturnsOnSave;
			foreach (StringElement element in saveManager.GetSharedStrings())
				SaveSiElement(saveManager, element, shouldRemoveCarriageReturnsOnSave);

			// Closes the sst element, so it must come after every si element has been written.
			XmlWriteManager.WriteEndElement();
		}

		private static void LoadSiElement(XmlPartManagerBase partManager)
		{
			partManager.ContextStack.Push(new FormattedStringElement());
		}

		private static void LoadSiEndElement(XmlPartManagerBase partManager)
		{
			var formattedStringElement = partManager.ContextStack.Get<FormattedStringElement>();
			// If no FormattedStringElement is on the context stack, nothing is added for this si.
			if (formattedStringElement == null)
				return;

			StringElement element = formattedStringElement;
			// A string with no formatting runs is stored as an unformatted clone instead of the
			// formatted element.
			if (!formattedStringElement.HasFormatting)
				element = element.CloneAsUnformatted();

			GetExcelDocumentManager(partManager).LoadManager.SharedStringTable.Add(element);
		}

		private static void LoadSstElement(XmlPartManagerBase partManager)
		{
			uint? count, uniqueCount;

			SpreadsheetMLMain.ReadSstElement(partManager, out count, out uniqueCount);
		}

		private void SaveSiElement(WorkbookSaveManagerExcel2007 saveManager, StringElement element, bool removeCarriageReturns)
		{
			// When the workbook setting is on, the element is replaced by the result of
			// RemoveCarriageReturns before it is written.
			if (removeCarriageReturns)
				element = element.RemoveCarriageReturns(saveManager.Workbook);

			ObjectModelCommonPartHelpers.SaveFormattedStringElement(this, saveManager, element, SpreadsheetMLMain.WriteSiElement);
		}

		public ObjectModelExcelDocumentManager ExcelDocumentManager { get { return GetExcelDocumentManager(this); } }
		/// <summary>
		/// The cast throws InvalidCastException if the part's document manager is not an
		/// ObjectModelExcelDocumentManager.
		/// </summary>
		private static ObjectModelExcelDocumentManager GetExcelDocumentManager(XmlPartManagerBase partManager)
		{
			return (ObjectModelExcelDocumentManager)partManager.DocumentManager;
		}
	}
}
