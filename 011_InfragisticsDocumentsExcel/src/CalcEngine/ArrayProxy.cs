/*
 * ArrayProxy gives the calc engine one view of a two-dimensional grid of ExcelCalcValue, where
 * subclasses supply the lengths, element lookup, per-dimension iteration and the full array. Reads
 * through the indexer, GetValue and GetIterator pass each element through
 * CopyStateToContainedValue. That call stamps the owning value's calculation context onto the
 * element, and also its dynamic-reference flag when ContainsReferences is true. OwningValue must
 * therefore be set before reading for that state to reach the elements. ArrayValueContext carries
 * the coordinates of one element: X indexes dimension 0 (rows) and Y indexes dimension 1
 * (columns).
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel.CalcEngine
{
		/// <summary>
		/// Represents an interface to an array for generic use.
		/// </summary>        
    public abstract class ArrayProxy : IEnumerable<ExcelCalcValue>
    {
        #region Fields

        /// <summary>
        /// Value that owns this array and whose state is copied onto elements as they are read;
        /// while null, elements come back untouched.
        /// </summary>
        private ExcelCalcValue owningValue = null;

        #endregion // Fields

        #region Methods

        #region Public Methods

        #region GetLength

        /// <summary>
        /// Returns the length of the given dimension of this array.
        /// </summary>
        /// <param name="dimension">The index of the desired dimension.</param>
        /// <returns>The length of the given dimension.</returns>
        public abstract int GetLength(int dimension);
        #endregion // GetLength

        #endregion // Public Methods

        #region Internal Methods

        #region GetValue

        /// <summary>
        /// Returns the value of the element at the specified location.
        /// </summary>

        internal abstract ExcelCalcValue GetValueHelper(ArrayValueContext valueContext);
        #endregion // GetValue

        #region ToArray

        /// <summary>
        /// Returns the elements of this Array as a multidimensional array. This will always be guaranteed to
        /// return an array with the same dimensions as this <see cref="ArrayProxy"/>'s dimensions.
        /// </summary>
        /// <returns>All of the elements of this <see cref="ArrayProxy"/> in a multidimensional array.</returns>
        internal abstract ExcelCalcValue[,] ToArray();
        #endregion // ToArray

        #region GetIteratorHelper

        /// <summary>
        /// Raw iteration that subclasses supply; callers go through GetIterator so that each
        /// yielded value receives the owner's state.
        /// </summary>
        internal abstract IEnumerable<KeyValuePair<int, ExcelCalcValue>> GetIteratorHelper(int dimension, int index);
        #endregion // GetIteratorHelper

        #region GetIterator

        /// <summary>
        /// Because this is an iterator, the helper runs only as the caller enumerates, and any
        /// exception it raises appears then. State is copied onto each value just before that value
        /// is yielded.
        /// </summary>
        internal IEnumerable<KeyValuePair<int, ExcelCalcValue>> GetIterator(int dimension, int index)
        {
            foreach (var item in this.GetIteratorHelper(dimension, index))
            {
                this.CopyStateToContainedValue(item.Value);

                yield return item;
            }
        }
        #endregion // GetIterator

        #region IterateValues

        /// <summary>
        /// This base version visits every cell whatever shouldIterateBlanks says, column by column.
        /// For 2 rows by 3 columns the order is (0,0),(1,0),(0,1),(1,1),(0,2),(1,2).
        /// </summary>
        internal virtual void IterateValues(bool shouldIterateBlanks, System.Action<ExcelCalcValue, ArrayValueContext> valueCallback)
        {
            int rowCount = this.GetLength(0);
            int columnCount = this.GetLength(1);
            for (int y = 0; y < columnCount; y++)
            {
                for (int x = 0; x < rowCount; x++)
                {
                    // Reading through the indexer means each value already carries the owner's
                    // state when the callback receives it.
                    valueCallback(this[x, y], new ArrayValueContext(x, y));
                }
            }
        }
        #endregion IterateValues

        #region ThrowOutOfBoundsException

        internal void ThrowOutOfBoundsException()
        {
            throw new System.IndexOutOfRangeException(Utilities.GetString("LE_IndexOutOfRangeException_ArrayBounds"));
        }
        #endregion // ThrowOutOfBoundsException

        #region CopyStateToContainedValue
        /// <summary>
        /// Changes the passed object in place and does nothing when there is no owner. Because the
        /// base ContainsReferences returns false, IsDynamicReference is copied only for subclasses
        /// that override it.
        /// </summary>
        internal void CopyStateToContainedValue(ExcelCalcValue value)
        {
            if (this.owningValue == null)
                return;

            value.CalculationContext = this.owningValue.CalculationContext;
            if (this.ContainsReferences)
                value.IsDynamicReference = this.owningValue.IsDynamicReference;
        }
		#endregion // CopyStateToContainedValue
        #endregion // Internal Methods

        #endregion // Methods

        #region Properties

        #region Public Properties

        #region Indexer

        /// <summary>
        /// Gets the value at the specified coordinates.
        /// </summary>
        public ExcelCalcValue this[int x, int y]
        {
            // Routed through GetValue so that the owner's state is applied to the returned
            // element.
            get { return this.GetValue(new ArrayValueContext(x, y)); }
        }

        #endregion // Indexer

        #endregion // Public Properties

        #region Internal Properties

        #region AreValuesReusable

        internal abstract bool AreValuesReusable { get; }
        #endregion // AreValuesReusable

        #region GetValue

        internal ExcelCalcValue GetValue(ArrayValueContext context)
        {
            var returnValue = this.GetValueHelper(context);
            // The copy acts on whatever object the subclass returned, so if that object is the
            // stored element, the stored element itself is changed.
            this.CopyStateToContainedValue(returnValue);
            return returnValue;
        }
        #endregion // GetValue

        #region ContainsReferences
        internal virtual bool ContainsReferences { get { return false; } }
        #endregion // ContainsReferences

        #region OwningValue

        internal ExcelCalcValue OwningValue
        {
            get { return this.owningValue; }
            set { this.owningValue = value; }
        }
        #endregion // OwningValue

        #endregion // Internal Properties

        #endregion // Properties

        #region IEnumerable<ExcelCalcValue> Members

        /// <summary>
        /// Walks row by row, unlike IterateValues: for 2x3 the order is
        /// (0,0),(0,1),(0,2),(1,0),(1,1),(1,2).
        /// </summary>
        IEnumerator<ExcelCalcValue> IEnumerable<ExcelCalcValue>.GetEnumerator()
        {
            int rowCount = this.GetLength(0);
            int columnCount = this.GetLength(1);
            for (int x = 0; x < rowCount; x++)
                for (int y = 0; y < columnCount; y++)
                {
                    yield return this[x, y];
                }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<ExcelCalcValue>)this).GetEnumerator();
        }

        #endregion
    }

    #region ArrayValueContext
    /// <summary>
    /// One element's coordinates, plus an optional row.
    /// </summary>
    internal struct ArrayValueContext
    {
        public readonly WorksheetRow OwnerRow;
        public readonly int X, Y;

        public ArrayValueContext(int x, int y)
        {
            // The two-coordinate form leaves OwnerRow null.
            this.OwnerRow = null;
            this.X = x;
            this.Y = y;
        }

        public ArrayValueContext(WorksheetRow ownerRow, int x, int y)
        {
            this.OwnerRow = ownerRow;
            this.X = x;
            this.Y = y;
        }
    }
    #endregion // ArrayValueContext
}
