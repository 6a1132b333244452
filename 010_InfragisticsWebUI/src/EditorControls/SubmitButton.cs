using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.Resources;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Represents the <see cref="WebCaptcha"/> button control.  
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SubmitButton : System.Web.UI.WebControls.Button
    {
        #region Public properties

		#region Behavior properties

        /// <summary>
        /// Gets or sets the CSS class for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string CssClass
        {
            // Overridden only to add NotifyParentProperty so the parent WebCaptcha is told when
            // this setting changes at design time.
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }

        /// <summary>
        /// Gets or sets the name of the group for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string ValidationGroup
        {
            // Same pattern: the base behaviour is unchanged and only change notification to the
            // parent is added.
            get { return base.ValidationGroup; }
            set { base.ValidationGroup = value; }
        }

        /// <summary>
        /// Gets or sets the Width for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Web.UI.WebControls.Unit Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        /// <summary>
        /// Gets or sets the whether the <see cref="SubmitButton"/> causes validation to be performed.
        /// </summary>
        [NotifyParentProperty(true)]
        public override bool CausesValidation
        {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }

        /// <summary>
        /// Gets or sets a unique identifier for a web server control within the content of a template.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string ID
        {
            get { return base.ID; }
            set { base.ID = value; }
        }

        /// <summary>
        /// Gets or sets the Height for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Web.UI.WebControls.Unit Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// Gets or sets the whether the <see cref="SubmitButton"/> is enabled.
        /// </summary>
        [NotifyParentProperty(true)]
        public override bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets the Visible for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Gets or sets the Text for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public new string Text
        {
            get
            {
                // A null or empty text falls back to a localized resource string, so the button is
                // never captionless when read through this property.
                if (string.IsNullOrEmpty(base.Text))
                {
                    // The fallback is not stored, so setting Text to empty later restores the
                    // default caption.
                    return SR.GetString("LD_C_S_SubmitButtonText");
                }

                return base.Text;
            }

            // Because Text is declared with new rather than override, code that reads Text through
            // a Button reference bypasses the fallback above.
            set { base.Text = value; }
        }
        #endregion // Behavior properties

        #region UI properties

        /// <summary>
        /// Gets or sets the Access Key for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string AccessKey
        {
            get { return base.AccessKey; }
            set { base.AccessKey = value; }
        }

        /// <summary>
        /// Gets or sets the Border Color for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Drawing.Color BorderColor
        {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }

        /// <summary>
        /// Gets or sets the Border style for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Web.UI.WebControls.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Gets or sets the BackColor for the <see cref="SubmitButton"/>.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubmitButton"/> BorderWidth value.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Web.UI.WebControls.Unit BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }

        /// <summary>
        ///  Gets or sets whether the control retains its view state.
        /// </summary>
        [NotifyParentProperty(true)]
        public override bool EnableViewState
        {
            get { return base.EnableViewState; }
            set { base.EnableViewState = value; }
        }

        /// <summary>
        /// Gets the <see cref="SubmitButton"/> font.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Web.UI.WebControls.FontInfo Font
        {
            // Font has only a getter, so font changes go through the returned FontInfo object
            // rather than assignment.
            get { return base.Font; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubmitButton"/>Color.
        /// </summary>
        [NotifyParentProperty(true)]
        public override System.Drawing.Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubmitButton"/> post back url.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string PostBackUrl
        {
            get { return base.PostBackUrl; }
            set { base.PostBackUrl = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubmitButton"/> TabIndex.
        /// </summary>
        [NotifyParentProperty(true)]
        public override short TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubmitButton"/> UseSubmitBehavior value.
        /// </summary>
        [NotifyParentProperty(true)]
        public override bool UseSubmitBehavior
        {
            // The submit behaviour is passed straight to Button; the override exists only for the
            // parent notification attribute.
            get { return base.UseSubmitBehavior; }
            set { base.UseSubmitBehavior = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubmitButton"/> ToolTip value.
        /// </summary>
        [NotifyParentProperty(true)]
        public override string ToolTip
        {
            get { return base.ToolTip; }
            set { base.ToolTip = value; }
        }

        #endregion // UI properties

        #endregion // Public properties
    }
}
