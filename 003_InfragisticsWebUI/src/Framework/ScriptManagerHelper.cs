using System;
using System.ComponentModel;
using System.Web.UI;

[assembly: WebResource(Infragistics.Web.UI.Framework.ScriptManagerHelper.ControlMainScript, "text/javascript")]

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The framework's scripts that a page loads before a control's own, and the design mode test.
	/// </summary>
	public static class ScriptManagerHelper
	{
		/// <summary>
		/// The resource names of the framework's core scripts, in the order they load.
		/// </summary>
		public static readonly string[] ReferencesList = new string[]
		{
			ControlMainScript
		};

		internal const string ControlMainScript = FrameworkAssemblyRef.CoreScriptFolder + "." + FrameworkAssemblyRef.ControlMain;

		/// <summary>
		/// Tells whether the control is on a designer's surface.
		/// </summary>
		public static bool IsInDesignMode(Control control)
		{
			ISite site = control == null ? null : control.Site;
			return site != null && site.DesignMode;
		}
	}
}
