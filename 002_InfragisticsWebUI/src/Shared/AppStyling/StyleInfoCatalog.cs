/*
 * Builds and caches the style descriptions for a family of web controls. Each control gets an
 * AppStyleInfo made of an ordered RoleInfo array, and the nested *Roles enums give the position of
 * each role in that array. GetAppStyleInfo(int) builds a description on first request through one
 * private Create method and stores it in the static catalog array, so later calls and the name and
 * file-name lookups reuse the same object. Many roles pass a SharedRoles index as their second
 * RoleInfo argument, and GetBaseRoleName turns such an index into a name, building the Shared
 * description first if needed. The grid and combo descriptions also carry CSS selectors written
 * around SelectorStyleSetNamePlaceHolder, and the combo description starts from the grid's roles.
 */
using System.ComponentModel;

namespace Infragistics.WebUI.Shared.AppStyling
{
    /// <summary>
    /// Has only a private constructor and static members, so it is used through its static methods
    /// alone; the nested enums and the constants give role positions and role names for every
    /// control it describes.
    /// </summary>
    public sealed class StyleInfoCatalog
    {
        /// <summary>
        /// Read each time a Create method joins a selector string, not when the class loads, and
        /// the result is then cached in catalog; assigning a new value changes only descriptions
        /// not yet built. Example: with the value "xxx" the grid Item selector begins
        /// "TBODY.igtbl_xxxItem TR TD".
        /// </summary>
        public static string SelectorStyleSetNamePlaceHolder = "xxx"; // A constant prefix string to indicate where new StyleSetName is to be inserted in the selectors. 

        /// <summary>
        /// Role names for the Shared description; other Create methods reuse the same constants, so
        /// a control role carries the same text as the shared role whose index it passes, for
        /// example the grid role "Item" passing SharedRoles.Item.
        /// </summary>
        private const string Shared_Control = "Control";
        private const string Shared_Button = "Button";
        private const string Shared_ButtonHover = "ButtonHover";
        private const string Shared_ButtonPressed = "ButtonPressed";
        private const string Shared_ButtonDisabled = "ButtonDisabled";
        private const string Shared_Hover = "Hover";
        private const string Shared_Selected = "Selected";
        private const string Shared_Disabled = "Disabled";
        private const string Shared_Header = "Header";
        private const string Shared_Footer = "Footer";
        private const string Shared_Item = "Item";
        private const string Shared_Alt = "Alt";
        private const string Shared_DropDown = "DropDown";
        private const string Shared_EditWithButtons = "EditWithButtons";
        private const string Shared_Edit = "Edit";
        private const string Shared_EditInContainer = "EditInContainer";
        private const string Shared_EditSelected = "EditSelected";

        /// <summary>
        /// Positions of the entries built by CreateSharedStyleInfo, in the same order; other
        /// controls pass these numbers as the second RoleInfo argument, and GetBaseRoleName maps
        /// them back to names, so (int)SharedRoles.ButtonHover, which is 3, yields "ButtonHover".
        /// Adding a member anywhere but the end shifts every later index used throughout this
        /// class. The shared array has one more entry, "Body", with no member here.
        /// </summary>
        public enum SharedRoles
        {
            Control = 0,
            Item = 1,
            ButtonNormal = 2,
            ButtonHover = 3,
            ButtonPressed = 4,
            ButtonDisabled = 5,
            HoverState = 6,
            SelectedState = 7,
            DisabledState = 8,
            Header = 9,
            Footer = 10,
            EditWithButtons = 11,
            EditField = 12,
            EditInContainer = 13,
            AlternateItem = 14,
            DropDown = 15,
            EditSelected = 16,
        }

        #region WebCalendar

        /// <summary>
        /// Role names first used by the calendar; Calendar_OtherMonthDay, Calendar_WeekendDay,
        /// Calendar_TodayDay and Calendar_WeekNumber also appear in the month view and calendar
        /// view arrays.
        /// </summary>
        const string Calendar_Calendar = "Calendar";
        const string Calendar_Day = "Day";
        const string Calendar_OtherMonthDay = "OtherMonthDay";
        const string Calendar_WeekendDay = "WeekendDay";
        const string Calendar_WeekendDayMajor = "WeekendDayMajor";
        const string Calendar_SelectedDay = "SelectedDay";
        const string Calendar_TodayDay = "TodayDay";
        const string Calendar_DOW = "DOW";
        const string Calendar_NextPrev = "NextPrev";
        const string Calendar_WeekNumber = "WeekNumber";

        /// <summary>
        /// Indexes the array from CreateWebCalendarStyleInfo member for member. Some member names
        /// differ from the role text they index: PrevNext holds "NextPrev", Title holds the shared
        /// "Header" role and OtherDay holds "OtherMonthDay".
        /// </summary>
        public enum CalendarRoles
        {
            Control = 0,
            DOW,
            Day,
            PrevNext,
            Footer,
            Title,
            DropDown,
            TodayDay,
            SelectedDay,
            OtherDay,
            WeekendDay,
            WeekendDayMajor,
            Calendar,
            WeekNumber
        }
        #endregion 

        #region WebListBar
        /// <summary>
        /// ListBar_GroupButton and ListBar_GroupButtonHover have the same text as Shared_Button and
        /// Shared_ButtonHover; CreateWebListBarStyleInfo uses the Shared constants for those two
        /// roles and ListBar_GroupButtonSelected for the third.
        /// </summary>
        const string ListBar_Control_Exp = "Control_Exp";
        const string ListBar_Group = "Group";
        const string ListBar_Item = "Item";
        const string ListBar_ItemSelected = "ItemSelected";
        const string ListBar_ItemHover = "ItemHover";
        const string ListBar_Group_Exp = "Group_Exp";
        const string ListBar_Item_Exp = "Item_Exp";
        const string ListBar_ItemSelected_Exp = "ItemSelected_Exp";
        const string ListBar_ItemHover_Exp = "ItemHover_Exp";
        const string ListBar_GroupButton = "Button";
        const string ListBar_GroupButtonSelected = "ButtonSelected";
        const string ListBar_GroupButtonHover = "ButtonHover";
        const string ListBar_HeaderHover = "HeaderHover";
        const string ListBar_HeaderCollapsed = "HeaderCollapsed";
        const string ListBar_HeaderExpanded = "HeaderExpanded";

        /// <summary>
        /// Matches the list bar array entry for entry; Control_Exp sits last at 15 instead of next
        /// to the other _Exp roles, so its array entry must also stay last.
        /// </summary>
        public enum ListBarRoles
        {
            Control = 0,
            Group,
            Item,
            ItemSelected,
            ItemHover,
            Group_Exp,
            Item_Exp,
            ItemSelected_Exp,
            ItemHover_Exp,
            GroupButton,
            GroupButtonSelected,
            GroupButtonHover,
            HeaderHover,
            HeaderCollapsed,
            HeaderExpanded,
            Control_Exp
        }
        #endregion 

        #region WebDateChooser

        /// <summary>
        /// Same text as Calendar_Calendar; it names the date chooser role at position 2.
        /// </summary>
        const string DateChooser_Calendar = "Calendar";

        /// <summary>
        /// Positions in the date chooser's five-entry array; Control indexes the role named
        /// "EditWithButtons" and Edit indexes "EditInContainer", so these member names do not
        /// repeat the role text.
        /// </summary>
        public enum DateChooserRoles
        {
            Control = 0,
            Edit,
            Calendar,
            Button,
            ButtonHover,
        }
        #endregion

        #region WebTree

        /// <summary>
        /// Names for the tree's own roles; its state roles take the Shared constants instead.
        /// </summary>
        const string Tree_Island = "Island";
        const string Tree_Node = "Node";
        const string Tree_Parent = "Parent";
        const string Tree_Leaf = "Leaf";
        const string Tree_Root = "Root";

        /// <summary>
        /// Same order as the ten entries of CreateWebTreeStyleInfo; Selected, like Node, passes
        /// SharedRoles.Item as its shared index.
        /// </summary>
        public enum TreeRoles
        {
            Control = 0,
            Island, // = "Island", = this.AppStyle.RoleInfo[(int)TreeRoles.Island].RoleName;
            Node,  // = "Node";
            Parent,  // = "Parent";
            Leaf,  // = "Leaf";
            Root,  // = "Root";
            Disabled,  // = "Disabled";
            Hover,  // = "Hover";
            Edit,  // = "Edit";
            Selected,  // = "Selected";
        }
        #endregion

        #region WebMenu

        /// <summary>
        /// Menu-only role names; the menu's Item, Header, Hover and Disabled roles reuse Shared
        /// constants.
        /// </summary>
        const string Menu_Island = "Island";
        const string Menu_Parent = "Parent";
        const string Menu_Leaf = "Leaf";
        const string Menu_TopLevelLeaf = "TopLevelLeaf";
        const string Menu_TopLevelParent = "TopLevelParent";
        const string Menu_Separator = "Separator";
        const string Menu_TopLevelHover = "TopLevelHover";
        const string Menu_TopSelected = "TopSelected";

