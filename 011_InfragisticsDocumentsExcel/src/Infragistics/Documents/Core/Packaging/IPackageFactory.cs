using System.IO;
using System.IO.Packaging;

namespace Infragistics.Documents.Core.Packaging
{
	/// <summary>
	/// Opens the package that a workbook is read from or written to.
	/// </summary>
	public interface IPackageFactory
	{
		/// <summary>
		/// Opens a package on the given stream.
		/// </summary>
		Package Open(Stream stream, FileMode packageMode, FileAccess packageAccess);
	}

	/// <summary>
	/// The package factory used when none is given: opens the package through System.IO.Packaging.
	/// </summary>
	internal sealed class PackageFactory : IPackageFactory
	{
		public Package Open(Stream stream, FileMode packageMode, FileAccess packageAccess)
		{
			return Package.Open(stream, packageMode, packageAccess);
		}
	}
}
