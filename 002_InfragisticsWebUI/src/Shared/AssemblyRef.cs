namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Names of the assemblies that the classic controls' designer and editor attributes point
	/// at; the designers and type editors are built into this assembly.
	/// </summary>
	internal class AssemblyRef
	{
		public const string Design = "WebUI";
		public const string Editors = Design;
	}
}
