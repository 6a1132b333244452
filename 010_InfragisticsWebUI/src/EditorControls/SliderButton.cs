#region Infragistics Namespaces

using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

#endregion Infragistics Namespaces

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// An object that can be used to configure the rendering of the slider buttons.
    /// </summary>
    public class SliderButton : DisabledImageButton
    {
        #region Constants

        #region IDs

        /// <summary>
        /// These keys name where CssClass and FocusImageUrl are stored in the object's state. They
        /// must stay distinct from each other, and renaming one loses previously saved values.
        /// </summary>
        private const string CSSCLASS_ID = "A1";
        private const string FOCUSIMAGEURL_ID = "B1";

        #endregion IDs

        #endregion Constants

        #region Constructor

        internal SliderButton(bool trackViewState) : base(trackViewState)
        {
        }

        #endregion Constructor

        #region Properties

        #region Public

        #region CssClass

        /// <summary>
        /// Gets or sets the css class of the slider buttons.
        /// </summary>
        [LocalizedDescription("LD_SliderButton_P_CssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public virtual string CssClass
        {
            get
            {
                // When the value is unset, an empty string is returned, which matches the
                // DefaultValue attribute.
                return this.GetValue(CSSCLASS_ID, string.Empty);
            }
            set
            {
                this.SetValue(CSSCLASS_ID, value);
            }

        }

        #endregion CssClass

        #region ImageUrl

        /// <summary>
        /// URL pointing to an image file used to style the buttons.
        /// </summary>
        [LocalizedDescription("LD_SliderButton_P_ImageUrl")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public override string ImageUrl
        {
            // This override only re-declares the property so that it carries slider-specific
            // description and default attributes. Storage stays in the base class.
            get { return base.ImageUrl; }
            set { base.ImageUrl = value; }
        }

        #endregion ImageUrl

        #region HoverImageUrl

        /// <summary>
        /// URL pointing to an image file used to style the buttons when hovered.
        /// </summary>
        [LocalizedDescription("LD_SliderButton_P_HoverImageUrl")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public override string HoverImageUrl
        {
            get
            {
                return base.HoverImageUrl;
            }
            set
            {
                base.HoverImageUrl = value;
            }
        }


       
        #endregion HoverImageUrl
        
        #region FocusImageUrl

        /// <summary>
        /// URL pointing to an image file used to style the buttons when focused.
        /// </summary>
        [LocalizedDescription("LD_SliderButton_P_FocusImageUrl")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string FocusImageUrl
        {
            get 
            { 
                // When the value is unset, an empty string is returned, which matches the
                // DefaultValue attribute.
                return this.GetValue(FOCUSIMAGEURL_ID, string.Empty); 
            }
            set
            {
                this.SetValue(FOCUSIMAGEURL_ID, value);
            }

        }
        #endregion FocusImageUrl

        #region PressedImageUrl

        /// <summary>
        /// URL pointing to an image file used to style the buttons when pressed.
        /// </summary>
        [LocalizedDescription("LD_SliderButton_P_PressedImageUrl")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public override string PressedImageUrl
        {
            get
            {
                return base.PressedImageUrl;
            }
            set
            {
                base.PressedImageUrl = value;
            }
        }

        #endregion PressedImageUrl

        #region DisabledImageUrl

        /// <summary>
        /// URL pointing to an image file used to style the buttons when disabled.
        /// </summary>
        [LocalizedDescription("LD_SliderButton_P_DisabledImageUrl")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public override string DisabledImageUrl
        {
            get
            {
                return base.DisabledImageUrl;
            }
            set
            {
                base.DisabledImageUrl = value;
            }
        }

        #endregion DisabledImageUrl

        #region Visible

        /// <summary>
        /// Gets or sets a value indicating whether a rendered buttons has visibility set to "visible" or "hidden".
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public override bool Visible
        {
            get
            {
                // The property is hidden from the designer and from IntelliSense, but it still
                // forwards to the base value.
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        #endregion Visible

        #region IsEmpty

        /// <summary>
        /// Gets a value indicating whether the object is in its default state.
        /// </summary>
        /// <value>Returns true if the object is in its' default state (i.e. has no data set, etc).</value>
        public override bool IsEmpty
        {
            get
            {
                // When no data is possible, the object reports itself as empty regardless of what
                // is stored.
                if (!this.IsDataPossible)
                    return true;

                // The button is empty only if the base state is empty and both properties added
                // here are still blank. A new stored property must also be checked here.
                return
                base.IsEmpty &&
                this.CssClass.Length == 0 &&
                this.FocusImageUrl.Length == 0;
            }
        }

        #endregion IsEmpty

        #endregion Public


        #endregion Properties
    }
}
