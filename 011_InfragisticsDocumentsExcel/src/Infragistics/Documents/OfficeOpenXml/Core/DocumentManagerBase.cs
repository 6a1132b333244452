using System;
using System.IO;
using System.IO.Packaging;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// Reads and writes the parts of an Office Open XML package through their part managers.
	/// </summary>
	internal abstract class DocumentManagerBase
	{
		private readonly Package package;

		protected DocumentManagerBase(Package package)
		{
			this.package = package;
		}

		public Package Package { get { return this.package; } }

		/// <summary>
		/// The conformance class of the document: set when a part read is in a strict namespace, and
		/// choosing the namespaces written.
		/// </summary>
		public ST_ConformanceClass Conformance { get; set; }

		protected object LoadPart(PackagePart part, PartManagerBase partManager)
		{
			using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
			{
				partManager.Attach(this, part.Uri, stream);
				try
				{
					return partManager.Load();
				}
				finally
				{
					partManager.Attach(null, null, null);
				}
			}
		}

		protected void SavePart(Uri partUri, PartManagerBase partManager, object context)
		{
			PackagePart part = this.package.CreatePart(partUri, partManager.ContentType, CompressionOption.Normal);
			using (Stream stream = part.GetStream(FileMode.Create, FileAccess.Write))
			{
				partManager.Attach(this, partUri, stream);
				try
				{
					partManager.Save(context);
				}
				finally
				{
					partManager.Attach(null, null, null);
				}
			}
		}
	}

	/// <summary>
	/// The conformance classes of an Office Open XML document.
	/// </summary>
	internal enum ST_ConformanceClass
	{
		Transitional,
		Strict,
	}

	/// <summary>
	/// A 16-bit value written as four hexadecimal digits.
	/// </summary>
	internal struct ST_UnsignedShortHex
	{
		public readonly ushort Value;

		public ST_UnsignedShortHex(ushort value)
		{
			this.Value = value;
		}

		public static ST_UnsignedShortHex Parse(string text)
		{
			return new ST_UnsignedShortHex(ushort.Parse(text, System.Globalization.NumberStyles.HexNumber));
		}

		public override string ToString()
		{
			return this.Value.ToString("X4");
		}
	}
}
