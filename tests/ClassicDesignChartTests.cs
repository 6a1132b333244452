/*
 * Exercises the web chart's designer through the design host. The first test counts how often the
 * wizard is offered while the designer renders twice and an action list changes the chart type.
 * The second drives the wizard pane's controls and checks that its edits land on the chart. The
 * third checks that renaming a chart renames only its own scrollbar image files. Each test calls
 * EnsureDisplay before building a host, and the host's ShowDialog delegate takes the place of the
 * modal dialog so the test can inspect or drive the form and pick its result.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Design;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.WebUI.UltraWebChart;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The chart designer and its wizard pane, made by the design host example.
	/// </summary>
	public class ClassicDesignChartTests
	{
		[Fact]
		public void ChartDesignerOffersTheWizardOnceRendersItsSizeAndItsActionListSetsTheType()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				int wizards = 0;
				// The delegate returns Cancel, so the wizard offered during the first render is
				// dismissed. The final count of one shows that neither the second render nor the
				// action offers it again.
				host.ShowDialog = shown => { Assert.IsType<ChartWizard>(shown); wizards++; return DialogResult.Cancel; };
				UltraChart chart = host.Add<UltraChart>("UltraChart1");
				chart.Width = 320;
				// This first render is where the wizard is offered; the html that is checked comes
				// from a second render after the type change.
				host.Designer(chart).GetDesignTimeHtml();
				host.SetAction(chart, "ChartType", ChartType.PieChart);
				string html = host.Designer(chart).GetDesignTimeHtml();

				Assert.IsType<UltraWebChartDesigner>(host.Designer(chart));
				Assert.Equal(ChartType.PieChart, chart.ChartType);
				Assert.Equal(1, wizards);
				// The test never sets Version, yet it reads 16.2 after the designer has run.
				Assert.Equal("16.2", chart.Version);
				// The rendered div carries the width of 320 set above and a height of 300 that the
				// test never set.
				Assert.Contains("<div style=\"height:300px;width:320px;", html);
			}
		}

		[Fact]
		public void ChartWizardPaneOpensOnTheChartAndWritesItsEditsBack()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				UltraChart chart = host.Add<UltraChart>("UltraChart1");
				chart.Version = "16.2";
				chart.TitleTop.Text = "Old";
				chart.Width = 320;
				string shownTitle = null;
				host.ShowDialog = shown =>
				{
					// Showing the form and pumping messages before searching lets the pane's child
					// controls exist when Controls.Find walks them by name.
					shown.Show();
					Application.DoEvents();
					ChartWizardPane pane = shown.Controls.OfType<ChartWizardPane>().Single();
					TextBox title = (TextBox)pane.Controls.Find("titleWithFont1", true).Single();
					// The text box's first text is captured to show that the pane loaded the
					// chart's existing title, "Old".
					shownTitle = title.Text;
					title.Text = "Sales";
					((CheckBox)pane.Controls.Find("showLegend", true).Single()).Checked = true;
					shown.Close();
					return DialogResult.OK;
				};
				// The wizard verb is invoked by name and reaches the ShowDialog delegate above;
				// returning OK there is what lets the pane's edits be written back.
				host.Invoke(chart, "Verb_ChartWizard");

				Assert.Equal("Old", shownTitle);
				Assert.Equal("Sales", chart.TitleTop.Text);
				Assert.True(chart.Legend.Visible);
				// Width stays at 320, so writing the wizard's edits back leaves unrelated
				// properties alone.
				Assert.Equal(320, chart.Width.Value);
			}
		}

		/// <summary>
		/// A chart renamed from C1 renames its own scrollbar images, not those of a chart C10 kept
		/// in the same images folder.
		/// </summary>
		[Fact]
		public void RenamingAChartLeavesTheScrollbarImagesOfAChartWhoseIdItBegins()
		{
			DesignHost.DesignHost.EnsureDisplay();
			// A uniquely named site folder per run keeps image files from other runs out of the
			// folder listing checked at the end.
			string site = Path.Combine(Path.GetTempPath(), "site" + Guid.NewGuid().ToString("N"));
			string images = Path.Combine(site, "ChartImages");
			Directory.CreateDirectory(images);
			File.WriteAllText(Path.Combine(site, "Default.aspx"), "");
			// Opening a page of the site is what gives the designer a site whose ChartImages
			// folder it renames files in.
			VisualStudio.VsEnvironment.Instance.Open(Path.Combine(site, "Default.aspx"));
			File.WriteAllText(Path.Combine(images, "C1_SB1_Thumb.jpg"), "");
			// C10 begins with C1, so this file shares the old name's prefix and must be left
			// untouched.
			File.WriteAllText(Path.Combine(images, "C10_SB1_Thumb.jpg"), "");
			using (var host = new DesignHost.DesignHost())
			{
				UltraChart chart = host.Add<UltraChart>("C1");
				chart.ID = "C2";
				// Setting ID alone does not reach the designer, so the test raises the
				// component-changed event itself, with old value C1 and new value C2.
				host.Designer(chart).OnComponentChanged(host.Host, new ComponentChangedEventArgs(chart, TypeDescriptor.GetProperties(chart)["ID"], "C1", "C2"));
			}

			// An ordinal sort fixes the expected order: C1_SB1_Thumb.jpg has become
			// C2_SB1_Thumb.jpg and C10_SB1_Thumb.jpg is unchanged.
			Assert.Equal(new[] { "C10_SB1_Thumb.jpg", "C2_SB1_Thumb.jpg" }, Directory.GetFiles(images).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
		}
	}
}
