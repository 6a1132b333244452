using System;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions;

namespace Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers
{
	/// <summary>
	/// Reading and writing shared by the part managers: formatted strings, as plain text (t) or as
	/// runs (r) of text.
	/// </summary>
	internal static class ObjectModelCommonPartHelpers
	{
		/// <summary>
		/// Each r starts a run of the formatted string on the context stack, and the text of each t
		/// is appended to it.
		/// </summary>
		public static void RegisterFormattedStringElementCallbacks(XmlPartManagerBase partManager)
		{
			partManager.RegisterOnElementLoadedCallback(SpreadsheetMLMain.StrictNamespace + "/r", LoadRElement);
			partManager.RegisterOnChildrenLoadedCallback(SpreadsheetMLMain.StrictNamespace + "/t", LoadTEndElement);
		}

		private static void LoadRElement(XmlPartManagerBase partManager)
		{
			FormattedStringElement element = partManager.ContextStack.Get<FormattedStringElement>();
			if (element != null)
				element.AddRun();
		}

		private static void LoadTEndElement(XmlPartManagerBase partManager)
		{
			FormattedStringElement element = partManager.ContextStack.Get<FormattedStringElement>();
			if (element != null)
				element.AppendText(partManager.ElementValue);
		}

		/// <summary>
		/// Writes the element that writeStartElement opens, holding the string as one t or as its runs.
		/// </summary>
		public static void SaveFormattedStringElement(XmlPartManagerBase partManager, WorkbookSaveManagerExcel2007 saveManager, StringElement element, Action<XmlPartManagerBase> writeStartElement)
		{
			writeStartElement(partManager);

			FormattedStringElement formattedElement = element as FormattedStringElement;
			if (formattedElement == null || !formattedElement.HasFormatting)
			{
				WriteTElement(partManager, element.UnformattedString);
			}
			else
			{
				foreach (string run in formattedElement.GetRunTexts())
				{
					SpreadsheetMLMain.WriteStartElement(partManager, "r");
					WriteTElement(partManager, run);
					partManager.XmlWriteManager.WriteEndElement();
				}
			}

			partManager.XmlWriteManager.WriteEndElement();
		}

		private static void WriteTElement(XmlPartManagerBase partManager, string text)
		{
			SpreadsheetMLMain.WriteStartElement(partManager, "t");
			if (text.Trim().Length != text.Length)
				partManager.XmlWriteManager.WriteAttributeString("xml", "space", null, "preserve");
			partManager.XmlWriteManager.WriteString(text);
			partManager.XmlWriteManager.WriteEndElement();
		}
	}
}
