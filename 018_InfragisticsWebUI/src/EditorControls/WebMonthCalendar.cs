using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A calendar of one month. A day clicked on the client selects it, and the previous and next
	/// buttons show another month; the postback brings both back to the server.
	/// </summary>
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
