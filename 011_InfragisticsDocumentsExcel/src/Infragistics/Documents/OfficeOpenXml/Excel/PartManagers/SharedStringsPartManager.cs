using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Excel.PartManagers
{
	/// <summary>
	/// The part manager of the shared string table part.
	/// </summary>
	internal abstract class SharedStringsPartManager : XmlPartManagerBase
	{
		public override string ContentType
		{
			get { return "application/vnd.openxmlformats-officedocument.spreadsheetml.sharedStrings+xml"; }
		}
	}

	/// <summary>
	/// The part manager of a slicer cache part.
	/// </summary>
	internal abstract class SlicerCachePartManager : PartManagerBase
	{
		public override string ContentType
		{
			get { return "application/vnd.ms-excel.slicerCache+xml"; }
		}
	}

	/// <summary>
	/// The part manager of a slicer part.
	/// </summary>
	internal abstract class SlicerPartManager : PartManagerBase
	{
		public override string ContentType
		{
			get { return "application/vnd.ms-excel.slicer+xml"; }
		}
	}
}