        /// <summary>
        /// Order of the thirteen menu entries; TopSelected indexes the role that passes
        /// SharedRoles.SelectedState, while Hover indexes the role named "Hover" passing
        /// SharedRoles.HoverState.
        /// </summary>
        public enum MenuRoles
        {
            Control = 0,
            Island,
            Item,
            Leaf,
            Parent,
            TopLevelLeaf,
            TopLevelParent,
            Header,
            Separator,
            Hover,
            TopLevelHover,
            TopSelected,
            Disabled,
        }
        #endregion

        #region WebGrid

       
        /// <summary>
        /// Grid-only role names; most are also written inside the grid selector strings, where they
        /// follow "igtbl_" and the placeholder, as in "TH.igtbl_xxxFxdHeader".
        /// </summary>
        const string Grid_Label = "Label";
        const string Grid_ExpArea = "ExpArea";
        const string Grid_GrpItem = "GrpItem";
        const string Grid_DropDownSel = "DropDownSel";
        const string Grid_FxdCell = "FxdCell";
        const string Grid_FxdHeader = "FxdHeader";
        const string Grid_FxdFooter = "FxdFooter";
        const string Grid_PagerArea = "PagerArea";
        const string Grid_PageCurrent = "PageCurrent";
        const string Grid_PageLink = "PageLink";
        const string Grid_ActiveBorder_TopBottom = "ActiveBorderTopBottom";
        const string Grid_ActiveBorder_Left = "ActiveBorderLeft";
        const string Grid_ActiveBorder_Right = "ActiveBorderRight";
        const string Grid_GroupByBox = "GroupByBox";
        const string Grid_GroupBandLabel = "GroupBandLabel";
        const string Grid_AddNewBox = "AddNewBox";
        const string Grid_FilterOperandButton = "FilterOperandButton";
        const string Grid_FilterDropDown = "FilterDropDown";
        const string Grid_FilterOperandDropDown = "FilterOperandDropDown";

        /// <summary>
        /// Indexes the 28 entries built by CreateWebGridStyleInfo and is used directly by
        /// CreateWebComboStyleInfo to switch grid roles off. Position 6, RowSelector, holds the
        /// role named "Label", position 7, ExpansionArea, holds "ExpArea" and position 11,
        /// DropDownHighlight, holds "DropDownSel".
        /// </summary>
        public enum GridRoles
        { 
            Control = 0,
            Item, 
            AlternateItem, 
            Selected, 
            Header, 
            Footer, 
            RowSelector,
            ExpansionArea,
            GroupItem,
            EditField,
            DropDown,
            DropDownHighlight,
            Button,
            FixedCell,
            FixedHeader,
            FixedFooter,
	        PagerArea,
            PageCurrent,
            PageLink,
            ActiveBorderTopBottom,
            ActiveBorderLeft,
            ActiveBorderRight,
            GroupByBox,
            GroupBandLabel,
            AddNewBox,
            FilterOperandButton,
            FilterDropDown,
            FilterOperandDropDown,

            /// <summary>
            /// Equals 28, the number of grid roles; ComboRoles starts its members at this number so
            /// the combo array keeps every grid position unchanged.
            /// </summary>
            Length
        };

        /// <summary>
        /// Numbers passed as the fourth RoleInfo argument of the grid roles. They are not declared
        /// in ascending order and several repeat (HeaderOverride, Label, ExpArea, GrpItem,
        /// FixedHeader and GroupBandLabel are all 300), so turning a number back into this enum
        /// cannot tell those names apart. EditorBrowsableState.Never hides the enum from editor
        /// completion lists.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enum GridPriorities
        {
            Control = 50,
            Item = 100,
            AltItem = 150,
            Header = 200,
            Footer = 250,
            DropDown = 350,
            DropDownSel = 375,
            Selection = 400,
            ControlOverride = 75,
            ItemOverride = 125,
            AltItemOverride = 175,
            HeaderOverride = 300,
            FooterOverride = 325,
            Default = 900,
            Low = 0,
            High = 1000,
            Label = 300,
            ExpArea = 300,
            GrpItem = 300,
            FixedCell = 175,
            FixedHeader = 300,
            FixedFooter = 325,
            PagerArea = 75,
            PageCurrent = 75,
            PageLink = 75,
            ActiveBorder = 900,
            GroupByBox = 75,
            GroupBandLabel = 300,
            AddNewBox = 75,
            FilterOperandButton = 125,
            FilterDropDown = 125,
            FilterOperandDropDown = 125,
        }

        #endregion
        
        #region WebCombo
        
        /// <summary>
        /// Members start at 28, GridRoles.Length, because the combo array is the grid array with
        /// two roles appended: positions 0 to 27 keep their GridRoles meaning, and Length here is
        /// 30, the size CreateWebComboStyleInfo allocates.
        /// </summary>
        public enum ComboRoles
        {
            EditWithButtons = 28,
            EditSelected = 29,
           
            Length
        };

        /// <summary>
        /// Priorities for the two combo-only roles; EditWithButtons uses 50, the same number as
        /// GridPriorities.Control, and EditSelected uses 400, the same as GridPriorities.Selection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enum ComboPriorities
        {
            EditWithButtons = 50,
            EditSelected = 400,
            Default = 900,
            Low = 0,
            High = 1000,
        }

        #endregion
       
        #region WebTab

        /// <summary>
        /// Control_Outer has no orientation suffix; the tab-state names below are completed in
        /// CreateWebTabStyleInfo with an orientation suffix and optionally "_Rounded" or "_Edge".
        /// </summary>
        const string Tab_Control_Outer = "Control_Outer";

        const string Tab_DefaultTab = "DefaultTab";
        const string Tab_HoverTab = "HoverTab";
        const string Tab_SelectedTab = "SelectedTab";
        const string Tab_DisabledTab = "DisabledTab";
        const string Tab_Separator = "Separator";
        
        /// <summary>
        /// Suffixes joined onto tab role names. For the bottom orientation "DefaultTab" becomes
        /// "DefaultTab_Bottom", its rounded form "DefaultTab_Bottom_Rounded" and its edge form
        /// "DefaultTab_Bottom_Edge".
        /// </summary>
        const string Tab_SuffixTop = "_Top";
        const string Tab_SuffixBottom = "_Bottom";
        const string Tab_SuffixLeft = "_Left";
        const string Tab_SuffixRight = "_Right";
        const string Tab_SuffixRounded = "_Rounded";
        const string Tab_SuffixEdge = "_Edge";

        /// <summary>
        /// Explicit values matching the sixteen entries of CreateWebTabStyleInfo; Content indexes
        /// the entry named "Control", and the four ScrollButton members index the Shared-button
        /// roles at the end.
        /// </summary>
        public enum TabRoles
        {
            Content = 0,
            Control_Outer = 1,
            DefaultTab = 2,
            HoverTab = 3,
            SelectedTab = 4,
            DisabledTab = 5,
            Separator = 6,
            RoundedDefaultTab = 7,
            RoundedHoverTab = 8,
            RoundedSelectedTab = 9,
            RoundedDisabledTab = 10,
            RoundedTabEdge = 11,
            ScrollButtonNormal = 12,
            ScrollButtonHover = 13,
            ScrollButtonPressed = 14,
            ScrollButtonDisabled = 15,
        }
        #endregion

        #region WebToolbar

        /// <summary>
        /// Toolbar_Control has the same text as Shared_Control; Label, TextBox and Separator are
        /// the toolbar's own roles.
        /// </summary>
        const string Toolbar_Label = "Label";
        const string Toolbar_Separator = "Separator";
        const string Toolbar_Control = "Control";
        const string Toolbar_TextBox = "TextBox";

        /// <summary>
        /// Order of the eight toolbar entries; Label, TextBox and Separator all pass
        /// SharedRoles.Item and share priority 60.
        /// </summary>
        public enum ToolbarRoles
        {
            Control = 0,
            Item,
            Button,
            ButtonHover,
            ButtonPressed,
            Label,
            TextBox,
            Separator,
        }
        #endregion

        #region WebNavBar

        /// <summary>
        /// Same text as Shared_Control; the nav bar's first role is built from it.
        /// </summary>
        const string NavBar_Control = "Control";

        /// <summary>
        /// Order of the five nav bar entries; Item through ButtonPressed pass priorities 10, 20, 30
        /// and 40.
        /// </summary>
        public enum NavbarRoles
        {
            Control = 0,
            Item,
            Button,
            ButtonHover,
            ButtonPressed,
        }
        #endregion
		
		#region WebWeekView

