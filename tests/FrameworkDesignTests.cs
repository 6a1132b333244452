/*
 * Drives the framework controls' designers through the design host the way Visual Studio would.
 * Each test adds components, sets smart-tag properties or invokes designer methods by name, then
 * checks the control's properties and fragments of the design-time HTML or the designer regions it
 * reports. Dialog tests replace host.ShowDialog with a handler that scripts the form from its
 * Shown event and closes it with OK. Site creates a temporary web site and opens its page in the
 * Visual Studio environment. The captcha and configuration tests depend on that open page, because
 * the settings they check land in that site's web.config.
 */
extern alias webui;
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Xml;
using System.Linq;
using Label = System.Web.UI.WebControls.Label;
using Orientation = System.Web.UI.WebControls.Orientation;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using Infragistics.Web.UI;
using Infragistics.Web.UI.DataSourceControls;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.NavigationControls;
using Xunit;
using DesignerRegionCollection = webui::System.Web.UI.Design.DesignerRegionCollection;

namespace Tests
{
	/// <summary>
	/// The framework controls' designers, run through the design host as Visual Studio runs them.
	/// </summary>
	public class FrameworkDesignTests
	{
		[Fact]
		public void TabDesignerAddsTabsAndPutsTheContentBeforeTheLabelsAtTheBottom()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebTab tab = host.Add<WebTab>("WebTab1");
				Assert.IsType<TabDesigner>(host.Designer(tab));
				// Each call adds one tab, and the two captions asserted below come from these two
				// calls.
				host.Invoke(tab, "OnAddTabItemClick");
				host.Invoke(tab, "OnAddTabItemClick");
				host.SetAction(tab, "Location", TabLocation.BottomLeft);
				host.SetAction(tab, "CloseButton", true);
				// A control in the second tab, with that tab selected, gives the render an
				// editable content region for it.
				tab.Tabs[1].Controls.Add(new Label());
				tab.SelectedIndex = 1;

				var regions = new DesignerRegionCollection();
				string html = host.Designer(tab).GetDesignTimeHtml(regions);

