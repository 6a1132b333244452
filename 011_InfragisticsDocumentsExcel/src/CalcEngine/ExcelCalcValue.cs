namespace Infragistics.Documents.Excel.CalcEngine
{
	/// <summary>
	/// The error codes of the calc engine.
	/// </summary>
	public enum ExcelCalcErrorCode
	{
		Reference,
		Value,
		Div,
		NA,
		Num,
		Null,
		Name,
	}

	/// <summary>
	/// A value handed between the calc engine and the workbook: a number, text, an error value or an
	/// array proxy.
	/// </summary>
	public class ExcelCalcValue
	{
		private readonly object value;

		public ExcelCalcValue(object value)
		{
			this.value = value;

			// An array takes this value as its owner, so the values read from it carry this
			// value's calculation state.
			ArrayProxy array = value as ArrayProxy;
			if (array != null)
				array.OwningValue = this;
		}

		/// <summary>
		/// Gets the wrapped value.
		/// </summary>
		public object Value { get { return this.value; } }

		/// <summary>
		/// The calculation in which this value is being evaluated.
		/// </summary>
		internal object CalculationContext { get; set; }

		/// <summary>
		/// Whether this value came from a reference that was resolved while calculating.
		/// </summary>
		internal bool IsDynamicReference { get; set; }
	}
}