		/// <summary>
		/// Names used by the week, month, day and calendar views; each of those Create methods
		/// builds its own array from them, so changing one text renames that role in every view
		/// that uses it.
		/// </summary>
		const string WeekView_Control = "Control";
		const string WeekView_CaptionHeader = "CaptionHeader";
		const string WeekView_NavigationButton = "NavigationButton";
		const string WeekView_DayHeader = "DayHeader";
		const string WeekView_TodayHeader = "TodayHeader";
        const string WeekView_ActiveDayHeader = "ActiveDayHeader";
		const string WeekView_Day = "Day";
        const string WeekView_DayArea = "DayArea";
        const string WeekView_ActiveDay = "ActiveDay";
		const string WeekView_Appointment = "Appointment";
		const string WeekView_SelectedAppointment = "SelectedAppointment";
        const string WeekView_ReminderIcon = "ReminderIcon";
		const string WeekView_AllDayEvent = "AllDayEvent";
		const string WeekView_MultiDayEventArrowLeft = "MultiDayEventArrowLeft";
		const string WeekView_MultiDayEventArrowRight = "MultiDayEventArrowRight";
		const string WeekView_Resource = "Resource";
		const string WeekView_ResourceButton = "ResourceButton";
		const string WeekView_ResourceButtonActive = "ResourceButtonActive";
		const string WeekView_FadedAppointment = "FadedAppointment";

		/// <summary>
		/// Order of the nineteen week view entries; Today has no constant and is built from the
		/// literal "Today", and DayArea is last in the array although its constant is listed
		/// earlier.
		/// </summary>
		public enum WeekViewRoles
		{
			Control = 0,
			CaptionHeader,
			DayHeader,
			TodayHeader,
            ActiveDayHeader,
			Day,
			ActiveDay,
			Today,
			Appointment,
			SelectedAppointment,
			AllDayEvent,
			NavigationButton,
			MultiDayEventArrowLeft,
			MultiDayEventArrowRight,
			Resource,
			ResourceButton,
			ResourceButtonActive,
			FadedAppointment,
			DayArea
		}

		#endregion

		#region WebMonthView
        /// <summary>
        /// Covers the first 24 entries of the month view array; the 25th entry,
        /// "PreviousButtonArea", has no member here and sits at position 24.
        /// </summary>
        public enum MonthViewRoles
        {
            Control = 0,
            CaptionHeader,
            DayHeader,
            TodayHeader,
            ActiveDayHeader,
            Day,
            ActiveDay,
            Today,
            Appointment,
            SelectedAppointment,
            AllDayEvent,
            NavigationButton,
            MultiDayEventArrowLeft,
            MultiDayEventArrowRight,
            Resource,
            ResourceButton,
            ResourceButtonActive,
            FadedAppointment,
            WeekNumber,
            MonthDayOfWeekHeader,
            OtherMonthDayHeader,
            OtherMonthDay,
            CompressedDay,
            OtherCompressedDay,
        }
        #endregion

        #region WebDayView

        /// <summary>
        /// Order of the 28 day view entries; roles without a constant, such as TimeSlotLabel, are
        /// written as string literals in CreateWebDayViewStyleInfo.
        /// </summary>
        public enum DayViewRoles
        {
          Control = 0,
          CaptionHeader,
          DayHeader,
          TodayHeader,
          TimeSlotLabel,
          TimeSlotLabelMinutes,
          AllDayEventArea,
          AllDayEvent,
          AllDayEventSelected,
          AllDayEventAreaSelected,
          NonWorkingTimeSlot,
          WorkingTimeSlot,
          Appointment,
          ActivityHover,
          SelectedAppointment,
          ActivityEdge,
          ActivityEdgeLeft,
          ActivityEdgeBusy,
          ActivityEdgeTentative,
          ActivityEdgeOutofOffice,
          ActivityEdgeFree,
          NavigationButton,
          MultiDayEventArrowLeft,
          MultiDayEventArrowRight,
          FadedAppointment ,
          Resource ,
          ResourceButton ,
          ResourceButtonActive ,
        }
        #endregion

        #region WebCalendarView

        /// <summary>
        /// Order of the twelve calendar view entries; ActiveDay indexes the role that passes
        /// SharedRoles.SelectedState, while TodayDay and ActivityDay pass -1.
        /// </summary>
        public enum CalendarViewRoles
        {
            Control,
            CaptionHeader,
            DayHeader,
            Day,
            WeekendDay,
            OtherMonthDay,
            TodayDay,
            ActivityDay,
            ActiveDay,
            Footer,
            DropDown,
            NavigationButton,
        }

        #endregion

        #region WebTextEdit
        /// <summary>
        /// Order of the seven text edit entries; ControlWithButtons indexes "EditWithButtons" and
        /// ControlWithoutButtons indexes "Edit".
        /// </summary>
        public enum TextEditRoles
        {
            ControlWithButtons = 0,
            ControlWithoutButtons,
            Button,
            ButtonHover,
            ButtonPressed,
            ButtonDisabled,
            EditInContainer
        }
        #endregion

        #region WebSpellCheckerDialog
        /// <summary>
        /// Order of the sixteen spell checker entries, whose role names are literals equal to these
        /// member names.
        /// </summary>
        public enum WebSpellCheckerDialogRoles
        {
            Wrapper = 0,
            DocumentTextPanel,
            Button,
            IgnoreButton,
            IgnoreAllButton,
            ChangeButton,
            ChangeAllButton,
            FinishButton,
            AddButton,
            ChangeToBox,
            Suggestions,
            Label,
            ChangeToLabel,
            SuggestionsLabel,
            NotFoundLabel,
            BadWord
        }
        #endregion

        #region WebSchedule

        /// <summary>
        /// Eleven positions; ResourceStyle1 to ResourceStyle10 index the roles named "R1" to "R10",
        /// and position 0 comes before them.
        /// </summary>
        public enum WebScheduleRoles
        {
            ControlNotUsed = 0,
            ResourceStyle1,
            ResourceStyle2,
            ResourceStyle3,
            ResourceStyle4,
            ResourceStyle5,
            ResourceStyle6,
            ResourceStyle7,
            ResourceStyle8,
            ResourceStyle9,
            ResourceStyle10
        }
        #endregion

        #region WebPanel

        /// <summary>
        /// Order of the six panel entries; the three header members index roles named with the list
        /// bar header constants.
        /// </summary>
        public enum WebPanelRoles
        {
            Control = 0,
            GroupBoxControl,
            Panel,
            HeaderExpanded,
            HeaderCollapsed,
            HeaderHover,
        }
      
        #endregion

        /// <summary>
        /// Private, so no instance can be made; the only state is the static catalog array.
        /// </summary>
        private StyleInfoCatalog() { }

        /// <summary>
        /// Returns the Shared role name at baseRoleIndex. The Shared description is built before
        /// the -1 test, so even a call that returns null leaves it cached. Any other index goes
        /// straight into the Shared RoleInfo array, whose entries run from 0 to 17: the seventeen
        /// SharedRoles plus "Body". Example: 16 gives "EditSelected" and 17 gives "Body".
        /// </summary>
        public static string GetBaseRoleName(int baseRoleIndex)
        {
            // GetAppStyleInfo stores what it builds in catalog, which is why the return value can
            // be ignored and catalog read directly below.
            if (catalog[(int)StyleInfoNames.Shared] == null)
                GetAppStyleInfo((int)StyleInfoNames.Shared);
            
            // -1 is the number the Create methods pass as the second RoleInfo argument for roles
            // with no SharedRoles entry; it maps to null instead of a name.
            if (baseRoleIndex == -1)
                return null;

            return catalog[(int)StyleInfoNames.Shared].RoleInfo[baseRoleIndex].RoleName;
        }

