/*
 * Renders the WebCaptcha control's markup inside one outer div that carries the control's client
 * id, and optionally a style class, width and height. In visible-image mode it first checks
 * whether a session is available. If so, it stores the image settings under a fresh GUID that also
 * appears in the image and audio URLs. It then writes either an image or the challenge text, an
 * info label, a default input editor, audio and refresh links, and the submit button. In invisible
 * mode only the hidden text box is written. Afterwards, if validation failed outside a callback,
 * the error message is written inline or copied into an external text control.
 */
using System;
using System.Web;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI;
using Infragistics.Web.Resources;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Renders the <see cref="WebCaptcha"/> control. Inherits from the <see cref="RendererBase"/> class.
    /// </summary>
    public class CaptchaRenderer : RendererBase
    {
        #region Constants

        /// <summary>
        /// The marker that denotes the refresh button.
        /// </summary>
        internal const string RefreshButtonMarker = "RefreshButton";

        /// <summary>
        /// The marker that denotes the audio button.
        /// </summary>
        internal const string AudioButtonMarker = "AudioButton";

        /// <summary>
        /// Name of the default captcha image
        /// </summary>
        internal const string DefaultCaptchaImageName = "igc_DefautImage.gif";

        /// <summary>
        /// Reference to the current ig:WebCaptcha control
        /// </summary>
        private WebCaptcha _webCaptcha;

        #endregion //Constants

        /// <summary>
        /// Allows derived classes to customize how contents will be rendered to the output stream.
        /// </summary>
        /// <param name="writer">HtmlTextWriter class to be used for rendering</param>
        protected internal override void RenderContents(HtmlTextWriter writer)
        {
            // The _webCaptcha field is set at the start of every render and read by all later
            // steps. The control must be a WebCaptcha; otherwise the cast yields null and the
            // first member access below throws.
            _webCaptcha = this.Control as WebCaptcha;
            base.RenderContents(writer);

            // Attributes added before RenderBeginTag go onto the next opened tag, so this id and
            // the style class, width and height below all land on the outer div.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this._webCaptcha.ClientID);

            if (this._webCaptcha.ProtectionMode == ProtectionMode.VisibleImageWithInputValue)
            {
                // Only visible-image mode gets the control style class; in invisible mode the
                // outer div has an id but no class.
                writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaStyleClassName));

            }

            // An empty Unit means the size was never set, so no width style is written and the
            // width is left to the stylesheet.
            if (!this._webCaptcha.Width.IsEmpty)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this._webCaptcha.Width.ToString());
            }

            if (!this._webCaptcha.Height.IsEmpty)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this._webCaptcha.Height.ToString());
            }

			writer.RenderBeginTag(HtmlTextWriterTag.Div);

            // Reading Page.Session can throw when session state is disabled for the page, so any
            // exception is treated as having no session.
            bool sessionIsNotAvailable = false;
            try
            {
                if (this.Page != null && this.Page.Session != null)
                {
                    var unused = this.Page.Session;
                }
                else
                {
                    sessionIsNotAvailable = true;
                }
            }
            catch (Exception)
            {
                sessionIsNotAvailable = true;
            }

            // Any protection mode other than these two writes only the outer div and the error
            // message.
            if (this._webCaptcha.ProtectionMode == ProtectionMode.VisibleImageWithInputValue)
            {
                // create guid
                string guid = Guid.NewGuid().ToString();

                // store captcha values in the session
                // this is skipped in the designer and when there is no session
                if (!this.DesignMode && this._webCaptcha.Page != null && !sessionIsNotAvailable)
                {
                    // The current Value is copied into the settings before they are stored, so the
                    // stored object holds the answer for this render.
                    this._webCaptcha.CaptchaImageSettings.Text = this._webCaptcha.Value;
                    // Each render uses a new GUID, so every render adds a separate session entry.
                    this._webCaptcha.Page.Session[guid] = this._webCaptcha.CaptchaImageSettings;
                }

                // captcha container div
                writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaControlContainerStyleClassName));
                // This container holds the image or text, the info label and the default editor.
                // It is closed just before the buttons container.
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                #region image / text

                // None and Words modes show an image; any other dictionary mode writes
                // ChallengeValue as plain text in a span.
                if (this._webCaptcha.CaptchaDictionaryMode ==
                    Infragistics.Web.UI.EditorControls.CaptchaDictionaryMode.None ||
                    this._webCaptcha.CaptchaDictionaryMode ==
                    Infragistics.Web.UI.EditorControls.CaptchaDictionaryMode.Words)
                {
                    // default image should be used in design mode
                    string imageUrl = string.Empty;
                    // This matches the storage condition above: whenever nothing was stored in the
                    // session, the static default image is shown instead of a GUID URL.
                    if ((this.DesignMode || this._webCaptcha.Page == null) ||
                         sessionIsNotAvailable)
                    {
                        imageUrl = StyleBot.ResolveImageUrl(DefaultCaptchaImageName);
                    }
                    else
                    {
                        // The URL is relative, so it resolves against the current page's path.
                        imageUrl = "WebCaptchaImage.axd?guid=" + guid;
                    }

                    // add image attributes
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, imageUrl);
                    writer.AddAttribute(HtmlTextWriterAttribute.Title, this._webCaptcha.CaptchaImageSettings.Tooltip);
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, this._webCaptcha.CaptchaImageSettings.AltText);
                    // Unit.ToString of 200px gives "200px", which is trimmed to "200" for the HTML
                    // attribute; a value of 50% stays "50%".
                    writer.AddAttribute(HtmlTextWriterAttribute.Height, this._webCaptcha.CaptchaImageSettings.Height.ToString().Replace("px", string.Empty));
                    writer.AddAttribute(HtmlTextWriterAttribute.Width, this._webCaptcha.CaptchaImageSettings.Width.ToString().Replace("px", string.Empty));

                    // captcha image css class
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaImageStyleClassName));

                    // captcha image
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                }
                else
                {
                    // render challenge value as text
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaTextValueStyleClassName));
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.WriteLine(this._webCaptcha.ChallengeValue);
                    writer.RenderEndTag();
                }

                #endregion  // image / text

                #region captcha info text label

                // The label element is written only when the info text is non-null and non-empty.
                if (!string.IsNullOrEmpty(this._webCaptcha.CaptchaInfoTextLabel))
                {
                    // render captcha info text 
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaInfoTextStyleClassName));
					writer.RenderBeginTag(HtmlTextWriterTag.Label);
                    writer.Write(this._webCaptcha.CaptchaInfoTextLabel);
                    writer.RenderEndTag();
                }

                #endregion //captcha info text label

                #region OOB critical functionality

                // if no editor is provided we should use simple text box
                if (this._webCaptcha.CaptchaEditorID == string.Empty)
                {
                    // render input editor
                    this._webCaptcha.InputValueEditor.ReadOnly = false;

                    // A default class is assigned only when none is set, so a CssClass the user
                    // sets is kept.
                    if (string.IsNullOrEmpty(this._webCaptcha.InputValueEditor.CssClass))
                    {
                        this._webCaptcha.InputValueEditor.CssClass = StyleBot.GetStyleClassString(Constants.CaptchaInputValueStyleClassName);
                    }

                    // The default editor is rendered only when CaptchaEditorID equals string.Empty
                    // exactly; a null ID skips it.
                    this._webCaptcha.InputValueEditor.RenderControl(writer);
                }

                // close captcha container div
                writer.RenderEndTag();

                #region Buttons

                // captcha control buttons container - audio and refresh
                writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaButtonsContainerStyleClassName));
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                if (this._webCaptcha.AudioButton.Visible)
                {
                    // The audio link reuses the image GUID and adds audio=true, so both requests
                    // refer to the same session entry.
                    writer.AddAttribute("href", "WebCaptchaImage.axd?guid=" + guid + "&audio=true");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    this._webCaptcha.AudioButton.Render(writer);
                    writer.RenderEndTag();
                }

                if (this._webCaptcha.RefreshButton.Visible)
                {
                    RunBot.AddXAttribute(writer, ClientAttributeMarker, RefreshButtonMarker + "Link");

                    // An href of "#" keeps the refresh anchor on the current page.
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    this._webCaptcha.RefreshButton.Render(writer);
                    writer.RenderEndTag();
                }

                // This closes the buttons container, so the submit button that follows sits
                // outside both container divs.
                writer.RenderEndTag();

                #endregion //Buttons

                // submit button is rendered after the captcha control div
                if (string.IsNullOrEmpty(this._webCaptcha.SubmitButton.CssClass))
                {
                    // As with the editor, the default submit class is applied only when CssClass
                    // is empty.
                    this._webCaptcha.SubmitButton.CssClass =
                        StyleBot.GetStyleClassString(Constants.CaptchaSubmitButtonStyleClassName);
                }

                this._webCaptcha.SubmitButton.RenderControl(writer);

                // clear control div
                writer.AddStyleAttribute("clear", "left");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.RenderEndTag();

                #endregion //OOB critical functionality
            }
            else if (this._webCaptcha.ProtectionMode == ProtectionMode.InvisibleInputField)
            {
                // render invisible input field
                this._webCaptcha.InvisibleTextBox.RenderControl(writer);
            }

            // display error message in case we are not in the callback
            if (!this._webCaptcha.IsValid && !this._webCaptcha.IsDesignMode && !RunBot.IsCallback)
            {
                // render error message
                if (string.IsNullOrEmpty(this._webCaptcha.CaptchaErrorLabelID))
                {
                    // the error message is rendered here only if CaptchaErrorLabelID is not set
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, StyleBot.GetStyleClassString(Constants.CaptchaErrorMessageStyleClassName));
					// The inline span is used only when no external error label ID is given.
					writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.Write(this._webCaptcha.ErrorMessage);
                    writer.RenderEndTag();
                }
                else if (!string.IsNullOrEmpty(this._webCaptcha.CaptchaErrorLabelID))
                {
                    // Page.FindControl searches only the page's own naming container, so a label
                    // inside another naming container is not found. In that case label stays null
                    // and the message is not shown anywhere.
                    var label = this.Page.FindControl(this._webCaptcha.CaptchaErrorLabelID) as System.Web.UI.ITextControl;
                    if (label != null)
                    {
                        // The text is set during rendering, so it appears only if that control
                        // renders after the captcha.
                        label.Text = this._webCaptcha.ErrorMessage;
                    }
                }
            }

            // This closes the outer div opened before the mode checks; each branch above closes
            // its own tags, so this end tag matches that div.
            writer.RenderEndTag(); // renderer container
        }
    }
}
