namespace Infragistics.Web.UI.Design.Resources {
    using System.Reflection;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageViewerStrings {
        #pragma warning disable 1591

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ImageViewerStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infragistics.Web.UI.Design.Resources.ImageViewerStrings", typeof(ImageViewerStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string LC_Images {
            get {
                return ResourceManager.GetString("LC_Images", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageClick {
            get {
                return ResourceManager.GetString("LD_CV_ImageClick", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageItemAdded {
            get {
                return ResourceManager.GetString("LD_CV_ImageItemAdded", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageItemInserted {
            get {
                return ResourceManager.GetString("LD_CV_ImageItemInserted", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageItemRemoved {
            get {
                return ResourceManager.GetString("LD_CV_ImageItemRemoved", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageMouseOut {
            get {
                return ResourceManager.GetString("LD_CV_ImageMouseOut", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageMouseOver {
            get {
                return ResourceManager.GetString("LD_CV_ImageMouseOver", resourceCulture);
            }
        }
        
        internal static string LD_CV_ImageSelected {
            get {
                return ResourceManager.GetString("LD_CV_ImageSelected", resourceCulture);
            }
        }
        
        internal static string LD_CV_NextButtonClicked {
            get {
                return ResourceManager.GetString("LD_CV_NextButtonClicked", resourceCulture);
            }
        }
        
        internal static string LD_CV_PrevButtonClicked {
            get {
                return ResourceManager.GetString("LD_CV_PrevButtonClicked", resourceCulture);
            }
        }

        internal static string LD_E_ItemAdded {
            get {
                return ResourceManager.GetString("LD_E_ItemAdded", resourceCulture);
            }
        }
        
        internal static string LD_E_ItemInserted {
            get {
                return ResourceManager.GetString("LD_E_ItemInserted", resourceCulture);
            }
        }
        
        internal static string LD_E_ItemRemoved {
            get {
                return ResourceManager.GetString("LD_E_ItemRemoved", resourceCulture);
            }
        }
        
        internal static string LD_E_SelectedIndexChanged {
            get {
                return ResourceManager.GetString("LD_E_SelectedIndexChanged", resourceCulture);
            }
        }

        internal static string LD_P_AltText {
            get {
                return ResourceManager.GetString("LD_P_AltText", resourceCulture);
            }
        }
        
        internal static string LD_P_AltTextField {
            get {
                return ResourceManager.GetString("LD_P_AltTextField", resourceCulture);
            }
        }
        
        internal static string LD_P_CaptionAreaText {
            get {
                return ResourceManager.GetString("LD_P_CaptionAreaText", resourceCulture);
            }
        }
        
        internal static string LD_P_CaptionAreaVisible {
            get {
                return ResourceManager.GetString("LD_P_CaptionAreaVisible", resourceCulture);
            }
        }
        
        internal static string LD_P_CssClass {
            get {
                return ResourceManager.GetString("LD_P_CssClass", resourceCulture);
            }
        }
        
        internal static string LD_P_DisabledCssClass {
            get {
                return ResourceManager.GetString("LD_P_DisabledCssClass", resourceCulture);
            }
        }
        
        internal static string LD_P_EnableDragScrolling {
            get {
                return ResourceManager.GetString("LD_P_EnableDragScrolling", resourceCulture);
            }
        }
        
        internal static string LD_P_Footer {
            get {
                return ResourceManager.GetString("LD_P_Footer", resourceCulture);
            }
        }
        
        internal static string LD_P_Header {
            get {
                return ResourceManager.GetString("LD_P_Header", resourceCulture);
            }
        }
        
        internal static string LD_P_HoverCssClass {
            get {
                return ResourceManager.GetString("LD_P_HoverCssClass", resourceCulture);
            }
        }
        
        internal static string LD_P_HoverUrl {
            get {
                return ResourceManager.GetString("LD_P_HoverUrl", resourceCulture);
            }
        }
        
        internal static string LD_P_HoverUrlField {
            get {
                return ResourceManager.GetString("LD_P_HoverUrlField", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonAltText {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonAltText", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonDisabledImageUrl {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonDisabledImageUrl", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonHoverUrl {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonHoverUrl", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonPressedUrl {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonPressedUrl", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonTooltip {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonTooltip", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonUrl {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonUrl", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageButtonVisible {
            get {
                return ResourceManager.GetString("LD_P_ImageButtonVisible", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageItemBinding {
            get {
                return ResourceManager.GetString("LD_P_ImageItemBinding", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageUrl {
            get {
                return ResourceManager.GetString("LD_P_ImageUrl", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageOrientation {
            get {
                return ResourceManager.GetString("LD_P_ImageOrientation", resourceCulture);
            }
        }
        
        internal static string LD_P_ImageUrlField {
            get {
                return ResourceManager.GetString("LD_P_ImageUrlField", resourceCulture);
            }
        }
        
        internal static string LD_P_Items {
            get {
                return ResourceManager.GetString("LD_P_Items", resourceCulture);
            }
        }
        
        internal static string LD_P_NextButton {
            get {
                return ResourceManager.GetString("LD_P_NextButton", resourceCulture);
            }
        }
        
        internal static string LD_P_PreviousButton {
            get {
                return ResourceManager.GetString("LD_P_PreviousButton", resourceCulture);
            }
        }
        
        internal static string LD_P_ScrollAnimation {
            get {
                return ResourceManager.GetString("LD_P_ScrollAnimation", resourceCulture);
            }
        }
        
        internal static string LD_P_Selected {
            get {
                return ResourceManager.GetString("LD_P_Selected", resourceCulture);
            }
        }
        
        internal static string LD_P_SelectedCssClass {
            get {
                return ResourceManager.GetString("LD_P_SelectedCssClass", resourceCulture);
            }
        }
        
        internal static string LD_P_WrapAround {
            get {
                return ResourceManager.GetString("LD_P_WrapAround", resourceCulture);
            }
        }
        
        internal static string LD_P_ScrollToAlignment {
            get {
                return ResourceManager.GetString("LD_P_ScrollToAlignment", resourceCulture);
            }
        }
    }
}
