/*
 * Builds schedule views, a calendar and a date chooser on test pages and runs them through a first
 * request and then postbacks. A postback request is always a fresh page built from the same code;
 * the previous page's HTML supplies its view state, and the test adds the posted fields. RunPage
 * puts a schedule info, a list store and a generic data provider in front of each view, so the
 * activity rows decide which appointment keys appear. RunDateChooser records the chooser's
 * ValueChanged values and InvalidDateEntered reasons in one list, so tests can check the order of
 * events over several runs.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Data;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace Tests
{
	public class ScheduleViewTests
	{
		/// <summary>
		/// The agent for most runs here; RunDateChooser also uses it when no agent is given.
		/// </summary>
		private const string UserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";
		// Under Mono only unknown agents and bots are down-level browsers.
		private const string BotUserAgent = "Mozilla/5.0 (compatible; Googlebot/2.1; +http://www.google.com/bot.html)";

		/// <summary>
		/// Runs a page holding a schedule info over a store of activities and the view; gives
		/// the page's HTML.
		/// </summary>
		private static string RunPage(WebScheduleViewBase view, string form, Action<WebScheduleInfo> built, params Hashtable[] rows)
		{
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				WebScheduleInfo info = new WebScheduleInfo(); info.ID = "si"; info.TimeZoneOffset = TimeSpan.Zero; f.Controls.Add(info);
				// Each run's store gets copies of the rows, so whatever it does to them leaves the
				// shared Week rows unchanged for later runs.
				ListDataSource store = new ListDataSource(); store.ID = "acts"; store.Rows.AddRange(Array.ConvertAll(rows, r => (Hashtable)r.Clone()));
				f.Controls.Add(store);
				WebScheduleGenericDataProvider provider = new WebScheduleGenericDataProvider();
				provider.ID = "dp"; provider.WebScheduleInfoID = "si"; provider.ActivityDataSourceID = "acts";
				f.Controls.Add(provider);
				// The view, the provider and the store all find the schedule info through the ID
				// si, so these IDs have to match.
				view.ID = "v"; view.WebScheduleInfoID = "si"; f.Controls.Add(view);
				// built runs last, after every control is in the form; postback runs pass null, so
				// the active day then comes only from what was posted.
				if (built != null) built(info);
			};
			return page.Run(UserAgent, form);
		}

		/// <summary>
		/// The form the browser posts back from the page: its view state and the given fields.
		/// </summary>
		private static string PostBack(string html, string fields)
		{
			string field = "id=\"__VIEWSTATE\" value=\"";
			// Takes the first __VIEWSTATE hidden field in the page and reads its value up to the
			// closing quote.
			int start = html.IndexOf(field) + field.Length;
			string viewState = html.Substring(start, html.IndexOf('"', start) - start);
			return "__VIEWSTATE=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(viewState)) + "&" + fields;
		}

		private static string Data(string id, string xml)
		{
			// Posts a flag field and a matching _Data field. The XML is encoded twice, so once the
			// form has been decoded the field still holds one level of URL encoding.
			return id + "=1&" + id + "_Data=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode("<Data>" + xml + "</Data>"));
		}

		// The views show an appointment as an element with its key ("key" or "ig_key").
		private static readonly Hashtable[] Week = {
			ScheduleInfoTests.Row("1", "Standup", new DateTime(2024, 5, 1, 9, 0, 0), 30),
			ScheduleInfoTests.Row("2", "Review", new DateTime(2024, 5, 9, 14, 0, 0), 60) };

		[Fact]
		public void DayViewRendersItsDayAndMovesToAPostedDay()
		{
			WebDayView view = new WebDayView();
			string html = RunPage(view, null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), Week);
			Assert.Contains("key=\"1\"", html);
			Assert.Contains("uie=\"LABL18\"", html);
			Assert.DoesNotContain("key=\"2\"", html);

			// A new view instance, because the postback page builds all its controls again, and
			// its state has to come from the post.
			view = new WebDayView();
			// The schedule info's posted control state moves the active day to 9 May, so the
			// Review appointment shows and the Standup one does not.
			html = RunPage(view, PostBack(html, "__EVENTTARGET=&" + Data("si", "<ControlState ActiveDayUtc=\"2024-05-09T00:00:00Z\"/>")
				+ "&" + Data("v", "<ControlState ScrollPosition=\"4\" JavaScriptFileName=\"day.js\"/>")), null, Week);
			Assert.Contains("key=\"2\"", html);
			Assert.DoesNotContain("key=\"1\"", html);
			// A posted number is taken; a posted script path is not.
			Assert.Equal(4, view.ScrollPosition);
			Assert.NotEqual("day.js", view.JavaScriptFileName);
		}

		[Fact]
		public void WeekViewRendersItsWeekAndMovesToTheNextWeek()
		{
			string html = RunPage(new WebWeekView(), null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), Week);
			Assert.Contains("key=\"1\"", html);
			Assert.DoesNotContain("key=\"2\"", html);

			// Posting the view as event target with NextWeek moves from the week of 1 May to the
			// week holding 9 May.
			html = RunPage(new WebWeekView(), PostBack(html, "__EVENTTARGET=v&__EVENTARGUMENT=NextWeek"), null, Week);
			Assert.Contains("key=\"2\"", html);
			Assert.DoesNotContain("key=\"1\"", html);
		}

		[Fact]
		public void MonthViewRendersItsMonthAndMovesToAPostedMonth()
		{
			Hashtable[] rows = { ScheduleInfoTests.Row("1", "Standup", new DateTime(2024, 5, 1, 9, 0, 0), 30), ScheduleInfoTests.Row("2", "Review", new DateTime(2024, 6, 20, 14, 0, 0), 60) };
			string html = RunPage(new WebMonthView(), null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), rows);
			Assert.Contains("key=\"1\"", html);
			Assert.DoesNotContain("key=\"2\"", html);

			// Both the view's CurrentMonth and the info's active day are posted for June, and the
			// Review appointment on 20 June is the one that shows.
			html = RunPage(new WebMonthView(), PostBack(html, "__EVENTTARGET=&" + Data("v", "<ControlState CurrentMonth=\"2024:6:1\"/>") + "&" + Data("si", "<ControlState ActiveDayUtc=\"2024-06-03T00:00:00Z\"/>")), null, rows);
			Assert.Contains("key=\"2\"", html);
			Assert.DoesNotContain("key=\"1\"", html);
		}

		[Fact]
		public void CalendarViewRendersItsMonthWithTheDaysThatHaveActivities()
		{
			string html = RunPage(new WebCalendarView(), null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), Week);
			// May has a 31st, so its full month was rendered; the list below holds the two days
			// with activities as year, month and day.
			Assert.Contains(">31</td>", html);
			Assert.Contains("[[2024,5,1],[2024,5,9]]", html);
		}

		[Fact]
		public void CalendarRendersAMonthAndTakesAPostedSelection()
		{
			WebCalendar calendar = null;
			DateTime changedTo = DateTime.MinValue;
			Action<TestPage> build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				calendar = new WebCalendar(); calendar.ID = "c"; f.Controls.Add(calendar);
				calendar.ValueChanged += (s, e) => changedTo = calendar.SelectedDate;
			};
			TestPage page = new TestPage();
			// The visible month is set only on the first request; on the postback it comes from
			// the posted view state.
			page.Build = p => { build(p); if (!p.IsPostBack) calendar.Layout.VisibleMonth = new DateTime(2024, 5, 1); };
			string html = page.Run(UserAgent, null);
			Assert.Contains(">31</", html);

			page = new TestPage();
			page.Build = build;
			// Posting 109 to field c sets the selected date to 9 May 2024 and raises ValueChanged.
			html = page.Run(UserAgent, PostBack(html, "__EVENTTARGET=&c=109"));
			Assert.Equal(new DateTime(2024, 5, 9), changedTo);
		}

		[Fact]
		public void CalendarMovesToTheNextMonthOnAPostedCode()
		{
			WebCalendar calendar = null;
			DateTime movedTo = DateTime.MinValue;
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				calendar = new WebCalendar(); calendar.ID = "c"; calendar.BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget.DownLevel;
				f.Controls.Add(calendar);
				// December 2024 is chosen, so moving one month on has to roll over into January
				// 2025.
				if (!p.IsPostBack) calendar.Layout.VisibleMonth = new DateTime(2024, 12, 1);
				calendar.VisibleMonthChanged += (s, e) => movedTo = calendar.Layout.VisibleMonth;
			};
			string html = page.Run(UserAgent, null);
			Assert.Contains("__doPostBack('c','351')", html);

			page = new TestPage();
			// This build sets neither the browser target nor the month; the December month comes
			// from the posted view state.
			page.Build = p => { HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f); calendar = new WebCalendar(); calendar.ID = "c"; f.Controls.Add(calendar); calendar.VisibleMonthChanged += (s, e) => movedTo = calendar.Layout.VisibleMonth; };
			page.Run(UserAgent, PostBack(html, "__EVENTTARGET=c&__EVENTARGUMENT=351"));
			Assert.Equal(new DateTime(2025, 1, 1), movedTo);
		}

		[Fact]
		public void CalendarSelectsTheFirstOfTheNextMonthClickedAfterMovingToIt()
		{
			DateTime changedTo = DateTime.MinValue;
			// Each call gives a fresh page, so every request builds its own calendar; 15 March is
			// set only on the first.
			Func<TestPage> page = () => new TestPage { Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				WebCalendar calendar = new WebCalendar(); calendar.ID = "c"; f.Controls.Add(calendar);
				if (!p.IsPostBack) calendar.SelectedDate = new DateTime(2024, 3, 15);
				calendar.ValueChanged += (s, e) => changedTo = calendar.SelectedDate;
			} };
			string html = page().Run(BotUserAgent, null);
			// After posting 351 the page shows April, and 101 is the link code rendered for one of
			// its days; posting it selects 1 April 2024.
			html = page().Run(BotUserAgent, PostBack(html, "__EVENTTARGET=c&__EVENTARGUMENT=351"));
			Assert.Contains("__doPostBack('c','101')", html);
			Assert.Contains("April", html);

			page().Run(BotUserAgent, PostBack(html, "__EVENTTARGET=c&__EVENTARGUMENT=101"));
			Assert.Equal(new DateTime(2024, 4, 1), changedTo);
		}

		/// <summary>
		/// Runs a page with a date chooser for May 2024 that takes dates from the 5th to the 25th;
		/// gives the page's HTML.
		/// </summary>
		private static string RunDateChooser(string form, out WebDateChooser chooser, Infragistics.WebUI.WebControls.BrowserTarget target, ArrayList events, string userAgent = UserAgent)
		{
			// The chooser made in Build is kept here and given out after the run, so tests can
			// read its value.
			WebDateChooser dc = null;
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				dc = new WebDateChooser(); dc.ID = "dc"; dc.BrowserTarget = target;
				dc.MinDate = new DateTime(2024, 5, 5); dc.MaxDate = new DateTime(2024, 5, 25);
				f.Controls.Add(dc);
				// The 10 May value is set only on a first request; postbacks keep whatever value
				// the post left.
				if (!p.IsPostBack) dc.Value = new DateTime(2024, 5, 10);
				dc.ValueChanged += (s, e) => events.Add(dc.Value);
				dc.InvalidDateEntered += (s, e) => events.Add(e.Reason);
			};
			string html = page.Run(userAgent, form);
			chooser = dc;
			return html;
		}

		[Fact]
		public void DateChooserRendersItsDropButtonAndCalendarPanelAndTakesAPostedDateInItsRange()
		{
			ArrayList events = new ArrayList();
			WebDateChooser dc;
			string html = RunDateChooser(null, out dc, Infragistics.WebUI.WebControls.BrowserTarget.UpLevel, events);
			Assert.Contains("id=\"dc_img\" src='", html);
			Assert.Contains("<div id=\"dc_DrpPnl1\"", html);
			Assert.Contains(">31</", html);

			// The hidden field's XML value uses x between year, month and day; 20 May is inside
			// the 5th to 25th range, so it is taken and ValueChanged fires once.
			html = RunDateChooser(PostBack(html, "__EVENTTARGET=&dc_hidden=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode("<DateChooser Value=\"2024x5x20\"/>"))), out dc, Infragistics.WebUI.WebControls.BrowserTarget.UpLevel, events);
			Assert.Equal(new DateTime(2024, 5, 20), dc.Value);
			Assert.Equal(new object[] { new DateTime(2024, 5, 20) }, events.ToArray());
		}

		[Fact]
		public void ADropButtonStyleSetBeforeTrackingKeepsItsLaterChangesOverAPostBack()
		{
			Infragistics.WebUI.WebDropDown.DropButton button = new Infragistics.WebUI.WebDropDown.DropButton();
			// This class is set before view state tracking starts; the class set after tracking is
			// the one expected to survive the save and load.
			button.Style.CssClass = "declared";
			((IStateManager)button).TrackViewState();
			button.Style.CssClass = "changed";
			Infragistics.WebUI.WebDropDown.DropButton loaded = new Infragistics.WebUI.WebDropDown.DropButton();
			((IStateManager)loaded).LoadViewState(((IStateManager)button).SaveViewState());
			Assert.Equal("changed", loaded.Style.CssClass);
		}

		[Fact]
		public void DateChooserRaisesValueChangedForADayPickedInItsDownLevelCalendar()
		{
			ArrayList events = new ArrayList();
			WebDateChooser dc;
			Infragistics.WebUI.WebControls.BrowserTarget target = Infragistics.WebUI.WebControls.BrowserTarget.ClientSide;
			string html = RunDateChooser(null, out dc, target, events, BotUserAgent);
			// The ToggleDropDown post opens the drop-down, which renders a postback link with code
			// 120 for the inner calendar, whose ID is nested under the chooser's panel.
			html = RunDateChooser(PostBack(html, "__EVENTTARGET=dc&__EVENTARGUMENT=ToggleDropDown&dc_input=" + HttpUtility.UrlEncode("5/10/2024")), out dc, target, events, BotUserAgent);
			Assert.Contains("__doPostBack('dc$DrpPnl1$DP_CAL_ID_1','120')", html);

			// Posting that code to the inner calendar sets the chooser to 20 May and raises a
			// single ValueChanged.
			RunDateChooser(PostBack(html, "__EVENTTARGET=" + HttpUtility.UrlEncode("dc$DrpPnl1$DP_CAL_ID_1") + "&__EVENTARGUMENT=120&dc_input=" + HttpUtility.UrlEncode("5/10/2024")), out dc, target, events, BotUserAgent);
			Assert.Equal(new DateTime(2024, 5, 20), dc.Value);
			Assert.Equal(new object[] { new DateTime(2024, 5, 20) }, events.ToArray());
		}

		[Fact]
		public void DateChooserRefusesAPostedDateOutOfRangeAndATextThatIsNoDate()
		{
			ArrayList events = new ArrayList();
			WebDateChooser dc;
			string html = RunDateChooser(null, out dc, Infragistics.WebUI.WebControls.BrowserTarget.DownLevel, events);
			// Both bad posts are built from the first page, so each starts from 10 May. 30 May is
			// past the 25 May maximum and raises DateOutOfRange; soon is not a date and raises
			// ImproperDateFormat, and the value stays 10 May both times.
			RunDateChooser(PostBack(html, "__EVENTTARGET=&dc_input=" + HttpUtility.UrlEncode("5/30/2024")), out dc, Infragistics.WebUI.WebControls.BrowserTarget.DownLevel, events);
			Assert.Equal(new DateTime(2024, 5, 10), dc.Value);
			RunDateChooser(PostBack(html, "__EVENTTARGET=&dc_input=soon"), out dc, Infragistics.WebUI.WebControls.BrowserTarget.DownLevel, events);
			Assert.Equal(new DateTime(2024, 5, 10), dc.Value);
			Assert.Equal(new object[] { WebDateChooser.InvalidDate.DateOutOfRange, WebDateChooser.InvalidDate.ImproperDateFormat }, events.ToArray());
		}

		[Fact]
		public void AnUpLevelDateChooserKeepsAnApostropheInItsDropButtonText()
		{
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				WebDateChooser dc = new WebDateChooser(); dc.ID = "dc"; dc.BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget.UpLevel;
				dc.DropButton.AlternateText = "Pick the day's date";
				f.Controls.Add(dc);
			};
			// The apostrophe is written as it stands in the alt attribute, not encoded.
			Assert.Contains("alt=\"Pick the day's date\" id=\"dc_img\"", page.Run(UserAgent, null));
		}

		[Fact]
		public void ADownLevelDateChooserWithAHeightInItsStyleRenders()
		{
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				WebDateChooser dc = new WebDateChooser(); dc.ID = "dc"; dc.BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget.DownLevel;
				dc.Style["height"] = "30px";
				f.Controls.Add(dc);
			};
			Assert.Contains("height:30px;", page.Run(UserAgent, null));
		}
	}
}
