namespace Infragistics.Web.UI.Design.Resources {
    using System.Reflection;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MonthCalendarStrings {
        #pragma warning disable 1591

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal MonthCalendarStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infragistics.Web.UI.Design.Resources.MonthCalendarStrings", typeof(MonthCalendarStrings).Assembly);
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
        
        internal static string LD_MonthCalendarDesigner_AutoPostBack {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_AutoPostBack", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_AutoPostBackDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_AutoPostBackDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ChangeMonthToDateClicked {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ChangeMonthToDateClicked", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ChangeMonthToDateClickedDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ChangeMonthToDateClickedDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_DayNameFormat {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_DayNameFormat", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_DayNameFormatDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_DayNameFormatDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_EnableWeekNumbers {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_EnableWeekNumbers", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_EnableWeekNumbersDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_EnableWeekNumbersDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_FirstDayOfWeek {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_FirstDayOfWeek", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_FirstDayOfWeekDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_FirstDayOfWeekDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_HideOtherMonthDays {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_HideOtherMonthDays", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_HideOtherMonthDaysDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_HideOtherMonthDaysDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_NextPrevFormat {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_NextPrevFormat", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_NextPrevFormatDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_NextPrevFormatDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_Properties {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_Properties", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ReadOnly {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ReadOnly", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ReadOnlyDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ReadOnlyDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_SelectionType {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_SelectionType", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_SelectionTypeDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_SelectionTypeDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ShowFooter {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ShowFooter", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ShowFooterDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ShowFooterDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ShowHeader {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ShowHeader", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ShowHeaderDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ShowHeaderDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ShowNextPrevMonth {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ShowNextPrevMonth", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_ShowNextPrevMonthDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_ShowNextPrevMonthDescription", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_VisibleDayNames {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_VisibleDayNames", resourceCulture);
            }
        }
        
        internal static string LD_MonthCalendarDesigner_VisibleDayNamesDescription {
            get {
                return ResourceManager.GetString("LD_MonthCalendarDesigner_VisibleDayNamesDescription", resourceCulture);
            }
        }
        
        internal static string LS_MonthCalendarDesigner_InitializeException {
            get {
                return ResourceManager.GetString("LS_MonthCalendarDesigner_InitializeException", resourceCulture);
            }
        }
    }
}
