/*
 * Maps rows of the page's data source controls onto schedule resources and appointments, and
 * writes changed activities back through the activity source's view. Fetch reads the resource
 * source first, then the activity source, each through GetView (which searches the naming
 * container, or the page when there is none) and Select, which gives an empty sequence when there
 * is no view or no rows. Add, update and remove build key and value dictionaries from the activity
 * and call the matching view operation. Done rethrows any error the view reports.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// A data provider over data source controls of the page: resources come from the fields Key
	/// and Name; activities from Key, Subject, StartDateTimeUtc, Duration (minutes) and
	/// ResourceKey, and are inserted, updated and deleted through the activity source.
	/// </summary>
	public class WebScheduleGenericDataProvider : WebScheduleDataProviderBase
	{
		[DefaultValue("")]
		public string ActivityDataSourceID
		{
			get { object o = ViewState["ActivityDataSourceID"]; return o == null ? string.Empty : (string)o; }
			set { ViewState["ActivityDataSourceID"] = value; }
		}

		[DefaultValue("")]
		public string VarianceDataSourceID
		{
			get { object o = ViewState["VarianceDataSourceID"]; return o == null ? string.Empty : (string)o; }
			set { ViewState["VarianceDataSourceID"] = value; }
		}

		[DefaultValue("")]
		public string ResourceDataSourceID
		{
			get { object o = ViewState["ResourceDataSourceID"]; return o == null ? string.Empty : (string)o; }
			set { ViewState["ResourceDataSourceID"] = value; }
		}

		/// <summary>
		/// An empty ID, no control with that ID, or a control that is not an IDataSource all give
		/// null.
		/// </summary>
		private DataSourceView GetView(string id)
		{
			if (id.Length == 0)
				return null;
			Control container = NamingContainer != null ? NamingContainer : Page;
			IDataSource source = container == null ? null : container.FindControl(id) as IDataSource;
			return source == null ? null : source.GetView(string.Empty);
		}

		private static IEnumerable Select(DataSourceView view)
		{
			IEnumerable rows = null;
			// The callback stores the rows. If it has not set them by the time Select returns, or
			// set them to null, an empty array is used so callers can always loop.
			if (view != null)
				view.Select(DataSourceSelectArguments.Empty, delegate(IEnumerable data) { rows = data; });
			return rows == null ? new object[0] : rows;
		}

		/// <summary>
		/// Dictionary rows are read by key; any other row is read by property name through
		/// DataBinder.
		/// </summary>
		private static object Field(object row, string name)
		{
			IDictionary dictionary = row as IDictionary;
			return dictionary != null ? dictionary[name] : DataBinder.GetPropertyValue(row, name);
		}

		public override void Fetch(WebScheduleInfo info)
		{
			foreach (object row in Select(GetView(ResourceDataSourceID)))
			{
				Resource resource = new Resource();
				resource.Key = Convert.ToString(Field(row, "Key"));
				resource.Name = Convert.ToString(Field(row, "Name"));
				info.Resources.Add(resource);
			}
			foreach (object row in Select(GetView(ActivityDataSourceID)))
			{
				Appointment appointment = new Appointment(info);
				appointment.DataKey = Field(row, "Key");
				appointment.Subject = Convert.ToString(Field(row, "Subject"));
				// A null field converts to DateTime.MinValue here, and a null Duration converts to
				// 0 minutes. A Duration of 90 gives a span of one hour thirty minutes.
				appointment.StartDateTimeUtc = new SmartDate(Convert.ToDateTime(Field(row, "StartDateTimeUtc")));
				appointment.Duration = TimeSpan.FromMinutes(Convert.ToDouble(Field(row, "Duration")));
				appointment.ResourceKey = Convert.ToString(Field(row, "ResourceKey"));
				info.Activities.Add(appointment);
			}
		}

		private static IDictionary Values(Activity activity)
		{
			OrderedDictionary values = new OrderedDictionary();
			Appointment appointment = activity as Appointment;
			// Activities that are not appointments write an empty Subject. Duration goes back as
			// total minutes, so one hour thirty minutes is written as 90.
			values["Subject"] = appointment == null ? string.Empty : appointment.Subject;
			values["StartDateTimeUtc"] = activity.StartDateTimeUtc.Value;
			values["Duration"] = activity.Duration.TotalMinutes;
			values["ResourceKey"] = activity.ResourceKey;
			return values;
		}

		private static IDictionary Keys(Activity activity)
		{
			OrderedDictionary keys = new OrderedDictionary();
			keys["Key"] = activity.DataKey;
			return keys;
		}

		/// <summary>
		/// Completion callback for Insert, Update and Delete: an exception the view reports is
		/// rethrown, otherwise it returns true.
		/// </summary>
		private static bool Done(int affected, Exception e)
		{
			if (e != null)
				throw e;
			return true;
		}

		public override void AddActivity(Activity activity)
		{
			IDictionary values = Values(activity);
			values["Key"] = activity.DataKey;
			// Only inserts put Key among the values; updates and deletes name the row through the
			// separate keys dictionary.
			GetView(ActivityDataSourceID).Insert(values, Done);
		}

		public override void UpdateActivity(Activity activity)
		{
			// No old values are passed; the row is named only by the Key dictionary.
			GetView(ActivityDataSourceID).Update(Keys(activity), Values(activity), null, Done);
		}

		public override void RemoveActivity(Activity activity)
		{
			GetView(ActivityDataSourceID).Delete(Keys(activity), null, Done);
		}
	}
}