        /// <summary>
        /// Forwards the enum's number to the int overload, so both overloads share one cache.
        /// </summary>
        public static AppStyleInfo GetAppStyleInfo(StyleInfoNames styleInfoIndex)
        {
            return GetAppStyleInfo((int)styleInfoIndex);
        }
        /// <summary>
        /// Returns the cached description for a slot or builds it on first use. Numbers outside the
        /// array give null, and so do in-range numbers no case handles; neither result is stored,
        /// so such a slot is examined again on every call. The switch has 22 cases, matching the
        /// array length.
        /// </summary>
        public static AppStyleInfo GetAppStyleInfo(int styleInfoIndex)
        {
            if (styleInfoIndex < 0 || styleInfoIndex >= catalog.Length) return null;

            // fetch from cache
            //
            AppStyleInfo s = catalog[styleInfoIndex];
            // A non-null slot was built earlier and is returned as is, so every caller shares one
            // object per slot.
            if (s != null) return s;

            // create the style info if required.
            //
            switch (styleInfoIndex)
            {
                case (int)StyleInfoNames.Shared:
                    // The assignment expression stores the new object in catalog and returns it in
                    // one step; without the store each call would rebuild, and GetBaseRoleName,
                    // which reads catalog after calling here, would find nothing.
                    return catalog[styleInfoIndex] = CreateSharedStyleInfo();
                case (int)StyleInfoNames.WebGrid:
                    return catalog[styleInfoIndex] = CreateWebGridStyleInfo();
				case (int)StyleInfoNames.WebCombo:
					// CreateWebComboStyleInfo requests the grid slot, so this one call can fill
					// two slots.
					return catalog[styleInfoIndex] = CreateWebComboStyleInfo();
                case (int)StyleInfoNames.WebTab:
                    // The four tab slots share one factory; the numbers 0 to 3 pick the _Top,
                    // _Bottom, _Left and _Right suffixes.
                    return catalog[styleInfoIndex] = CreateWebTabStyleInfo(0);
                case (int)StyleInfoNames.WebTab_Bottom:
                    return catalog[styleInfoIndex] = CreateWebTabStyleInfo(1);
                case (int)StyleInfoNames.WebTab_Left:
                    return catalog[styleInfoIndex] = CreateWebTabStyleInfo(2);
                case (int)StyleInfoNames.WebTab_Right:
                    return catalog[styleInfoIndex] = CreateWebTabStyleInfo(3);
                case (int)StyleInfoNames.WebTree:
                    return catalog[styleInfoIndex] = CreateWebTreeStyleInfo();
                case (int)StyleInfoNames.WebMenu:
                    return catalog[styleInfoIndex] = CreateWebMenuStyleInfo();
                case (int)StyleInfoNames.WebCalendar:
                    return catalog[styleInfoIndex] = CreateWebCalendarStyleInfo();
                case (int)StyleInfoNames.WebDateChooser:
                    return catalog[styleInfoIndex] = CreateWebDateChooserStyleInfo();
                case (int)StyleInfoNames.WebTextEdit:
                    return catalog[styleInfoIndex] = CreateWebTextEditStyleInfo();
                case (int)StyleInfoNames.WebSchedule:
                    return catalog[styleInfoIndex] = CreateWebScheduleStyleInfo();
                case (int)StyleInfoNames.WebWeekView:
                    return catalog[styleInfoIndex] = CreateWebWeekViewStyleInfo();
				case (int)StyleInfoNames.WebToolbar:
					return catalog[styleInfoIndex] = CreateWebToolbarStyleInfo();
				case (int)StyleInfoNames.WebNavBar:
					return catalog[styleInfoIndex] = CreateWebNavBarStyleInfo();
				case (int)StyleInfoNames.WebMonthView:
                    return catalog[styleInfoIndex] = CreateWebMonthViewStyleInfo();
                case (int)StyleInfoNames.WebDayView:
                    return catalog[styleInfoIndex] = CreateWebDayViewStyleInfo();
                case (int)StyleInfoNames.WebCalendarView:
                    return catalog[styleInfoIndex] = CreateWebCalendarViewStyleInfo();
                case (int)StyleInfoNames.WebListBar:
                    return catalog[styleInfoIndex] = CreateWebListBarStyleInfo();
                case (int)StyleInfoNames.WebPanel:
                    return catalog[styleInfoIndex] = CreateWebPanelStyleInfo();
                case (int)StyleInfoNames.WebSpellCheckerDialog:
                    return catalog[styleInfoIndex] = CreateWebSpellCheckerDialogStyleInfo();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Walks every slot in index order, building each missing one through GetAppStyleInfo(int),
        /// and returns the first whose StyleInfoName equals styleInfoName by ordinal,
        /// case-sensitive comparison. A search therefore fills the cache up to the match, or all 22
        /// slots when nothing matches.
        /// </summary>
        public static AppStyleInfo GetAppStyleInfo(string styleInfoName)
        {
            for (int i = 0; i < catalog.Length; i++)
            {
                AppStyleInfo styleInfo = catalog[i];
                if (styleInfo == null) styleInfo = GetAppStyleInfo(i);
                if (styleInfo.StyleInfoName == styleInfoName) return styleInfo;
            }
            return null;
        }
        /// <summary>
        /// Same walk as the name search but compares CssFileName; a slot that yields no description
        /// ends the search at once with null, so slots after it are not examined.
        /// </summary>
        public static AppStyleInfo GetAppStyleInfoFromFileName(string fileName)
        {
            for (int i = 0; i < catalog.Length; i++)
            {
                AppStyleInfo si = catalog[i];
                if (si == null) si = GetAppStyleInfo(i);
                if (si == null) return null;
                if (si.CssFileName == fileName) return si;
            }
            return null;
        }

        /// <summary>
        /// One slot per description, all null at first and filled lazily by GetAppStyleInfo(int);
        /// its length bounds the range check there and both search loops.
        /// </summary>
        static AppStyleInfo[] catalog = new AppStyleInfo[22];

        /// <summary>
        /// Builds the base description whose RoleInfo order SharedRoles and GetBaseRoleName index.
        /// </summary>
        private static AppStyleInfo CreateSharedStyleInfo()
        {
            // The first seventeen entries follow SharedRoles order; the eighteenth, "Body", has no
            // SharedRoles member, passes -1 and the third argument "Body", and GetBaseRoleName
            // reaches it only as the number 17.
            RoleInfo[] roleInfos = new RoleInfo[] {             
                new RoleInfo(Shared_Control ), //(int)SharedRoles.Control
                new RoleInfo(Shared_Item),
                new RoleInfo(Shared_Button),
                new RoleInfo(Shared_ButtonHover),
                new RoleInfo(Shared_ButtonPressed),
                new RoleInfo(Shared_ButtonDisabled),
                new RoleInfo(Shared_Hover), // hover state
                new RoleInfo(Shared_Selected), // selected state
                new RoleInfo(Shared_Disabled), // disabled state
                new RoleInfo(Shared_Header),
                new RoleInfo(Shared_Footer),
                new RoleInfo(Shared_EditWithButtons),
                new RoleInfo(Shared_Edit),
                new RoleInfo(Shared_EditInContainer),
                new RoleInfo(Shared_Alt),
                new RoleInfo(Shared_DropDown),
                new RoleInfo(Shared_EditSelected),
                new RoleInfo("Body", -1, "Body")
            };
            AppStyleInfo appStyleInfo = new AppStyleInfo(
                "Shared",
                "ig_shared.css", "ig_",
                 roleInfos);

            return appStyleInfo;
        }

        #region WebTab
        /// <summary>
        /// Builds one tab description per orientation; orient picks a suffix joined onto every
        /// tab-state name, so the four tab slots get different role names but the same structure
        /// and priorities.
        /// </summary>
        private static AppStyleInfo CreateWebTabStyleInfo(int orient)
        {
            string sfx;
            // 0, 1 and 2 pick top, bottom and left; every other number, 3 and any out-of-range
            // value alike, falls to the right suffix.
            switch (orient)
            {
                case 0:
                    sfx = Tab_SuffixTop;
                    break;
                case 1:
                    sfx = Tab_SuffixBottom;
                    break;
                case 2:
                    sfx = Tab_SuffixLeft;
                    break;
                default:
                    sfx = Tab_SuffixRight;
                    break;
            }

            // Rounded names put the orientation suffix first, so orient 2 gives "_Left_Rounded"
            // and role names such as "HoverTab_Left_Rounded".
            string tabrounded = sfx + Tab_SuffixRounded;


            // Hover, selected and disabled variants pass 10, 20 and 30, and the separator 10, in
            // both the square and rounded sets; the scroll buttons pass the Shared button indexes
            // with 1, 2 and 3. The edge entry is built from the square suffix plus "_Edge", not
            // from tabrounded.
            RoleInfo[] roleinfos = new RoleInfo[]  {
                new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared),
                new RoleInfo(Tab_Control_Outer), // Control_Outer

                new RoleInfo(Tab_DefaultTab + sfx), // DefaultTab
                new RoleInfo(Tab_HoverTab + sfx, -1, null, 10), // HoverTab
                new RoleInfo(Tab_SelectedTab + sfx, -1, null, 20), // SelectedTab
                new RoleInfo(Tab_DisabledTab + sfx, -1, null, 30), // DisabledTab
                new RoleInfo(Tab_Separator + sfx, -1, null, 10), // Separator

                new RoleInfo(Tab_DefaultTab + tabrounded), // RoundedDefaultTab
                new RoleInfo(Tab_HoverTab + tabrounded, -1, null, 10), // RoundedHoverTab
                new RoleInfo(Tab_SelectedTab + tabrounded, -1, null, 20), // RoundedSelectedTab
                new RoleInfo(Tab_DisabledTab + tabrounded, -1, null, 30), // RoundedDisabledTab
             
                new RoleInfo(Tab_DefaultTab + sfx + Tab_SuffixEdge), // RoundedTabEdge


                new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal), // ScrollButtonNormal
                new RoleInfo(Shared_ButtonHover, (int)SharedRoles.ButtonHover, null, 1), // ScrollButtonHover
                new RoleInfo(Shared_ButtonPressed, (int)SharedRoles.ButtonPressed, null, 2), // ScrollButtonPressed
                new RoleInfo(Shared_ButtonDisabled, (int)SharedRoles.ButtonDisabled, null, 3), // ScrollButtonDisabled
                

            };
            // All four orientations pass these same three strings, so only the role names inside
            // differ between the tab slots.
            return new AppStyleInfo("UltraWebTab", "ig_tab.css", "igtab_", roleinfos);
        }
        #endregion

