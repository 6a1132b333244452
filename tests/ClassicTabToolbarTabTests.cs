/*
 * Tests the tab control's rendering and postback. AddTab builds a form holding a two-tab control
 * whose panes each contain a label. The tests render both up-level and down-level targets, check
 * the down-level markup when a text box leads a pane, and post client state to select tabs. Each
 * case uses a new TestPage, whose Build delegate has already run by the time Run returns, so the
 * captured tab can be checked afterwards.
 */
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.WebSchedule.UltraWebTab;
using Xunit;
using BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget;

namespace Tests
{
	public class ClassicTabToolbarTabTests
	{
		private const string TridentUserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";

		private static UltraWebTab AddTab(TestPage page, BrowserTarget target)
		{
			HtmlForm form = new HtmlForm();
			form.ID = "f";
			page.Controls.Add(form);
			UltraWebTab tab = new UltraWebTab();
			// The id t1 prefixes the rendered element ids and names, and it is also the posted
			// field name.
			tab.ID = "t1";
			tab.BrowserTarget = target;
			Tab first = new Tab("First");
			first.ContentPane.Controls.Add(new Label { ID = "l1", Text = "pane one" });
			tab.Tabs.Add(first);
			Tab second = new Tab("Second");
			second.ContentPane.Controls.Add(new Label { ID = "l2", Text = "pane two" });
			tab.Tabs.Add(second);
			form.Controls.Add(tab);
			return tab;
		}

		[Fact]
		public void RendersTabsAndPanesUpLevelAndDownLevel()
		{
			foreach (BrowserTarget target in new[] { BrowserTarget.UpLevel, BrowserTarget.DownLevel })
			{
				TestPage page = new TestPage();
				page.Build = p => AddTab(p, target);
				string html = page.Run(TridentUserAgent, null);
				Assert.Contains("First", html);
				Assert.Contains("Second", html);
				Assert.Contains("pane one", html);
				// Only up-level rendering emits the element with id igtabt1.
				Assert.Equal(target == BrowserTarget.UpLevel, html.Contains("id=\"igtabt1\""));
			}
		}

		[Fact]
		public void DownLevelPaneShowsATextBoxThatComesFirstInIt()
		{
			TestPage page = new TestPage();
			// AddAt(0, ...) puts the text box ahead of the label in the first pane.
			page.Build = p => AddTab(p, BrowserTarget.DownLevel).Tabs.GetTab(0).ContentPane.Controls.AddAt(0, new TextBox { ID = "name" });
			string html = page.Run(TridentUserAgent, null);
			// The input's name follows the naming-container path t1, then _ctl0, then name; the
			// dollar signs are escaped in the pattern.
			Assert.Matches("cellpadding=\"0\"><tr><td>\\s*<input type=\"text\" name=\"t1\\$_ctl0\\$name\"", html);
			Assert.Matches("pane one</span>\\s*</td></tr></table>", html);
			Assert.Matches("<tr><td>\\s*<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\\s*<tr>", html);
		}

		[Fact]
		public void PostedClientStateSelectsATabAndRaisesTabClick()
		{
			TestPage page = new TestPage();
			WebTabEvent clicked = null;
			UltraWebTab tab = null;
			page.Build = p => { tab = AddTab(p, BrowserTarget.UpLevel); tab.TabClick += (s, e) => clicked = e; };
			// The state is escaped twice, so after the form body is decoded the field still holds
			// one level of escaping. SelectedTab="1" picks the second tab.
			page.Run(TridentUserAgent, "__EVENTTARGET=&t1=" + System.Uri.EscapeDataString(System.Uri.EscapeDataString("<UltraWebTab SelectedTab=\"1\" />")));
			Assert.Equal(1, tab.SelectedTab);
			Assert.NotNull(clicked);
			// The event carries the newly selected tab, whose text is "Second".
			Assert.Equal("Second", clicked.Tab.Text);
		}

		[Fact]
		public void PostedIndexFrom10000SelectsWithoutEventAndTheSelectedTabRaisesNone()
		{
			// Example: posting 10001 selects index 1 (10001 − 10000) with no TabClick. Posting 0
			// names the tab that is already selected, which raises none either.
			foreach (string posted in new[] { "10001", "0" })
			{
				TestPage page = new TestPage();
				bool clicked = false;
				UltraWebTab tab = null;
				page.Build = p => { tab = AddTab(p, BrowserTarget.UpLevel); tab.TabClick += (s, e) => clicked = true; };
				page.Run(TridentUserAgent, "__EVENTTARGET=&t1=" + posted);
				// A new page is built for each case, so the selection starts at tab 0 both times.
				Assert.Equal(posted == "0" ? 0 : 1, tab.SelectedTab);
				Assert.False(clicked);
			}
		}
	}
}
