/*
 * Design-time support for the WebCaptcha control. On initialisation the designer checks the
 * component type and then makes sure the site's web configuration registers the captcha image
 * handler, saving the configuration only when it adds that handler. The smart-tag panel combines
 * the base designer's actions with toggles for the audio, refresh and submit buttons. Each toggle
 * writes the button's Visible property through TypeDescriptor and then flips a top-level property
 * twice, so the control is marked as changed.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Configuration;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Designer for WebCaptcha; besides the usual setup, Initialize may change and save the web
    /// application's configuration.
    /// </summary>
    public class WebCaptchaDesigner : Infragistics.Web.UI.Design.DesignerBase
    {
        /// <summary>
        /// Set in Initialize and used only to confirm the component type; the action list reads
        /// Component directly.
        /// </summary>
        private Infragistics.Web.UI.EditorControls.WebCaptcha _webCaptcha;

        /// <summary>
        /// Initializes the designer with the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <exception cref="T:System.ArgumentException">Thrown when the component is not an instance of the <see cref="Infragistics.Web.UI.EditorControls.WebCaptcha"/> control.</exception>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            this._webCaptcha = component as Infragistics.Web.UI.EditorControls.WebCaptcha;

            if (this._webCaptcha == null)
            {
                string message = Infragistics.Web.UI.Design.SR.GetString("LS_Designer_ComponentException");
                // Falls back to a built-in message when the resource is missing or has no "{0}"
                // slot, so the Format call below always has a placeholder to fill.
                if (null == message || -1 == message.IndexOf("{0}"))
                    message = "Initialize designer: component must be an instance of {0} control";

                message = string.Format(System.Globalization.CultureInfo.InvariantCulture, message, "WebCaptcha");
                throw new ArgumentException(message, "component");
            }
            base.Initialize(component);

            // Register handler for WebCaptcha.
            System.Configuration.Configuration cfg = (System.Configuration.Configuration)((System.Web.UI.Design.IWebApplication)(this.Component.Site.GetService(typeof(System.Web.UI.Design.IWebApplication)))).OpenWebConfiguration(false);
            if (cfg != null)
            {
                System.Web.Configuration.HttpHandlersSection handlersSection = (System.Web.Configuration.HttpHandlersSection)cfg.GetSection("system.web/httpHandlers");

                IgnoreSection systemWebServerSection = (IgnoreSection)cfg.GetSection("system.webServer");
                // Registration is skipped when the raw system.webServer XML already mentions
                // CaptchaImageHandler; it proceeds when that section has no raw XML.
                if (systemWebServerSection.SectionInformation.GetRawXml() == null || (systemWebServerSection.SectionInformation.GetRawXml() != null && !systemWebServerSection.SectionInformation.GetRawXml().Contains("CaptchaImageHandler")))
                {
                    // Creates an httpHandlers section when the configuration has none, before the
                    // handler is added to it.
                    if (handlersSection == null)
                    {
                        handlersSection = new System.Web.Configuration.HttpHandlersSection();
                        System.Configuration.ConfigurationSectionGroup httpHandelerSectionGroup = cfg.GetSectionGroup("system.web");
                        if (httpHandelerSectionGroup == null)
                        {
                            cfg.SectionGroups.Add("system.web", new System.Configuration.ConfigurationSectionGroup());
                        }
                        httpHandelerSectionGroup.Sections.Add("httpHandlers", handlersSection);
                    }
                    try
                    {

                        System.Web.Configuration.HttpHandlerAction captchaHandler = new System.Web.Configuration.HttpHandlerAction("WebCaptchaImage.axd", "Infragistics.Web.UI.EditorControls.CaptchaImageHandler", "GET,HEAD");
                        // IndexOf prevents a second identical entry, and the configuration is
                        // saved only when an entry was added, so reopening the designer does not
                        // rewrite the file.
                        if (handlersSection.Handlers.IndexOf(captchaHandler) == -1)
                        {
                            handlersSection.Handlers.Add(captchaHandler);
                            cfg.Save();
                        }
                    }
                    catch (ConfigurationException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Support for the smart tag.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            // Built fresh on every access, with the base designer's lists first and this control's
            // list last.
            get
            {
                DesignerActionListCollection lists = new DesignerActionListCollection();

                // Add the base ActionList items.
                lists.AddRange(base.ActionLists);

                lists.Add(new WebCaptchaDesignerActionList(this));

                return lists;
            }
        }

        internal class WebCaptchaDesignerActionList : DesignerActionList
        {
            private WebCaptchaDesigner _designer;

            /// <summary> 
            /// Initializes the Designer Action List.
            /// </summary>
            /// <param name="designer">The designer whose component the Designer action list is created for</param>
            public WebCaptchaDesignerActionList(WebCaptchaDesigner designer) : base(designer.Component) { _designer = designer; }

            /// <summary>
            /// Returns a collection of the <see cref="System.ComponentModel.Design.DesignerActionItem">DesignerActionItems</see> contained in this list.
            /// </summary>
            /// <returns></returns>
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // Three button-visibility toggles under a properties group, followed by the About
                // item.
                DesignerActionItemCollection items = new DesignerActionItemCollection();

                // Add sections
                string groupName = Infragistics.Web.UI.Design.SR.GetString("SmartTag_Category_Properties");

                items.Add(new DesignerActionPropertyItem("ShowAudioButton", Infragistics.Web.UI.Design.SR.GetString("ShowAudioButton"), groupName, Infragistics.Web.UI.Design.SR.GetString("SmartTag_ShowAudioButton_Description")));
                items.Add(new DesignerActionPropertyItem("ShowRefreshButton", Infragistics.Web.UI.Design.SR.GetString("ShowRefreshButton"), groupName, Infragistics.Web.UI.Design.SR.GetString("SmartTag_ShowRefreshButton_Description")));
                items.Add(new DesignerActionPropertyItem("ShowSubmitButton", Infragistics.Web.UI.Design.SR.GetString("ShowSubmitButton"), groupName, Infragistics.Web.UI.Design.SR.GetString("SmartTag_ShowSubmitButton_Description")));

                items.Add(new DesignerActionMethodItem(this, "ShowAboutBox"
                    , Infragistics.Web.UI.Design.Resources.DesignerStrings.SmartTag_About, "Description Text"));

                return items;
            }

            public bool ShowAudioButton
            {
                // The getter reads the nested button directly; the setter goes through
                // TypeDescriptor.
                get { return (Component as Infragistics.Web.UI.EditorControls.WebCaptcha).AudioButton.Visible; }
                set
                {
                    // Gets the nested button object through the component's descriptor, then sets
                    // Visible through that object's own descriptor.
                    object buttonObject = TypeDescriptor.GetProperties(Component)["AudioButton"].GetValue(Component);
                    TypeDescriptor.GetProperties(buttonObject)["Visible"].SetValue(buttonObject, value);
                    ForceSerialization();
                }
            }

            public bool ShowRefreshButton
            {
                get { return (Component as Infragistics.Web.UI.EditorControls.WebCaptcha).RefreshButton.Visible; }
                set
                {
                    object buttonObject = TypeDescriptor.GetProperties(Component)["RefreshButton"].GetValue(Component);
                    TypeDescriptor.GetProperties(buttonObject)["Visible"].SetValue(buttonObject, value);
                    ForceSerialization();
                }
            }

            public bool ShowSubmitButton
            {
                get { return (Component as Infragistics.Web.UI.EditorControls.WebCaptcha).SubmitButton.Visible; }
                set
                {
                    object buttonObject = TypeDescriptor.GetProperties(Component)["SubmitButton"].GetValue(Component);
                    TypeDescriptor.GetProperties(buttonObject)["Visible"].SetValue(buttonObject, value);
                    ForceSerialization();
                }
            }

            /// <summary>
            /// Not listed in the panel; it proxies EnableCaptchaImageRegeneration, and
            /// ForceSerialization also relies on it.
            /// </summary>
            public bool ImageRegeneration
            {
                get { return (Component as Infragistics.Web.UI.EditorControls.WebCaptcha).EnableCaptchaImageRegeneration; }
                set { TypeDescriptor.GetProperties(Component)["EnableCaptchaImageRegeneration"].SetValue(Component, value); }
            }


            /// <summary>
            /// Inverting twice leaves the value unchanged but raises two top-level change
            /// notifications, so the Visible change on the nested button is persisted.
            /// </summary>
            private void ForceSerialization()
            {
                this.ImageRegeneration = !this.ImageRegeneration;
                this.ImageRegeneration = !this.ImageRegeneration;
            }

            /// <summary>
            /// Target of the About method item; forwards to the designer's about box.
            /// </summary>
            public void ShowAboutBox()
            {
                _designer.ShowAboutBox(this, null);
            }


        }
    }

}
