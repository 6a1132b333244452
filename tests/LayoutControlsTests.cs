/*
 * Checks WebTab, WebSplitter and WebDialogWindow, each through two kinds of run. First a TestPage
 * renders the control, then a new page with a freshly built control runs again with a body from
 * Post. That body carries the first render's view state and a hand-written client state. The test
 * then checks the control's properties, raised events and new HTML. One tab test instead serves
 * markup through the shared GridPageHost and posts back over HTTP.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.LayoutControls;
using Xunit;

namespace Tests
{
	public class LayoutControlsTests : IClassFixture<GridPageHost>
	{
		private const string UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) Gecko/20100101 Firefox/115.0";
		private readonly GridPageHost _host;

		public LayoutControlsTests(GridPageHost host)
		{
			_host = host;
		}

		/// <summary>
		/// Each call adds a new form with ID "f" to the page. It returns the control with its own
		/// type so callers can keep a reference to it.
		/// </summary>
		private static T AddToForm<T>(TestPage page, T control) where T : Control
		{
			HtmlForm form = new HtmlForm();
			form.ID = "f";
			page.Controls.Add(form);
			form.Controls.Add(control);
			return control;
		}

		/// <summary>
		/// The form that the browser posts back from the page: its view state and the control's
		/// client state.
		/// </summary>
		internal static string Post(string html, string id, string clientState)
		{
			// Takes the value of the first __VIEWSTATE hidden field. It HTML-decodes that value
			// and then URL-encodes it. It sends an empty __EVENTTARGET and the state under the
			// field named after the control's id plus "_clientState".
			string field = "id=\"__VIEWSTATE\" value=\"";
			int start = html.IndexOf(field) + field.Length;
			string viewState = html.Substring(start, html.IndexOf('"', start) - start);
			return "__EVENTTARGET=&__VIEWSTATE=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(viewState)) + "&" + id + "_clientState=" + HttpUtility.UrlEncode(clientState);
		}

		/// <summary>
		/// Built anew for every page, so the postback meets the same tab IDs and order as the first
		/// render.
		/// </summary>
		private static WebTab BuildTab()
		{
			WebTab tab = new WebTab();
			tab.ID = "t1";
			foreach (string text in new[] { "One", "Two", "Three" })
			{
				ContentTabItem item = tab.Tabs.Add();
				item.Text = text;
				item.Controls.Add(new LiteralControl("<p>pane " + text + "</p>"));
			}
			return tab;
		}

		[Fact]
		public void TabRendersTabsAndPanesAndTakesPostedSelectionAndOrder()
		{
			TestPage page = new TestPage();
			page.Build = p => AddToForm(p, BuildTab());
			string html = page.Run(UserAgent, null);
			Assert.Contains("<span idx=\"0\" class=\"selected\">One</span>", html);
			// The pane of tab Two is in the HTML even though only tab One is selected.
			Assert.Contains("<p>pane Two</p>", html);

			// The browser selects the third tab and moves it to the front.
			WebTab tab = null;
			string raised = "";
			page = new TestPage();
			page.Build = p =>
			{
				tab = AddToForm(p, BuildTab());
				tab.SelectedIndexChanged += delegate { raised += "selected "; };
				tab.TabMoved += delegate { raised += "moved"; };
			};
			// [2] selects the third tab. The last slot of each tab's entry gives its new position,
			// 1, 2 and 0 for One, Two and Three. That puts Three first, then One, then Two.
			html = page.Run(UserAgent, Post(html, "t1", "[[[2],null,[[[[null,null,null,null,null,null,null,null,null,null,1],null,[]],[[null,null,null,null,null,null,null,null,null,null,2],null,[]],[[null,null,null,null,null,null,null,null,null,null,0],null,[]]]]],[],null]"));
			// SelectedIndexChanged is raised before TabMoved.
			Assert.Equal("selected moved", raised);
			Assert.Equal(2, tab.SelectedIndex);
			Assert.Equal(new[] { "Three", "One", "Two" }, tab.GetTabsInOrder().ConvertAll(t => t.Text).ToArray());
			Assert.True(html.IndexOf(">Three</span>") < html.IndexOf(">One</span>"));
		}

		/// <summary>
		/// A page in the host: a tab's content in markup, directly or in its Template, renders in
		/// its pane, and again after a postback that selects the second tab.
		/// </summary>
		[Fact]
		public void TabContentFromMarkupRendersAndStaysAcrossPostbacks()
		{
			// The page is wrapped in a form with a ScriptManager and is deleted when the host is
			// disposed.
			string path = _host.AddPage("TabMarkup", "<ig:WebTab runat=\"server\" ID=\"t1\"><Tabs>"
				+ "<ig:ContentTabItem Text=\"A\"><b>direct</b><asp:Label runat=\"server\" ID=\"l1\" Text=\"one\" /></ig:ContentTabItem>"
				+ "<ig:ContentTabItem Text=\"B\"><Template><i>template</i></Template></ig:ContentTabItem></Tabs></ig:WebTab>");
			System.Net.CookieContainer cookies = new System.Net.CookieContainer();
			string html = _host.Get(path, cookies);
			// The label renders with the id t1_l1, under the tab's ID.
			Assert.Contains("<b>direct</b><span id=\"t1_l1\">one</span>", html);
			// Carriage returns are removed so line endings do not matter. The second tab's
			// template pane starts hidden.
			Assert.Contains("<div style=\"display:none;\">\n\t\t<i>template</i>", html.Replace("\r", ""));

			System.Collections.Specialized.NameValueCollection fields = new System.Collections.Specialized.NameValueCollection();
			// [1] selects the second tab. After the postback, the first pane is hidden and the
			// template content still renders.
			fields["t1_clientState"] = "[[[1],null,[]],[],null]";
			html = _host.PostBack(path, html, cookies, fields).Replace("\r", "");
			Assert.Contains("<div style=\"display:none;\">\n\t\t<b>direct</b><span id=\"t1_l1\">one</span>", html);
			Assert.Contains("<i>template</i>", html);
		}

		[Fact]
		public void SplitterRendersPanesAndTakesPostedSizeAndCollapse()
		{
			Func<WebSplitter> build = () =>
			{
				WebSplitter splitter = new WebSplitter();
				splitter.ID = "s1";
				splitter.Panes.Add().Size = Unit.Pixel(100);
				splitter.Panes.Add().Controls.Add(new LiteralControl("right side"));
				return splitter;
			};
			TestPage page = new TestPage();
			page.Build = p => AddToForm(p, build());
			string html = page.Run(UserAgent, null);
			Assert.Contains("<td style=\"width:100px;\">", html);
			Assert.Contains("right side", html);

			WebSplitter posted = null;
			page = new TestPage();
			page.Build = p => posted = AddToForm(p, build());
			// The first pane is posted as collapsed at 100px and the second at 250px. The first
			// pane then renders hidden.
			html = page.Run(UserAgent, Post(html, "s1", "[[[],null,[[[[null,null,null,null,null,true,null,null,null,null,\"100px\"],null,[]],[[null,null,null,null,null,null,null,null,null,null,\"250px\"],null,[]]]]],[],null]"));
			Assert.True(posted.Panes[0].Collapsed);
			Assert.Equal(Unit.Pixel(250), posted.Panes[1].Size);
			Assert.Contains("<td style=\"display:none;\">", html);
		}

		[Fact]
		public void DialogWindowRendersHeaderAndPaneAndTakesPostedState()
		{
			Func<WebDialogWindow> build = () =>
			{
				WebDialogWindow window = new WebDialogWindow();
				window.ID = "d1";
				window.Header.CaptionText = "Settings";
				window.ContentPane.Controls.Add(new LiteralControl("dialog body"));
				return window;
			};
			TestPage page = new TestPage();
			page.Build = p => AddToForm(p, build());
			string html = page.Run(UserAgent, null);
			Assert.Contains(">Settings</span>", html);
			Assert.Contains("dialog body", html);

			WebDialogWindow posted = null;
			page = new TestPage();
			page.Build = p => posted = AddToForm(p, build());
			// State [1] minimizes the window. The header caption still renders, but the content
			// pane does not.
			html = page.Run(UserAgent, Post(html, "d1", "[[[1],null,[]],[],null]"));
			Assert.Equal(DialogWindowState.Minimized, posted.WindowState);
			Assert.Contains(">Settings</span>", html);
			Assert.DoesNotContain("dialog body", html);

			page = new TestPage();
			page.Build = p => posted = AddToForm(p, build());
			// This posts from the minimized page's HTML, so its view state carries over. State [3]
			// hides the window, which then renders with display:none.
			html = page.Run(UserAgent, Post(html, "d1", "[[[3],null,[]],[],null]"));
			Assert.Equal(DialogWindowState.Hidden, posted.WindowState);
			Assert.Contains("display:none", html);
		}
	}
}