        #region WebGrid
        /// <summary>
        /// Builds the grid's 28 roles in GridRoles order. Each passes a GridPriorities number; the
        /// largest used are ActiveBorder (900) and Selection (400), while Edit and Button both
        /// borrow AltItemOverride (175). Roles with a selector spell it out with the "igtbl_"
        /// prefix and the placeholder; the others pass null.
        /// </summary>
        private static AppStyleInfo CreateWebGridStyleInfo()
        {
            // Selectors are comma-separated lists; with "xxx" the Selected role yields
            // "TBODY.igtbl_xxxItem TR.igtbl_xxxSelected TD, TBODY.igtbl_xxxItem TR
            // TD.igtbl_xxxSelected, .igtbl_xxxSelected", matching cells of a selected row, a
            // selected cell and the bare class. The last two entries pass SharedRoles.DropDown, as
            // the DropDown entry does.
            RoleInfo[] roleInfos = new RoleInfo[] {             
                new RoleInfo(Shared_Control, (int)SharedRoles.Control, null, (int)GridPriorities.Control),
                new RoleInfo(Shared_Item, (int)SharedRoles.Item, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TD, THEAD.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TH, TFOOT.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TH, TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TH", (int)GridPriorities.Item),
                new RoleInfo(Shared_Alt, (int)SharedRoles.AlternateItem, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR.igtbl_" + SelectorStyleSetNamePlaceHolder + "Alt TD", (int)GridPriorities.AltItem),
                new RoleInfo(Shared_Selected, (int)SharedRoles.SelectedState, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR.igtbl_" + SelectorStyleSetNamePlaceHolder + "Selected TD, TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TD.igtbl_" + SelectorStyleSetNamePlaceHolder + "Selected, .igtbl_" + SelectorStyleSetNamePlaceHolder + Shared_Selected, (int)GridPriorities.Selection),
                new RoleInfo(Shared_Header, (int)SharedRoles.Header, "THEAD.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH, TFOOT.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH, TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH", (int)GridPriorities.Header),
                new RoleInfo(Shared_Footer, (int)SharedRoles.Footer, "TFOOT.igtbl_" + SelectorStyleSetNamePlaceHolder + "Footer TR TH", (int)GridPriorities.Footer),
                new RoleInfo(Grid_Label, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH.igtbl_" + SelectorStyleSetNamePlaceHolder + "Label", (int)GridPriorities.Label),
                new RoleInfo(Grid_ExpArea, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH.igtbl_" + SelectorStyleSetNamePlaceHolder + "ExpArea, TFOOT.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH.igtbl_" + SelectorStyleSetNamePlaceHolder + "ExpArea", (int)GridPriorities.ExpArea),
                new RoleInfo(Grid_GrpItem, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH.igtbl_" + SelectorStyleSetNamePlaceHolder + "GrpItem", (int)GridPriorities.GrpItem),
                new RoleInfo(Shared_Edit, (int)SharedRoles.EditField, null, (int)GridPriorities.AltItemOverride),
                new RoleInfo(Shared_DropDown, (int)SharedRoles.DropDown, null, (int)GridPriorities.DropDown),
                new RoleInfo(Grid_DropDownSel, -1, null, (int)GridPriorities.DropDownSel),
                new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal, null, (int)GridPriorities.AltItemOverride),
                new RoleInfo(Grid_FxdCell, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TD.igtbl_" + SelectorStyleSetNamePlaceHolder + "FxdCell", (int)GridPriorities.FixedCell),
                new RoleInfo(Grid_FxdHeader, -1, "THEAD.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH.igtbl_" + SelectorStyleSetNamePlaceHolder + "FxdHeader", (int)GridPriorities.FixedHeader),
                new RoleInfo(Grid_FxdFooter, -1, "TFOOT.igtbl_" + SelectorStyleSetNamePlaceHolder + "Header TR TH.igtbl_" + SelectorStyleSetNamePlaceHolder + "FxdFooter", (int)GridPriorities.FixedFooter),
                new RoleInfo(Grid_PagerArea, -1, null, (int)GridPriorities.PagerArea),
                new RoleInfo(Grid_PageCurrent, -1, null, (int)GridPriorities.PageCurrent),
                new RoleInfo(Grid_PageLink, -1, null, (int)GridPriorities.PageLink),
                new RoleInfo(Grid_ActiveBorder_TopBottom, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TD.igtbl_" + SelectorStyleSetNamePlaceHolder + "ActiveBorderTopBottom, .igtbl_" + SelectorStyleSetNamePlaceHolder + Grid_ActiveBorder_TopBottom, (int)GridPriorities.ActiveBorder),
                new RoleInfo(Grid_ActiveBorder_Left, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TD.igtbl_" + SelectorStyleSetNamePlaceHolder + "ActiveBorderLeft, .igtbl_" + SelectorStyleSetNamePlaceHolder + Grid_ActiveBorder_Left, (int)GridPriorities.ActiveBorder),
                new RoleInfo(Grid_ActiveBorder_Right, -1, "TBODY.igtbl_" + SelectorStyleSetNamePlaceHolder + "Item TR TD.igtbl_" + SelectorStyleSetNamePlaceHolder + "ActiveBorderRight, .igtbl_" + SelectorStyleSetNamePlaceHolder + Grid_ActiveBorder_Right, (int)GridPriorities.ActiveBorder),
                new RoleInfo(Grid_GroupByBox, -1, null, (int)GridPriorities.GroupByBox),
                new RoleInfo(Grid_GroupBandLabel, -1, null, (int)GridPriorities.GroupBandLabel),
                new RoleInfo(Grid_AddNewBox, -1, null, (int)GridPriorities.AddNewBox),
                new RoleInfo(Grid_FilterOperandButton, -1, null, (int)GridPriorities.FilterOperandButton),
                new RoleInfo(Grid_FilterDropDown, (int)SharedRoles.DropDown, null, (int)GridPriorities.FilterDropDown),
                new RoleInfo(Grid_FilterOperandDropDown, (int)SharedRoles.DropDown, null, (int)GridPriorities.FilterOperandDropDown),
            };
         
            // The prefix "igtbl_" matches the one written into the selectors above.
            return new AppStyleInfo("WebGrid", "ig_grid.css", "igtbl_", roleInfos);
        }
        #endregion
        #region WebCombo
        /// <summary>
        /// Builds the combo from the grid: it fetches, and builds if needed, the grid description,
        /// copies its 28 roles into a 30-slot array, fills slots 28 and 29 with combo roles, then
        /// marks grid roles the combo does not use as unsupported.
        /// </summary>
        private static AppStyleInfo CreateWebComboStyleInfo()
        {
            // Sized by ComboRoles.Length, 30, so the combo indexes 28 and 29 fit after the grid
            // positions.
            RoleInfo[] roleInfos = new RoleInfo[(int)ComboRoles.Length];
            AppStyleInfo holdAppStyle = GetAppStyleInfo(StyleInfoNames.WebGrid);
            // The bound comes from the grid array, 28 entries; the grid must stay at no more than
            // 28 roles for slots 28 and 29 to remain the combo's, so GridRoles and ComboRoles have
            // to change together.
            for (int i = 0; i < holdAppStyle.RoleInfo.Length; i++)
                roleInfos[i] = holdAppStyle.RoleInfo[i].Clone();

            // Fills the two slots above the copied range with priorities 50 and 400 from
            // ComboPriorities.
            roleInfos[(int)ComboRoles.EditWithButtons] = new RoleInfo(Shared_EditWithButtons, (int)SharedRoles.EditWithButtons, null, (int)ComboPriorities.EditWithButtons);
            roleInfos[(int)ComboRoles.EditSelected] = new RoleInfo(Shared_EditSelected, (int)SharedRoles.EditSelected, null, (int)ComboPriorities.EditSelected);
            // Thirteen copied grid positions get Supported set to false by GridRoles index; the
            // rest, such as Item, Header, the pager and active-border roles, are left as copied.
            roleInfos[(int)GridRoles.DropDown].Supported = false;
            roleInfos[(int)GridRoles.DropDownHighlight].Supported = false;
            roleInfos[(int)GridRoles.Button].Supported = false;
            roleInfos[(int)GridRoles.EditField].Supported = false;
            roleInfos[(int)GridRoles.ExpansionArea].Supported = false;
            roleInfos[(int)GridRoles.FixedCell].Supported = false;
            roleInfos[(int)GridRoles.FixedFooter].Supported = false;
            roleInfos[(int)GridRoles.FixedHeader].Supported = false;
            roleInfos[(int)GridRoles.GroupItem].Supported = false;
            roleInfos[(int)GridRoles.AddNewBox].Supported = false;
            roleInfos[(int)GridRoles.GroupByBox].Supported = false;
            roleInfos[(int)GridRoles.GroupBandLabel].Supported = false;
            roleInfos[(int)GridRoles.FilterOperandButton].Supported = false;


            // Name, stylesheet and the "igcmb_" prefix differ from the grid even though most roles
            // come from it.
            return new AppStyleInfo("WebCombo", "ig_combo.css", "igcmb_", roleInfos);

        }
        #endregion


        #region WebMenu
        private static AppStyleInfo CreateWebMenuStyleInfo()
        {
            // Hover, TopLevelHover and TopSelected share priority 100 and Disabled takes 101, the
            // highest here; the structural roles pass no priority.
            RoleInfo[] roleInfos = new RoleInfo[] { 
                new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared), 
                new RoleInfo(Menu_Island), // = "Island";
                new RoleInfo(Shared_Item, (int)SharedRoles.Item),  // = "Item"
                new RoleInfo(Menu_Leaf),  // = "Leaf";
                new RoleInfo(Menu_Parent),  // = "Parent";             
                new RoleInfo(Menu_TopLevelLeaf),  // = "TopLevelLeaf";                
                new RoleInfo(Menu_TopLevelParent),  // = "TopLevelParent";
                new RoleInfo(Shared_Header, (int)SharedRoles.Header), // = "Header";
                new RoleInfo(Menu_Separator),  // = "Separator";
                new RoleInfo(Shared_Hover, (int)SharedRoles.HoverState, null, 100), // hover state
                new RoleInfo(Menu_TopLevelHover, -1, null, 100),  // = "TopLevelHover";
                new RoleInfo(Menu_TopSelected, (int)SharedRoles.SelectedState, null, 100), // selected state
                new RoleInfo(Shared_Disabled, (int)SharedRoles.DisabledState, null, 101), // disabled state 
                
            };
            AppStyleInfo si = new AppStyleInfo(
                "WebMenu",
                "ig_menu.css", "igmn_",
                roleInfos);

            return si;
        }
        #endregion

        #region WebCalendar
        /// <summary>
        /// Calendar roles in CalendarRoles order. Priorities run from 1 for the control and 2 for
        /// Calendar, through 10 for the common parts, 20 for WeekendDay and WeekNumber, 30 for
        /// OtherMonthDay, 35 for WeekendDayMajor and 50 for TodayDay, up to 100 for SelectedDay.
        /// </summary>
        private static AppStyleInfo CreateWebCalendarStyleInfo() {
			
			RoleInfo[] roleInfos = new RoleInfo[] { 
				
				new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared, null, 1), // Control, top Table element, if ControlStyle is set, this class will be used, otherwise inline style will be set.
                new RoleInfo(Calendar_DOW, (int)SharedRoles.Header, null, 10), // Header for Days of Week.
                new RoleInfo(Calendar_Day, -1, null, 10), // Day.
                new RoleInfo(Calendar_NextPrev, (int)SharedRoles.ButtonNormal, null, 10), // For back-forward.
                new RoleInfo(Shared_Footer, (int)SharedRoles.Footer, null, 10),
                new RoleInfo(Shared_Header, (int)SharedRoles.Header, null, 10),  // For Calendar title.
                new RoleInfo(Shared_DropDown, (int)SharedRoles.DropDown, null, 10),
                new RoleInfo(Calendar_TodayDay, -1, null, 50), // Today.
                new RoleInfo(Calendar_SelectedDay, (int)SharedRoles.SelectedState, null, 100), // Selected.
                new RoleInfo(Calendar_OtherMonthDay, -1, null, 30), // Day.
                new RoleInfo(Calendar_WeekendDay, -1, null, 20), //WeekendDay.
                new RoleInfo(Calendar_WeekendDayMajor, -1, null, 35), //WeekendDay.
                new RoleInfo(Calendar_Calendar, -1, null, 2), // Calendar.
                new RoleInfo(Calendar_WeekNumber, -1, null, 20) //WeekNumber. 
 
			};
			
			AppStyleInfo si = new AppStyleInfo(
				"WebCalendar",
				"ig_calendar.css", "igcal_",
				roleInfos);

			return si;
		}
        #endregion

        #region WebDateChooser
        /// <summary>
        /// Five roles in DateChooserRoles order; the Calendar role passes -1, and the two button
        /// roles pass 10 and 20.
        /// </summary>
        private static AppStyleInfo CreateWebDateChooserStyleInfo()
        {
			
			RoleInfo[] roleInfos = new RoleInfo[] {
				new RoleInfo(Shared_EditWithButtons, (int)SharedRoles.EditWithButtons, null, 1), // Control.
                new RoleInfo(Shared_EditInContainer, (int)SharedRoles.EditInContainer, null, 2),
                new RoleInfo(DateChooser_Calendar, -1, null, 1), // Calendar.
                new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal, null, 10),
                new RoleInfo(Shared_ButtonHover, (int)SharedRoles.ButtonHover, null, 20),
			};
            AppStyleInfo appStyleInfo = new AppStyleInfo(
                "WebDateChooser",
                "ig_datechooser.css",
                "igdc_",
                roleInfos);

            return appStyleInfo;
        }
        #endregion

        #region WebTree

        /// <summary>
        /// Tree roles in TreeRoles order; Root passes 50, Hover and Selected 100, Disabled 101, and
        /// Edit passes SharedRoles.EditField with no priority.
        /// </summary>
        private static AppStyleInfo CreateWebTreeStyleInfo()
        {

            RoleInfo[] roleInfos = new RoleInfo[] { 
                new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared), 
                new RoleInfo(Tree_Island), // = "Island";
                new RoleInfo(Tree_Node, (int)SharedRoles.Item),  // = "Node";
                new RoleInfo(Tree_Parent),  // = "Parent";
                new RoleInfo(Tree_Leaf),  // = "Leaf";
                new RoleInfo(Tree_Root, -1, null, 50),  // = "Root";

                new RoleInfo(Shared_Disabled, (int)SharedRoles.DisabledState, null, 101), // disabled state //(int)TreeRoles.Disabled
                new RoleInfo(Shared_Hover, (int)SharedRoles.HoverState, null, 100), // hover state
                new RoleInfo(Shared_Edit, (int)SharedRoles.EditField), // edit //(int)TreeRoles.Edit
                new RoleInfo(Shared_Selected, (int)SharedRoles.Item, null, 100), //selected //(int)TreeRoles.Selected
            };
            AppStyleInfo si = new AppStyleInfo(
                "WebTree",
                "ig_tree.css", "igtr_",
                roleInfos);

            return si;
        }
        #endregion

        #region WebTextEdit
        /// <summary>
        /// Text edit roles in TextEditRoles order; Button passes 10 and the hover, pressed and
        /// disabled buttons all pass 20.
        /// </summary>
        private static AppStyleInfo CreateWebTextEditStyleInfo()
        {

            RoleInfo[] roleInfos = new RoleInfo[] { 
                new RoleInfo(Shared_EditWithButtons, (int)SharedRoles.EditWithButtons),
                new RoleInfo(Shared_Edit, (int)SharedRoles.EditField), 
                new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal, null, 10),
                new RoleInfo(Shared_ButtonHover, (int)SharedRoles.ButtonHover, null, 20),
                new RoleInfo(Shared_ButtonPressed, (int)SharedRoles.ButtonPressed, null, 20),
                new RoleInfo(Shared_ButtonDisabled, (int)SharedRoles.ButtonDisabled, null, 20),
                new RoleInfo(Shared_EditInContainer, (int)SharedRoles.EditInContainer), 
            };
            AppStyleInfo si = new AppStyleInfo(
                "WebTextEdit",
                "ig_textedit.css", "igtxt_",
                roleInfos);

            return si;
        }
        #endregion

		#region WebNavBar
		/// <summary>
		/// Nav bar roles whose priority grows by 10 from Item to ButtonPressed, each passing the
		/// matching SharedRoles index.
		/// </summary>
		private static AppStyleInfo CreateWebNavBarStyleInfo()
		{
			
			RoleInfo[] roleInfos = new RoleInfo[] { 
                new RoleInfo(NavBar_Control, (int)StyleInfoNames.Shared),
                new RoleInfo(Shared_Item, (int)SharedRoles.Item, null, 10), 
                new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal, null, 20), 
                new RoleInfo(Shared_ButtonHover, (int)SharedRoles.ButtonHover, null, 30), 
				new RoleInfo(Shared_ButtonPressed, (int)SharedRoles.ButtonPressed, null, 40) 
			};

			AppStyleInfo appStyleInfo = new AppStyleInfo("WebNavBar", "ig_navbar.css", "ignb_", roleInfos);

			return appStyleInfo;
		}
		#endregion

		#region WebToolbar
		/// <summary>
		/// The first five roles mirror the nav bar; the last three share SharedRoles.Item and
		/// priority 60.
		/// </summary>
		private static AppStyleInfo CreateWebToolbarStyleInfo()
		{
			
			RoleInfo[] roleInfos = new RoleInfo[] { 
                new RoleInfo(Toolbar_Control, (int)StyleInfoNames.Shared),
                new RoleInfo(Shared_Item, (int)SharedRoles.Item, null, 10), 
                new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal, null, 20), 
                new RoleInfo(Shared_ButtonHover, (int)SharedRoles.ButtonHover, null, 30), 
				new RoleInfo(Shared_ButtonPressed, (int)SharedRoles.ButtonPressed, null, 40), 
				new RoleInfo(Toolbar_Label, (int)SharedRoles.Item, null, 60),
                new RoleInfo(Toolbar_TextBox, (int)SharedRoles.Item, null, 60),
                new RoleInfo(Toolbar_Separator, (int)SharedRoles.Item, null, 60)
			};

			AppStyleInfo appStyleInfo = new AppStyleInfo("WebToolbar", "ig_toolbar.css", "igtb_", roleInfos);

			return appStyleInfo;
		}
		#endregion

		#region WebWeekView
		/// <summary>
		/// Week view roles in WeekViewRoles order. Most pass priority 0; TodayHeader and Today pass
		/// 15, SelectedAppointment 20, and ActiveDayHeader and ActiveDay 99. The three header roles
		/// pass SharedRoles.Header and NavigationButton passes SharedRoles.Item.
		/// </summary>
		private static AppStyleInfo CreateWebWeekViewStyleInfo()
		{
			
			RoleInfo[] roleInfos = new RoleInfo[] { 
				
				new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared, null, 0), // Control, top Table element,
				new RoleInfo(WeekView_CaptionHeader, -1, null, 0), // CaptionHeader.
				new RoleInfo(WeekView_DayHeader, (int)SharedRoles.Header, null, 0), 
				new RoleInfo(WeekView_TodayHeader, (int)SharedRoles.Header, null, 15), 
				new RoleInfo(WeekView_ActiveDayHeader, (int)SharedRoles.Header, null, 99),
				new RoleInfo(WeekView_Day, -1, null, 0), // Day.
                new RoleInfo(WeekView_ActiveDay, -1, null, 99), // Selected.
				new RoleInfo("Today", -1, null, 15), 
                new RoleInfo(WeekView_Appointment, -1, null, 0), 
				new RoleInfo(WeekView_SelectedAppointment, -1, null, 20),
				new RoleInfo(WeekView_AllDayEvent, -1, null, 0),
				new RoleInfo(WeekView_NavigationButton, (int)SharedRoles.Item, null, 0),
				new RoleInfo(WeekView_MultiDayEventArrowLeft, -1, null, 0),
				new RoleInfo(WeekView_MultiDayEventArrowRight, -1, null, 0),
				new RoleInfo(WeekView_Resource, -1, null, 0),
				new RoleInfo(WeekView_ResourceButton, -1, null, 0),
				new RoleInfo(WeekView_ResourceButtonActive, -1, null, 0),
				new RoleInfo(WeekView_FadedAppointment, -1, null, 0),
				new RoleInfo(WeekView_DayArea, -1, null, 0)
			};
			
			AppStyleInfo si = new AppStyleInfo("WebWeekView", "ig_weekview.css", "igwv_", roleInfos);

			return si;
		}
		#endregion
        #region WebMonthView

