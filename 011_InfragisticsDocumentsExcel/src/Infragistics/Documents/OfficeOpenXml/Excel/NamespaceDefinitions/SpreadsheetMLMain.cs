/*
 * Helpers that part managers call from their load callbacks or SaveCore to write SpreadsheetML
 * elements in the namespace the document's conformance picks, and to read the shared string
 * table's attributes.
 */
using System.Globalization;
using Infragistics.Documents.OfficeOpenXml.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Excel.NamespaceDefinitions
{
	/// <summary>
	/// Reads and writes elements of the SpreadsheetML main namespace, in its strict or transitional
	/// form as the document's conformance class says.
	/// </summary>
	internal static class SpreadsheetMLMain
	{
		public const string StrictNamespace = "http://purl.oclc.org/ooxml/spreadsheetml/main";
		public const string TransitionalNamespace = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

		public static void WriteStartElement(XmlPartManagerBase partManager, string localName)
		{
			// Any conformance but Strict, including the default Transitional, writes the
			// transitional namespace.
			bool isStrict = partManager.DocumentManager.Conformance == ST_ConformanceClass.Strict;
			partManager.XmlWriteManager.WriteStartElement(localName, isStrict ? StrictNamespace : TransitionalNamespace);
		}

		/// <summary>
		/// Leaves sst open for the si elements and its end; counts are written with invariant
		/// digits.
		/// </summary>
		public static void WriteSstElement(XmlPartManagerBase partManager, uint count, uint uniqueCount)
		{
			WriteStartElement(partManager, "sst");
			partManager.XmlWriteManager.WriteAttributeString("count", count.ToString(CultureInfo.InvariantCulture));
			partManager.XmlWriteManager.WriteAttributeString("uniqueCount", uniqueCount.ToString(CultureInfo.InvariantCulture));
		}

		public static void ReadSstElement(XmlPartManagerBase partManager, out uint? count, out uint? uniqueCount)
		{
			count = ReadUIntAttribute(partManager, "count");
			uniqueCount = ReadUIntAttribute(partManager, "uniqueCount");
		}

		public static void WriteSiElement(XmlPartManagerBase partManager)
		{
			WriteStartElement(partManager, "si");
		}

		/// <summary>
		/// Reads from the element the reader is on during a callback; a missing attribute gives
		/// null, and text that is not an unsigned number makes uint.Parse throw.
		/// </summary>
		public static uint? ReadUIntAttribute(XmlPartManagerBase partManager, string name)
		{
			string value = partManager.XmlReadManager.GetAttribute(name);
			return value == null ? (uint?)null : uint.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
