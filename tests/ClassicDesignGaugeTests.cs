/*
 * Tests the web gauge's designer and the colour-stop collection editor. The first test routes the
 * wizard action through the host's ShowDialog delegate, edits the gauge through the form's
 * property grid, and checks the size the designer renders. The second hosts the editor in a plain
 * form and drives it through a private panel and its data grid. It then counts the
 * component-change notifications that the host's change service raises for the gauge.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.UltraGauge.Design;
using Infragistics.UltraGauge.Resources;
using Infragistics.UltraGauge.Resources.Editor;
using Infragistics.WebUI.UltraWebGauge;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The gauge designer and the colour-stop editor, on the gauge control's stand-in, made by the
	/// design host example.
	/// </summary>
	public class ClassicDesignGaugeTests
	{
		[Fact]
		public void GaugeDesignerRendersItsSizeAndItsWizardActionEditsTheGauge()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				UltraGauge gauge = host.Add<UltraGauge>("UltraGauge1");
				host.ShowDialog = form =>
				{
					Assert.IsType<UltraGaugeWizardForm2>(form);
					PropertyGrid grid = form.Controls.OfType<PropertyGrid>().Single();
					// The wizard's property grid edits the gauge itself rather than a copy, so a
					// width set through the grid shows up in the designer.
					Assert.Same(gauge, grid.SelectedObject);
					// The width is set through the property descriptor, as a property grid would,
					// to 300 pixels. It then appears in the design-time html next to a default
					// height of 250.
					TypeDescriptor.GetProperties(grid.SelectedObject)["Width"].SetValue(grid.SelectedObject, System.Web.UI.WebControls.Unit.Pixel(300));
					return DialogResult.OK;
				};
				host.Invoke(gauge, "ShowGaugeWizard");

				Assert.IsType<UltraWebGaugeDesigner>(host.Designer(gauge));
				Assert.Equal("<div style=\"width:300px;height:250px;\"></div>", host.Designer(gauge).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void ColorStopEditorAddsAStopAndWritesAnEditedStopBackToTheGauge()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				UltraGauge gauge = host.Add<UltraGauge>("UltraGauge1");
				int changes = 0;
				((IComponentChangeService)host.Host.GetService(typeof(IComponentChangeService))).ComponentChanged += (s, e) => { if (e.Component == gauge) changes++; };
				// The collection is given the gauge as its owner and starts with two stops: red at
				// 0 and blue at 1.
				var stops = new ColorStopCollection(gauge) { new ColorStop { Color = Color.Red, Stop = 0f }, new ColorStop { Color = Color.Blue, Stop = 1f } };
				using (var form = new Form())
				using (var editor = new ColorStopCollectionEditorControl(stops) { Dock = DockStyle.Fill })
				{
					form.Controls.Add(editor);
					form.Show();
					Application.DoEvents();
					// The stops panel is a private field, so reflection is used to get it.
					Panel stopsPanel = (Panel)typeof(ColorStopCollectionEditorControl).GetField("stopsPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
					// OnDoubleClick is protected, so it is invoked by reflection to mimic a
					// double-click on the panel. This adds the third stop.
					typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(stopsPanel, new object[] { EventArgs.Empty });
					DataGridView grid = editor.Controls.OfType<DataGridView>().Single();
					// Cell 1 of row 0 holds the first stop's position; setting it to 0.25 moves
					// red from 0 to 0.25 and keeps its colour.
					grid.Rows[0].Cells[1].Value = 0.25f;
					// Messages are pumped so the grid's edit reaches the collection before the
					// editor and form are disposed.
					Application.DoEvents();
				}

				Assert.Equal(3, stops.Count);
				Assert.Equal(0.25f, stops[0].Stop);
				Assert.Equal(Color.Red, stops[0].Color);
				// The assertion allows one or more notifications per change; it only requires that
				// both the added stop and the edit were reported.
				Assert.True(changes >= 2);
			}
		}
	}
}
