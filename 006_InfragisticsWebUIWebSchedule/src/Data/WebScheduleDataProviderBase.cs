using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Fills a WebScheduleInfo with its activities and resources, and stores the activities that
	/// its views add, change and remove.
	/// </summary>
	[Designer(typeof(Infragistics.WebUI.WebScheduleDataProvider.Design.WebScheduleDataProviderDesigner))]
	public abstract class WebScheduleDataProviderBase : SmartWebControl
	{
		/// <summary>
		/// The ID of the WebScheduleInfo this provider serves.
		/// </summary>
		[DefaultValue("")]
		public string WebScheduleInfoID
		{
			get { object o = ViewState["WebScheduleInfoID"]; return o == null ? string.Empty : (string)o; }
			set { ViewState["WebScheduleInfoID"] = value; }
		}

		/// <summary>
		/// The WebScheduleInfo named by WebScheduleInfoID, in this provider's naming container.
		/// </summary>
		[Browsable(false)]
		public WebScheduleInfo WebScheduleInfo
		{
			get
			{
				if (WebScheduleInfoID.Length == 0)
					return null;
				Control container = NamingContainer != null ? NamingContainer : Page;
				return container == null ? null : container.FindControl(WebScheduleInfoID) as WebScheduleInfo;
			}
		}

		protected override void OnInit(System.EventArgs e)
		{
			base.OnInit(e);
			WebScheduleInfo info = WebScheduleInfo;
			if (info != null)
				info.DataProvider = this;
		}

		protected override SmartRenderer CreateRenderer()
		{
			return new DataProviderRenderer(this, WebAgent);
		}

		/// <summary>
		/// A provider is not seen on the page: its renderer has no styles and writes nothing.
		/// </summary>
		private class DataProviderRenderer : SmartRenderer
		{
			public DataProviderRenderer(SmartWebControl provider, WebAgent webAgent) : base(provider, webAgent)
			{
			}
		}

		/// <summary>
		/// Loads the resources and activities into the schedule info.
		/// </summary>
		public abstract void Fetch(WebScheduleInfo info);

		public abstract void AddActivity(Activity activity);

		public abstract void UpdateActivity(Activity activity);

		public abstract void RemoveActivity(Activity activity);
	}
}
