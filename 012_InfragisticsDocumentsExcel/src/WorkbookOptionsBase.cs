using Infragistics.Documents.Core.Packaging;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The options shared by the workbook load and save operations.
	/// </summary>
	public abstract class WorkbookOptionsBase
	{
		private readonly IPackageFactory packageFactory;

		/// <summary>
		/// Keeps the given package factory, or the System.IO.Packaging one when none is given.
		/// </summary>
		protected WorkbookOptionsBase(IPackageFactory packageFactory)
		{
			this.packageFactory = packageFactory ?? new PackageFactory();
		}

		/// <summary>
		/// Gets the factory that opens the workbook's package.
		/// </summary>
		public IPackageFactory PackageFactory { get { return this.packageFactory; } }
	}
}
