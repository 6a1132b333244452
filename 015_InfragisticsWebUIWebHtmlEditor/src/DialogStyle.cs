using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace Infragistics.WebUI.WebHtmlEditor
{
    /// <summary>
    /// Encapsulates the style properties to be used for the dialogs (HtmlBox) that
    /// belong to the HTML Editor.
    /// </summary>
    public class DialogStyle : BaseStyle
    {
        #region Constructors

        /// <summary>
        /// Backs the style with an existing StateBag, so values are stored in the owner's view
        /// state.
        /// </summary>
        internal DialogStyle(StateBag bag)
            :
            base(bag)
        {
        }

        internal DialogStyle(bool trackViewState)
            :
            base(trackViewState)
        {

        }

        #endregion // Constructors

        #region Base class overrides

        #region TitlebarBackColor

        /// <summary>
        /// Gets or sets the back color of the dialog title bar.
        /// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "")]
        [LocalizedDescription("LD_DialogStyle_P_TitlebarBackColor")]
        public Color TitlebarBackColor
        {
            get
            {
                const string KEY = "TitlebarBackColor";

                object o = ViewState[KEY];
                // An unset or non-Color entry reads as Color.Empty, so a getter never throws on a
                // missing key.
                if (!(o is Color))
                    return Color.Empty;

                return (Color)o;
            }
            set
            {
                const string KEY = "TitlebarBackColor";
                ViewState[KEY] = value;
            }
        }
        #endregion TitlebarBackColor

        #region TitlebarForeColor

        /// <summary>
        /// Gets or sets the fore color of the dialog title bar.
        /// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "")]
        [LocalizedDescription("LD_DialogStyle_P_TitlebarForeColor")]
        public Color TitlebarForeColor
        {
            get
            {
                const string KEY = "TitlebarForeColor";

                object o = ViewState[KEY];
                if (!(o is Color))
                    return Color.Empty;

                return (Color)o;
            }
            set
            {
                const string KEY = "TitlebarForeColor";
                ViewState[KEY] = value;
            }
        }

        #endregion TitlebarForeColor

        #region TitlebarFontName

        /// <summary>
        /// Gets or sets the font name of the dialog title bar.
        /// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_DialogStyle_P_TitlebarFontName")]
        public string TitlebarFontName
        {
            get
            {
                const string KEY = "TitlebarFontName";

                object o = ViewState[KEY];
                // Returns an empty string rather than null when unset.
                if (!(o is string))
                    return string.Empty;

                return (string)o;
            }
            set
            {
                const string KEY = "TitlebarFontName";
                ViewState[KEY] = value;

            }
        }
        #endregion TitlebarFontName

        #region TitlebarFontSize

        /// <summary>
        /// Gets or sets the font size of the dialog title bar.
        /// </summary>
		[NotifyParentProperty(true)]
        [DefaultValue(typeof(FontUnit), "")]
        [LocalizedDescription("LD_DialogStyle_P_TitlebarFontSize")]
        public FontUnit TitlebarFontSize
        {
            get
            {
                const string KEY = "TitlebarFontSize";

                object o = ViewState[KEY];
                if (!(o is FontUnit))
                    return FontUnit.Empty;

                return (FontUnit)o;
            }
            set
            {
                const string KEY = "TitlebarFontSize";
                ViewState[KEY] = value;

            }
        }
        #endregion TitlebarFontSize


        /// <summary>
        /// Copies all the style properties of the specified <see cref="Style"/> into this Style
        /// instance. When the specified Style is a DialogStyle, its title bar properties that
        /// are set are copied as well.
        /// </summary>
        /// <param name="s">The <see cref="Style"/> being copied</param>
        public override void CopyFrom(Style s)
        {
            // A null source leaves this style unchanged.
            if (s == null)
                return;

            base.CopyFrom(s);

            DialogStyle dStyle = s as DialogStyle;
            if (dStyle == null)
                return;

            // Copies only the title-bar values set explicitly on the source, so unset source
            // values do not overwrite values already set here.
            if (dStyle.ViewState["TitlebarBackColor"] != null)
                this.TitlebarBackColor = dStyle.TitlebarBackColor;
            if (dStyle.ViewState["TitlebarForeColor"] != null)
                this.TitlebarForeColor = dStyle.TitlebarForeColor;
            if (dStyle.ViewState["TitlebarFontName"] != null)
                this.TitlebarFontName = dStyle.TitlebarFontName;
            if (dStyle.ViewState["TitlebarFontSize"] != null)
                this.TitlebarFontSize = dStyle.TitlebarFontSize;
        }

        /// <summary>
        /// Clears the style.
        /// </summary>
        public override void Reset()
        {
            // Clears the base properties first, then removes the title-bar keys, so every property
            // returns to its empty default.
            base.Reset();

            if (ViewState["TitlebarBackColor"] != null)
                ViewState.Remove("TitlebarBackColor");
            if (ViewState["TitlebarForeColor"] != null)
                ViewState.Remove("TitlebarForeColor");
            if (ViewState["TitlebarFontName"] != null)
                ViewState.Remove("TitlebarFontName");
            if (ViewState["TitlebarFontSize"] != null)
                ViewState.Remove("TitlebarFontSize");
        }

        /// <summary>
        /// Clears the style.
        /// </summary>
        public override void Clear()
        {
            // Removes the title-bar keys before calling the base Clear, which is the reverse of
            // the order in Reset.
            if (ViewState["TitlebarBackColor"] != null)
                ViewState.Remove("TitlebarBackColor");
            if (ViewState["TitlebarForeColor"] != null)
                ViewState.Remove("TitlebarForeColor");
            if (ViewState["TitlebarFontName"] != null)
                ViewState.Remove("TitlebarFontName");
            if (ViewState["TitlebarFontSize"] != null)
                ViewState.Remove("TitlebarFontSize");
            base.Clear();
        }

        /// <summary>
        /// Indicates if the current style is empty (i.e. all its properties are empty).
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Title-bar values count here, so a style that sets only a title-bar colour is not
                // empty.
                return base.IsEmpty &&
                    this.TitlebarBackColor.IsEmpty &&
                    this.TitlebarForeColor.IsEmpty &&
                    this.TitlebarFontSize.IsEmpty &&
                    this.TitlebarFontName.Length == 0;
            }
        }

        #endregion // Base class overrides
    }    
}
