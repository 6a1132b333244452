using System.Web.UI;

[assembly: WebResource(Infragistics.Web.UI.NavigationControls.ExplorerBarAssemblyRef.ExplorerBarFolder + "." + Infragistics.Web.UI.NavigationControls.ExplorerBarAssemblyRef.ExplorerBar, "text/javascript")]

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// ExplorerBarAssemblyRef creates assembly references needed for the client-side scripts controlling WebExplorerBar.
	/// </summary>
	public class ExplorerBarAssemblyRef
	{	

		/// <summary>
		/// the internal const definitions
		/// </summary>
		internal const string ExplorerBar				= "igExplorerBar.js";
		/// <summary>
		/// The debug and release script folders are passed together to ResolveScriptReference,
		/// which picks one of them; the file name igExplorerBar.js must exist in both.
		/// </summary>
		internal const string ExplorerBarFolder			= "Infragistics.Web.UI.NavigationControls.WebExplorerBar.js";
		internal const string ExplorerBarFolder_release	= "Infragistics.Web.UI.NavigationControls.WebExplorerBar.js_obf";

	}
}
