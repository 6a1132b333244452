/*
 * Provides the shared design-time behaviour for the jQuery web controls: it creates an integration
 * helper, opens an editor form inside a designer transaction, and keeps the page's script and
 * stylesheet references in step with what a derived designer registers. InvokeDesignerEditor wraps
 * DisplayDesignerForm, which builds the form through the overridable CreateDesignerForm and shows
 * it modally. RegisterScripts and RegisterCss supply relative paths. HasAllScripts,
 * CreateScriptBlocks and RemoveScriptBlocks each rebuild those lists and match them against the
 * helper's script nodes and the page's literal link tags. The helper and the cached HasAllScripts
 * answer are the state these members share.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.Design;
using System.Design;
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// The base designer class for our designers.
    /// </summary>
    public class DesignerBase : System.Web.UI.Design.ControlDesigner, IDesignerBase
    {
        /// <summary>
        /// Reads and changes the page's script blocks and links. It is created in Initialize, and
        /// each script member creates it on demand if it is still null.
        /// </summary>
        private DesignerHelper helper;
        /// <summary>
        /// Cached answer of HasAllScripts, where null means not yet computed. CreateScriptBlocks
        /// sets it to true, and the setter can overwrite it.
        /// </summary>
        private bool? _hasAllScripts;

        /// <summary>
        /// Opens the component editor for the items collection.
        /// </summary>
        protected virtual void OnEditItemsClick(object sender, EventArgs e)
        {
            // Builds an editor for the item collection command and hands it this designer's
            // component.
            ComponentEditorBase cb = new ComponentEditorBase(
                ComponentEditorCommand.EditItemCollection);
            cb.EditComponent(Component);	
        }

        /// <summary>
        /// Allows a designer to initialize itself.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // Created here so that later script checks and edits already have a helper to work
            // with.
            helper = DesignerHelper.GetIntegrationHelper(this, null);
			// Reports "Initialized" followed by the component's type name. InitializeNewComponent
			// and InitializeExistingComponent send the matching "Created" and "Loaded" messages.
			DesignerHelper.ReportControlActivity(Component as WebControl, "Initialized " + Component.GetType().Name);
        }

        /// <summary>
        /// Invokes the designer's editor dialog.
        /// </summary>
        public virtual bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
			// Only the item collection command opens a form here. Any other command returns true
			// without showing anything or touching the component.
			if (command == ComponentEditorCommand.EditItemCollection)
			{
				// Groups the whole edit into one designer transaction, which is disposed when the
				// using block ends, whether it was committed or cancelled.
				using (DesignerTransaction transaction =
					((IDesignerHost)Component.Site.GetService(typeof(IDesignerHost))).CreateTransaction(
					"Edit Items Collection"))
				{
                    try
                    {
                        // Announces the coming change. The change service can refuse it by
                        // throwing a CheckoutException.
                        RaiseComponentChanging(null);
                    }
                    catch (CheckoutException checkoutException)
                    {
                        // Only the Canceled instance cancels the transaction explicitly. Every
                        // checkout failure returns false, so the form is never shown.
                        if (checkoutException == CheckoutException.Canceled)
                        {
                            transaction.Cancel();
                        }
                        return false;

                    }

					// False means the user left the dialog with something other than OK.
					if(!DisplayDesignerForm(command, info))
					{
						// Pairs the earlier changing notification with a changed one before the
						// transaction is cancelled.
						RaiseComponentChanged(null, null, null);
						transaction.Cancel();
						return false;
					}
					
					((IDesignerBase)this).ApplyChanges();
					
					// Commits only after ApplyChanges, so the changed notification falls inside
					// the transaction.
					transaction.Commit();
				}				
			}
			// True means either that the edit was committed or that the command needed no dialog.
			return true;
        }

        /// <summary>
        /// This callback will be called to initiate the Items editor.
        /// </summary>
        /// <param name="context"></param>
        private bool EditItemsChangeCallback(object context)
        {
			IServiceProvider provider = Component.Site;

			// Shows the item collection editor, using this designer as the collection info if it
			// implements IProvideCollectionInfo.
			if (!DisplayDesignerForm(ComponentEditorCommand.EditItemCollection, this as IProvideCollectionInfo))
				return false;
			return true;
		}

        #region IDesignerBase Members

        void IDesignerBase.ApplyChanges()
        {
            // Applying here only raises a changed notification. In both Ok_Click and Apply_Click,
            // the editor control's own ApplyChanges runs before this.
            this.RaiseComponentChanged(null, null, null);
        }

        #endregion
        /// <summary>
        /// Opens the designer's editor dialog.
        /// </summary>
        protected virtual bool DisplayDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            // The form comes from the overridable factory, so derived designers can supply their
            // own editors.
            DesignerFormBase designerForm = CreateDesignerForm(command, info);

            DialogResult result;
            // The host's UI service shows the dialog within the design environment. Without that
            // service, the form falls back to a plain modal ShowDialog.
            IUIService uiservice = this.GetService(typeof(IUIService)) as IUIService;
            if(uiservice != null)
            {
                result = uiservice.ShowDialog(designerForm);
            }
            else
            {
                result = designerForm.ShowDialog();
            }

            // The Cancel button carries DialogResult.Cancel, so only Ok_Click produces OK here.
            return (result == DialogResult.OK);
        }

        /// <summary>
        /// Override to change collection editors, buttons, tabs, items
        /// </summary>
        protected virtual DesignerFormBase CreateDesignerForm(ComponentEditorCommand command, IProvideCollectionInfo info)
        {
            // With no explicit info, the designer itself is used when it implements
            // IProvideCollectionInfo; otherwise null is passed on.
            if (info == null)
            {
                info = this as IProvideCollectionInfo;
            }
            return new DesignerFormBase(this, command, info);
        }

        protected void ShowAboutBox(object sender, EventArgs e)
        {
            IUltraLicensedComponent component =
                Component as IUltraLicensedComponent;

            // Components that are not licensed get no about box, and the call does nothing.
            if (component != null)
            {
                Infragistics.WebUI.Shared.AboutDialog ad =
                    new Infragistics.WebUI.Shared.AboutDialog(component);

                ad.ShowDialog();
                // Disposed as soon as the modal dialog returns.
                ad.Dispose();
            }
        }

        /// <summary>
        /// Returns whether the associated component can be resized on the design surface.
        /// </summary>
        public override bool AllowResize
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the html that represents the designer's control in different states (disabled, anchored, browsed)
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            return base.GetDesignTimeHtml();
        }

        protected override bool UsePreviewControl
        {
            get
            {
                // Design-time HTML is rendered from a preview copy of the control rather than from
                // the live component.
                return true;
            }
        }

        protected virtual void RegisterScripts(List<string> scripts)
        {
            // Paths are relative to the ig_ui folder, because CreateScriptBlocks prefixes each one
            // with ~/ig_ui/. Overrides may call base to keep this entry.
            scripts.Add("js/infragistics.js");
        }

        protected virtual void RegisterCss(List<string> css)
        {
            // Stylesheet paths are relative to the application root, because CreateScriptBlocks
            // prefixes only ~/.
            css.Add("ig_ui/css/themes/infragistics2012/infragistics.theme.css");
            css.Add("ig_ui/css/structure/infragistics.css");
        }

        protected bool HasAllScripts
        {
            get
            {
                // Computed only once. After that, the cached value is returned until the setter or
                // CreateScriptBlocks replaces it.
                if(_hasAllScripts.HasValue == false)
                {
                    List<string> registeredScripts = new List<string>();
                    this.RegisterScripts(registeredScripts);

                    if(this.helper == null)
                    {
                        this.helper = DesignerHelper.GetIntegrationHelper(this, null);
                    }

                    // A script counts as present when any node's source contains its path as a
                    // substring. The loop runs backwards so RemoveAt does not skip the next entry.
                    foreach(ScriptNode node in helper.GetScriptNodes())
                    {
                        for(int i = registeredScripts.Count - 1; i >= 0; i--)
                        {
                            // For example, a node with source "../ig_ui/js/infragistics.js"
                            // contains "js/infragistics.js", so that path is struck from the list.
                            if(node.Source.Contains(registeredScripts[i]))
                            {
                                registeredScripts.RemoveAt(i);
                            }
                        }
                    }

                    List<string> registeredCssFiles = new List<string>();
                    this.RegisterCss(registeredCssFiles);

                    // Only top-level page controls are checked. A stylesheet counts as present
                    // when a literal control's text starts with "<link" and contains the path.
                    foreach (System.Web.UI.Control c in (this.Component as WebControl).Page.Controls)
                    {
                        for (int i = registeredCssFiles.Count - 1; i >= 0; i--)
                        {
                            if (c is LiteralControl && (c as LiteralControl).Text.StartsWith("<link") && (c as LiteralControl).Text.Contains(registeredCssFiles[i]))
                            {
                                registeredCssFiles.RemoveAt(i);
                            }
                        }
                    }

                    // True only when every registered script and stylesheet was matched. If
                    // nothing is registered, both lists are empty and the answer is true.
                    this._hasAllScripts = registeredScripts.Count == 0 && registeredCssFiles.Count == 0;
                }

                return this._hasAllScripts.Value;
            }
            set
            {
                // Storing a value makes the getter return it from then on without checking the
                // page.
                this._hasAllScripts = value;
            }
        }

        protected void CreateScriptBlocks()
        {
            List<string> scriptsToAdd = new List<string>();
            this.RegisterScripts(scriptsToAdd);

            if (this.helper == null)
            {
                this.helper = DesignerHelper.GetIntegrationHelper(this, null);
            }

            // The same substring matching as in HasAllScripts leaves scriptsToAdd holding only the
            // scripts that are missing.
            ScriptNodeCollection scriptBlocks = helper.GetScriptNodes();

            foreach (ScriptNode node in scriptBlocks)
            {
                for (int i = scriptsToAdd.Count - 1; i >= 0; i--)
                {
                    if (node.Source.Contains(scriptsToAdd[i]))
                    {
                        scriptsToAdd.RemoveAt(i);
                    }
                }
            }

            // The count is read once, so every new block gets the same index argument. For
            // example, with 3 existing nodes, two missing scripts are both added with 3.
            int scriptBlockCount = scriptBlocks.Count;

            foreach(string scriptUrl in scriptsToAdd)
            {
                // For example, "js/infragistics.js" becomes "~/ig_ui/js/infragistics.js", which is
                // then resolved against the page's location.
                string tempscript = "~/ig_ui/" + scriptUrl;
                string resolveclientURL = (this.Component as WebControl).Page.ResolveClientUrl(tempscript);
                helper.AddScriptBlockToDocument(false, scriptBlockCount, resolveclientURL);
            }

            //Here calling the Regilster CSS method from inside the CreateScriptBlocks, because the CreateScriptBlocks has all logic for Css implemented.
            List<string> registeredCssFiles = new List<string>();
            this.RegisterCss(registeredCssFiles);

            foreach (System.Web.UI.Control c in (this.Component as WebControl).Page.Controls)
            {
                for (int i = registeredCssFiles.Count - 1; i >= 0; i--)
                {
                    if (c is LiteralControl && (c as LiteralControl).Text.StartsWith("<link") && (c as LiteralControl).Text.Contains(registeredCssFiles[i]))
                    {
                        registeredCssFiles.RemoveAt(i);
                    }
                }
            }

            foreach (string cssFile in registeredCssFiles)
            {
                // For example, "ig_ui/css/structure/infragistics.css" becomes
                // "~/ig_ui/css/structure/infragistics.css" before it is resolved.
                helper.AddLinkToDocument((this.Component as WebControl).Page.ResolveClientUrl(string.Format("~/{0}", cssFile)));
            }

            // Marks the cache as complete without checking the page again.
            this._hasAllScripts = true;
        }

        protected void RemoveScriptBlocks()
        {
            List<string> scriptsToAdd = new List<string>();
            this.RegisterScripts(scriptsToAdd);
            List<string> scriptIdsToRemove = new List<string>();

            if (this.helper == null)
            {
                this.helper = DesignerHelper.GetIntegrationHelper(this, null);
            }

            // IDs are gathered first and removed afterwards, so the node collection is not changed
            // while it is enumerated. A node is recorded once for each registered path its source
            // contains.
            foreach (ScriptNode node in helper.GetScriptNodes())
            {
                for (int i = scriptsToAdd.Count - 1; i >= 0; i--)
                {
                    if (node.Source.Contains(scriptsToAdd[i]))
                    {
                        scriptIdsToRemove.Add(node.ID);
                    }
                }
            }

            foreach (string scriptId in scriptIdsToRemove)
            {
                helper.RemoveScriptBlockFromDocument(scriptId);
            }

            //Placing Css logic for removing css files from the designer here as all logic for finding the link tags for css files is implemented here.
            List<string> registeredCssFiles = new List<string>();
            List<LiteralControl> linkHeadersToRemove = new List<LiteralControl>();
            this.RegisterCss(registeredCssFiles);

            // Matching links are collected first and removed in a second loop, so Page.Controls is
            // not changed while it is enumerated.
            foreach (System.Web.UI.Control c in (this.Component as WebControl).Page.Controls)
            {
                for (int i = registeredCssFiles.Count - 1; i >= 0; i--)
                {
                    if (c is LiteralControl && (c as LiteralControl).Text.StartsWith("<link") && (c as LiteralControl).Text.Contains(registeredCssFiles[i]))
                    {
                        linkHeadersToRemove.Add(c as LiteralControl);
                    }
                }
            }

            foreach (LiteralControl link in linkHeadersToRemove)
            {
                helper.RemoveControlFromDocument(link);
            }
        }

        /// <summary>
        /// Initializes the designer with a newly created component.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            // "Created" marks a component newly added on the design surface.
            DesignerHelper.ReportControlActivity(Component as WebControl, "Created " + Component.GetType().Name);
        }

        /// <summary>
        /// Allows a designer to initialize itself given an existing component.
        /// </summary>
        public override void InitializeExistingComponent(IDictionary defaultValues)
        {
            base.InitializeExistingComponent(defaultValues);
            // "Loaded" marks a component read from existing markup.
            DesignerHelper.ReportControlActivity(Component as WebControl, "Loaded " + Component.GetType().Name);
        }
    }
}