        /// <summary>
        /// The first 18 month roles reuse the week view names with different shared indexes
        /// (CaptionHeader passes Header, while DayHeader and NavigationButton pass -1), followed by
        /// WeekNumber, the month-only roles and PreviousButtonArea.
        /// </summary>
        private static AppStyleInfo CreateWebMonthViewStyleInfo()
        {

            // PreviousButtonArea is the one month role with a selector; with "xxx" it becomes
            // "tr.igmv_xxxCaptionHeader td.igmv_xxxWeekNumber".
            RoleInfo[] roleInfos = new RoleInfo[] { 

				new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared, null, 0), // Control, top Table element,
                new RoleInfo(WeekView_CaptionHeader, (int)SharedRoles.Header, null, 0), // CaptionHeader.
				new RoleInfo(WeekView_DayHeader, -1, null, 0), 
				new RoleInfo(WeekView_TodayHeader, -1, null, 15), 
				new RoleInfo(WeekView_ActiveDayHeader, -1, null, 99),
				new RoleInfo(WeekView_Day, -1, null, 0), // Day.
                new RoleInfo(WeekView_ActiveDay, -1, null, 99), // Selected.
				new RoleInfo("Today", -1, null, 15), 
                new RoleInfo(WeekView_Appointment, -1, null, 0), 
				new RoleInfo(WeekView_SelectedAppointment, -1, null, 20),
				new RoleInfo(WeekView_AllDayEvent, -1, null, 0),
				new RoleInfo(WeekView_NavigationButton, -1, null, 0),
				new RoleInfo(WeekView_MultiDayEventArrowLeft, -1, null, 0),
				new RoleInfo(WeekView_MultiDayEventArrowRight, -1, null, 0),
				new RoleInfo(WeekView_Resource, -1, null, 0),
				new RoleInfo(WeekView_ResourceButton, -1, null, 0),
				new RoleInfo(WeekView_ResourceButtonActive, -1, null, 0),
				new RoleInfo(WeekView_FadedAppointment, -1, null, 0),
                new RoleInfo(Calendar_WeekNumber, -1, null, 0),
                new RoleInfo("MonthDayOfWeekHeader", (int)SharedRoles.Header, null, 10),
                new RoleInfo("OtherMonthDayHeader", -1, null, 10),
                new RoleInfo(Calendar_OtherMonthDay, -1, null, 10),
                new RoleInfo("CompressedDay", -1, null, 0),
                new RoleInfo("OtherCompressedDay", -1, null, 10),
                new RoleInfo("PreviousButtonArea", -1, "tr.igmv_" + SelectorStyleSetNamePlaceHolder + "CaptionHeader td.igmv_" + SelectorStyleSetNamePlaceHolder + Calendar_WeekNumber, 0)
			};

