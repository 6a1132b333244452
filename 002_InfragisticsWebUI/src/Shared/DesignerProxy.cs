using System;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// The resource string loader under the name the shared classes use.
	/// </summary>
	internal static class SR
	{
		public static string GetString(string name, params object[] args)
		{
			return Infragistics.WebUI.SR.GetString(name, args);
		}
	}

	/// <summary>
	/// Reaches the designer types of System.Design for the controls' design-time code.
	/// </summary>
	public static class DesignerProxy
	{
		public static System.Reflection.Assembly GetSystemDesignAssembly()
		{
			return typeof(System.Web.UI.Design.ControlDesigner).Assembly;
		}

		public static Type GetControlDesignerType()
		{
			return typeof(System.Web.UI.Design.ControlDesigner);
		}

		public static string GetDesignerRegionAttributeName()
		{
			return System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName;
		}

		/// <summary>
		/// The resource strings of the designers.
		/// </summary>
		public static class SR
		{
			public static string GetString(string name)
			{
				return Infragistics.WebUI.SR.GetString(name);
			}
		}
	}
}
