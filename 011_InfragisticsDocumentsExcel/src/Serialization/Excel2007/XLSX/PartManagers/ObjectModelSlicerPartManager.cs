/*
 * Handles the slicer part as raw bytes. Load copies the whole part stream into a BinaryData, and
 * Save writes that buffer back unchanged, so the part passes through without being parsed.
 */
using System;
using Infragistics.Documents.Core;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Excel.PartManagers;

namespace Infragistics.Documents.Excel.Serialization.Excel2007.XLSX.PartManagers
{
	internal sealed class ObjectModelSlicerPartManager : SlicerPartManager
	{
		public static readonly ObjectModelSlicerPartManager Instance = new ObjectModelSlicerPartManager();

		private ObjectModelSlicerPartManager()
		{
		}

		public override object Load()
		{
			return new BinaryData(Utilities.StreamToArray(PartStream));
		}

		public override void Save(object context)
		{
			var data = context as BinaryData;
			// Any context other than BinaryData, null included, writes nothing to the part stream.
			if (data == null)
				return;

			PartStream.Write(data.Buffer, 0, data.Buffer.Length);
		}

		public ObjectModelExcelDocumentManager ExcelDocumentManager { get { return GetExcelDocumentManager(this); } }
		/// <summary>
		/// The cast throws InvalidCastException if the part's document manager is not an
		/// ObjectModelExcelDocumentManager.
		/// </summary>
		private static ObjectModelExcelDocumentManager GetExcelDocumentManager(PartManagerBase partManager)
		{
			return (ObjectModelExcelDocumentManager)partManager.DocumentManager;
		}
	}
}
