using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Reflection;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// This class is used by the controls at design-time and should not be used from the customer code.
    /// </summary>
    public class DesignerHelper
    {
        #region Const

        /// <summary>
        /// CLIENT_SCRIPT_ID
        /// </summary>
        private const string CLIENT_SCRIPT_ID = "igClientScript";

        /// <summary>
        /// SCRIPT_BLOCK_START
        /// </summary>
        private const string SCRIPT_BLOCK_START = "\n<!--\n";

        /// <summary>
        /// SCRIPT_BLOCK_END
        /// </summary>
        private const string SCRIPT_BLOCK_END = "// -->\n";

        #endregion //Const

        #region Members

        /// <summary>
        /// Static, so the suffix counter is shared by every helper in the process and only grows;
        /// script IDs keep rising across documents and are never reused.
        /// </summary>
        private static int infragisticsScriptBlocks = 0;

        private ControlDesigner designer;

        private WebFormsReferenceManager manager;

        /// <summary>
        /// Specify the line breaking characters used to differentiate lines of text in a string
        /// </summary>
        private readonly char[] lineBreakingChars = new char[] { '\r', '\n' };

        #endregion //Members

        #region Constructor

        /// <summary>
        /// <see cref="DesignerHelper"/> constructor.
        /// </summary>
        protected internal DesignerHelper(ControlDesigner designer, WebFormsReferenceManager manager)
        {
            this.designer = designer;
            this.manager = manager;
        }
        #endregion //Constructor

        #region Methods

        #region GetIntegrationHelper

        /// <summary>
        /// Returns <see cref="DesignerHelper"/> object used to design the controls
        /// </summary>
        /// <param name="designer"><see cref="System.Web.UI.Design.ControlDesigner"/></param>
        /// <param name="manager"><see cref="System.Web.UI.Design.WebFormsReferenceManager"/></param>
        /// <returns><see cref="DesignerHelper"/></returns>
        public static DesignerHelper GetIntegrationHelper(ControlDesigner designer, WebFormsReferenceManager manager)
        {
            // A null designer gives null rather than a helper with no designer.
            if (designer != null)
            {
                return new DesignerHelper(designer, manager);
            }

            return null;
        }
        #endregion //GetIntegrationHelper

        #region GetActiveDocumentPath

        /// <summary>
        /// Gets active document path.
        /// </summary>
        /// <param name="provider"></param>
        /// <returns></returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static string GetActiveDocumentPath(IServiceProvider provider)
        {
            BindingFlags properyFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;

            // The environment type is resolved by CLSID at run time, so there is no compile-time
            // reference. An empty string is returned when it or the document is not available.
            Type vsService = Type.GetTypeFromCLSID(DesignTimeEnvironmentCLSID, false);

            if (vsService != null)
            {
                object vsInstance = provider.GetService(vsService);

                if (vsInstance != null)
                {
                    // ActiveDocument and Path are read late-bound, by name, through reflection.
                    object objActiveDocument = vsService.InvokeMember("ActiveDocument", properyFlags, null, vsInstance, new object[] { });
                    if (objActiveDocument != null)
                    {
                        return objActiveDocument.GetType().InvokeMember("Path", properyFlags, null, objActiveDocument, new object[] { }) as string;
                    }
                }
            }

            return string.Empty;
        }
        #endregion //GetActiveDocumentPath

        #region SwitchToHtmlViewAndSelectFunction
        /// <summary>
        /// Switches to HTML view
        /// </summary>
        /// <param name="provider"></param>
        internal static void SwitchToHtmlViewAndSelectFunction(IServiceProvider provider, string function, string comment)
        {
            BindingFlags properyFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            BindingFlags methodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;

            // EnvDTE is loaded by partial name. Each later step returns quietly when a type or
            // object is missing.
            Assembly assembly = Assembly.LoadWithPartialName("envdte");
            if (assembly == null) return;

            object vsInstance = provider.GetService(assembly.GetType("EnvDTE.DTE"));

            if (vsInstance != null)
            {
                Type type = assembly.GetType("EnvDTE.DTE");
                object objActiveDocument = null;
                if (type != null)
                {
                    objActiveDocument = type.InvokeMember("ActiveDocument", properyFlags, null, vsInstance, new object[] { });
                }

                if (objActiveDocument != null)
                {
                    type = assembly.GetType("EnvDTE.Document");
                    object objActiveWindow = null;
                    if (type != null)
                    {
                        objActiveWindow = type.InvokeMember("ActiveWindow", properyFlags, null, objActiveDocument, new object[] { });
                    }

                    if (objActiveWindow != null)
                    {
                        type = assembly.GetType("EnvDTE.Window");
                        object objWindow = null;
                        if (type != null)
                        {
                            objWindow = type.InvokeMember("Object", properyFlags, null, objActiveWindow, new object[] { });
                        }

                        if (objWindow != null)
                        {
                            type = assembly.GetType("EnvDTE.vsHTMLTabs");
                            Enum objTab = null;
                            if (type != null)
                            {
                                // Only checks that the enum type can be created; the tab value
                                // actually used comes from Enum.Parse below.
                                objTab = assembly.CreateInstance("EnvDTE.vsHTMLTabs", false) as Enum;
                            }
                            if (objTab == null) return;

                            object nTab = Enum.Parse(type, "vsHTMLTabsSource", false);
                            type = assembly.GetType("EnvDTE.HTMLWindow");
                            if (type != null)
                            {
                                // Switches the HTML window to its source tab, so the search below
                                // runs on the markup.
                                type.GetProperty("CurrentTab").SetValue(objWindow, nTab, null);
                            }

                            type = assembly.GetType("EnvDTE.Document");
                            object selection = type.GetProperty("Selection").GetValue(objActiveDocument, null);

                            if (selection != null)
                            {
                                type = assembly.GetType("EnvDTE.TextSelection");
                                if (type == null) return;

                                // The caret is moved to the top first so FindText searches from
                                // the start. The function name is found first, then the selection
                                // is collapsed and the comment is found after it.
                                type.InvokeMember("MoveToLineAndOffset", BindingFlags.InvokeMethod, null, selection, new object[] { 1, 1, false });
                                type.InvokeMember("FindText", BindingFlags.InvokeMethod, null, selection, new object[] { function, 0 });
                                type.InvokeMember("Collapse", BindingFlags.InvokeMethod, null, selection, new object[] { });
                                type.InvokeMember("FindText", BindingFlags.InvokeMethod, null, selection, new object[] { comment, 0 });

                                type = assembly.GetType("EnvDTE.HTMLWindow");
                                object objSourceWindow = type.InvokeMember("Parent", properyFlags, null, objWindow, new object[] { });

                                type = assembly.GetType("EnvDTE.Window");

                                if (objSourceWindow != null)
                                {
                                    // The source window is activated so the selection it now holds
                                    // is visible.
                                    type.InvokeMember("Activate", methodFlags, null, objSourceWindow, new object[] { });
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion //SwitchToHtmlViewAndSelectFunction

        #region RemoveControlFromDocument
        /// <summary>
        /// Removes control from document.
        /// </summary>
        /// <param name="control"></param>
        internal void RemoveControlFromDocument(Control control)
        {
            // GetRootDesigner can return null, and this call does not check for it.
            WebFormsRootDesigner webFormsRootDesigner = this.GetRootDesigner();
            webFormsRootDesigner.RemoveControlFromDocument(control);
        }
        #endregion //RemoveControlFromDocument

        #region AddLinkToDocument
        /// <summary>
        /// Adds link to document.
        /// </summary>
        /// <param name="href"></param>
        internal void AddLinkToDocument(string href)
        {
            WebFormsRootDesigner webFormsRootDesigner = this.GetRootDesigner();

            // AddLinkToDocument seems to do the wrong thing though
            // we get the root designer. It seems it adds it to the 
            // first HEAD element it finds in ANY document, so the
            // link is added as a literal control before the form.
            LiteralControl literal = new LiteralControl(
                "<link rel=\"Stylesheet\" type=\"text/css\" href=\"" + href + "\" />");

            // Inserted just before the page's form. Nothing is added when the root component is
            // not a Page with a Form.
            System.Web.UI.Page page = webFormsRootDesigner.Component as System.Web.UI.Page;
            if (page == null || page.Form == null) return;
            webFormsRootDesigner.AddControlToDocument(literal, page.Form, ControlLocation.Before);
        } 
        #endregion //AddLinkToDocument

        #region RemoveScriptBlockFromDocument
        /// <summary>
        /// Removes script block from document.
        /// </summary>
        /// <param name="id"></param>
        internal void RemoveScriptBlockFromDocument(string id)
        {
            WebFormsRootDesigner webFormsRootDesigner = this.GetRootDesigner();
            webFormsRootDesigner.RemoveClientScriptFromDocument(id);
        }
        #endregion //RemoveScriptBlockFromDocument

        #region AddScriptBlockToDocument
        /// <summary>
        /// Adds script block to document.
        /// </summary>
        /// <param name="scriptNodeWithoutID"></param>
        /// <param name="nodesCount"></param>
        /// <param name="src"></param>
        internal void AddScriptBlockToDocument(bool scriptNodeWithoutID, int nodesCount, string src)
        {
            WebFormsRootDesigner webFormsRootDesigner = this.GetRootDesigner();
            string ID = string.Empty;
            if (webFormsRootDesigner != null)
            {
                ClientScriptItemCollection scriptsInDocument = webFormsRootDesigner.GetClientScriptsInDocument();
                bool isDefaultAdded = false;
                if (scriptsInDocument != null)
                {
                    foreach (ClientScriptItem existingClientScriptItem in scriptsInDocument)
                    {
                        // Only IDs from igClientScript up to the current counter are checked. On
                        // the first match the counter goes up by one and becomes the suffix; with
                        // a counter of 2, the new ID is igClientScript3.
                        for (int i = 0; i <= infragisticsScriptBlocks; i++)
                        {
                            string suffix = i == 0 ? string.Empty : i.ToString();
                            if (existingClientScriptItem.Id == string.Format("{0}{1}", CLIENT_SCRIPT_ID, suffix))
                            {
                                infragisticsScriptBlocks++;
                                ID = infragisticsScriptBlocks.ToString();
                                isDefaultAdded = true;
                                break;
                            }
                        }
                        if (isDefaultAdded)
                        {
                            break;
                        }
                    }
                }

                // A call that asks for no plain ID always bumps the counter again, even after a
                // match above.
                if (scriptNodeWithoutID == true)
                {
                    infragisticsScriptBlocks++;
                    ID = infragisticsScriptBlocks.ToString();
                }

                while (ContainsScriptId(scriptsInDocument, CLIENT_SCRIPT_ID + ID))
                {
                    infragisticsScriptBlocks++;
                    ID = infragisticsScriptBlocks.ToString();
                }

                try
                {
                    // A src-only block is added; its ID is igClientScript plus the suffix, with no
                    // suffix when nothing matched and none was asked for.
                    webFormsRootDesigner.AddClientScriptToDocument(new ClientScriptItem(string.Empty, src, string.Empty, "text/javascript", CLIENT_SCRIPT_ID + ID));
                }
                catch (Exception)
                {
                    // we had the complex logic for re-sync'ing the document and speeding 
                    // things up. However the dlcient feedback is that they would prefer
                    // to tell the user that adding the SCRIPT node failed and that they
                    // have to do it manually. this would apply to the scenario where the 
                    // server component was on the master page. It just seems that the 
                    // shiting of selection caused so much locking that the new SCRIPT node
                    // wasn't getting added into the document before our attempt to sync
                    // so it just looked like it was wrong.
                    string exception = SR.GetString("LS_Designer_ScriptBlockException");
                    // Falls back to built-in text when the resource is empty. The cause is lost,
                    // and an InvalidOperationException is thrown instead.
                    if (exception == null || exception.Length == 0)
                        exception = "\t\t\tFailure to add SCRIPT block to page.\n\r\n\rPlease, before using \"Add new handler...\" option, try to select control differently. For example, click on the border of control.\n\rIf it fails as well, then you should type-in the name of a function and add SCRIPT block manually. The javascript block with the implementation of that function should appear within the HEADER of page or at another appropriate location.";
                    throw new InvalidOperationException(exception);
                }
            }
        }

        /// <summary>
        /// Adds script block to document.
        /// </summary>
        /// <param name="block"></param>
        /// <param name="scriptNodeWithoutID"></param>
        /// <param name="nodesCount"></param>
        internal void AddScriptBlockToDocument(string block, bool scriptNodeWithoutID, int nodesCount)
        {
            WebFormsRootDesigner webFormsRootDesigner = this.GetRootDesigner();
            if (webFormsRootDesigner != null)
            {
                ClientScriptItemCollection scriptsInDocument = webFormsRootDesigner.GetClientScriptsInDocument();

                ClientScriptItem infragisticsCSI = null;
                if (scriptsInDocument != null)
                {
                    foreach (ClientScriptItem csi in scriptsInDocument)
                    {
                        // Only the unsuffixed block counts here; its code is merged into the new
                        // block below.
                        if (csi.Id == CLIENT_SCRIPT_ID)
                        {
                            infragisticsCSI = csi;
                            break;
                        }
                    }
                }

                // Determine the block being added and remove the existing comment sections 
                // in order to preserve the existing funcionality if present
                string newScriptBlock = "\r\n" + block.Replace(SCRIPT_BLOCK_START, string.Empty).Replace(SCRIPT_BLOCK_END, string.Empty);
                string ID = string.Empty;
                if (scriptNodeWithoutID == false)
                {
                    if (infragisticsCSI != null)
                    {
                        // The old block is removed and its text is appended after the new code, so
                        // the document keeps a single igClientScript block.
                        webFormsRootDesigner.RemoveClientScriptFromDocument(CLIENT_SCRIPT_ID);

                        // Get the orginal block and remove the existing comment sections 
                        // for the final script block lependent upon existing client scripts
                        newScriptBlock = newScriptBlock + infragisticsCSI.Text.Replace(SCRIPT_BLOCK_START, string.Empty).Replace(SCRIPT_BLOCK_END, string.Empty);
                    }
                }
                else
                {
                    // Asking for no plain ID makes a separate suffixed block with nothing merged,
                    // and any existing block stays.
                    infragisticsScriptBlocks++;
                    ID = infragisticsScriptBlocks.ToString();
                    while (ContainsScriptId(scriptsInDocument, CLIENT_SCRIPT_ID + ID))
                    {
                        infragisticsScriptBlocks++;
                        ID = infragisticsScriptBlocks.ToString();
                    }
                }

                try
                {
                    // Comment markers are stripped from the combined text before the whole thing
                    // is wrapped once, so the markers are never nested or doubled.
                    webFormsRootDesigner.AddClientScriptToDocument(new ClientScriptItem(SCRIPT_BLOCK_START + newScriptBlock.Replace("<!--", string.Empty).Replace("// -->", string.Empty) + SCRIPT_BLOCK_END, string.Empty, string.Empty, "text/javascript", CLIENT_SCRIPT_ID + ID));
                }
                catch (Exception)
                {
                    // The original block is put back when the merged one cannot be added.
                    if (scriptNodeWithoutID == false && infragisticsCSI != null)
                    {
                        try
                        {
                            webFormsRootDesigner.AddClientScriptToDocument(infragisticsCSI);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // we had the complex logic for re-sync'ing the document and speeding 
                    // things up. However the dlcient feedback is that they would prefer
                    // to tell the user that adding the SCRIPT node failed and that they
                    // have to do it manually. this would apply to the scenario where the 
                    // server component was on the master page. It just seems that the 
                    // shiting of selection caused so much locking that the new SCRIPT node
                    // wasn't getting added into the document before our attempt to sync
                    // so it just looked like it was wrong.
                    string exception = SR.GetString("LS_Designer_ScriptBlockException");
                    if (exception == null || exception.Length == 0)
                        exception = "\t\t\tFailure to add SCRIPT block to page.\n\r\n\rPlease, before using \"Add new handler...\" option, try to select control differently. For example, click on the border of control.\n\rIf it fails as well, then you should type-in the name of a function and add SCRIPT block manually. The javascript block with the implementation of that function should appear within the HEADER of page or at another appropriate location.";
                    throw new InvalidOperationException(exception);
                }
            }
        }
        #endregion //AddScriptBlockToDocument

        #region GetScriptNodes
        /// <summary>
        /// Gets <see cref="ScriptNodeCollection"/>.
        /// </summary>
        /// <returns>ScriptNodeCollection</returns>
        internal ScriptNodeCollection GetScriptNodes()
        {
            WebFormsRootDesigner webFormsRootDesigner = this.GetRootDesigner();
            // Null when no root designer is reachable, so callers must check for it.
            if (webFormsRootDesigner == null) return null;

            // The script object determines how to read its own scripts.
            return ScriptNodeCollection.CreateScriptNodeCollectionFromClientScriptItemCollection(
                webFormsRootDesigner.GetClientScriptsInDocument(),
                webFormsRootDesigner
                );
        }
        #endregion //GetScriptNodes

        #region ReportControlActivity
        /// <summary>
        /// Used by our containing designers to report activity for a given element
        /// </summary>
        /// <param name="control"></param>
        /// <param name="description"></param>
        internal static void ReportControlActivity(WebControl control, string description)
        {
            // A null control sends nothing. Otherwise the assembly, the description, a fixed
            // product name and the control's type name are passed to TelemetryLog.
            if (null != control)
            {
                RequestData rd = new RequestData();
                rd.Who = control.GetType().Assembly;
                rd.What = description;
                rd.Product = "Infragistics ASP.NET AJAX";
                rd.Control = control.GetType().Name;

                TelemetryLog.SendWebRequest(rd);
            }
        }
        #endregion //ReportControlActivity

        #region Other Private

        #region getManager
        /// <summary>
        /// Gets reference manager.
        /// </summary>
        /// <returns></returns>
        private WebFormsReferenceManager getManager()
        {
            return this.manager;
        }
        #endregion //getManager

        private static bool ContainsScriptId(ClientScriptItemCollection scripts, string id)
        {
            if (scripts == null) return false;
            foreach (ClientScriptItem item in scripts)
            {
                if (item.Id == id) return true;
            }
            return false;
        }

        #region GetRootDesigner
        /// <summary>
        /// Gets the root designer
        /// </summary>
        /// <returns></returns>
        private WebFormsRootDesigner GetRootDesigner()
        {
            // Every link in the chain is checked, so any missing piece gives null rather than an
            // exception.
            if (this.designer != null &&
                this.designer.Component != null &&
                this.designer.Component.Site != null)
            {
                IDesignerHost designerHost = this.designer.Component.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                if (designerHost != null && designerHost.RootComponent != null)
                {
                    IDesigner designer = designerHost.GetDesigner(designerHost.RootComponent);
                    // Null when the root designer is not a WebFormsRootDesigner.
                    return designer as WebFormsRootDesigner;
                }
            }
            return null;
        }
        #endregion //GetRootDesigner
        #endregion //Other Private

        #endregion //Methods

        #region Other constants

        private static readonly Guid DesignTimeEnvironmentCLSID = new Guid("04A72314-32E9-48E2-9B87-A63603454F3E");

        #endregion //Other constants
    }
}
