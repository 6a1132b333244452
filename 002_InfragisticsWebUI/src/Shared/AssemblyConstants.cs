namespace Infragistics.Shared
{
	/// <summary>
	/// Names of the assemblies that attributes point at by name.
	/// </summary>
	public class AssemblyConstants
	{
		/// <summary>
		/// The designer assembly of the controls, for editor attributes.
		/// </summary>
		public const string WEB_DESIGN = "Ixnelia.Web.Design.v16.2, Version=" + Infragistics.WebUI.Shared.AssemblyVersion.Version + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	}
}
