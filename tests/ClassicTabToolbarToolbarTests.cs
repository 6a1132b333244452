/*
 * Tests the toolbar's rendering and postback handling by running the same page several times. Run
 * builds the page and fills the html argument with the response; the next call scrapes that
 * response's view state and posts it back, so each test's calls must run in order and the first
 * must pass a null form. Items take fixed indexes: button 0, group 1, label 2 and custom item 3,
 * so items added in the events callback start at 4.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.WebSchedule.UltraWebToolbar;
using Xunit;
using BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget;

namespace Tests
{
	public class ClassicTabToolbarToolbarTests
	{
		private const string TridentUserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";

		/// <summary>
		/// Runs a page holding a toolbar with a button, a group of two check items, a label and a
		/// custom item; the form, if any, is posted with the view state of the previous response.
		/// </summary>
		private static UltraWebToolbar Run(BrowserTarget target, ref string html, string form, Action<UltraWebToolbar> events)
		{
			UltraWebToolbar toolbar = null;
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm htmlForm = new HtmlForm();
				htmlForm.ID = "f";
				p.Controls.Add(htmlForm);
				toolbar = new UltraWebToolbar();
				toolbar.ID = "tb1";
				toolbar.BrowserTarget = target;
				toolbar.Items.AddButton("Bold", "bold");
				TBButtonGroup group = toolbar.Items.AddButtonGroup("align");
				group.Buttons.Add("Left", "left");
				group.Buttons.Add("Right", "right");
				toolbar.Items.AddLabel("Font");
				toolbar.Items.AddCustom("custom").Children.Add(new Label { ID = "c1", Text = "custom text" });
				htmlForm.Controls.Add(toolbar);
				// The callback runs after the fixed items and after the toolbar is in the form, so
				// handlers and extra items are attached to a toolbar that is already in the page.
				events(toolbar);
			};
			// The first run passes a null form, so the regex never sees the null html; later runs
			// append the hidden __VIEWSTATE value, URL-escaped.
			if (form != null)
				form += "&__VIEWSTATE=" + Uri.EscapeDataString(Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value);
			html = page.Run(TridentUserAgent, form);
			return toolbar;
		}

		[Fact]
		public void RendersItemsRaisesButtonClickedAndKeepsAPostedCheckItem()
		{
			foreach (BrowserTarget target in new[] { BrowserTarget.UpLevel, BrowserTarget.DownLevel })
			{
				ButtonEvent clicked = null;
				GroupButtonEvent checkedItem = null;
				Action<UltraWebToolbar> events = t => { t.ButtonClicked += (s, e) => clicked = e; t.GroupButtonClicked += (s, e) => checkedItem = e; };
				string html = null;
				Run(target, ref html, null, events);
				// A button posts back with its element ID and ":DOWN" as the argument; the second
				// run posts that same argument with the colon escaped as %3A.
				Assert.Contains("__doPostBack('tb1','tb1_Item_0:DOWN')", html);
				Assert.Contains("id=\"tb1_Item_1_1\"", html);
				Assert.Contains("Right", html);
				Assert.Contains("Font", html);
				Assert.Contains("custom text", html);
				// Only the up-level rendering writes the tb1_hidden field.
				Assert.Equal(target == BrowserTarget.UpLevel, html.Contains("name=\"tb1_hidden\""));

				Run(target, ref html, "__EVENTTARGET=tb1&__EVENTARGUMENT=tb1_Item_0%3ADOWN", events);
				Assert.Equal("bold", clicked.Button.Key);
				Assert.Null(checkedItem);

				string state = "<tb1><Items><Item1><Buttons><Button1 Selected=\"true\" /></Buttons></Item1></Items></tb1>";
				// Item1 is the group and Button1 its second button, "right"; the XML is escaped
				// twice. Both targets are expected to raise GroupButtonClicked from this field.
				Run(target, ref html, "__EVENTTARGET=&tb1_hidden=" + Uri.EscapeDataString(Uri.EscapeDataString(state)), events);
				Assert.Equal("right", checkedItem.Button.Key);

				// An empty event target raises nothing, so this checks that the selection came
				// back through view state alone.
				UltraWebToolbar toolbar = Run(target, ref html, "__EVENTTARGET=", events);
				Assert.Equal("right", toolbar.Items.FromKeyButtonGroup("align").SelectedButton.Key);
			}
		}
	
		[Fact]
		public void ItemsAddedAfterInitComeBackFromViewStateWithTheirState()
		{
			string html = null;
			Run(BrowserTarget.DownLevel, ref html, null, t =>
			{
				TBarButton italic = t.Items.AddButton("Italic", "italic");
				italic.ToggleButton = true;
				t.Items.AddSeparator();
			});
			// This run adds no items, so italic (item 4) and the separator (item 5) exist only
			// because view state restored them. DOWN selects the toggle button; UP at 1050 clears
			// it.
			UltraWebToolbar toolbar = Run(BrowserTarget.DownLevel, ref html, "__EVENTTARGET=tb1&__EVENTARGUMENT=tb1_Item_4%3ADOWN", t => { });
			TBarButton button = toolbar.Items.FromKeyButton("italic");
			Assert.Equal("Italic", button.Text);
			Assert.True(button.Selected);
			Assert.IsType<TBSeparator>(toolbar.Items[5]);

			toolbar = Run(BrowserTarget.DownLevel, ref html, "__EVENTTARGET=tb1&__EVENTARGUMENT=tb1_Item_4%3AUP", t => { });
			Assert.False(toolbar.Items.FromKeyButton("italic").Selected);
			Assert.Equal(6, toolbar.Items.Count);
		}

		[Fact]
		public void ADownLevelTextBoxTakesTheWidthOfItsCell()
		{
			string html = null;
			Run(BrowserTarget.DownLevel, ref html, null, t => t.Items.AddTextBox("find", "find"));
			Assert.Contains("name=\"tb1_Item_4\"  style=\"width:100%;\"", html);
		}

		[Fact]
		public void AGroupButtonRemovedInCodeStaysRemovedOnPostBack()
		{
			string html = null;
			Run(BrowserTarget.DownLevel, ref html, null, t =>
			{
				CheckItems buttons = t.Items.FromKeyButtonGroup("align").Buttons;
				buttons.Remove(buttons.FromKeyButton("left"));
			});
			// The removal happened only in the first run, so a kept count of one shows it
			// persisted through view state.
			UltraWebToolbar toolbar = Run(BrowserTarget.DownLevel, ref html, "__EVENTTARGET=", t => { });
			CheckItems kept = toolbar.Items.FromKeyButtonGroup("align").Buttons;
			Assert.Equal(1, kept.Count);
			Assert.Equal("right", kept[0].Key);
		}
	}
}