            AppStyleInfo si = new AppStyleInfo("WebMonthView", "ig_monthview.css", "igmv_", roleInfos);

            return si;
        }
        #endregion
        #region WebDayView

        /// <summary>
        /// Day view roles in DayViewRoles order; priorities range from 0, as for
        /// NonWorkingTimeSlot, to 30 for SelectedAppointment, and the hover, selected and button
        /// roles pass the matching SharedRoles indexes.
        /// </summary>
        private static AppStyleInfo CreateWebDayViewStyleInfo()
        {

            RoleInfo[] roleInfos = new RoleInfo[] { 

				new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared, null, 0), // Control, top Table element,
                new RoleInfo(WeekView_CaptionHeader, (int)SharedRoles.Header, null, 0), // CaptionHeader.
				new RoleInfo(WeekView_DayHeader, (int)SharedRoles.Header, null, 0), 
				new RoleInfo(WeekView_TodayHeader, -1, null, 20), 
                new RoleInfo("TimeSlotLabel", -1, null, 20), 
				new RoleInfo("TimeSlotLabelMinutes", -1, null, 20),
				new RoleInfo("AllDayEventArea", -1, null, 15),
				new RoleInfo(WeekView_AllDayEvent, -1, null, 15),
				new RoleInfo("AllDayEventSelected", (int)SharedRoles.SelectedState, null, 20),
				new RoleInfo("AllDayEventAreaSelected", -1, null, 20),
				new RoleInfo("NonWorkingTimeSlot", -1, null, 0), 
                new RoleInfo("WorkingTimeSlot", -1, null, 5), 
				new RoleInfo(WeekView_Appointment, -1, null, 15), 
				new RoleInfo("ActivityHover", (int)SharedRoles.HoverState, null, 20), 
				new RoleInfo(WeekView_SelectedAppointment, (int)SharedRoles.SelectedState, null, 30),
				new RoleInfo("ActivityEdge", -1, null, 15), 
				new RoleInfo("ActivityEdgeLeft", -1, null, 15), 
				new RoleInfo("ActivityEdgeBusy", -1, null, 25), 
				new RoleInfo("ActivityEdgeTentative", -1, null, 25),
				new RoleInfo("ActivityEdgeOutofOffice", -1, null, 25),
				new RoleInfo("ActivityEdgeFree", -1, null, 25),
				new RoleInfo(WeekView_NavigationButton, (int)SharedRoles.ButtonNormal, null, 25),
				new RoleInfo(WeekView_MultiDayEventArrowLeft, -1, null, 15),
				new RoleInfo(WeekView_MultiDayEventArrowRight, -1, null, 15),
				new RoleInfo(WeekView_FadedAppointment, -1, null, 10),
				new RoleInfo(WeekView_Resource, -1, null, 10),
				new RoleInfo(WeekView_ResourceButton, -1, null, 10),
				new RoleInfo(WeekView_ResourceButtonActive, -1, null, 10),
			};

