using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Starts the sample pages' host (host/start) on a free port for the page tests, and stops it
	/// after them.
	/// </summary>
	public class GridPageHost : IDisposable
	{
		public readonly string Root;
		public readonly int Port;
		private readonly System.Collections.Generic.List<string> _pages = new System.Collections.Generic.List<string>();

		public GridPageHost()
		{
			Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(GridPageHost).Assembly.Location), "../../../.."));
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Run("host/start", Port.ToString());
		}

		private void Run(string script, string args)
		{
			ProcessStartInfo info = new ProcessStartInfo("bash", Path.Combine(Root, script) + " " + args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process process = Process.Start(info))
			{
				process.StandardOutput.ReadToEnd();
				process.WaitForExit();
			}
		}

		public string Get(string path, CookieContainer cookies)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Port + path);
			request.CookieContainer = cookies;
			using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
				return reader.ReadToEnd();
		}

		/// <summary>
		/// Posts the page's form back: its view state and validation fields with the given fields.
		/// </summary>
		public string PostBack(string path, string page, CookieContainer cookies, NameValueCollection fields)
		{
			StringBuilder body = new StringBuilder();
			foreach (string name in new string[] { "__VIEWSTATE", "__EVENTVALIDATION", "__VIEWSTATEGENERATOR" })
			{
				Match match = Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"");
				if (match.Success)
					body.Append(name).Append('=').Append(Uri.EscapeDataString(WebUtility.HtmlDecode(match.Groups[1].Value))).Append('&');
			}
			foreach (string name in fields)
				body.Append(Uri.EscapeDataString(name)).Append('=').Append(Uri.EscapeDataString(fields[name])).Append('&');
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Port + path);
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			request.CookieContainer = cookies;
			byte[] data = Encoding.UTF8.GetBytes(body.ToString());
			using (Stream stream = request.GetRequestStream())
				stream.Write(data, 0, data.Length);
			using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream()))
				return reader.ReadToEnd();
		}

		/// <summary>
		/// Serves a test's markup in a form as a page of the 027 app until the host stops; gives
		/// its path.
		/// </summary>
		public string AddPage(string name, string markup)
		{
			return AddFile(name + ".aspx", "<%@ Page Language=\"C#\" %>\n<%@ Register Assembly=\"WebUI\" Namespace=\"Infragistics.Web.UI.LayoutControls\" TagPrefix=\"ig\" %>\n<%@ Register Assembly=\"WebUI\" Namespace=\"Infragistics.Web.UI.NavigationControls\" TagPrefix=\"ig\" %>\n<%@ Register Assembly=\"WebUI\" Namespace=\"Infragistics.Web.UI.ListControls\" TagPrefix=\"ig\" %>\n<%@ Register Assembly=\"WebUI\" Namespace=\"Infragistics.Web.UI.DataSourceControls\" TagPrefix=\"ig\" %>\n<html><body><form id=\"f\" runat=\"server\"><asp:ScriptManager ID=\"sm\" runat=\"server\" />" + markup + "</form></body></html>");
		}

		/// <summary>
		/// Puts a file into the 027 app until the host stops; gives its path.
		/// </summary>
		public string AddFile(string name, string content)
		{
			string file = Path.Combine(Root, "027_InfragisticsWHDG", name);
			File.WriteAllText(file, content);
			_pages.Add(file);
			return "/whdg/" + name;
		}

		public void Dispose()
		{
			foreach (string file in _pages)
				File.Delete(file);
			Run("host/stop", "");
		}
	}

	public class GridPageTests : IClassFixture<GridPageHost>
	{
		private readonly GridPageHost _host;

		public GridPageTests(GridPageHost host)
		{
			_host = host;
		}

		/// <summary>
		/// Page 028: the grid shows User1 to User4, and a posted edit of User4's NewUser, as the
		/// "ddp" drop-down hands it over, is applied to the row.
		/// </summary>
		[Fact]
		public void DropDownProviderPageRendersRowsAndAppliesPostedEdit()
		{
			CookieContainer cookies = new CookieContainer();
			string page = _host.Get("/ddp/Default.aspx", cookies);
			Assert.Equal(4, Regex.Matches(page, "role=\"row\"").Count);
			Assert.Contains("<td>104</td><td>N</td>", page);
			Assert.Contains("<option value=\"Y\">Yes</option>", page);

			NameValueCollection fields = new NameValueCollection();
			fields["WebDataGrid1_clientState"] = "[[[],null,[]],[],{\"EditingCore\":[[\"Update\",[\"104\"],{\"NewUser\":\"Y\"}]]}]";
			page = _host.PostBack("/ddp/Default.aspx", page, cookies, fields);
			Assert.Contains("<td>104</td><td>Y</td>", page);
			Assert.Contains("<td>101</td><td>Y</td>", page);
		}

		/// <summary>
		/// Page 027: the Root rows render with their Children1 rows below them, hidden until the
		/// posted state expands PeterK's, which stays expanded over the next postback, and Button1
		/// posts back without error.
		/// </summary>
		[Fact]
		public void HierarchicalGridPageRendersChildRowsAndExpandsPostedRow()
		{
			CookieContainer cookies = new CookieContainer();
			string page = _host.Get("/whdg/Default.aspx", cookies);
			foreach (string name in new string[] { "Daniel", "PeterK", "Luke", "Sam", "Oliver Grant", "Step In", "Step Out" })
				Assert.Contains("<td>" + name + "</td>", page);
			Assert.Equal(4, Regex.Matches(page, "mkr=\"rowIsland\" style=\"display:none;\"").Count);

			NameValueCollection fields = new NameValueCollection();
			fields["WebHierarchicalDataGrid1_clientState"] = "[[[],null,[]],[],{\"expand\":[[[\"102\"]]]}]";
			fields["Button1"] = "Button";
			page = _host.PostBack("/whdg/Default.aspx", page, cookies, fields);
			Assert.Equal(3, Regex.Matches(page, "mkr=\"rowIsland\" style=\"display:none;\"").Count);
			Match island = Regex.Match(page, "<tr mkr=\"rowIsland\">.*?</table>", RegexOptions.Singleline);
			Assert.Contains("<td>102</td><td>11/09/1980</td><td>Daniel</td>", island.Value);

			// PeterK's row stays open over the next postback, until a post collapses it.
			fields.Remove("WebHierarchicalDataGrid1_clientState");
			page = _host.PostBack("/whdg/Default.aspx", page, cookies, fields);
			Assert.Equal(3, Regex.Matches(page, "mkr=\"rowIsland\" style=\"display:none;\"").Count);
			fields["WebHierarchicalDataGrid1_clientState"] = "[[[],null,[]],[],{\"collapse\":[[[\"102\"]]]}]";
			page = _host.PostBack("/whdg/Default.aspx", page, cookies, fields);
			Assert.Equal(4, Regex.Matches(page, "mkr=\"rowIsland\" style=\"display:none;\"").Count);
		}

		/// <summary>
		/// A page of the 027 app, written for this test only, declares a week view over a schedule
		/// info whose activities come from an XML data source; the week of 1 May 2024 shows the
		/// appointment of that day and not the one a week later.
		/// </summary>
		[Fact]
		public void WeekViewDeclaredInMarkupShowsItsAppointments()
		{
			string file = Path.Combine(_host.Root, "027_InfragisticsWHDG", "WeekView.aspx");
			File.WriteAllText(file, "<%@ Page Language=\"C#\" %>\n" +
				"<%@ Register Assembly=\"WebUI\" Namespace=\"Infragistics.WebUI.WebSchedule\" TagPrefix=\"ig\" %>\n" +
				"<%@ Register Assembly=\"WebUI\" Namespace=\"Infragistics.WebUI.Data\" TagPrefix=\"igd\" %>\n" +
				"<script runat=\"server\">void Page_Load(object s, EventArgs e) { si.ActiveDayUtc = new Infragistics.WebUI.Shared.SmartDate(new DateTime(2024, 5, 1)); }</script>\n" +
				"<html><body><form id=\"f\" runat=\"server\">\n" +
				"<asp:XmlDataSource ID=\"acts\" runat=\"server\" XPath=\"a/r\"><Data><a>" +
				"<r Key=\"1\" Subject=\"Standup\" StartDateTimeUtc=\"2024-05-01 09:00\" Duration=\"30\" ResourceKey=\"\" />" +
				"<r Key=\"2\" Subject=\"Review\" StartDateTimeUtc=\"2024-05-09 14:00\" Duration=\"60\" ResourceKey=\"\" /></a></Data></asp:XmlDataSource>\n" +
				"<ig:WebScheduleInfo ID=\"si\" runat=\"server\" TimeZoneOffset=\"00:00:00\" />\n" +
				"<igd:WebScheduleGenericDataProvider ID=\"dp\" runat=\"server\" WebScheduleInfoID=\"si\" ActivityDataSourceID=\"acts\" />\n" +
				"<ig:WebWeekView ID=\"v\" runat=\"server\" WebScheduleInfoID=\"si\" />\n" +
				"</form></body></html>\n");
			try
			{
				string page = _host.Get("/whdg/WeekView.aspx", new CookieContainer());
				Assert.Contains("key=\"1\"", page);
				Assert.Contains("Standup", page);
				Assert.DoesNotContain("Review", page);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
