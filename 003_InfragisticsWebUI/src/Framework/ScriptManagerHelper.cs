using System;
using System.ComponentModel;
using System.Web.UI;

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
			FrameworkAssemblyRef.CoreScriptFolder + "." + FrameworkAssemblyRef.ControlMain,
			FrameworkAssemblyRef.CoreScriptFolder + "." + FrameworkAssemblyRef.Collections,
			FrameworkAssemblyRef.CoreScriptFolder + "." + FrameworkAssemblyRef.Objects,
			FrameworkAssemblyRef.CoreScriptFolder + "." + FrameworkAssemblyRef.ClientStateManager
		};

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