            AppStyleInfo si = new AppStyleInfo("WebDayView", "ig_dayview.css", "igdv_", roleInfos);

            return si;
        }
        #endregion

        #region WebCalendarView

        /// <summary>
        /// Calendar view priorities rise through Day 0, OtherMonthDay 5, WeekendDay 10,
        /// NavigationButton 15, TodayDay 20, ActivityDay 30 and ActiveDay 40.
        /// </summary>
        private static AppStyleInfo CreateWebCalendarViewStyleInfo()
        {

            RoleInfo[] roleInfos = new RoleInfo[] { 

				new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared, null, 0), // Control, top Table element,
				new RoleInfo(WeekView_CaptionHeader, (int)SharedRoles.Header, null, 0), // CaptionHeader.
				new RoleInfo(WeekView_DayHeader, (int)SharedRoles.Header, null, 0), 
				new RoleInfo(WeekView_Day, -1, null, 0), 
				new RoleInfo(Calendar_WeekendDay, -1, null, 10), 
				new RoleInfo(Calendar_OtherMonthDay, -1, null, 5),
				new RoleInfo(Calendar_TodayDay, -1, null, 20),
				new RoleInfo("ActivityDay", -1, null, 30),
				new RoleInfo(WeekView_ActiveDay, (int)SharedRoles.SelectedState, null, 40),
				new RoleInfo(Shared_Footer, (int)SharedRoles.Footer, null, 0),
				new RoleInfo(Shared_DropDown, (int)SharedRoles.DropDown, null, 0),
				new RoleInfo(WeekView_NavigationButton, (int)SharedRoles.ButtonNormal, null, 15)
			};

            AppStyleInfo si = new AppStyleInfo("WebCalendarView", "ig_calendarview.css", "igcv_", roleInfos);

            return si;
        }
        #endregion

		#region WebListBar
		/// <summary>
		/// List bar roles in ListBarRoles order; the four item roles repeat with _Exp names at the
		/// same priorities 140, 160, 200 and 180, the group buttons use 20, 60 and 40, and the
		/// header roles use 120, 80 and 100.
		/// </summary>
		private static AppStyleInfo CreateWebListBarStyleInfo()
		{
			
			RoleInfo[] roleInfos = new RoleInfo[] { 

				new RoleInfo(Shared_Control, (int)StyleInfoNames.Shared, null, 1), // Control, top Table element, if ControlStyle is set, this class will be used, otherwise inline style will be set.
				new RoleInfo(ListBar_Group, -1, null, 140), // Group.
				new RoleInfo(Shared_Item, (int)SharedRoles.Item, null, 160), // Item.
				new RoleInfo(ListBar_ItemSelected, (int)SharedRoles.SelectedState, null, 200), ///ItemSelected.
				new RoleInfo(ListBar_ItemHover, (int)SharedRoles.HoverState, null, 180), //ItemHover.
	
				new RoleInfo(ListBar_Group_Exp, -1, null, 140), // Group in ExpandBar.
				new RoleInfo(ListBar_Item_Exp, (int)SharedRoles.Item, null, 160), //Item in ExpandBar.
				new RoleInfo(ListBar_ItemSelected_Exp, (int)SharedRoles.SelectedState, null, 200), /// ItemSelected in ExpandBar.
				new RoleInfo(ListBar_ItemHover_Exp, (int)SharedRoles.HoverState, null, 180), //ItemHover in ExpandBar.

				new RoleInfo(Shared_Button, (int)SharedRoles.ButtonNormal, null, 20), 
				new RoleInfo(ListBar_GroupButtonSelected, (int)SharedRoles.ButtonPressed, null, 60), 
				new RoleInfo(Shared_ButtonHover, (int)SharedRoles.ButtonHover, null, 40), 
				
				new RoleInfo(ListBar_HeaderHover, (int)SharedRoles.HoverState, null, 120), //ListBarRoles.HeaderHover = 12
				new RoleInfo(ListBar_HeaderCollapsed, -1, null, 80), // ListBarRoles.HeaderCollapsed= 13
				new RoleInfo(ListBar_HeaderExpanded, -1, null, 100), // ListBarRoles.HeaderExpanded= 14
				new RoleInfo(ListBar_Control_Exp, (int)SharedRoles.Control, null, 1), //ListBarRoles.Control_Exp= 15
				
			};
			
			AppStyleInfo appStyleInfo = new AppStyleInfo("WebListBar", "ig_listbar.css", "iglb_", roleInfos);

			return appStyleInfo;
		}
		#endregion
        #region WebPanel
        /// <summary>
        /// Panel roles; GroupBoxControl passes priority 1, and the three header roles reuse the
        /// list bar header names with SharedRoles.Header.
        /// </summary>
        private static AppStyleInfo CreateWebPanelStyleInfo()
        {
            RoleInfo[] roleInfos = new RoleInfo[] {             
                new RoleInfo(Shared_Control, (int)SharedRoles.Control), // (int) WebPanelRoles.Control 
                new RoleInfo("GroupBoxControl", (int)SharedRoles.Control, null, 1), // GroupBoxControl
                new RoleInfo("Panel"), // Panel
                new RoleInfo(ListBar_HeaderExpanded, (int)SharedRoles.Header), // Header_Expanded
                new RoleInfo(ListBar_HeaderCollapsed, (int)SharedRoles.Header), // Header_Collapsed
                new RoleInfo(ListBar_HeaderHover, (int)SharedRoles.Header), // Header_Hover
            };
            
            AppStyleInfo appStyleInfo = new AppStyleInfo(
                "WebPanel",
                "ig_panel.css",
                "igpnl_",
                roleInfos);

            return appStyleInfo;
        }
        #endregion

        #region WebSpellCheckerDialog
        /// <summary>
        /// Spell checker roles are literal names; the specific buttons and labels pass priority 1,
        /// the general Button and Label none.
        /// </summary>
        private static AppStyleInfo CreateWebSpellCheckerDialogStyleInfo()
        {
            RoleInfo[] roleInfos = new RoleInfo[] {
                new RoleInfo("Wrapper"),
			    new RoleInfo("DocumentTextPanel"),
			    new RoleInfo("Button"),
			    new RoleInfo("IgnoreButton", -1, null, 1),
			    new RoleInfo("IgnoreAllButton", -1, null, 1),
			    new RoleInfo("ChangeButton", -1, null, 1),
			    new RoleInfo("ChangeAllButton", -1, null, 1),
			    new RoleInfo("FinishButton", -1, null, 1),
                new RoleInfo("AddButton", -1, null, 1),
			    new RoleInfo("ChangeToBox"),
			    new RoleInfo("Suggestions"),
			    new RoleInfo("Label"),
			    new RoleInfo("ChangeToLabel", -1, null, 1),
			    new RoleInfo("SuggestionsLabel", -1, null, 1),
			    new RoleInfo("NotFoundLabel", -1, null, 1),
			    new RoleInfo("BadWord"),
			};

            AppStyleInfo appStyleInfo = new AppStyleInfo("WebSpellCheckerDialog", "ig_spellCheckerDialog.css", "igspell_", roleInfos);

            return appStyleInfo;
        }

        #endregion

        #region WebSchedule
        /// <summary>
        /// One leading entry passing SharedRoles.Control, then ten resource roles "R1" to "R10",
        /// each with priority 125 and -1 as shared index.
        /// </summary>
        private static AppStyleInfo CreateWebScheduleStyleInfo()
        {
            RoleInfo[] roleInfos = new RoleInfo[] {
                new RoleInfo("", (int)SharedRoles.Control), //RoleInfo.Length == 11
			    new RoleInfo("R1", -1, null, 125),
			    new RoleInfo("R2", -1, null, 125),
			    new RoleInfo("R3", -1, null, 125),
			    new RoleInfo("R4", -1, null, 125),
			    new RoleInfo("R5", -1, null, 125),
			    new RoleInfo("R6", -1, null, 125),
			    new RoleInfo("R7", -1, null, 125),
			    new RoleInfo("R8", -1, null, 125),
			    new RoleInfo("R9", -1, null, 125),
			    new RoleInfo("R10", -1, null, 125),
			};

            AppStyleInfo appStyleInfo = new AppStyleInfo("WebScheduleInfo", "ig_webschedule.css", "igws_", roleInfos);

            return appStyleInfo;
        }
        #endregion
    }
}
