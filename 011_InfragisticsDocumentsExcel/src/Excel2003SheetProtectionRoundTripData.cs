/*
 * A plain holder of sheet protection values, each starting at false, zero or null.
 */
namespace Infragistics.Documents.Excel
{
    internal class Excel2003SheetProtectionRoundTripData
    {
        public bool OBJPROTECTValue = false;
        public ushort PASSWORDValue = 0;
        public bool SCENPROTECTValue = false;
        public byte[] FEATHEADRData = null;
    }
}
