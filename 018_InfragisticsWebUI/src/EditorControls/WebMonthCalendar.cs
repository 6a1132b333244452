using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The days of the week whose names show over the days.
	/// </summary>
	[Flags]
	public enum VisibleDays
	{
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64,
		All = 127
	}

	/// <summary>
	/// How many days the user may select.
	/// </summary>
	public enum CalendarSelectionType
	{
		None,
		Single,
		Multiple
	}

	/// <summary>
	/// A calendar of one month. A day clicked on the client selects it, and the previous and next
	/// buttons show another month; the postback brings both back to the server.
	/// </summary>
	[Designer("Infragistics.Web.UI.Design.MonthCalendarDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebMonthCalendar runat=\"server\"></{0}:WebMonthCalendar>")]
	[UltraLicense("WebMonthCalendar")]
	[DefaultEvent("SelectionChanged")]
	public class WebMonthCalendar : ControlMain
	{
		private const string SelectedDateID = "SD";
		private const string VisibleDateID = "VD";
		private const string CultureID = "CU";
		private const string ServerEvent_SelectionChanged = "SelectionChanged";
		private const string ServerEvent_VisibleMonthChanged = "VisibleMonthChanged";

		private CalendarAutoPostBackFlags _autoPostBackFlags;
		private CultureInfo _culture;

		protected override RunBot CreateRunBot()
		{
			return new CalendarRunBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new CalendarRenderer();
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new CalendarClientEvents(this, this.IsTrackingViewState);
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarClientEvents ClientEvents
		{
			get { return (CalendarClientEvents)this.GetClientEventsObject(); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new CalendarAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CalendarCssClasses CssClasses
		{
			get { return new CalendarCssClasses(this.RunBot); }
		}

		/// <summary>
		/// The culture of the names of the months and days; the thread's when none is set.
		/// </summary>
		[NotifyParentProperty(true)]
		public CultureInfo Culture
		{
			get
			{
				string name = this.RunBot.GetValue(CultureID, string.Empty);
				if (_culture == null && name.Length > 0)
					_culture = new CultureInfo(name);
				return _culture;
			}
			set
			{
				_culture = value;
				this.RunBot.SetValue(CultureID, value == null ? string.Empty : value.Name);
			}
		}

		internal CultureInfo FormatCulture
		{
			get { return this.Culture ?? Thread.CurrentThread.CurrentCulture; }
		}

		/// <summary>
		/// Whether the user may not select days.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { object value = this.ViewState["ReadOnly"]; return value == null ? false : (bool)value; }
			set { this.ViewState["ReadOnly"] = value; }
		}

		/// <summary>
		/// Whether the month and year show over the days.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowHeader
		{
			get { object value = this.ViewState["ShowHeader"]; return value == null ? true : (bool)value; }
			set { this.ViewState["ShowHeader"] = value; }
		}

		/// <summary>
		/// Whether today's date shows under the days.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowFooter
		{
			get { object value = this.ViewState["ShowFooter"]; return value == null ? false : (bool)value; }
			set { this.ViewState["ShowFooter"] = value; }
		}

		/// <summary>
		/// Whether the days of the months before and after are left blank.
		/// </summary>
		[DefaultValue(false)]
		public bool HideOtherMonthDays
		{
			get { object value = this.ViewState["HideOtherMonthDays"]; return value == null ? false : (bool)value; }
			set { this.ViewState["HideOtherMonthDays"] = value; }
		}

		/// <summary>
		/// Whether the number of each week shows before it.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableWeekNumbers
		{
			get { object value = this.ViewState["EnableWeekNumbers"]; return value == null ? false : (bool)value; }
			set { this.ViewState["EnableWeekNumbers"] = value; }
		}

		/// <summary>
		/// Whether the previous and next month buttons show.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowNextPrevMonth
		{
			get { object value = this.ViewState["ShowNextPrevMonth"]; return value == null ? true : (bool)value; }
			set { this.ViewState["ShowNextPrevMonth"] = value; }
		}

		/// <summary>
		/// Whether a click on a day of another month shows that month.
		/// </summary>
		[DefaultValue(false)]
		public bool ChangeMonthToDateClicked
		{
			get { object value = this.ViewState["ChangeMonthToDateClicked"]; return value == null ? false : (bool)value; }
			set { this.ViewState["ChangeMonthToDateClicked"] = value; }
		}

		[DefaultValue(FirstDayOfWeek.Default)]
		public FirstDayOfWeek FirstDayOfWeek
		{
			get { object value = this.ViewState["FirstDayOfWeek"]; return value == null ? FirstDayOfWeek.Default : (FirstDayOfWeek)value; }
			set { this.ViewState["FirstDayOfWeek"] = value; }
		}

		[DefaultValue(NextPrevFormat.CustomText)]
		public NextPrevFormat NextPrevFormat
		{
			get { object value = this.ViewState["NextPrevFormat"]; return value == null ? NextPrevFormat.CustomText : (NextPrevFormat)value; }
			set { this.ViewState["NextPrevFormat"] = value; }
		}

		[DefaultValue(DayNameFormat.Short)]
		public DayNameFormat DayNameFormat
		{
			get { object value = this.ViewState["DayNameFormat"]; return value == null ? DayNameFormat.Short : (DayNameFormat)value; }
			set { this.ViewState["DayNameFormat"] = value; }
		}

		[DefaultValue(VisibleDays.All)]
		public VisibleDays VisibleDayNames
		{
			get { object value = this.ViewState["VisibleDayNames"]; return value == null ? VisibleDays.All : (VisibleDays)value; }
			set { this.ViewState["VisibleDayNames"] = value; }
		}

		[DefaultValue(CalendarSelectionType.Single)]
		public CalendarSelectionType SelectionType
		{
			get { object value = this.ViewState["SelectionType"]; return value == null ? CalendarSelectionType.Single : (CalendarSelectionType)value; }
			set { this.ViewState["SelectionType"] = value; }
		}

		/// <summary>
		/// The selected day; DateTime.MinValue when none is selected.
		/// </summary>
		public DateTime SelectedDate
		{
			get { return this.RunBot.GetValue(SelectedDateID, DateTime.MinValue); }
			set { this.RunBot.SetValue(SelectedDateID, value.Date); }
		}

		/// <summary>
		/// A day of the month that shows: the selected day's month, else this month, unless set.
		/// </summary>
		public DateTime VisibleDate
		{
			get
			{
				DateTime date = this.RunBot.GetValue(VisibleDateID, DateTime.MinValue);
				if (date != DateTime.MinValue)
					return date;
				return this.SelectedDate != DateTime.MinValue ? this.SelectedDate : DateTime.Today;
			}
			set { this.RunBot.SetValue(VisibleDateID, value.Date); }
		}

		public event EventHandler SelectionChanged
		{
			add { this.Events.AddHandler(ServerEvent_SelectionChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_SelectionChanged, value); }
		}

		public event EventHandler VisibleMonthChanged
		{
			add { this.Events.AddHandler(ServerEvent_VisibleMonthChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_VisibleMonthChanged, value); }
		}

		protected internal virtual void OnSelectionChanged(EventArgs e)
		{
			EventHandler handler = this.Events[ServerEvent_SelectionChanged] as EventHandler;
			if (handler != null)
				handler(this, e);
		}

		protected internal virtual void OnVisibleMonthChanged(EventArgs e)
		{
			EventHandler handler = this.Events[ServerEvent_VisibleMonthChanged] as EventHandler;
			if (handler != null)
				handler(this, e);
		}

		protected override object SaveAdditionalViewState()
		{
			return _autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState();
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			if (savedState != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(savedState);
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
		}
	}
}
