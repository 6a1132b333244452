using System;
using System.Security;
using System.Security.Permissions;
using System.Resources;
namespace Infragistics.Web.UI.Framework {
	public class AssemblyVersion
	{ 
		
 		public const string EndCopyrightYear = "2016";
 		public const string ProductName = "Infragistics ASP.NET AJAX";
 		
 		public const string SatelliteContractVersion = "16.2.0.0";
 		public const string MajorMinor = "16.2";
 		public const string Build = "20162";
 		public const string Revision = "1023";
 		internal const string PublicKeyToken = @"7dd5c3163f2cd0cb";
 		/// <summary>
 		/// Concatenating constants yields a constant, so this evaluates to 16.2.20162.1023 and can
 		/// still appear in attribute arguments.
 		/// </summary>
 		public const string Version = MajorMinor + "." + Build + "." + Revision;
 		 			
 		// AssemblyFileVersion should match AssemblyVersion.
 		public const string FileVersion = Version;
 		
 		/// <summary>
 		/// This version, culture and key suffix is shared by both designer assembly names below, so
 		/// they change together with Version.
 		/// </summary>
 		private const string DesignerAssemblyVersionString = "Version=" + Version + ", Culture=neutral, PublicKeyToken=" + PublicKeyToken;

 		public const string CLRID = "45";
 		
 		/// <summary>
 		/// For example, "Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, ...".
 		/// </summary>
 		public const string DesignerAssemblyName = "Infragistics" + CLRID + ".Web.Design.v" + MajorMinor + ", " + DesignerAssemblyVersionString;
 		public const string DesignerPreviewAssemblyName = "Infragistics" + CLRID + ".Web.Preview.Design.v" + MajorMinor + ", " + DesignerAssemblyVersionString;
 	} 
}
