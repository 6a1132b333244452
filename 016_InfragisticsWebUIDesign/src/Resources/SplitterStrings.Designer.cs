namespace Infragistics.Web.UI.Design.Resources {
    using System.Reflection;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SplitterStrings {
        #pragma warning disable 1591

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SplitterStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infragistics.Web.UI.Design.Resources.SplitterStrings", typeof(SplitterStrings).Assembly);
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
        
        internal static string EditPanes {
            get {
                return ResourceManager.GetString("EditPanes", resourceCulture);
            }
        }
        
        internal static string LD_SplitterAutoPostBackFlags_P_Collapsed {
            get {
                return ResourceManager.GetString("LD_SplitterAutoPostBackFlags_P_Collapsed", resourceCulture);
            }
        }
        
        internal static string LD_SplitterAutoPostBackFlags_P_Expanded {
            get {
                return ResourceManager.GetString("LD_SplitterAutoPostBackFlags_P_Expanded", resourceCulture);
            }
        }
        
        internal static string LD_SplitterAutoPostBackFlags_P_SplitterBarPositionChanged {
            get {
                return ResourceManager.GetString("LD_SplitterAutoPostBackFlags_P_SplitterBarPositionChanged", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_CollapseButtonCssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_CollapseButtonCssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_CollapseNextPaneButton {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_CollapseNextPaneButton", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_CollapsePreviousPaneButton {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_CollapsePreviousPaneButton", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_CssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_CssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_HoverCssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_HoverCssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_PressedCssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_PressedCssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_ShadowCssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_ShadowCssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_ShadowLimitCssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_ShadowLimitCssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterBar_P_ThicknessCssClass {
            get {
                return ResourceManager.GetString("LD_SplitterBar_P_ThicknessCssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterButton_P_CollapseAltText {
            get {
                return ResourceManager.GetString("LD_SplitterButton_P_CollapseAltText", resourceCulture);
            }
        }
        
        internal static string LD_SplitterButton_P_CollapseImageHoverUrl {
            get {
                return ResourceManager.GetString("LD_SplitterButton_P_CollapseImageHoverUrl", resourceCulture);
            }
        }
        
        internal static string LD_SplitterButton_P_CollapseImageUrl {
            get {
                return ResourceManager.GetString("LD_SplitterButton_P_CollapseImageUrl", resourceCulture);
            }
        }
        
        internal static string LD_SplitterButton_P_ExpandAltText {
            get {
                return ResourceManager.GetString("LD_SplitterButton_P_ExpandAltText", resourceCulture);
            }
        }
        
        internal static string LD_SplitterButton_P_ExpandImageHoverUrl {
            get {
                return ResourceManager.GetString("LD_SplitterButton_P_ExpandImageHoverUrl", resourceCulture);
            }
        }
        
        internal static string LD_SplitterButton_P_ExpandImageUrl {
            get {
                return ResourceManager.GetString("LD_SplitterButton_P_ExpandImageUrl", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_CollapseButtonMouseOut {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_CollapseButtonMouseOut", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_CollapseButtonMouseOver {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_CollapseButtonMouseOver", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_Collapsed {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_Collapsed", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_Collapsing {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_Collapsing", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_Expanded {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_Expanded", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_Expanding {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_Expanding", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarMouseDown {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarMouseDown", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarMouseOut {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarMouseOut", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarMouseOver {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarMouseOver", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarMouseUp {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarMouseUp", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarMoving {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarMoving", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarPositionChanged {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarPositionChanged", resourceCulture);
            }
        }
        
        internal static string LD_SplitterClientEvents_P_SplitterBarPositionChanging {
            get {
                return ResourceManager.GetString("LD_SplitterClientEvents_P_SplitterBarPositionChanging", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddHorizontalTo2nd {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddHorizontalTo2nd", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddHorizontalTo3rd {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddHorizontalTo3rd", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddHorizontalTo4th {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddHorizontalTo4th", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddHorizontalToLeft {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddHorizontalToLeft", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddHorizontalToRight {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddHorizontalToRight", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddVerticalTo2nd {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddVerticalTo2nd", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddVerticalTo3rd {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddVerticalTo3rd", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddVerticalTo4th {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddVerticalTo4th", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddVerticalToBottom {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddVerticalToBottom", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_AddVerticalToTop {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_AddVerticalToTop", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_DescriptionCategory {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_DescriptionCategory", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_Horizontal {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_Horizontal", resourceCulture);
            }
        }
        
        internal static string LD_SplitterDesigner_Vertical {
            get {
                return ResourceManager.GetString("LD_SplitterDesigner_Vertical", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_Collapsed {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_Collapsed", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_CollapsedDirection {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_CollapsedDirection", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_CssClass {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_CssClass", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_Locked {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_Locked", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_MaxSize {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_MaxSize", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_MinSize {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_MinSize", resourceCulture);
            }
        }
        
        internal static string LD_SplitterPane_P_Size {
            get {
                return ResourceManager.GetString("LD_SplitterPane_P_Size", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_E_Collapsed {
            get {
                return ResourceManager.GetString("LD_WebSplitter_E_Collapsed", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_E_Expanded {
            get {
                return ResourceManager.GetString("LD_WebSplitter_E_Expanded", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_E_SplitterBarPositionChanged {
            get {
                return ResourceManager.GetString("LD_WebSplitter_E_SplitterBarPositionChanged", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_E_SplitterPaneSizeChanged {
            get {
                return ResourceManager.GetString("LD_WebSplitter_E_SplitterPaneSizeChanged", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_AutoPostBackFlags {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_AutoPostBackFlags", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_DynamicResize {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_DynamicResize", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_Orientation {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_Orientation", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_PaneCssClass {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_PaneCssClass", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_Panes {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_Panes", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_ResizeWithBrowser {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_ResizeWithBrowser", resourceCulture);
            }
        }
        
        internal static string LD_WebSplitter_P_SplitterBar {
            get {
                return ResourceManager.GetString("LD_WebSplitter_P_SplitterBar", resourceCulture);
            }
        }
    }
}
