/*
 * Holds the base name of the toolbar's string resources as a compile-time constant.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	internal class ToolbarAssemblyRef
	{
		public ToolbarAssemblyRef()
		{
		}

		public const string BaseResourceName = "Infragistics.WebUI.WebSchedule.WebToolbar.Strings";
	}
}
