namespace Infragistics.WebUI.Shared.AppStyling
{
	/// <summary>
	/// The style sets of the controls, one slot each in the StyleInfoCatalog. The later names are
	/// other names of the same slots.
	/// </summary>
	public enum StyleInfoNames
	{
		NotSet = -1,
		Shared = 0,
		WebGrid,
		WebCombo,
		WebTab,
		WebTab_Bottom,
		WebTab_Left,
		WebTab_Right,
		WebTree,
		WebMenu,
		WebCalendar,
		WebDateChooser,
		WebTextEdit,
		WebSchedule,
		WebWeekView,
		WebToolbar,
		WebNavBar,
		WebMonthView,
		WebDayView,
		WebCalendarView,
		WebListBar,
		WebPanel,
		WebSpellCheckerDialog,
		OBJWebCalendar = WebCalendar,
		DateChooser = WebDateChooser,
		CalendarView = WebCalendarView,
		Toolbar = WebToolbar,
		NavToolbar = WebNavBar
	}

	/// <summary>
	/// One style role of a control: its name, the shared role it builds on (-1 for none), the CSS
	/// selector that renders it (null for its class alone) and its priority among the roles.
	/// </summary>
	public class RoleInfo
	{
		private string roleName;
		private int baseRoleName;
		private string selector;
		private int priority;
		private bool supported = true;

		public RoleInfo(string roleName) : this(roleName, -1, null, 0)
		{
		}

		public RoleInfo(string roleName, int baseRoleName) : this(roleName, baseRoleName, null, 0)
		{
		}

		public RoleInfo(string roleName, int baseRoleName, string selector) : this(roleName, baseRoleName, selector, 0)
		{
		}

		public RoleInfo(string roleName, int baseRoleName, string selector, int priority)
		{
			this.roleName = roleName;
			this.baseRoleName = baseRoleName;
			this.selector = selector;
			this.priority = priority;
		}

		public string RoleName { get { return roleName; } }

		/// <summary>
		/// The index of the shared role this role builds on, or -1.
		/// </summary>
		public int BaseRoleName { get { return baseRoleName; } }

		public string Selector { get { return selector; } }

		public int Priority { get { return priority; } }

		/// <summary>
		/// False for a role that a control copies from another but does not render.
		/// </summary>
		public bool Supported
		{
			get { return supported; }
			set { supported = value; }
		}

		public RoleInfo Clone()
		{
			return (RoleInfo)MemberwiseClone();
		}
	}

	/// <summary>
	/// The style information of one control: its name, its CSS file, the prefix of its CSS
	/// classes and its roles.
	/// </summary>
	public class AppStyleInfo
	{
		private string styleInfoName;
		private string cssFileName;
		private string cssPrefix;
		private RoleInfo[] roleInfo;

		public AppStyleInfo(string styleInfoName, string cssFileName, string cssPrefix, RoleInfo[] roleInfo)
		{
			this.styleInfoName = styleInfoName;
			this.cssFileName = cssFileName;
			this.cssPrefix = cssPrefix;
			this.roleInfo = roleInfo;
		}

		public string StyleInfoName { get { return styleInfoName; } }

		public string CssFileName { get { return cssFileName; } }

		public string CssPrefix { get { return cssPrefix; } }

		public RoleInfo[] RoleInfo { get { return roleInfo; } }
	}
}
