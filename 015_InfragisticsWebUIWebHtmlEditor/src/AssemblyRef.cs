/*
 * Holds compile-time strings: assembly-qualified names of the design-time assemblies, the base
 * name for localized strings, and the manifest resource names of the editor's embedded client
 * script and stub page.
 */
using System;

namespace Infragistics.WebUI.WebHtmlEditor {
	internal class AssemblyRef
	{
		public const string WebHtmlDesigner = "Ixnelia.WebUI.WebHtmlEditor.v16.2.Design, " + AssemblyVersionString;
		/// <summary>
		/// Declared after its first use, which is allowed because const values resolve regardless
		/// of textual order.
		/// </summary>
		private const string AssemblyVersionString =  "Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		public const string Design = "Ixnelia.WebUI.Design.v16.2, " + AssemblyVersionString;
		public const string BaseResourceName = "Infragistics.WebUI.WebHtmlEditor.Strings";

		/// <summary>
		/// The trailing dot lets a file name be appended directly to form a full embedded resource
		/// name.
		/// </summary>
		internal const string ResJavaScriptDirectory  = "Infragistics.WebUI.WebHtmlEditor.Common.Scripts.";
		internal const string ResWebHtmlEditorJS = ResJavaScriptDirectory + "ig_htmleditor.js";
		internal const string ResWebHtmlEditorJS_Upload = ResJavaScriptDirectory + "ig_htmleditor_upload.js";
		internal const string ResWebHtmlEditorHTM_sslstub = ResJavaScriptDirectory + "ig_htmleditor_sslstub.htm";
	}
}
