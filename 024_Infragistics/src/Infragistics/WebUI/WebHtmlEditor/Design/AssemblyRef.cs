namespace Infragistics.WebUI.WebHtmlEditor.Design
{
	using Infragistics.WebUI.Design;

	using System;

	/// <summary>
	/// Summary description for AssemblyRef.
	/// </summary>
	internal class AssemblyRef
	{
		/// <summary>
		/// The assembly file name
		/// </summary>
		public const string AssemblyFileName = "Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// The base resource name
		/// </summary>
		public const string BaseResourceName = "Infragistics.WebUI.WebHtmlEditor.Design.Strings";
	}
}
