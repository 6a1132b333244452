namespace Infragistics.Web.UI
{
	/// <summary>
	/// Names of the assemblies that the designer and type-editor attributes point at; the designers
	/// and type editors are built into this assembly.
	/// </summary>
	internal class AssemblyRef
	{
		public const string Web = "WebUI";
		public const string Design = Web;
		public const string TypeEditors = Web;
		public const string IgWebUIDesign = Web;
		public const string InfragisticsWebUIDesign = Web;
	}
}

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Version and key of this assembly, as the designer type names spell them.
	/// </summary>
	internal class WidgetAssemblyConstants
	{
		public const string CurrentAssemblyVersion = "1.0.0.0";
		public const string CurrentPublicKeyToken = "null";
	}
}
