/*
 * Reads and writes a worksheet's protection records as a flat run of BIFF8 records, each a 2-byte
 * type, a 2-byte body length and the body, all little-endian. Load fills the worksheet and its
 * round-trip data from them; Save writes the same records back in a fixed order ending with EOF.
 */
using System.IO;

namespace Infragistics.Documents.Excel.Serialization.BIFF8
{
	/// <summary>
	/// Reads the protection records of a BIFF8 worksheet substream into the worksheet, and writes
	/// them back from it: PROTECT, SCENPROTECT, OBJPROTECT, PASSWORD and FEATHEADR, up to EOF.
	/// Other records are skipped.
	/// </summary>
	internal static class WorksheetProtectionRecords
	{
		private const ushort EOF = 0x000A;
		private const ushort PROTECT = 0x0012;
		private const ushort PASSWORD = 0x0013;
		private const ushort OBJPROTECT = 0x0063;
		private const ushort SCENPROTECT = 0x00DD;
		private const ushort FEATHEADR = 0x0867;

		public static void Load(Stream stream, Worksheet worksheet)
		{
			Excel2003SheetProtectionRoundTripData data = new Excel2003SheetProtectionRoundTripData();
			BinaryReader reader = new BinaryReader(stream);
			ushort type;
			// The EOF record's body is read before the loop stops; a stream that ends first makes
			// ReadUInt16 throw.
			do
			{
				type = reader.ReadUInt16();
				byte[] body = reader.ReadBytes(reader.ReadUInt16());
				switch (type)
				{
					case PROTECT: worksheet.IsProtected = body[0] != 0; break;
					// Low byte first: body bytes 34 12 give 0x1234.
					case PASSWORD: data.PASSWORDValue = (ushort)(body[0] | body[1] << 8); break;
					case OBJPROTECT: data.OBJPROTECTValue = body[0] != 0; break;
					case SCENPROTECT: data.SCENPROTECTValue = body[0] != 0; break;
					case FEATHEADR: data.FEATHEADRData = body; break;
				}
			}
			while (type != EOF);
			worksheet.Excel2003RoundTripData = data;
		}

		public static void Save(Stream stream, Worksheet worksheet)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			// Without round-trip data, only PROTECT, if the sheet is protected, and EOF are
			// written.
			Excel2003SheetProtectionRoundTripData data = worksheet.Excel2003RoundTripData ?? new Excel2003SheetProtectionRoundTripData();
			if (worksheet.IsProtected)
				WriteRecord(writer, PROTECT, 1);
			if (data.SCENPROTECTValue)
				WriteRecord(writer, SCENPROTECT, 1);
			if (data.OBJPROTECTValue)
				WriteRecord(writer, OBJPROTECT, 1);
			if (data.PASSWORDValue != 0)
				WriteRecord(writer, PASSWORD, data.PASSWORDValue);
			if (data.FEATHEADRData != null)
				WriteRecord(writer, FEATHEADR, data.FEATHEADRData);
			// Flushed, not disposed, so the caller's stream stays open.
			WriteRecord(writer, EOF, new byte[0]);
			writer.Flush();
		}

		private static void WriteRecord(BinaryWriter writer, ushort type, ushort value)
		{
			// Splits the value low byte first, the order Load reads it in.
			WriteRecord(writer, type, new byte[] { (byte)value, (byte)(value >> 8) });
		}

		private static void WriteRecord(BinaryWriter writer, ushort type, byte[] body)
		{
			writer.Write(type);
			writer.Write((ushort)body.Length);
			writer.Write(body);
		}
	}
}
