namespace Infragistics.WebUI.Shared {

	/// <summary>
	/// All version info is stored here.  Modify this file before every build to reflect the new version.
	/// </summary>
	public class AssemblyVersion {

		/// <summary>
		/// The last year that is part of the newest copyright.
		/// </summary>
		public const string EndCopyrightYear = "2016";

		/// <summary>
		/// The minimum Infragistics.Documents version that is required to work with this version.
		/// </summary>
		public const string SatelliteContractVersion = "16.2.0.0";


		/// <summary>
		/// The name of this product.
		/// </summary>
		public const string ProductName = "Infragistics ASP.NET";

		/// <summary>
		/// The Major and Minor version of this product.
		/// </summary>
		public const string MajorMinor = "16.2";

		/// <summary>
		/// The Build part of then product version of this product.
		/// </summary>
		public const string Build = "20162";

		/// <summary>
		/// The Revision part of the product version of this product.
		/// </summary>
		public const string Revision = "1023";


		/// <summary>
		/// The product version of this product.
		/// </summary>
		public const string Version = MajorMinor + "." + Build + "." + Revision;

		/// <summary>
		/// The file version of the binaries of this product.
		/// </summary>
		public const string FileVersion = Version;

		/// <summary>
		/// The CLR version of the binaries of this product.
		/// </summary>
		public const string CLR = "45";

	}

}