				Assert.Equal(new[] { "New Tab", "New Tab" }, tab.Tabs.Cast<ContentTabItem>().Select(t => t.Text));
				Assert.Equal(TabLocation.BottomLeft, tab.TabLocation);
				Assert.True(tab.CloseButton.Enabled);
				// With the labels at the bottom, the selected tab's content region TabItem_1 is
				// reported before the two label regions Lbl_0 and Lbl_1.
				Assert.Equal(new[] { "TabItem_1", "Lbl_0", "Lbl_1" }, regions.Select(r => r.Name));
				Assert.Contains("<div", html);
			}
		}

		[Fact]
		public void SplitterDesignerStacksThePanesWhenSetHorizontal()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebSplitter splitter = host.Add<WebSplitter>("WebSplitter1");
				splitter.Panes.Add(new SplitterPane());
				splitter.Panes.Add(new SplitterPane());
				// Rendered before the orientation changes, so the counts compare a side-by-side
				// render with a stacked one: one table row, then two.
				string sideBySide = host.Designer(splitter).GetDesignTimeHtml();
				host.SetAction(splitter, "Orientation", Orientation.Horizontal);

				Assert.Equal(Orientation.Horizontal, splitter.Orientation);
				Assert.Equal(1, CountOf(sideBySide, "<tr"));
				Assert.Equal(2, CountOf(host.Designer(splitter).GetDesignTimeHtml(), "<tr"));
			}
		}

		[Fact]
		public void SplitterDesignerGivesEveryPaneWithControlsAnEditableRegion()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebSplitter splitter = host.Add<WebSplitter>("WebSplitter1");
				for (int i = 0; i < 3; i++)
				{
					splitter.Panes.Add(new SplitterPane());
					splitter.Panes[i].Controls.Add(new Label());
				}

				var regions = new DesignerRegionCollection();
				host.Designer(splitter).GetDesignTimeHtml(regions);

				// Other regions may be reported too, so only names starting with Pane_ are
				// compared; each of the three panes holds a control and gets its own region.
				Assert.Equal(new[] { "Pane_0", "Pane_1", "Pane_2" }, regions.Select(r => r.Name).Where(n => n.StartsWith("Pane_")));
			}
		}

		[Fact]
		public void DialogWindowDesignerSetsTheWindowState()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebDialogWindow window = host.Add<WebDialogWindow>("WebDialogWindow1");
				host.SetAction(window, "WindowState", DialogWindowState.Maximized);
				host.SetAction(window, "InitialLocation", DialogWindowPosition.Centered);

				Assert.Equal(DialogWindowState.Maximized, window.WindowState);
				Assert.Equal(DialogWindowPosition.Centered, window.InitialLocation);
				Assert.Contains("close", host.Designer(window).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void ScriptManagerAndDataSourceDesignersShowPlaceholders()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebScriptManager manager = host.Add<WebScriptManager>("WebScriptManager1");
				WebHierarchicalDataSource source = host.Add<WebHierarchicalDataSource>("WebHierarchicalDataSource1");

				// Both non-visual components render at design time as placeholders carrying their
				// IDs.
				Assert.Contains("WebScriptManager1", host.Designer(manager).GetDesignTimeHtml());
				Assert.Contains("WebHierarchicalDataSource1", host.Designer(source).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void DesignerFormAddsATabThroughItsItemEditor()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebTab tab = host.Add<WebTab>("WebTab1");
				host.ShowDialog = form =>
				{
					form.Shown += delegate
					{
						Control editor = form.Controls.Find("ContentPanel", true)[0].Controls[0];
						((Button)editor.Controls.Find("AddRoot", true)[0]).PerformClick();
						((Button)form.Controls.Find("Ok", true)[0]).PerformClick();
					};
					return form.ShowDialog();
				};
				host.Invoke(tab, "OnEditTabsClick");

				Assert.Equal("New Tab", Assert.Single(tab.Tabs.Cast<ContentTabItem>()).Text);
			}
		}

		[Fact]
		public void AddDataViewDialogAddsOneViewOnOk()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebHierarchicalDataSource source = host.Add<WebHierarchicalDataSource>("WebHierarchicalDataSource1");
				host.Add<System.Web.UI.WebControls.SqlDataSource>("SqlDataSource1");
				host.ShowDialog = form =>
				{
					// The dialog is accepted as opened, and the single SqlDataSource added above
					// is what the new view points at.
					form.Shown += delegate { ((Button)form.Controls.Find("Ok", true)[0]).PerformClick(); };
					return form.ShowDialog();
				};
				((IDesignerBase)host.Designer(source)).InvokeDesignerEditor(ComponentEditorCommand.AddDataView, null);

				Assert.Equal("SqlDataSource1", Assert.Single(source.DataViews.Cast<Infragistics.Web.UI.DataSourceControls.DataView>()).DataSourceID);
			}
		}

		[Fact]
		public void EditorDesignersSetTheirControls()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebNumericEditor numeric = host.Add<WebNumericEditor>("WebNumericEditor1");
				WebSlider slider = host.Add<WebSlider>("WebSlider1");
				WebMonthCalendar calendar = host.Add<WebMonthCalendar>("WebMonthCalendar1");
				host.SetAction(numeric, "NumericDataMode", NumericDataMode.Int);
				// The maximum is given as the string 50 and read back as the number 50.0.
				host.SetAction(slider, "MaxValue", "50");
				host.SetAction(calendar, "SelectionType", CalendarSelectionType.Multiple);

				Assert.Equal(NumericDataMode.Int, numeric.DataMode);
				Assert.Equal(50.0, slider.MaxValue);
				Assert.Equal(CalendarSelectionType.Multiple, calendar.SelectionType);
				Assert.Contains("<input", host.Designer(numeric).GetDesignTimeHtml());
				// Depends on the clock: the expected year comes from DateTime.Today at run time.
				Assert.Contains(DateTime.Today.Year.ToString(), host.Designer(calendar).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void CaptchaDesignerRendersTheCaptcha()
		{
			// The site is opened before the host is created, so the captcha designer has a page
			// and a web.config to work with.
			Site("<configuration><system.web /></configuration>");
			using (var host = new DesignHost.DesignHost())
			{
				WebCaptcha captcha = host.Add<WebCaptcha>("WebCaptcha1");

				string html = host.Designer(captcha).GetDesignTimeHtml();

				Assert.Contains("<input", html);
			}
		}

		[Fact]
		public void SmartTagItemsAreLabelled()
		{
			Site("<configuration><system.web /></configuration>");
			using (var host = new DesignHost.DesignHost())
			{
				var controls = new System.ComponentModel.IComponent[] { host.Add<WebMonthCalendar>("WebMonthCalendar1"), host.Add<WebSplitter>("WebSplitter1"),
					host.Add<Infragistics.Web.UI.GridControls.WebDataGrid>("WebDataGrid1"), host.Add<Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid>("WebHierarchicalDataGrid1"), host.Add<WebCaptcha>("WebCaptcha1") };

				// Every smart-tag item of the five controls, across all action lists of each
				// designer, is flattened into one list of display names, so the checks below cover
				// the calendar, the splitter, both grids and the captcha at once.
				var labels = controls.SelectMany(c => host.Designer(c).ActionLists.Cast<DesignerActionList>().SelectMany(l => l.GetSortedActionItems().Cast<DesignerActionItem>())).Select(i => i.DisplayName).ToList();

				Assert.Contains("First Day Of Week", labels);
				Assert.Contains("Edit Bands...", labels);
				Assert.DoesNotContain(labels, string.IsNullOrEmpty);
			}
		}

		[Fact]
		public void ExplorerBarAndWordExporterDropWithTheirDesigners()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebExplorerBar bar = host.Add<WebExplorerBar>("WebExplorerBar1");
				var exporter = host.Add<Infragistics.Web.UI.GridControls.WebWordExporter>("WebWordExporter1");
				host.SetAction(exporter, "DownloadName", "Report");

				Assert.IsType<ExplorerBarDesigner>(host.Designer(bar));
				string html = host.Designer(bar).GetDesignTimeHtml();
				// The sample data: three groups of three items.
				Assert.Equal(3, CountOf(html, "<li adr=\"2."));
				// Twelve list items are three groups plus nine items. Three addresses start with
				// 2., and Item 3 appears once in each group.
				Assert.Equal(12, CountOf(html, "<li adr="));
				Assert.Contains("<span class=\"igeb_GroupLabel\">Group 3</span>", html);
				Assert.Equal(3, CountOf(html, "<span class=\"igeb_ItemLabel\">Item 3</span>"));
				Assert.Equal("Report", exporter.DownloadName);
				Assert.Contains("WebWordExporter1", host.Designer(exporter).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void MonthCalendarDesignerShowsWhatItsSmartTagSets()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebMonthCalendar calendar = host.Add<WebMonthCalendar>("WebMonthCalendar1");
				host.SetAction(calendar, "FirstDayOfWeek", System.Web.UI.WebControls.FirstDayOfWeek.Monday);
				host.SetAction(calendar, "ShowFooter", true);
				host.SetAction(calendar, "EnableWeekNumbers", true);
				host.SetAction(calendar, "ShowHeader", false);

				string html = host.Designer(calendar).GetDesignTimeHtml();

				// With Monday first and week numbers on, the day-name row opens with an empty
				// header cell before Mon.
				Assert.Matches("<tr>\\s*<th></th><th>Mon</th>", html);
				Assert.Contains("mkr=\"week\"", html);
				Assert.Contains("mkr=\"footer\"", html);
				Assert.DoesNotContain("mkr=\"title\"", html);
			}
		}

		[Fact]
		public void DataTreeDesignerRendersTheTreeAndSetsDragDrop()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebDataTree tree = host.Add<WebDataTree>("WebDataTree1");
				tree.Nodes.Add("Root");
				host.SetAction(tree, "EnableDragDrop", true);

				Assert.True(tree.DragDropSettings.EnableDragDrop);
				Assert.Contains("Root", host.Designer(tree).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void CaptchaDesignerRegistersItsImageHandlerOnce()
		{
			// Two captchas on one page must leave a single handler entry in the site's web.config;
			// the host is disposed before the file is read.
			string site = Site("<configuration><system.web /></configuration>");
			using (var host = new DesignHost.DesignHost())
			{
				host.Add<WebCaptcha>("WebCaptcha1");
				host.Add<WebCaptcha>("WebCaptcha2");
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(site, "web.config"));
			XmlElement handler = (XmlElement)doc.SelectSingleNode("/configuration/system.web/httpHandlers/add");
			Assert.Equal("WebCaptchaImage.axd", handler.GetAttribute("path"));
			// The handler's type name is resolved against the WebUI assembly, so it must name a
			// type that exists there.
			Assert.NotNull(Type.GetType(handler.GetAttribute("type") + ", WebUI"));
			Assert.Equal(1, doc.SelectNodes("//httpHandlers/add").Count);
		}

		/// <summary>
		/// A web site in a new folder with the web.config given, its page open in the designer.
		/// </summary>
		private static string Site(string config)
		{
			// A fresh folder per call, named with a GUID in N format (32 hex digits, no hyphens),
			// keeps the sites of different tests apart. The empty Default.aspx is opened so that
			// the environment's current document lies in this site, and the folder is returned so
			// the caller can find its web.config.
			string site = Path.Combine(Path.GetTempPath(), "site" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(site);
			File.WriteAllText(Path.Combine(site, "web.config"), config);
			File.WriteAllText(Path.Combine(site, "Default.aspx"), "");
			VisualStudio.VsEnvironment.Instance.Open(Path.Combine(site, "Default.aspx"));
			return site;
		}

		[Fact]
		public void ConfigSettingsWriteTheStyleSetAndReadTheExtensionAssemblies()
		{
			DesignHost.DesignHost.EnsureDisplay();
			string config = Path.Combine(Site("<configuration><system.web /></configuration>"), "web.config");

			// Saving into a config that holds only system.web must register the infragistics.web
			// section under configSections and write the style set name, the path and
			// enableAppStyling="true" on the section element.
			new SaveConfigSettings().SaveConfig(VisualStudio.VsEnvironment.Instance, "Office", "~/styles/");
			XmlDocument doc = new XmlDocument();
			doc.Load(config);
			XmlElement section = (XmlElement)doc.SelectSingleNode("/configuration/infragistics.web");
			Assert.Equal("infragistics.web", doc.SelectSingleNode("/configuration/configSections/section/@name").Value);
			Assert.Equal("Office", section.GetAttribute("styleSetName"));
			Assert.Equal("~/styles/", section.GetAttribute("styleSetPath"));
			Assert.Equal("true", section.GetAttribute("enableAppStyling"));

			string assembly = typeof(FrameworkDesignTests).Assembly.Location;
			// extensionAssemblies is a semicolon-separated list. Here it names the test assembly
			// and a DLL that does not exist, and the read below returns only the assembly that
			// loads.
			section.SetAttribute("extensionAssemblies", assembly + ";" + Path.Combine(Path.GetDirectoryName(config), "missing.dll"));
			doc.Save(config);
			using (var host = new DesignHost.DesignHost())
			{
				WebTab tab = host.Add<WebTab>("WebTab1");
				Assert.Equal(new[] { typeof(FrameworkDesignTests).Assembly }, new ConfigWebSettings(tab).GetExtensionAssemblies());
			}
			// The site's web.config is written again once the extension assemblies are read.
			new SaveConfigSettings().SaveConfig(VisualStudio.VsEnvironment.Instance, "Default", "~/styles/");
			doc.Load(config);
			Assert.Equal("Default", ((XmlElement)doc.SelectSingleNode("/configuration/infragistics.web")).GetAttribute("styleSetName"));

			// A page in the site's subfolder, opened after another site, writes its own site's
			// web.config; a page in no site writes none.
			string other = Path.Combine(Site("<configuration />"), "web.config");
			// The page sits in a new subfolder without a web.config, and the save must still write
			// the first site's file, changing styleSetName from Default back to Office.
			string page = Path.Combine(Path.GetDirectoryName(config), "sub", "Page.aspx");
			Directory.CreateDirectory(Path.GetDirectoryName(page));
			File.WriteAllText(page, "");
			VisualStudio.VsEnvironment.Instance.Open(page);
			new SaveConfigSettings().SaveConfig(VisualStudio.VsEnvironment.Instance, "Office", "~/styles/");
			doc.Load(config);
			Assert.Equal("Office", ((XmlElement)doc.SelectSingleNode("/configuration/infragistics.web")).GetAttribute("styleSetName"));
			// A page in a folder of its own, outside any site, is opened last; its save must leave
			// the other site's config exactly as Site wrote it.
			page = Path.Combine(Path.GetTempPath(), "page" + Guid.NewGuid().ToString("N"), "Page.aspx");
			Directory.CreateDirectory(Path.GetDirectoryName(page));
			File.WriteAllText(page, "");
			VisualStudio.VsEnvironment.Instance.Open(page);
			new SaveConfigSettings().SaveConfig(VisualStudio.VsEnvironment.Instance, "Office", "~/styles/");
			Assert.Equal("<configuration />", File.ReadAllText(other));
		}

		/// <summary>
		/// A designer's activity report runs on a pool thread, where an exception ends the host: a
		/// feedback flag stored as a number is no Boolean, and the report then gives up quietly.
		/// </summary>
		[Fact]
		public void ActivityReportWithANumericFeedbackFlagThrowsNothing()
		{
			// The flag is written as the string "1" rather than as a Boolean, and the report must
			// cope with that.
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Infragistics\Feedback"))
				key.SetValue("AnonymousFeedback", "1");
			// The finally block deletes the whole Feedback key even if the call throws, so no flag
			// is left in the user's registry for later tests.
			try
			{
				// The thread method is called directly on the test thread, so any exception fails
				// the test instead of ending the process; passing means it returned without
				// throwing.
				TelemetryLog.ThreadSendWebRequest(new RequestData(typeof(WebTab).Assembly, "Created WebTab"));
			}
			finally
			{
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Infragistics\Feedback");
			}
		}

		/// <summary>
		/// Counts non-overlapping occurrences of part, because removing every match shortens the
		/// text by the count times part's length. For "a&lt;tr b&lt;tr" and "&lt;tr", the text
		/// shrinks from 9 to 3 characters, and 6 / 3 gives 2. part must not be empty, since its
		/// length is the divisor.
		/// </summary>
		internal static int CountOf(string text, string part)
		{
			return (text.Length - text.Replace(part, "").Length) / part.Length;
		}
	}
}
