using System;
using System.Text;
using System.Globalization;
using System.Security;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// These are the options that are specified for a workbook load operation.
    /// </summary>
	public class WorkbookLoadOptions : WorkbookOptionsBase
	{
		#region Constructors
		/// <summary>
		/// Creates a new instance with the specified package factory.
		/// </summary>
		/// <param name="packageFactory">The package factory to use in processing the workbook.</param>
		public WorkbookLoadOptions(Core.Packaging.IPackageFactory packageFactory = null)
			: base(packageFactory)
		{
		}

		/// <summary>
		/// Creates a new instance and initializes the <see cref="OpenPassword"/> property.
		/// </summary>
		/// <param name="openPassword">The open password to assign to the <see cref="Workbook"/> being loaded.</param>
		/// <param name="packageFactory">The package factory to use in processing the workbook.</param>
		public WorkbookLoadOptions(String openPassword, Core.Packaging.IPackageFactory packageFactory = null)
			: this(packageFactory)
		{
            this.OpenPassword = openPassword;
		}

        /// <summary>
        /// Creates a new instance and initializes the <see cref="OpenPasswordSecure"/> property.
        /// </summary>
        /// <param name="openPasswordSecure">The password that has been encrypted in memory</param>
        /// <param name="packageFactory">The package factory to use in processing the workbook.</param>
        /// <param name="verifyExcel2007Xml">This value is not used.</param>
        public WorkbookLoadOptions(SecureString openPasswordSecure, Core.Packaging.IPackageFactory packageFactory = null, bool verifyExcel2007Xml = true)
            : this(packageFactory)
		{
            // The verifyExcel2007Xml argument is accepted but never read.
            this.OpenPasswordSecure = openPasswordSecure;
		}

        internal Byte[] GetOpenPasswordUnicode()
        {
            if (this.HasOpenPassword)
            {
                // Only one of the two arguments is non-null here, since each setter clears the
                // other.
                return Utilities.GetPasswordUnicode(this.OpenPassword, this.OpenPasswordSecure);
            }
            else
            {
                // With no password set, the key comes from a fixed standard default string, so
                // files encrypted with that default still open without a password from the caller.
                return Encoding.Unicode.GetBytes("VelvetSweatshop");
            }
        }

        internal void SetOpenPasswordOnWorkbook(Workbook workbook)
        {
            // Both checks can run, but the exclusive setters mean at most one of them passes.
            if (this.OpenPassword != null)
            {
                workbook.SetOpenPassword(this.OpenPassword);
            }
            if (this.OpenPasswordSecure != null)
            {
                workbook.SetOpenPassword(this.OpenPasswordSecure);
            }
        }

        internal bool HasOpenPassword
        {
            // Reads the fields directly; true when either form was set, even to an empty string.
            get { return _openPassword != null || _openPasswordSecure != null; }
        }

        /// <summary>
        /// Gets or sets the password to use to open the <see cref="Workbook"/> being loaded.
        /// </summary>
        public String OpenPassword
        {
            get { return _openPassword; }
            set 
            { 
                _openPassword = value;
                // The two password forms are exclusive: setting one clears the other, so at most
                // one is ever non-null and HasOpenPassword reflects whichever was set last.
                _openPasswordSecure = null;
            }
        }

        /// <summary>
        /// Gets or sets the password to use to open the <see cref="Workbook"/> being loaded wrapped in a <see cref="SecureString">Secure String</see>.
        /// </summary>
        public SecureString OpenPasswordSecure
        {
            get { return _openPasswordSecure; }
            set
            {
                // Clears the plain password first, so assigning null here leaves no password at
                // all and loading falls back to the default.
                _openPassword = null;
                _openPasswordSecure = value;
            }
        }
		#endregion Constructors

		#region Public Properties

		#region AutoResumeCalculations
		/// <summary>
		/// Returns or sets whether recalculation should occur when loading a <see cref="Workbook"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">The default value of this property is <b>true</b>.</p> 
        /// </remarks>
		public bool AutoResumeCalculations
		{
			get { return _autoResumeCalculations; }
			set { _autoResumeCalculations = value; }
		}
		#endregion AutoResumeCalculations

		#region Culture
		/// <summary>
		/// Returns or sets <see cref="CultureInfo"/> object for loaded workbook.
		/// </summary>
		public CultureInfo Culture { get; set; }
		#endregion Culture

		#region IsDuplicateFormulaParsingOptimized
        /// <summary>
        /// Gets or sets whether duplicate formula parsing optimization is performed when loading <see cref="Workbook"/> information.
        /// </summary>
        /// <value>A <b>Bool</b> value which determines whether a duplicate formula parsing optimization is performed when loading <see cref="Workbook"/> information. The default value is <b>true</b>.
        /// </value>
		public bool IsDuplicateFormulaParsingOptimized
		{
			get{ return _isDuplicateFormulaParsingOptimized; }
			set{ _isDuplicateFormulaParsingOptimized = value; }
		}
		#endregion IsDuplicateFormulaParsingOptimized
		#endregion Public Properties

		#region Private Members
		private String _openPassword;
         private SecureString _openPasswordSecure;        
        /// <summary>
        /// Defaults to true, matching the documented default of AutoResumeCalculations.
        /// </summary>
        private bool _autoResumeCalculations = true;
        /// <summary>
        /// Defaults to true, matching the documented default of IsDuplicateFormulaParsingOptimized.
        /// </summary>
        private bool _isDuplicateFormulaParsingOptimized = true;
		#endregion Private Members
	}
}
