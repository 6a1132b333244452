/*
 * CLRArrayProxy backs ArrayProxy with an in-memory ExcelCalcValue[,] that it keeps by reference.
 * Lengths, lookups, iteration and ToArray all read that same array, so state that ArrayProxy
 * copies onto returned elements lands on the stored objects. The single-value constructor wraps
 * one value as a 1x1 array.
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel.CalcEngine
{
    using GenericIterator = KeyValuePair<int, ExcelCalcValue>;

    /// <summary>
    /// Creates a proxy to the given array.
    /// </summary>
    internal class CLRArrayProxy : ArrayProxy
    {
        #region Fields

        /// <summary>
        /// The array that this is proxying.
        /// </summary>
        private ExcelCalcValue[,] array = null;

        #endregion // Fields

        #region Constructor

        public CLRArrayProxy(ExcelCalcValue singleValue)
            : this(new ExcelCalcValue[1, 1] { { singleValue } })
        { }

        public CLRArrayProxy(ExcelCalcValue[,] array)
        {
            this.array = array;
        }

        #endregion // Constructor

        #region Overrides

        #region AreValuesReusable

        internal override bool AreValuesReusable
        {
            get 
            {
                return false;
            }
        }

        #endregion // AreValuesReusable

        #region GetIteratorHelper

        internal override IEnumerable<GenericIterator> GetIteratorHelper(int dimension, int index)
        {
            switch (dimension)
            {
                // Dimension 0 fixes the row and walks the columns: index 1 of a 2x3 array yields
                // (0, array[1,0]), (1, array[1,1]), (2, array[1,2]).
                case 0:
                    {
                        int columnCount = this.GetLength(1);
                        for (int i = 0; i < columnCount; i++)
                            yield return new GenericIterator(i, this.array[index, i]);

                        break;
                    }
                // Dimension 1 fixes the column and walks the rows, keyed by row number.
                case 1:
                    {
                        int rowCount = this.GetLength(0);
                        for (int i = 0; i < rowCount; i++)
                            yield return new GenericIterator(i, this.array[i, index]);

                        break;
                    }
                default:
                    // Any other dimension throws, but only once enumeration begins, because this
                    // method is an iterator.
                    this.ThrowOutOfBoundsException();
                    break;
            }
        }

        #endregion // GetIteratorHelper

        #region GetLength

        /// <see cref="ArrayProxy.GetLength"/>
        public override int GetLength(int dimension)
        {
            // Array.GetLength throws IndexOutOfRangeException for a dimension other than 0 or 1.
            return this.array.GetLength(dimension);
        }

        #endregion // GetLength
		
        #region GetValueHelper

        /// <see cref="ArrayProxy.GetValue"/>
        internal override ExcelCalcValue GetValueHelper(ArrayValueContext valueContext)
        {
            // No bounds check is done here; out-of-range coordinates raise the runtime's
            // IndexOutOfRangeException.
            return this.array[valueContext.X, valueContext.Y];
        }

        #endregion // GetValueHelper

        #region ToArray

        internal override ExcelCalcValue[,] ToArray()
        {
            // Returns the held array itself rather than a copy, so writes to the result are seen
            // through this proxy.
            return this.array;
        }

        #endregion // ToArray

        #endregion // Overrides
    }
}
