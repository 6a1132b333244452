/*
 * Registers two scripts as embedded web resources, each served as text/javascript: the shared
 * animation script and the text editor behavior script. Each resource name is a folder and a file
 * name joined by a dot. For example, TextEditorFolder and TextEditorBehavior give
 * "Infragistics.Web.UI.EditorControls.WebTextEditor.js.igTextEditor.js".
 */
using System.Web.UI;

[assembly: WebResource(Infragistics.Web.UI.FrameworkAssemblyRef.SharedScriptFolder + "." + Infragistics.Web.UI.FrameworkAssemblyRef.Animation, "text/javascript")]
[assembly: WebResource(Infragistics.Web.UI.EditorControls.TextEditorAssemblyRef.TextEditorFolder + "." + Infragistics.Web.UI.EditorControls.TextEditorAssemblyRef.TextEditorBehavior, "text/javascript")]

namespace Infragistics.Web.UI.EditorControls
{		
	internal class TextEditorAssemblyRef
	{
		/// <summary>
		/// These are client-side type names. They match the type strings given in the
		/// ClientSideEventArguments attributes on the client events classes.
		/// </summary>
		internal const string TextEditorTypeName = "Infragistics.Web.UI.WebTextEditor";
		internal const string MaskEditorTypeName = "Infragistics.Web.UI.WebMaskEditor";
		internal const string DateTimeEditorTypeName = "Infragistics.Web.UI.WebDateTimeEditor";
		internal const string NumericEditorTypeName = "Infragistics.Web.UI.WebNumericEditor";
		internal const string CurrencyEditorTypeName = "Infragistics.Web.UI.WebCurrencyEditor";
		internal const string PercentEditorTypeName = "Infragistics.Web.UI.WebPercentEditor";
		internal const string DatePickerTypeName = "Infragistics.Web.UI.WebDatePicker";

		/// <summary>
		/// This file name forms the last segment of the behavior script's resource name in the
		/// WebResource attribute above.
		/// </summary>
		internal const string TextEditorBehavior = "igTextEditor.js";
		internal const string TextEditorFolder = "Infragistics.Web.UI.EditorControls.WebTextEditor.js";
		internal const string TextEditorFolder_release = "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf";
	}
}
