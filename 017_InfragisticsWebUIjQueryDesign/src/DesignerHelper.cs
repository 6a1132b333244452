/*
 * Edits the hosting page at design time through a control designer. It reaches the page's root
 * designer via the component's site and IDesignerHost, then adds or removes stylesheet links,
 * controls and client script items whose ids start with the igClientScript prefix. Numbered script
 * ids come from one static counter shared by every helper instance, bumped until the id is free in
 * the page. Static members reach the environment's automation object by reflection, either to read
 * the active document path or to move the source view to a function. ScriptNode and
 * ScriptNodeCollection copy the page's client script items into an indexable list whose nodes
 * point back to it.
 */
namespace Infragistics.Web.UI.jQuery.Design
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Reflection;
	using System.IO;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.ComponentModel.Design;
	using System.Web.UI.HtmlControls;
	using System.Drawing.Design;
	using System.Web.UI.WebControls;
	using EnvDTE;

	/// <summary>
	/// 
	/// </summary>
	public class DesignerHelper
	{
		// The script node count is tracked in a static field so that it
		// survives across instances of the helper, which are created anew
		// for each request.
		private static int infragisticsScriptBlocks = 0;

		private readonly char[] lineBreakingChars = new char[] { '\r', '\n' };
		private const string CLIENT_SCRIPT_ID = "igClientScript";
		/// <summary>
		/// Class id passed to Type.GetTypeFromCLSID by GetActiveDocumentPath; the code reads it
		/// nowhere else.
		/// </summary>
		private static readonly Guid DesignTimeEnvironmentCLSID = new Guid(0x04A72314, 0x32E9, 0x48E2, 0x9B, 0x87, 0xA6, 0x36, 0x03, 0x45, 0x4F, 0x3E);

		/// <summary>
		/// Markers wrapped around inline script text. AddScriptBlockToDocument strips them from
		/// both incoming and existing text before wrapping again, so a merged block ends up with a
		/// single pair.
		/// </summary>
		private const string SCRIPT_BLOCK_START = "\n" + "<!--" + "\n";
		private const string SCRIPT_BLOCK_END = "// -->" + "\n";

		private ControlDesigner designer;
		private WebFormsReferenceManager manager;

		/// <summary>
		/// Both arguments are stored as given. GetRootDesigner reads only the designer, and the
		/// manager is reached only through getManager.
		/// </summary>
		internal protected DesignerHelper(ControlDesigner designer, WebFormsReferenceManager manager) {
			this.designer = designer;
			this.manager = manager;
		}

		/// <summary>
		/// Gets an instance of the <see cref="DesignerHelper"/> using the relevant arguments from the
		/// designer and code generator.
		/// </summary>
		public static Infragistics.Web.UI.jQuery.Design.DesignerHelper GetIntegrationHelper(ControlDesigner designer, WebFormsReferenceManager manager) {
			// A null designer yields null, so callers must check the result. A null manager is
			// accepted.
			if (designer != null)
				return new DesignerHelper(designer, manager);

			return null;
		}

		#region RemoveControlFromDocument

		internal void RemoveControlFromDocument(System.Web.UI.Control control) {
			// Needs a sited component whose host's root designer is a WebFormsRootDesigner, since
			// GetRootDesigner returns null otherwise.
			WebFormsRootDesigner dummy = GetRootDesigner();
			dummy.RemoveControlFromDocument(control);
		}

		#endregion // RemoveControlFromDocument

		#region AddLinkToDocument

		internal void AddLinkToDocument(System.String href) {
			WebFormsRootDesigner wrd = GetRootDesigner();
			LiteralControl lit = new LiteralControl("<link rel=\"Stylesheet\" type=\"text/css\" href=\"" + href + "\" />");
			// The link goes in as a LiteralControl placed before the page's form. When the root
			// component is not a Page, the target control passed is null.
			wrd.AddControlToDocument(lit, (wrd.Component is Page) ? ((Page)wrd.Component).Form : null, ControlLocation.Before);
		}

		#endregion // AddLinkToDocument

		#region RemoveScriptBlockFromDocument

		internal void RemoveScriptBlockFromDocument(System.String id) {
			// Removes the item whose id matches exactly, for example igClientScript2 as produced
			// by AddScriptBlockToDocument.
			WebFormsRootDesigner at = GetRootDesigner();
			at.RemoveClientScriptFromDocument(id);
		}

		#endregion // RemoveScriptBlockFromDocument

		#region AddScriptBlockToDocument

		/// <summary>
		/// Adds an external script item that references src. Choosing the id: if an existing item
		/// uses the bare prefix or a numbered id up to the counter, the counter rises once;
		/// scriptNodeWithoutID raises it again; then it keeps rising while the id is taken.
		/// Example: with the counter at 0, the page holding igClientScript and the flag false, the
		/// match sets the counter to 1, igClientScript1 is free, and the new item takes that id.
		/// </summary>
		internal void AddScriptBlockToDocument(bool scriptNodeWithoutID, int nodesCount, string src) {
			WebFormsRootDesigner wrd = GetRootDesigner();
			string id = string.Empty;
			// Without a root designer nothing is added and no error is raised.
			if (wrd != null) {
				#region Checking if script existing

				// If a script with the client script id already exists, the new script
				// gets the next free id.
				ClientScriptItemCollection scriptItems = wrd.GetClientScriptsInDocument();
				bool found = false;
				if (scriptItems != null) {
					foreach (ClientScriptItem script in scriptItems) {
						// Compares ids from the bare prefix (i = 0) through the current counter
						// value.
						for (int i = 0; i <= infragisticsScriptBlocks; i++) {
							string iStr = i == 0 ? string.Empty : i.ToString();
							if (script.Id == string.Format("{0}{1}", CLIENT_SCRIPT_ID, iStr)) {
								// Only the first match bumps the counter here; an id that is still
								// taken is skipped below.
								infragisticsScriptBlocks++;
								id = infragisticsScriptBlocks.ToString();
								found = true;
								break;
							}
						}
						if (found)
							break;
					}
				}
				#endregion Checking if script existing

				if (scriptNodeWithoutID) {
					infragisticsScriptBlocks++;
					id = infragisticsScriptBlocks.ToString();
				}

				// Makes sure the final id is absent from the items read above, whatever the
				// earlier steps chose.
				while (ContainsScriptId(scriptItems, CLIENT_SCRIPT_ID + id)) {
					infragisticsScriptBlocks++;
					id = infragisticsScriptBlocks.ToString();
				}

				// Any failure from the designer becomes an InvalidOperationException. Its message
				// is localized, falling back to the built-in text when the resource is missing or
				// empty.
				try {
					wrd.AddClientScriptToDocument(new ClientScriptItem(string.Empty, src, string.Empty, "text/javascript", CLIENT_SCRIPT_ID + id));
				} catch (Exception) {
					string message = SR.GetString("LS_Designer_ScriptBlockException");
					if (message == null || message.Length == 0)
						message = "\t\t\tFailure to add SCRIPT block to page.\n\r\n\rPlease, before using \"Add new handler...\" option, try to select control differently. For example, click on the border of control.\n\rIf it fails as well, then you should type-in the name of a function and add SCRIPT block manually. The javascript block with the implementation of that function should appear within the HEADER of page or at another appropriate location.";

					throw new InvalidOperationException(message);
				}
			}
		}

		/// <summary>
		/// Adds inline script text. Without scriptNodeWithoutID, the block merges into the single
		/// bare igClientScript item: the old item is removed and its stripped text is appended
		/// after the new block, so the newest code comes first. With the flag, a new item takes the
		/// next free numbered id. Example: with the counter at 3, the flag set and the page holding
		/// igClientScript4, id 4 is taken, so the item becomes igClientScript5.
		/// </summary>
		internal void AddScriptBlockToDocument(string block, bool scriptNodeWithoutID, int nodesCount) {
			WebFormsRootDesigner wrd = GetRootDesigner();
			if (wrd != null) {
				ClientScriptItemCollection scriptItems = wrd.GetClientScriptsInDocument();
				ClientScriptItem scriptItem = null;
				if (scriptItems != null) {
					foreach (ClientScriptItem script in scriptItems)
						if (script.Id == CLIENT_SCRIPT_ID) {
							scriptItem = script;
							break;
						}
				}

				// The leading CRLF separates the new block from any old text appended after it.
				string newScript = "\r\n" + block.Replace(SCRIPT_BLOCK_START, string.Empty).Replace(SCRIPT_BLOCK_END, string.Empty);

				// Optimization - see the static field for more info
				// Moved this out of the conditional since we need it in both block.
				string id = string.Empty;

				if (!scriptNodeWithoutID) {
					if (scriptItem != null) {
						// The old item is removed before the add, so the merged item can reuse the
						// bare id.
						wrd.RemoveClientScriptFromDocument(CLIENT_SCRIPT_ID);
						newScript += scriptItem.Text.Replace(SCRIPT_BLOCK_START, string.Empty).Replace(SCRIPT_BLOCK_END, string.Empty);
					}
				} else {
					infragisticsScriptBlocks++;
					id = infragisticsScriptBlocks.ToString();
					while (ContainsScriptId(scriptItems, CLIENT_SCRIPT_ID + id)) {
						infragisticsScriptBlocks++;
						id = infragisticsScriptBlocks.ToString();
					}
				}

				try {
					// Leftover comment markers are stripped from the whole text before one fresh
					// pair wraps it. An empty id gives the bare prefix.
					wrd.AddClientScriptToDocument(new ClientScriptItem(
												  SCRIPT_BLOCK_START + newScript.Replace("<!--", string.Empty).Replace("// -->", string.Empty) + SCRIPT_BLOCK_END,
												  string.Empty, string.Empty, "text/javascript", CLIENT_SCRIPT_ID + id));
				} catch (Exception) {
					// The original block is put back when the merged one cannot be added.
					if (!scriptNodeWithoutID && scriptItem != null) {
						// Errors from the restore are swallowed, so the exception thrown is always
						// the localized one below.
						try {
							wrd.AddClientScriptToDocument(scriptItem);
						} catch (Exception) {
						}
					}
					string message = SR.GetString("LS_Designer_ScriptBlockException");
					if (message == null || message.Length == 0)
						message = "\t\t\tFailure to add SCRIPT block to page.\n\r\n\rPlease, before using \"Add new handler...\" option, try to select control differently. For example, click on the border of control.\n\rIf it fails as well, then you should type-in the name of a function and add SCRIPT block manually. The javascript block with the implementation of that function should appear within the HEADER of page or at another appropriate location.";

					throw new InvalidOperationException(message);
				}
			}

		}

		/// <summary>
		/// Matches ids exactly and case-sensitively; a null collection counts as empty.
		/// </summary>
		private static bool ContainsScriptId(ClientScriptItemCollection scripts, string id) {
			if (scripts == null)
				return false;
			foreach (ClientScriptItem script in scripts)
				if (script.Id == id)
					return true;
			return false;
		}

		#endregion // AddScriptBlockToDocument

		#region GetScriptNodes

		/// <summary>
		/// Returns null when no root designer is found, and also when the page reports no script
		/// items, because the collection factory returns null for a null collection.
		/// </summary>
		internal ScriptNodeCollection GetScriptNodes() {
			WebFormsRootDesigner wrd = GetRootDesigner();
			if (wrd == null)
				return null;

			return ScriptNodeCollection.CreateScriptNodeCollectionFromClientScriptItemCollection(wrd.GetClientScriptsInDocument(), wrd);
		}

		#endregion // GetScriptNodes

		#region ReportControlActivity

		/// <summary>
		/// Does nothing for a null control. Otherwise it passes the control's assembly, its type
		/// name and the description to TelemetryLog.SendWebRequest.
		/// </summary>
		internal static void ReportControlActivity(WebControl control, string description) {
			if (control != null) {
				Infragistics.Web.UI.Design.TelemetryLog.SendWebRequest(new Infragistics.Web.UI.Design.RequestData
				{
					Who = control.GetType().Assembly,
					What = description,
					Product = "Infragistics ASP.NET JQuery",
					Control = control.GetType().Name
				});
			}
		}

		#endregion ReportControlActivity

		#region GetActiveDocumentPath

		/// <summary>
		/// Gets the file path for the active document.
		/// </summary>
		/// <param name="provider">Indicates the service provider.</param>
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public static string GetActiveDocumentPath(System.IServiceProvider provider) {
			// Resolves the environment type from its class id and asks the provider for that
			// service. It then reads ActiveDocument and Path through late-bound property gets. The
			// result is an empty string when the type, service or document is missing, and null
			// when Path is not a string.
			BindingFlags getProp = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;

			// Passing false means an unknown class id yields null instead of an exception.
			Type t = Type.GetTypeFromCLSID(DesignTimeEnvironmentCLSID, false);
			if (t != null) {
				object env = provider.GetService(t);
				if (env != null) {
					object doc = t.InvokeMember("ActiveDocument", getProp, null, env, new object[0]);
					if (doc != null)
						return (doc.GetType().InvokeMember("Path", getProp, null, doc, new object[0])) as string;
				}
			}
			return string.Empty;
		}

		#endregion GetActiveDocumentPath

		#region SwitchToHtmlViewAndSelectFunction

		/// <summary>
		/// Sets the active document's HTML window to its source tab and moves the caret to the top.
		/// It finds function, collapses the selection, then finds comment, so the comment found is
		/// searched from the function's match. Last, it activates the window that hosts the HTML
		/// window. It returns early when the envdte assembly, the vsHTMLTabs enum, the active
		/// document, window, HTML window, selection or TextSelection type is unavailable.
		/// </summary>
		internal static void SwitchToHtmlViewAndSelectFunction(System.IServiceProvider provider, string function, string comment) {

			BindingFlags getProp = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
			BindingFlags invokeMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;


			Assembly dteAssembly = Assembly.LoadWithPartialName("envdte");
			if (dteAssembly == null)
				return;

			Type t = dteAssembly.GetType("EnvDTE.DTE");

			object env = provider.GetService(t);
			if (env != null) {
				t = dteAssembly.GetType("EnvDTE.DTE");
				object document = null;
				if (t != null)
					document = t.InvokeMember("ActiveDocument", getProp, null, env, new object[0]);
				if (document != null) {
					t = dteAssembly.GetType("EnvDTE.Document");
					object activeWindow = null;
					if (t != null)
						activeWindow = t.InvokeMember("ActiveWindow", getProp, null, document, new object[0]);
					if (activeWindow != null) {
						t = dteAssembly.GetType("EnvDTE.Window");
						object htmlWindow = null;
						if (t != null)
							htmlWindow = t.InvokeMember("Object", getProp, null, activeWindow, new object[0]);
						if (htmlWindow != null) {
							t = dteAssembly.GetType("EnvDTE.vsHTMLTabs");
							Enum htmlTabs = null;
							if (t != null)
								htmlTabs = dteAssembly.CreateInstance("EnvDTE.vsHTMLTabs") as Enum;
							if (htmlTabs == null)
								return;

							object vsHTMLTabsSource = Enum.Parse(t, "vsHTMLTabsSource", false);
							t = dteAssembly.GetType("EnvDTE.HTMLWindow");
							if (t != null)
								t.GetProperty("CurrentTab").SetValue(htmlWindow, vsHTMLTabsSource, new object[] { });
							t = dteAssembly.GetType("EnvDTE.Document");
							object selection = t.GetProperty("Selection").GetValue(document, new object[] { });
							if (selection != null) {
								t = dteAssembly.GetType("EnvDTE.TextSelection");
								if (t == null)
									return;

								t.InvokeMember("MoveToLineAndOffset", BindingFlags.InvokeMethod, null, selection, new object[] { 1, 1, false });
								t.InvokeMember("FindText", BindingFlags.InvokeMethod, null, selection, new object[] { function, 0 });
								// Collapsing the selection lets the second FindText search from
								// the function's match instead of reselecting it.
								t.InvokeMember("Collapse", BindingFlags.InvokeMethod, null, selection, new object[] { });
								t.InvokeMember("FindText", BindingFlags.InvokeMethod, null, selection, new object[] { comment, 0 });

								// The activation of the source view so this component is in focus
								t = dteAssembly.GetType("EnvDTE.HTMLWindow");
								object htmlWindow2 = t.InvokeMember("Parent", getProp, null, htmlWindow, new object[] { });
								t = dteAssembly.GetType("EnvDTE.Window");
								if (htmlWindow2 != null)
									t.InvokeMember("Activate", invokeMethod, null, htmlWindow2, new object[] { });
							}
						}
					}
				}
			}
		}

		#endregion SwitchToHtmlViewAndSelectFunction

		#region Helpers

		private WebFormsReferenceManager getManager() {
			return manager;
		}

		/// <summary>
		/// Follows component, site and designer host to the root component's designer. It returns
		/// null if any link is missing or the designer is not a WebFormsRootDesigner.
		/// </summary>
		private WebFormsRootDesigner GetRootDesigner() {
			if (designer != null && designer.Component != null && designer.Component.Site != null) {
				IDesignerHost host = designer.Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
				if (host != null && host.RootComponent != null)
					return host.GetDesigner(host.RootComponent) as WebFormsRootDesigner;
			}

			return null;
		}

		#endregion Helpers
	}	// DesignerHelper

	/// <summary>
	/// 
	/// </summary>
	/// <returns></returns>
	internal class ScriptNode
	{
		/// <summary>
		/// The wrapped page item, returned by Node. The other fields are copies the factory takes
		/// once, and their setters change only this node, never the item.
		/// </summary>
		private ClientScriptItem scriptNode;
		private string id;
		/// <summary>
		/// This default holds only for nodes built directly with the constructor; the factory
		/// overwrites it with the item's type.
		/// </summary>
		private string type = "text/javascript";
		private string language;
		private string text;
		private string src;
		private ScriptNodeCollection parentCollection;

		internal protected ScriptNode(ClientScriptItem node, string text) {
			this.scriptNode = node;
			this.text = text;
		}

		/// <summary>
		/// Copies text, source, type, language and id from item. ParentCollection stays null until
		/// the node is added to a collection.
		/// </summary>
		internal static ScriptNode CreateScriptNodeFromClientScriptItem(ClientScriptItem item) {
			ScriptNode node = new ScriptNode(item, item.Text);
			node.src = item.Source;
			node.type = item.Type;
			node.language = item.Language;
			node.id = item.Id;
			return node;
		}

		/// <summary>
		/// 
		/// </summary>
		internal protected string ID {
			get {
				return id;
			}
			set {
				id = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal ScriptNodeCollection ParentCollection {
			get {
				return this.parentCollection;
			}
			set {
				this.parentCollection = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal ClientScriptItem Node {
			get {
				return scriptNode;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal string Language {
			get {
				return language;
			}
			set {
				language = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal bool IsImportNode {
			get {
				// A non-empty source marks the node as referencing an external file rather than
				// carrying inline text.
				return (src != null && src.Length > 0);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal protected string Text {
			get {
				return text;
			}
			set {
				text = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal string Source {
			get {
				return src;
			}
			set {
				src = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal string Type {
			get {
				return type;
			}
			set {
				type = value;
			}
		}
	}

	/// <summary>
	/// 
	/// </summary>
	/// <returns></returns>
	internal class ScriptNodeCollection : CollectionBase
	{
		private ClientScriptItemCollection clientScriptItemCollection;
		private WebFormsRootDesigner root;

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nodeCollection"></param>
		/// <param name="root"></param>
		/// <returns></returns>
		internal static ScriptNodeCollection CreateScriptNodeCollectionFromClientScriptItemCollection(ClientScriptItemCollection nodeCollection, WebFormsRootDesigner root) {
			// Returns null, not an empty list, when either argument is null.
			if (nodeCollection == null || root == null)
				return null;

			ScriptNodeCollection scriptNodeCollection = new ScriptNodeCollection(nodeCollection, root);

			// Nodes keep the item order of the page collection.
			foreach (ClientScriptItem item in nodeCollection) {
				scriptNodeCollection.Add(ScriptNode.CreateScriptNodeFromClientScriptItem(item));
			}

			return scriptNodeCollection;
		}

		private ScriptNodeCollection(ClientScriptItemCollection clientScriptItemCollection, WebFormsRootDesigner root) {
			this.clientScriptItemCollection = clientScriptItemCollection;
			this.root = root;
		}

		/// <summary>
		/// 
		/// </summary>
		internal WebFormsRootDesigner RootDesigner {
			get {
				return this.root;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		internal ClientScriptItemCollection ClientScriptItemCollection {
			get {
				return clientScriptItemCollection;
			}
			set {
				clientScriptItemCollection = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		internal ScriptNode this[int index] {
			get {
				// An out-of-range index yields null instead of throwing.
				if (index >= 0 && index < Count)
					return InnerList[index] as ScriptNode;

				return null;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		internal ScriptNode Add(ScriptNode node) {
			this.InnerList.Add(node);
			// Sets the back reference, so a node added to two collections points at the last one.
			node.ParentCollection = this;
			return node;
		}
	}
}
