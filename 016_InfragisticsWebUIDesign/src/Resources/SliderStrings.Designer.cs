namespace Infragistics.Web.UI.Design.Resources {
    using System.Reflection;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SliderStrings {
        #pragma warning disable 1591

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SliderStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infragistics.Web.UI.Design.Resources.SliderStrings", typeof(SliderStrings).Assembly);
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
        
        internal static string LD_SliderDesigner_DescriptionCategory {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_DescriptionCategory", resourceCulture);
            }
        }
        
        internal static string LD_SliderDesigner_MaxValue {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_MaxValue", resourceCulture);
            }
        }
        
        internal static string LD_SliderDesigner_MaxValueDescription {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_MaxValueDescription", resourceCulture);
            }
        }
        
        internal static string LD_SliderDesigner_MinValue {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_MinValue", resourceCulture);
            }
        }
        
        internal static string LD_SliderDesigner_MinValueDescription {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_MinValueDescription", resourceCulture);
            }
        }
        
        internal static string LD_SliderDesigner_Orientation {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_Orientation", resourceCulture);
            }
        }
        
        internal static string LD_SliderDesigner_OrientationDescription {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_OrientationDescription", resourceCulture);
            }
        }

        internal static string LD_SliderDesigner_Properties {
            get {
                return ResourceManager.GetString("LD_SliderDesigner_Properties", resourceCulture);
            }
        }
    }
}
