using System;

namespace Infragistics.Documents.Excel.CalcEngine
{
	/// <summary>
	/// An exception raised by the calc engine.
	/// </summary>
	public class UltraCalcException : Exception
	{
		public UltraCalcException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// The exception that carries an error value out of a calculation.
	/// </summary>
	public class UltraCalcErrorException : UltraCalcException
	{
		private readonly ExcelCalcErrorValue value;

		public UltraCalcErrorException(ExcelCalcErrorValue value) : base(value.Message)
		{
			this.value = value;
		}

		/// <summary>
		/// Gets the error value that was raised.
		/// </summary>
		public ExcelCalcErrorValue Value { get { return this.value; } }
	}
}
