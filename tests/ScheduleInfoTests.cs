/*
 * Tests the schedule info control with its generic data provider. ListDataSource is an in-memory
 * DataSourceControl whose view selects, inserts, updates and deletes Hashtable rows, matching rows
 * by their "Key" value. RunPage places it beside a WebScheduleInfo "si" and a provider that refers
 * to both by ID, then runs the page with a posted form from Post. The tests reuse one store across
 * runs, so its rows carry each run's changes into the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Data;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A data source control over a list of rows, as a page's data source would be.
	/// </summary>
	internal class ListDataSource : DataSourceControl
	{
		public readonly List<Hashtable> Rows = new List<Hashtable>();

		/// <summary>
		/// Every view name gets a new ListView over the same Rows list.
		/// </summary>
		protected override DataSourceView GetView(string viewName) { return new ListView(this); }

		private class ListView : DataSourceView
		{
			private readonly ListDataSource owner;
			public ListView(ListDataSource owner) : base(owner, "") { this.owner = owner; }
			public override bool CanInsert { get { return true; } }
			public override bool CanUpdate { get { return true; } }
			public override bool CanDelete { get { return true; } }
			protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments) { return owner.Rows; }
			protected override int ExecuteInsert(IDictionary values) { owner.Rows.Add(new Hashtable(values)); return 1; }
			protected override int ExecuteUpdate(IDictionary keys, IDictionary values, IDictionary oldValues)
			{
				// object.Equals compares the stored key with the posted one, so the key types must
				// match as well as the values.
				Hashtable row = owner.Rows.Find(r => Equals(r["Key"], keys["Key"]));
				// Only the posted columns are written; the row's other columns keep their values.
				foreach (DictionaryEntry e in values) row[e.Key] = e.Value;
				return 1;
			}
			/// <summary>
			/// Returns how many rows were removed: zero when no key matches, more than one for
			/// duplicate keys.
			/// </summary>
			protected override int ExecuteDelete(IDictionary keys, IDictionary oldValues) { return owner.Rows.RemoveAll(r => Equals(r["Key"], keys["Key"])); }
		}
	}

	public class ScheduleInfoTests
	{
		internal static Hashtable Row(string key, string subject, DateTime start, double minutes)
		{
			Hashtable row = new Hashtable();
			// Duration is stored as a double number of minutes, and start times are kept as UTC
			// DateTime values.
			row["Key"] = key; row["Subject"] = subject; row["StartDateTimeUtc"] = start; row["Duration"] = minutes; row["ResourceKey"] = "";
			return row;
		}

		private static string Post(string items, string state = "")
		{
			string xml = "<Data>" + state + "<StateItems>" + items + "</StateItems></Data>";
			// Any state XML goes before the StateItems element. The Data element is URL-encoded
			// twice, so after the form field is decoded, the si_Data value still arrives encoded
			// once.
			return "__EVENTTARGET=&si=1&si_Data=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode(xml));
		}

		private static WebScheduleInfo RunPage(ListDataSource store, string form, Action<WebScheduleInfo> built)
		{
			WebScheduleInfo info = null;
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm f = new HtmlForm(); f.ID = "f"; p.Controls.Add(f);
				info = new WebScheduleInfo(); info.ID = "si"; f.Controls.Add(info);
				f.Controls.Add(store);
				WebScheduleGenericDataProvider provider = new WebScheduleGenericDataProvider();
				// The provider finds the schedule and the store by these IDs, so the store's ID
				// must be "acts".
				provider.ID = "dp"; provider.WebScheduleInfoID = "si"; provider.ActivityDataSourceID = "acts";
				f.Controls.Add(provider);
				if (built != null) built(info);
			};
			page.Run("Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko", form);
			return info;
		}

		[Fact]
		public void PostedActivitiesAreAddedChangedAndRemovedThroughTheProvider()
		{
			ListDataSource store = new ListDataSource(); store.ID = "acts";
			store.Rows.Add(Row("1", "Standup", new DateTime(2024, 5, 1, 9, 0, 0), 30));

			WebScheduleInfo info = RunPage(store, Post(
				"<Add Key=\"2\" Subject=\"Review\" Start=\"2024-05-02T14:00:00Z\" Duration=\"60\"/>" +
				"<Update Key=\"1\" Subject=\"Standup\" Start=\"2024-05-01T10:00:00Z\" Duration=\"15\"/>"), null);
			// The add makes a second activity. The update changes row "1" in place rather than
			// adding a row.
			Assert.Equal(2, info.Activities.Count);
			Assert.Equal(2, store.Rows.Count);
			Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), store.Rows[0]["StartDateTimeUtc"]);
			// Duration 15 comes back as the double 15.0, matching what Row stores.
			Assert.Equal(15.0, store.Rows[0]["Duration"]);
			Assert.Equal("Review", store.Rows[1]["Subject"]);

			// On the next run the same store drops row "1", leaving only "2".
			info = RunPage(store, Post("<Delete Key=\"1\"/>"), null);
			Assert.Equal(1, info.Activities.Count);
			Assert.Equal("2", store.Rows[0]["Key"]);
		}

		[Fact]
		public void ACancelledChangeReachesNeitherTheScheduleNorTheStore()
		{
			ListDataSource store = new ListDataSource(); store.ID = "acts";
			store.Rows.Add(Row("1", "Standup", new DateTime(2024, 5, 1, 9, 0, 0), 30));
			WebScheduleInfo info = RunPage(store, Post("<Delete Key=\"1\"/><Add Key=\"3\" Start=\"2024-05-03T08:00:00Z\" Duration=\"30\"/>"),
				si => si.ActivityDeleting += (s, e) => e.Cancel = true);
			Assert.Equal(2, info.Activities.Count);
			Assert.Equal(2, store.Rows.Count);
		}

		[Fact]
		public void AChangePostedBesideTheControlStateIsAppliedOnce()
		{
			ListDataSource store = new ListDataSource(); store.ID = "acts";
			// ControlState is sent before the items. The single Add must still reach the store
			// exactly once.
			WebScheduleInfo info = RunPage(store, Post("<Add Key=\"2\" Subject=\"Review\" Start=\"2024-05-02T14:00:00Z\" Duration=\"60\"/>",
				"<ControlState ActiveDayUtc=\"2024-05-02T00:00:00Z\"/>"), null);
			Assert.Equal(1, info.Activities.Count);
			Assert.Single(store.Rows);
		}

		[Fact]
		public void AnActivityMovedPastItsEndKeepsItsNewStartAndLength()
		{
			WebScheduleInfo info = new WebScheduleInfo();
			info.TimeZoneOffset = TimeSpan.Zero;
			Appointment appointment = new Appointment(info);
			appointment.StartDateTimeUtc = new SmartDate(new DateTime(2024, 5, 1, 9, 0, 0));
			appointment.EndDateTimeUtc = new SmartDate(new DateTime(2024, 5, 1, 10, 0, 0));
			// Moving the start one day later moves the end too, keeping the 60-minute length: the
			// end becomes 10:00 on the next day.
			appointment.StartDateTimeUtc = new SmartDate(new DateTime(2024, 5, 2, 9, 0, 0));
			Assert.Equal(new DateTime(2024, 5, 2, 9, 0, 0), appointment.StartDateTimeUtc.Value);
			Assert.Equal(new DateTime(2024, 5, 2, 10, 0, 0), appointment.EndDateTimeUtc.Value);
		}
	}
}
