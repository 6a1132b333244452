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
		private const string UserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";

		private static Hashtable Row(string key, string subject, DateTime start, double minutes)
		{
			Hashtable row = new Hashtable();
			row["Key"] = key; row["Subject"] = subject; row["StartDateTimeUtc"] = start; row["Duration"] = minutes; row["ResourceKey"] = "";
			return row;
		}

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
				ListDataSource store = new ListDataSource(); store.ID = "acts"; store.Rows.AddRange(Array.ConvertAll(rows, r => (Hashtable)r.Clone()));
				f.Controls.Add(store);
				WebScheduleGenericDataProvider provider = new WebScheduleGenericDataProvider();
				provider.ID = "dp"; provider.WebScheduleInfoID = "si"; provider.ActivityDataSourceID = "acts";
				f.Controls.Add(provider);
				view.ID = "v"; view.WebScheduleInfoID = "si"; f.Controls.Add(view);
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
			int start = html.IndexOf(field) + field.Length;
			string viewState = html.Substring(start, html.IndexOf('"', start) - start);
			return "__VIEWSTATE=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(viewState)) + "&" + fields;
		}

		private static string Data(string id, string xml)
		{
			return id + "=1&" + id + "_Data=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode("<Data>" + xml + "</Data>"));
		}

		private static readonly Hashtable[] Week = {
			Row("1", "Standup", new DateTime(2024, 5, 1, 9, 0, 0), 30),
			Row("2", "Review", new DateTime(2024, 5, 9, 14, 0, 0), 60) };

		[Fact]
		public void DayViewRendersItsDayAndMovesToAPostedDay()
		{
			WebDayView view = new WebDayView();
			string html = RunPage(view, null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), Week);
			System.IO.File.WriteAllText("/tmp/day.html", html);
			Assert.Contains("Standup", html);
			Assert.Contains("uie=\"LABL18\"", html);
			Assert.DoesNotContain("Review", html);

			html = RunPage(new WebDayView(), PostBack(html, "__EVENTTARGET=&" + Data("si", "<ControlState ActiveDayUtc=\"2024-05-09T00:00:00Z\"/>")), null, Week);
			System.IO.File.WriteAllText("/tmp/day2.html", html);
			Assert.Contains("Review", html);
			Assert.DoesNotContain("Standup", html);
		}

		[Fact]
		public void WeekViewRendersItsWeekAndMovesToTheNextWeek()
		{
			string html = RunPage(new WebWeekView(), null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), Week);
			System.IO.File.WriteAllText("/tmp/week.html", html);
			Assert.Contains("Standup", html);
			Assert.DoesNotContain("Review", html);

			html = RunPage(new WebWeekView(), PostBack(html, "__EVENTTARGET=v&__EVENTARGUMENT=NextWeek"), null, Week);
			System.IO.File.WriteAllText("/tmp/week2.html", html);
			Assert.Contains("Review", html);
			Assert.DoesNotContain("Standup", html);
		}

		[Fact]
		public void MonthViewRendersItsMonthAndMovesToAPostedMonth()
		{
			Hashtable[] rows = { Row("1", "Standup", new DateTime(2024, 5, 1, 9, 0, 0), 30), Row("2", "Review", new DateTime(2024, 6, 20, 14, 0, 0), 60) };
			string html = RunPage(new WebMonthView(), null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), rows);
			System.IO.File.WriteAllText("/tmp/month.html", html);
			Assert.Contains("Standup", html);
			Assert.DoesNotContain("Review", html);

			html = RunPage(new WebMonthView(), PostBack(html, "__EVENTTARGET=&" + Data("v", "<ControlState CurrentMonth=\"2024:6:1\"/>") + "&" + Data("si", "<ControlState ActiveDayUtc=\"2024-06-03T00:00:00Z\"/>")), null, rows);
			System.IO.File.WriteAllText("/tmp/month2.html", html);
			Assert.Contains("Review", html);
			Assert.DoesNotContain("Standup", html);
		}

		[Fact]
		public void CalendarViewRendersItsMonthWithTheDaysThatHaveActivities()
		{
			string html = RunPage(new WebCalendarView(), null, si => si.ActiveDayUtc = new SmartDate(new DateTime(2024, 5, 1)), Week);
			System.IO.File.WriteAllText("/tmp/cal.html", html);
			Assert.Contains(">31</td>", html);
			Assert.Contains("[[2024,5,1],[2024,5,9]]", html);
		}
	}
}
