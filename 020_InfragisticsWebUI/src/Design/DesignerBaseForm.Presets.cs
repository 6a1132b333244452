/*
 * Supplies the preset pages of a Windows Forms designer dialog for ASP.NET controls, along with
 * static helpers that work on the design surface and the Visual Studio automation model. The HTML
 * helpers walk the design-time MSHTML document to reach its head and add a stylesheet link or
 * markup there, but only when no direct child of the head already carries the same attribute
 * value. The EnvDTE helpers go from the site's DTE service through the active document and its
 * project to read the project kind and folder, using reflection throughout. On the preset side,
 * the folder text in lblPresetsFolder drives LoadPresetsCombo, which fills treePresets from
 * PresetsManager. Choosing a node enables the apply button and refreshes the preview, and the
 * folder and options dialogs reload the list when they close. SiteSurrogate is a lazily created,
 * inert ISite singleton.
 */
namespace Infragistics.WebUI.Design
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Data;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design;
    
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinEditors;

    
    using mshtml;
    
    public partial class DesignerBaseForm : System.Windows.Forms.Form
    {
		#region Public\Protected Member Variables
		/// <summary>
		/// Keys for the designer's tab pages, exposed to derived forms as protected static fields.
		/// </summary>
		protected static readonly string TABPAGE_BASICSETTINGS = "A";
		protected static readonly string TABPAGE_PROPERTYGRID = "B";
		protected static readonly string TABPAGE_ALLOBJECTS = "ALLOBJECTS";
		protected static readonly string TABPAGE_PRESETS = "C";
		protected static readonly string TABPAGE_MANAGEPRESETS = "D";
		protected static readonly string TABPAGE_LOOKPRESETS = "Look";
		protected static readonly string TABPAGE_BEHAVIORPRESETS = "Behavior";
		protected static readonly string TABPAGE_ALLPRESETS = "All";
		#endregion //Public\Protected Member Variables

		#region NodeInfo And NodeType Stuff

		/// <summary>
		/// This class is being used to store meta data for the nodes of the tree
		/// shown on the left side of the Designer Forms.
		/// </summary>
		protected internal class NodeInfo
		{
			/// <summary>
			/// The kind of page or node this tree node stands for.
			/// </summary>
			DesignerBaseForm.NodeType nodeType;
			/// <summary>
			/// Payload attached to the node; its type is whatever the creator stored, and nothing
			/// here checks it against nodeType.
			/// </summary>
			object nodeData;

			/// <summary>
			/// Both values are stored exactly as given, with no validation, and either one can be
			/// replaced later through its property.
			/// </summary>
			protected internal NodeInfo( DesignerBaseForm.NodeType nodeType, object nodeData)
			{
				this.nodeType = nodeType;
				this.nodeData = nodeData;
			}

			internal object NodeData
			{
				get { return this.nodeData; }
				set { this.nodeData = value; }
			}

			internal DesignerBaseForm.NodeType NodeType
			{
				get { return this.nodeType; }
				set { this.nodeType = value; }
			}
		}

        /// <summary>
        /// Internal enumeration used to classify the nodes of the Designer in left treeview
        /// </summary>
		protected internal enum NodeType
		{
            /// <summary>
            /// Property Grid
            /// </summary>
			PropertyGrid,
            /// <summary>
            /// Basic Settings
            /// </summary>
            BasicSettings,
            /// <summary>
            /// Presets
            /// </summary>
			Presets,
            /// <summary>
            /// Manage Presets
            /// </summary>
			ManagePresets,
            /// <summary>
            /// All Objects
            /// </summary>
			AllObjects,
            /// <summary>
            /// A page that a derived form adds
            /// </summary>
			Form,
            /// <summary>
            /// A node that selects no page of the base form
            /// </summary>
			Simple
		}

		#endregion //NodeInfo And NodeType Stuff

        #region static internal methods

        /// <summary>
        /// Adds a text/css stylesheet link with the given href to the design-time document,
        /// skipping it when a link with that exact href is already present. The element search only
        /// serves to reach a document: it looks for a form ancestor of the control, then of the
        /// parent control, and finally falls back to the control's own element.
        /// </summary>
        internal static void AddLinkElemToHeader(string href, IDesignerHost host, HtmlControlDesigner designer)
        {
            IHTMLElement header = (IHTMLElement)designer.Behavior.DesignTimeElement;
            string tagName = "form";

            // This is to get the reference to the header tag of the HTML Doc
            for (; header != null && header.tagName.ToLower() != tagName; header = header.parentElement) ;

            // No form ancestor above the control, so the parent control's design-time element is
            // tried next.
            if (header == null)
            {
                // The component is cast to WebControl, so this branch throws InvalidCastException
                // for any designed component that isn't one.
                IDesigner parentControlDesigner = host.GetDesigner((System.ComponentModel.IComponent)((System.Web.UI.WebControls.WebControl)designer.Component).Parent);

                header = (IHTMLElement)designer.Behavior.DesignTimeElement;

                // If the parent has no HtmlControlDesigner, header keeps the control's own element
                // from the line above, which is non-null.
                if (parentControlDesigner is HtmlControlDesigner)
                {

                    HtmlControlDesigner htmlDesigner = (HtmlControlDesigner)parentControlDesigner;
                    header = (IHTMLElement)htmlDesigner.Behavior.DesignTimeElement;

                    for (; header != null && header.tagName.ToLower() != tagName; header = header.parentElement) ;

                }

                // The parent's chain held no form either, so the control's element is used only as
                // a way into its document.
                if (header == null)
                {
                    header = (IHTMLElement)designer.Behavior.DesignTimeElement;
                }
            }

            // Only header.document is used from the element found above, so any element of the
            // same document leads to the same result.
            IHTMLElement linkTag = ((IHTMLDocument2)header.document).CreateElement("link");
            linkTag.setAttribute("type", "text/css", 0);
            linkTag.setAttribute("rel", "Stylesheet", 0);
            linkTag.setAttribute("href", href, 0);

            // The target is the first child of the document's last node; in a normal HTML document
            // that node is the html element, and its first child is the head.
            header = (IHTMLElement)(object)((IHTMLDOMNode)header.document).lastChild.firstChild;
            IHTMLDOMNode dom = (IHTMLDOMNode)(object)header;

            // Exact, case-sensitive match on href, so calling this again with the same href adds
            // nothing.
            if (!ChildNodeExists(header, "href", href))
            {
                dom.appendChild((IHTMLDOMNode)(object)linkTag);
            }
        }

        /// <summary>
        /// Reports whether any direct child of parentElement (grandchildren are not checked) has
        /// the attribute equal to attributeValue, compared case-sensitively as a string. Members
        /// are reached through the interop types loaded by reflection, so a raw COM object works as
        /// well as a typed IHTMLElement. An element with no children gives false.
        /// </summary>
        internal static bool ChildNodeExists(object parentElement, string attribute, string attributeValue)
        {
            BindingFlags invMemberFlags = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;

            Assembly assembly = Assembly.LoadWithPartialName("Microsoft.mshtml");
            Type collectionType = assembly.GetType("mshtml.IHTMLElementCollection");

            Type elementType = assembly.GetType("mshtml.IHTMLElement");

            object children = null;

            // An already-typed element is read directly; any other object has its children
            // property read through reflection on the IHTMLElement type.
            if (parentElement is IHTMLElement)
            {
                children = ((IHTMLElement)parentElement).children;
            }
            else
            {
                children = elementType.GetProperty("children").GetValue(parentElement, null);
            }
            int count = (int)collectionType.GetProperty("length").GetValue(children, null);

            for (int i = 0; i < count; i++)
            {
                // item takes a name and an index, and passing i for both picks the child at
                // position i.
                object childElement = collectionType.InvokeMember("item", invMemberFlags, null, children, new object[2] { i, i });

                if (childElement != null)
                {
                    // getAttribute is called with a null flags argument; values that are not
                    // strings, such as numbers or null, never count as a match.
                    object currentAttributeValue = elementType.InvokeMember("getAttribute", invMemberFlags, null, childElement, new object[2] { attribute, null });
                    if (currentAttributeValue != null && currentAttributeValue is string && (string)currentAttributeValue == attributeValue)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Inserts raw html at the end of the document head unless a direct child of the head
        /// already has attributeToCompare equal to attributeVal. Callers should pass an attribute
        /// pair that occurs in html itself; otherwise every call inserts the markup again. The head
        /// is found as body, then body's parent (the html element), then that element's child at
        /// index 0.
        /// </summary>
        internal static void AddHTMLToHeader(string html, string attributeToCompare, string attributeVal,
                        HtmlControlDesigner designer
            )
        {
            // We need to do this through reflection because Infragistics.WebUI.Design dll 
            // is an old mixed mode assembly. If we set the version to 2.0, the dll will
            // not run on machines which do not have 2.0 installed.
            BindingFlags invMemberFlags = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;

            Assembly assembly = Assembly.LoadWithPartialName("Microsoft.mshtml");
            Type elementType = assembly.GetType("mshtml.IHTMLElement");

            Type collectionType = assembly.GetType("mshtml.IHTMLElementCollection");
            Type docType = assembly.GetType("mshtml.IHTMLDocument2");

            object childNode = designer.Behavior.DesignTimeElement;

            object dom = elementType.GetProperty("document").GetValue(childNode, null);
            object body = docType.GetProperty("body").GetValue(dom, null);
            object parentNode = elementType.GetProperty("parentElement").GetValue(body, null);
            object children = elementType.GetProperty("children").GetValue(parentNode, null);

            // The first child of the html element is taken to be the head.
            object head = collectionType.InvokeMember("item", invMemberFlags, null, children, new object[] { 0, 0 });

            if (!ChildNodeExists(head, attributeToCompare, attributeVal))
            {
                // The beforeEnd position puts the markup after the head's existing children.
                elementType.InvokeMember("insertAdjacentHTML", invMemberFlags, null, head, new object[] { "beforeEnd", html });
            }
        }

        /// <summary>
        /// Returns false only when entry 7 of the active document's project Properties has a Value
        /// that is a boxed int equal to 1. An empty value, a value of any other type, or a missing
        /// Value descriptor all give true. control.Site must be non-null, because the DTE service
        /// is requested from it.
        /// </summary>
        internal static bool IsFileSystem(System.Web.UI.Control control)
        {
            // conditionally load assembly
            BindingFlags invMemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            // Properties.Item is a method, so it needs InvokeMethod, while the chain before it
            // reads properties with GetProperty.
            BindingFlags invMemberFlags2 = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;

            Assembly assembly = Assembly.LoadWithPartialName("EnvDTE");
            Type dteType = assembly.GetType("EnvDTE.DTE");
            Type docType = assembly.GetType("EnvDTE.Document");
            Type projectItemType = assembly.GetType("EnvDTE.ProjectItem");
            Type projectType = assembly.GetType("EnvDTE.Project");


            object dte = control.Site.GetService(dteType);
            object doc = dteType.InvokeMember("ActiveDocument", invMemberFlags, null, dte, new object[] { });
            object projectItem = docType.InvokeMember("ProjectItem", invMemberFlags, null, doc, new object[] { });
            object project = projectItemType.InvokeMember("ContainingProject", invMemberFlags, null, projectItem, new object[] { });
            
            object properties = projectType.InvokeMember("Properties", invMemberFlags, null, project, new object[] { });
            
            Type propertiesType = assembly.GetType("EnvDTE.Properties");
            // Fetches the collection entry at index 7 by calling Item as a method with that
            // argument.
            object prop = propertiesType.InvokeMember("Item", invMemberFlags2, null, properties, new object[] { 7 });
            PropertyDescriptor varPropDesc = TypeDescriptor.GetProperties(prop)["Value"];
            int isFileWebProject = 0;
            if (varPropDesc != null)
            {
                object webProject = varPropDesc.GetValue(prop);
                // An empty string keeps the result at 0, so the method returns true.
                if (webProject.ToString() == "")
                {
                    isFileWebProject = 0;
                }
                else
                {
                    try
                    {
                        // An unboxing cast only works for a boxed int; a short, a long or a string
                        // such as "1" throws InvalidCastException, which is swallowed and leaves
                        // the value at 0.
                        isFileWebProject = (int)webProject;

                    }
                    catch (System.InvalidCastException)
                    {

                    }
                }
            }
            if (isFileWebProject == 1)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Sets projectName to the last path segment of the project's FileName and returns the
        /// active document's path cut just after the first occurrence of that name, with a
        /// backslash appended. Example: FileName "C:\Web\Site1\" gives "Site1", and document path
        /// "C:\Web\Site1\Pages\" has "Site1" at index 7, so the cut falls at 12 and the result is
        /// "C:\Web\Site1\". If the name doesn't occur in the path, the path is returned unchanged.
        /// </summary>
        internal static string GetLocalProjectDirectoryFromDTE(out string projectName, System.Web.UI.Control control)
        {

            BindingFlags invMemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;

            Assembly assembly = Assembly.LoadWithPartialName("EnvDTE");
            Type dteType = assembly.GetType("EnvDTE.DTE");
            Type docType = assembly.GetType("EnvDTE.Document");
            Type projectItemType = assembly.GetType("EnvDTE.ProjectItem");
            Type projectType = assembly.GetType("EnvDTE.Project");


            object dte = control.Site.GetService(dteType);
            object doc = dteType.InvokeMember("ActiveDocument", invMemberFlags, null, dte, new object[] { });
            object projectItem = docType.InvokeMember("ProjectItem", invMemberFlags, null, doc, new object[] { });
            object project = projectItemType.InvokeMember("ContainingProject", invMemberFlags, null, projectItem, new object[] { });

            object projectFile = projectType.InvokeMember("FileName", invMemberFlags, null, project, new object[] { });
            
            // The forward slash is tried first; the backslash is used only when the name contains
            // no forward slash at all.
            char chDir = '/';
            int iCut = ((string)projectFile).LastIndexOf(chDir) + 1;
            
            if (iCut == 0)
            {
                chDir = '\\';
                iCut = ((string)projectFile).LastIndexOf(chDir) + 1; // Add 1 to be sure it's zero if we didn't find anything
            }

            // Projectname could be a path instead of a name
            if (iCut == ((string)projectFile).Length)
            {
                // A trailing separator makes the last segment empty, so one character is dropped
                // and the search repeats: "C:\Web\Site1\" becomes "C:\Web\Site1", and iCut moves
                // to 7.
                projectFile = ((string)projectFile).Remove(((string)projectFile).Length - 1, 1);
                iCut = ((string)projectFile).LastIndexOf(chDir) + 1;// Add 1 to be sure it's zero if we didn't find anything
            }

            string _projectName = ((string)projectFile).Substring(iCut, ((string)projectFile).Length - iCut);
            projectName = _projectName;
            
            object projecPath = docType.InvokeMember("Path", invMemberFlags, null, doc, new object[] { });
            // The first occurrence wins, so a folder earlier in the path that contains the project
            // name as a substring determines the cut.
            iCut = ((string)projecPath).IndexOf(_projectName);
            if (iCut != -1)
            {
                iCut = ((string)projecPath).IndexOf(_projectName) + _projectName.Length;
                return ((string)projecPath).Remove(iCut, ((string)projecPath).Length - iCut) + "\\";
            }
            else
            {
                return (string)projecPath;
            }

        }

        /// <summary>
        /// Returns the installation directory for the Infragistics ASP.NET assemblies.
        /// </summary>
        internal static string GetInstallDirectoryFromRegistry()
        {
            // Check at HKCR
            //
            Microsoft.Win32.RegistryKey hKCR = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Infragistics\NetAdvantage\Net\Full");
			// Be sure to check for the existance of the subkey as well and not just the root.
			//
            if (hKCR == null)
				hKCR = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Infragistics\NetAdvantageJP\Net\Full");

			// Each step below replaces hKCR with its child key, and a missing child at any level
			// leads to the empty-string return.
			if (hKCR != null)
			{
				hKCR = hKCR.OpenSubKey(@"ASP.NET");

				if (hKCR != null) 
				{
					Microsoft.Win32.RegistryKey clr2SubKey = hKCR.OpenSubKey(@"CLR2x");
					if (clr2SubKey != null)
					{
                        string[] subKeyNames = clr2SubKey.GetSubKeyNames();

                        // The logic to detect the right version folder wasn't correct.
                        // Now it should correctly detect the right registry entry, even 
                        // the CuntureInfo "en-US" assignment isn't actually necessary 
                        // because the version is always in English
                        foreach (string subKeyName in subKeyNames)
                        {
                            // Only subkeys named "version..." (in any case) that also have an
                            // InstallDir child are considered.
                            if (subKeyName.ToLower().StartsWith("version") && clr2SubKey.OpenSubKey(subKeyName + @"\InstallDir") != null)
                            {
                                double doubleConvert = 0;
                                try
                                {
                                    // The first seven characters, the length of "version", are
                                    // stripped; a suffix that doesn't parse as an en-US number
                                    // skips the key.
                                    doubleConvert = double.Parse(subKeyName.Remove(0, 7), System.Globalization.CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
                                }
                                catch
                                {  
                                    continue;
                                }

                                // The match is numeric, not textual: "Version16.2" and
                                // "Version16.20" both parse to 16.2 and match, while "Version16.1"
                                // does not. The first matching key in enumeration order wins.
                                if ("16.2" == doubleConvert.ToString(System.Globalization.CultureInfo.InvariantCulture))
                                {
                                    // GetValue(null) reads the default value of InstallDir, which
                                    // gives null if that value is unset.
                                    return (string)clr2SubKey.OpenSubKey(subKeyName + @"\InstallDir").GetValue(null);
                                }
                            }
                        }
					}
				}
			}

            // Couldn't find it - return empty string
            //
            return "";
        }
        #endregion // static internal methods
        
        #region Common And Base Class Functionality

        #region Preset Related Member Variables

        /// <summary>
        /// Returns the PresetInfo stored in the first selected node's Tag, or null when nothing is
        /// selected or the Tag holds another type.
        /// </summary>
        private Infragistics.WebUI.Util.Serialization.PresetInfo GetPreset()
        {
            if (this.treePresets.SelectedNodes.Count > 0)
                return this.treePresets.SelectedNodes[0].Tag as Infragistics.WebUI.Util.Serialization.PresetInfo;
            else
                return null;
        }

        /// <summary>
        /// Computed on first use and cached in presetDirectory, but only a non-empty result is
        /// reused; an empty folder path is asked for again on every read. The folder is looked up
        /// by the control type's short Name, so types with the same name in different namespaces
        /// share a folder.
        /// </summary>
        private string PresetDirectory
        {
            get
            {
                // A form that reports no preset support always gets "" here and never touches
                // PresetsManager.
                if (this.SupportsPresets)
                {
                    if (controlBeingDesigned == null)
                        return string.Empty;
                    else
                    {
                        if ((this.presetDirectory != null) && (this.presetDirectory.Length > 0))
                        {
                            return this.presetDirectory;
                        }

                        this.presetDirectory = this.PresetsManager.GetPresetsFolderForType(controlBeingDesigned.GetType().Name, PresetsPlatform.Web, false).FullName;
                        return this.presetDirectory;
                    }
                }
                return "";
            }
        }


        #endregion // Preset Related Member Variables

        #region Rendering and Misc Controls overrides

        protected virtual bool SupportsPresets
        {
            get{ return true; }
        }

        /// <summary>
        /// This gets overridden by the designer that doesn't support basic settings
        /// </summary>
        protected virtual bool ShouldDisplayBasicSettings
        {
            get { return true; }
        }

        #endregion // Rendering and Misc Controls overrides

        #region PresetsManager

        /// <summary>
        /// Only use this if SupportsPresets is true
        /// </summary>
        private PresetsManager PresetsManager
        {
            get
            {
                // Created on first access and then reused for the lifetime of the form.
                if (presetsManager == null)
                {
                    presetsManager = new PresetsManager();
                }
                return presetsManager;
            }
        }

        #endregion //PresetsManager

        #region Tree View Related Methods

        #region Support functions

        /// <summary>
        /// Rebuilds treePresets from the preset files in the folder shown in lblPresetsFolder (not
        /// PresetDirectory) and then selects the node at indexToSelect. Passing -1, or an index
        /// outside the node range, selects nothing and disables the apply button. A valid index
        /// leaves the button's state as it was.
        /// </summary>
        private void LoadPresetsCombo(int indexToSelect)
        {
            // clear the list
            this.treePresets.Nodes.Clear();

            // add the presets to it
            System.Collections.ArrayList arraylist = new System.Collections.ArrayList(0);
            // The empty list created above is replaced by whatever GetPresetsFiles returns, which
            // may be null.
            arraylist = PresetsManager.GetPresetsFiles(controlBeingDesigned,
                this.lblPresetsFolder.Text);

            if ((arraylist != null) && (arraylist.Count > 0) && arraylist.Count > 0)
            {
                UltraTreeNode node;
                foreach (Infragistics.WebUI.Util.Serialization.PresetInfo presetInfo in arraylist)
                {
                    // Each node's key is the preset file's full path, and its text is the preset's
                    // display name.
                    node = new UltraTreeNode(presetInfo.FileInfo.FullName, presetInfo.Name);
                    node.Tag = presetInfo;
                    this.treePresets.Nodes.Add(node);

                    // load the images
                    switch (presetInfo.PresetType)
                    {
                        // Image index by preset type: All uses 2, Hybrid uses 1 and Sync uses 0;
                        // any other type gets no image.
                        case Infragistics.WebUI.PresetType.All:
                            node.Override.NodeAppearance.Image = 2;
                            break;
                        case Infragistics.WebUI.PresetType.Hybrid:
                            node.Override.NodeAppearance.Image = 1;
                            break;
                        case Infragistics.WebUI.PresetType.Sync:
                            node.Override.NodeAppearance.Image = 0;
                            break;
                    }
                }
            }
            if (this.treePresets.Nodes.Count > 0 && indexToSelect > -1 && indexToSelect < this.treePresets.Nodes.Count)
            {
                this.treePresets.Nodes[indexToSelect].Selected = true;
            }
            else
            {
                this.cmdApplyPreset.Enabled = false;
            }
        }

        private void LoadPresets(Infragistics.WebUI.PresetType type)
        {
        }

		#endregion //Support functions
 
        #endregion Tree View Related Methods

		#region Events
		
        #region Common Events

		#region cmdApply_Click
		/// <summary>
		/// Fires when the user chooses "Apply"
		/// </summary>
        private void cmdApply_Click(object sender, System.EventArgs e)
        {
            this.CommitDesignerTransaction(true);
        }
		#endregion // cmdApply_Click

		#endregion //Common Events

		#region Designer Specific Events

		#region Preset Tab Events
				private void cmdPresetsMoreOptions_Click(object sender, System.EventArgs e)
				{
					// Opens the options dialog for all-type web presets of the designed control,
					// modal to this form, and disposes it once it closes.
					PresetsOptionsDialog frmPresetsOptions = new PresetsOptionsDialog(this.controlBeingDesigned, Infragistics.WebUI.PresetType.All, PresetsPlatform.Web);
					frmPresetsOptions.ShowDialog(this);
					frmPresetsOptions.Dispose();
					frmPresetsOptions = null;

					// Reloads the list from the current folder with no selection, which leaves the
					// apply button disabled until a preset is picked.
					LoadPresetsCombo(-1);
				}
			#endregion //Preset Tab Events

			#region Manage Presets Tab Events

			private void cmdManagePresets_Click(object sender, System.EventArgs e)
			{
				// Navigates by selecting the Manage Presets node in the left tree and scrolling it
				// into view.
				this.nodeManagePresets.Selected = true;
				this.nodeManagePresets.BringIntoView();
			}

			/// <summary>
			/// A derived form's presets button: shows the presets page.
			/// </summary>
			protected void cmdPresets_Click(object sender, System.EventArgs e)
			{
				// Same pattern as the Manage Presets button, applied to the Presets node.
				this.nodePresets.Selected = true;
				this.nodePresets.BringIntoView();
			}

			#endregion //Manage Presets Tab Events


        #region Preset related

        #region treePresets_AfterSelect

        private void treePresets_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTreeNode selectedNode = null;
            if (this.treePresets.SelectedNodes != null && this.treePresets.SelectedNodes.Count > 0)
                selectedNode = this.treePresets.SelectedNodes[0];

            // The apply button is enabled on every selection change, including one that leaves
            // nothing selected, and the preview is then redrawn.
            this.cmdApplyPreset.Enabled = true;
            this.ShowPresetPreview();

        }
        #endregion // treePresets_AfterSelect

        #region FolderBrowser

        private FolderBrowserDialog FolderBrowser
        {
            get
            {
                // A single dialog instance is created on first use and reused, so properties set
                // on it carry over between uses.
                if (folderBrowserDialog == null)
                {
                    folderBrowserDialog = new FolderBrowserDialog();
                }

                return folderBrowserDialog;
            }
        }

        #region cmdSetPresetsFolder_Click

        private void cmdSetPresetsFolder_Click(object sender, System.EventArgs e)
        {
            // The dialog opens in the folder currently shown, or in the control type's default
            // preset folder when the label is empty.
            if (this.lblPresetsFolder.Text != null && this.lblPresetsFolder.Text.Length > 0)
            {
                FolderBrowser.InitialDirectory = this.lblPresetsFolder.Text;
            }
            else
            {
                FolderBrowser.InitialDirectory = this.PresetDirectory;
            }
            FolderBrowser.StartPosition = FormStartPosition.CenterParent;

            DialogResult result = FolderBrowser.ShowDialog(this);

            // Cancel or Abort leaves both the folder label and the preset list unchanged.
            if (result == DialogResult.Abort || result == DialogResult.Cancel)
                return;

            // The chosen path becomes the folder that LoadPresetsCombo reads, and the list is
            // reloaded with nothing selected.
            this.lblPresetsFolder.Text = FolderBrowser.FilePath;
            this.LoadPresetsCombo(-1);

        }

        #endregion //  cmdSetPresetsFolder_Click

        #endregion //FolderBrowser

        #region LookPresetFolder_LocationChanged
        /// <summary>
        /// Event handler for when the Preset's Folder's location was changed.
        /// </summary>
        private void lblPresetsFolder_TextChanged(object sender, System.EventArgs e)
        {
            // Keeps the label's tooltip identical to its full folder text whenever that text
            // changes.
            this.toolTip1.SetToolTip(this.lblPresetsFolder, this.lblPresetsFolder.Text);
        }

        #endregion // LookPresetFolder_LocationChanged


        #region pnlPresetsLeft_Paint

        private void pnlPresetsLeft_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion // pnlPresetsLeft_Paint

        #region chResetPresetProps_CheckedChanged
        private void chResetPresetProps_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling this option changes what the preview shows, so the preview is redrawn.
            this.ShowPresetPreview();
        }
        #endregion // chResetPresetProps_CheckedChanged

        #endregion //Preset related

		
        #region Preferences menu clicked

		/// <summary>
		/// Handler for when the preferences popup menu item is selected.
		/// 
		/// This method creates a new instance of the PreferencesForm class and that shows it as a Dialog.
		/// </summary>
		/// <param name="sender">None</param>
		/// <param name="e">None</param>
		protected virtual void cmdPreferences_Click(object sender, System.EventArgs e)
		{
			// The preferences dialog is built for the designed control's type, shown without an
			// owner window, and disposed as soon as it closes.
			PreferencesForm frmPref = new PreferencesForm(this.controlBeingDesigned.GetType());
			frmPref.ShowDialog();
			frmPref.Dispose();
		}
        #endregion //Preferences menu clicked

		#endregion // Designer Specific Events

		#endregion // Events

        #region Common Member Functions

        protected void HidePresetsNode()
        {
            // For derived forms that have no presets page to offer.
            this.nodePresets.Visible = false;
        }

        protected void HideBasicSettingsNode()
        {
            // For derived forms that have no basic settings page, as ShouldDisplayBasicSettings
            // also signals.
            this.nodeBasicSettings.Visible = false;
        }


        /// <summary>
        /// This method is used to replace any mvwres:// web resource url that may be found in the
        /// value with the localhost images path.
        /// </summary>
        protected string RemoveWebResourceUrls(string innerhtml)
        {
            int iIndex;
            // The loop only runs for occurrences at an index greater than 5; an occurrence at
            // index 5 or lower ends it and returns the text as it stands.
            while ((iIndex = innerhtml.IndexOf("mvwres://")) > 5)
            {
                char iCharBefore;

                iCharBefore = innerhtml[iIndex - 1];
                // The URL must sit directly after a quote, or after "url(", in which case the
                // closing ')' becomes the end delimiter; any other context stops all processing.
                if (iCharBefore != '\'' && iCharBefore != '\"')
                {
                    if (iCharBefore != '(' ||
                        innerhtml[iIndex - 4] != 'u' || innerhtml[iIndex - 3] != 'r' || innerhtml[iIndex - 2] != 'l')
                    {
                        return innerhtml;
                    }
                    else
                    {
                        iCharBefore = ')';
                    }
                }

                int end = innerhtml.IndexOf(iCharBefore, iIndex + 7);
                if (end < iIndex)
                {
                    return innerhtml;
                }

                string resUrl = innerhtml.Substring(iIndex, end - 1 - iIndex);

                // Trim back to assembly name only
                iIndex = resUrl.LastIndexOf('.');
                if (iIndex < 0)
                {
                    return innerhtml;
                }
                resUrl = resUrl.Substring(0, iIndex);

                iIndex = resUrl.LastIndexOf('.');
                if (iIndex < 0)
                {
                    return innerhtml;
                }
                resUrl = resUrl.Substring(0, iIndex + 1);

                // Now just replace the gobbled portion with localhost
                innerhtml = innerhtml.Replace(resUrl, "http://localhost/ig_common/Images/");
            }
            // Each replacement removes the prefix that holds the occurrence just found, so every
            // pass either returns or moves on to a later occurrence.
            return innerhtml;
        }
	    #endregion // Common Member Functions

        #endregion // Common And Base Class Functionality
    }

    /// <summary>
    /// This class implements the ISite interface and is being used by the Tree Windows Forms Control
    /// because it's not in a designer but the class it wraps (DesignerTreeNode) needs a nonnull
    /// implementation of ISite to work
    /// </summary>
    class SiteSurrogate : System.ComponentModel.ISite
    {

        /// <summary>
        /// Created lazily by Instance and shared by every caller afterwards.
        /// </summary>
        static private SiteSurrogate _Instance;

        /// <summary>
        /// The private constructor means callers must go through Instance.
        /// </summary>
        SiteSurrogate()
        {
        }

        static internal SiteSurrogate Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new SiteSurrogate();
                }
                return _Instance;
            }
        }

        #region ISite Members

        IComponent System.ComponentModel.ISite.Component
        {
            // No component or container is attached, so both report null.
            get { return null; }
        }

        IContainer System.ComponentModel.ISite.Container
        {
            get { return null; }
        }

        bool System.ComponentModel.ISite.DesignMode
        {
            // Always reports design mode.
            get { return true; }
        }

        string System.ComponentModel.ISite.Name
        {
            get
            {
                return "SiteSurrogate";
            }
            // The name is fixed, and any assigned value is discarded.
            set
            {
                //Just ignore this since we are not changing the name of this site. 
            }
        }

        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type type)
        {
            // Provides no services; every request returns null.
            return null;
        }

        #endregion
    }
}
