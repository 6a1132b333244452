/*
 * Holds string constants that name embedded resource sets, client script folders and script files
 * for the web UI controls, along with a debug flag. The class has no instance state, so callers
 * read the constants directly. IsDebug is the only computed member, and it reads the current HTTP
 * context each time it is accessed.
 */
using System;

using System.Web.UI;

namespace Infragistics.Web.UI
{
	class FrameworkAssemblyRef
	{
		#region Resources

        /// <summary>
        /// All resource base names are packed into one string, and each one ends with a semicolon,
        /// including the last. String.Split on ';' with default options therefore returns one extra
        /// empty entry at the end.
        /// </summary>
        public const string BaseResourceName = 
            "Infragistics.Web.UI.Resources.DialogWindowStrings;" +
            "Infragistics.Web.UI.Resources.ImageViewerStrings;" +
            "Infragistics.Web.UI.Resources.SplitterStrings;" +
            "Infragistics.Web.UI.Resources.DataTreeStrings;" +
            "Infragistics.Web.UI.Resources.DataMenuStrings;" +
            "Infragistics.Web.UI.Resources.DropDownStrings;" +
            "Infragistics.Web.UI.Resources.WebDataGridStrings;" +
            "Infragistics.Web.UI.Resources.SliderStrings;" +
            "Infragistics.Web.UI.Resources.ProgressBarStrings;" +
            "Infragistics.Web.UI.Resources.TextEditorStrings;" +
            "Infragistics.Web.UI.Resources.MonthCalendarStrings;" +
            "Infragistics.Web.UI.Resources.HierarchicalDataSourceStrings;" +
            "Infragistics.Web.UI.Resources.HierarchicalDataBoundControlMainString;" +
            "Infragistics.Web.UI.Resources.NavItem;" +

            "Infragistics.Web.UI.Resources.FxStrings;" +
            "Infragistics.Web.UI.Resources.FxStrings_runtime;" +

            "Infragistics.Web.UI.Resources.TextEditorStrings_runtime;" +
            "Infragistics.Web.UI.Resources.MonthCalendarStrings_runtime;" +
            "Infragistics.Web.UI.Resources.WebDataGridStrings_runtime;" +
            "Infragistics.Web.UI.Resources.WebHierarchicalDataGridsStrings_runtime;" +
            "Infragistics.Web.UI.Resources.ExplorerBarStrings;" +
            "Infragistics.Web.UI.Resources.ExporterStrings;" +
            "Infragistics.Web.UI.Resources.TabStrings;" +
            "Infragistics.Web.UI.Resources.WebHierarchicalDataGridsStrings;" +
            "Infragistics.Web.UI.Resources.RatingStrings;" +
            "Infragistics.Web.UI.Resources.RatingStrings_runtime;" +
			"Infragistics.Web.UI.Resources.WebCaptchaStrings;";


		#endregion Resources

		#region Scripts
		/// <summary>
		/// Folder that holds the core scripts. The _release constant on the next line names a
		/// separate folder for the release counterparts.
		/// </summary>
		internal const string CoreScriptFolder = "Infragistics.Web.UI.Scripts";
        internal const string CoreScriptFolder_release = "Infragistics.Web.UI.Scripts_obf";

		/// <summary>
		/// The core script names carry numeric prefixes 0, 2, 3, 4, 5, 7, 8 and 9. The two client
		/// binding files below take 1 and 6, so together the prefixes run from 0 through 9 without
		/// a gap.
		/// </summary>
		internal const string ControlMain = "0_igControlMain.js";
		internal const string Collections = "2_igCollections.js";
		internal const string UIBehaviors = "3_igUIBehaviors.js";
		internal const string Enums = "4_igEnums.js";
		internal const string Objects = "5_igObjects.js";
		internal const string ClientStateManager = "7_igClientStateManager.js";
		internal const string Callback = "8_igCallback.js";
		internal const string PropertyManagers = "9_igPropertyManagers.js";

		internal const string ControlMainClientBinding = "1_igControlMainClientBinding.js";
		internal const string ObjectsClientBinding = "6_igObjectsClientBinding.js";

		/// <summary>
		/// Core is the only core script name without a numeric prefix.
		/// </summary>
		internal const string Core = "igCore.js";

		/// <summary>
		/// Folder for scripts shared across controls, with its own _release counterpart on the next
		/// line.
		/// </summary>
		internal const string SharedScriptFolder = "Infragistics.Web.UI.SharedScripts";
        internal const string SharedScriptFolder_release = "Infragistics.Web.UI.SharedScripts_obf";

		//shared scripts

		internal const string LayoutPane = "igLayoutPane.js";

		internal const string Animation = "igAnimation.js";
		internal const string ResizeBehavior = "igResizeBehavior.js";
		internal const string DragDrop = "igDragDrop.js";

		internal const string DropDown = "igDropDown.js";		
		#endregion Scripts

		public const string naKeyString = "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR4x";
		/// <summary>
		/// Assembly-qualified type name in the form type, assembly, version, culture and key token.
		/// This is the form used to load a type by name.
		/// </summary>
		public const string ClientSideEventEditor = "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Returns false when no request is in progress. Otherwise it returns the request's
		/// debugging setting, which ASP.NET takes from the compilation debug attribute in
		/// configuration.
		/// </summary>
		public static bool IsDebug
		{
			get
			{
				// HttpContext.Current is null outside a request thread, and without this check the
				// next line would throw a NullReferenceException.
				if (System.Web.HttpContext.Current == null)
					return false;

                return System.Web.HttpContext.Current.IsDebuggingEnabled;
			}
		}
	}
}
