/*
 * Holds sheet protection settings: an optional password, an optional algorithm name, hash value,
 * salt and spin count, and one flag per protectable action. The method decides whether to write
 * the strict element: true when the document's conformance is Strict or any of the four hash
 * fields is set; the password and flags play no part.
 */
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;
using Infragistics.Documents.OfficeOpenXml.Core;

namespace Infragistics.Documents.Excel
{
    internal class Excel2007SheetProtectionRoundTripData
    {
        public ST_UnsignedShortHex? password;
        public string algorithmName;
        public string hashValue;
        public string saltValue;
        public uint? spinCount;

        public bool objects;
        public bool scenarios;
        public bool formatCells;
        public bool formatColumns;
        public bool formatRows;
        public bool insertColumns;
        public bool insertRows;
        public bool insertHyperlinks;
        public bool deleteColumns;
        public bool deleteRows;
        public bool selectLockedCells;
        public bool sort;
        public bool autoFilter;
        public bool pivotTables;
        public bool selectUnlockedCells;

        public bool ShouldSaveStrictSheetProtectionElement(XmlPartManagerBase partManager)
        {
            // partManager and its DocumentManager must be non-null, since they are read first.
            // Example: with Transitional conformance, only password set and the four hash fields
            // null, the result is false; setting only spinCount makes it true.
            return (partManager.DocumentManager.Conformance == ST_ConformanceClass.Strict ||
            this.algorithmName != null ||
            this.hashValue != null ||
            this.saltValue != null ||
            this.spinCount != null);
        }
    }
}
