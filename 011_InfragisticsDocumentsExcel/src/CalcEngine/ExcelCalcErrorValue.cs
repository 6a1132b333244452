namespace Infragistics.Documents.Excel.CalcEngine
{
    #region Using Directives

    using System.Text;

    #endregion // Using Directives

    /// <summary>
    /// A class which represents an error in the Excel calc engine. This object is not a <c>ExcelCalcValue</c>, but
    /// can be set as the <c>Value</c> of the <c>ExcelCalcError</c> instance.
    /// </summary>
    public class ExcelCalcErrorValue
    {
        #region Fields

        private ExcelCalcErrorCode errorCode;
        private string errorMessage;
        private object errorValue;

        #endregion // Fields

        #region Methods

        #region InitializeMessageFromExcelCodes

        /// <summary>
        /// Runs after the constructor has already picked a message. For Null and Name it replaces
        /// the Unknown message the constructor's else branch would otherwise leave; any other code
        /// is left alone.
        /// </summary>
        private void InitializeMessageFromExcelCodes(ExcelCalcErrorCode code)
        {
            if (code == ExcelCalcErrorCode.Null)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Null");
            else if (code == ExcelCalcErrorCode.Name)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Name");
        }

        #endregion // InitializeMessageFromExcelCodes

        #endregion // Methods

        #region Constructor

        /// <summary>
        /// Creates an object which represents an Excel calc engine error.
        /// </summary>
        public ExcelCalcErrorValue(ExcelCalcErrorCode code)
        {
            this.errorCode = code;

            // Div, NA, Num, Reference and Value each get a localized message. Every other code,
            // including Null and Name, first gets the Unknown message, which the call below may
            // replace.
            if (code == ExcelCalcErrorCode.Div)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Div");
            else if (code == ExcelCalcErrorCode.NA)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_NA");
            else if (code == ExcelCalcErrorCode.Num)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Num");
            else if (code == ExcelCalcErrorCode.Reference)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Reference");
            else if (code == ExcelCalcErrorCode.Value)
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Value");
            else
                this.errorMessage = Utilities.GetString("Error_UCErrorCode_Unknown");

            InitializeMessageFromExcelCodes(code);
        }

        /// <summary>
        /// Creates an object which represents an Excel calc engine error.
        /// </summary>
        public ExcelCalcErrorValue(ExcelCalcErrorCode code, string message)
        {
            // The message is stored as given and is not replaced by a default, so a null message
            // stays null.
            this.errorCode = code;
            this.errorMessage = message;
        }

        /// <summary>
        /// Creates an object which represents an Excel calc engine error.
        /// </summary>
        public ExcelCalcErrorValue(ExcelCalcErrorCode code, string message, object value)
        {
            this.errorCode = code;
            this.errorMessage = message;
            this.errorValue = value;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Gets a value indicating the error code of this instance.
        /// </summary>
        public ExcelCalcErrorCode Code { get { return this.errorCode; } }

        /// <summary>
        /// Gets a value containing an error message describing the <see cref="Code"/> of this instance.
        /// </summary>
        public string Message { get { return this.errorMessage; } }

        /// <summary>
        /// Gets the value which was being evaluated when this error object was created.
        /// </summary>
        public object ErrorValue { get { return this.errorValue; } }

        #endregion // Properties

        #region Overrides

        /// <summary>
        /// Returns the message associated with this instance.
        /// <para />
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.Div"/>, then <c>#DIV/0!</c> is returned.
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.Num"/>, then <c>#NUM!</c> is returned.
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.NA"/>, then <c>#N/A</c> is returned.
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.Value"/>, then <c>#VALUE!</c> is returned.
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.Reference"/>, then <c>#REF!</c> is returned.
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.Null"/>, then <c>#Null!</c> is returned.
        /// If the <see cref="Code"/> is <see cref="ExcelCalcErrorCode.Name"/>, then <c>#NAME!</c> is returned.
        /// For any other value of <see cref="Code"/>, <c>#ERR</c> is returned.
        /// </summary>
        public override string ToString()
        {
            // The display code depends only on the error code, never on the message, so an error
            // built with a custom message still shows the standard code.
            if (this.errorCode == ExcelCalcErrorCode.Div)
                return Utilities.GetString("Value_UCErrorCode_Div");
            else if (this.errorCode == ExcelCalcErrorCode.Num)
                return Utilities.GetString("Value_UCErrorCode_Num");
            else if (this.errorCode == ExcelCalcErrorCode.NA)
                return Utilities.GetString("Value_UCErrorCode_NA");
            else if (this.errorCode == ExcelCalcErrorCode.Value)
                return Utilities.GetString("Value_UCErrorCode_Value");
            else if (this.errorCode == ExcelCalcErrorCode.Reference)
                return Utilities.GetString("Value_UCErrorCode_Reference");
            else if (this.errorCode == ExcelCalcErrorCode.Null)
                return Utilities.GetString("Value_UCErrorCode_Null");
            else if (this.errorCode == ExcelCalcErrorCode.Name)
                return Utilities.GetString("Value_UCErrorCode_Name");

            return Utilities.GetString("Value_UCErrorCode_Unknown");
        }

        #endregion // Overrides

        #region Internal Methods

        /// <summary>
        /// If the wrapped value is itself a calc exception, that same exception is rethrown,
        /// keeping its type and details. Otherwise this error is wrapped in a new exception.
        /// </summary>
        internal void RaiseException()
        {
            var exception = this.errorValue as UltraCalcException;
            if (exception != null)
                throw exception;

            throw new UltraCalcErrorException(this);
        }

        #endregion // Internal Methods

        #region Private Members

        /// <summary>
        /// These are shared instances that every caller uses, which is safe because the class
        /// exposes no setters.
        /// </summary>
        internal static readonly ExcelCalcErrorValue NameError = new ExcelCalcErrorValue(ExcelCalcErrorCode.Name);
        internal static readonly ExcelCalcErrorValue ReferenceError = new ExcelCalcErrorValue(ExcelCalcErrorCode.Reference);

        #endregion Private Members
    }
}
