/*
 * Tests the calc manager's designer and its formula editor inside a DesignHost. Components are
 * added by name, renamed and destroyed through the host. The first test checks that the manager's
 * settings follow these changes and that a second manager draws an error. The second opens the
 * formula builder through a DialogService that scripts the typing instead of waiting on a modal
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.WebUI.UltraWebCalcManager;
using Infragistics.WebUI.UltraWebCalcManager.Design;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The calc manager designer and the formula builder dialog, on the calc manager's stand-in,
	/// made by the design host example.
	/// </summary>
	public class ClassicDesignCalcManagerTests
	{
		[Fact]
		public void CalcManagerDesignerFollowsItsControlsAndAllowsOneManager()
		{
			using (var host = new DesignHost.DesignHost())
			{
				UltraWebCalcManager manager = host.Add<UltraWebCalcManager>("UltraWebCalcManager1");
				WebImageButton button = host.Add<WebImageButton>("WebImageButton1");
				WebImageButton other = host.Add<WebImageButton>("WebImageButton2");
				manager.SetCalcSettings(button, new CalcSettings { Formula = "sum(1, 2)" });
				manager.SetCalcSettings(other, new CalcSettings { Formula = "now()" });

				// Renaming a site is expected to re-key its settings, and destroying a component
				// to drop them, leaving only "Total".
				button.Site.Name = "Total";
				host.Host.DestroyComponent(other);
				UltraWebCalcManager second = host.Add<UltraWebCalcManager>("UltraWebCalcManager2");

				Assert.IsType<UltraWebCalcManagerDesigner>(host.Designer(manager));
				Assert.Equal(new[] { "Total" }, Array.ConvertAll(new System.Collections.Generic.List<CalcSettings>(manager.CalcSettingsCollection).ToArray(), s => s.Key));
				Assert.Contains("id=\"UltraWebCalcManager1\"", host.Designer(manager).GetDesignTimeHtml());
				// A second manager on the same design surface is expected to render an error
				// instead of its own HTML.
				Assert.Contains("Error Creating Control", host.Designer(second).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void FormulaBuilderChecksTheFormulaAndWritesItBack()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				UltraWebCalcManager manager = host.Add<UltraWebCalcManager>("UltraWebCalcManager1");
				WebImageButton total = host.Add<WebImageButton>("Total");
				host.Add<WebImageButton>("Price");
				CalcSettings settings = new CalcSettings { Formula = "1" };
				manager.SetCalcSettings(total, settings);
				PropertyDescriptor formula = TypeDescriptor.GetProperties(settings)["Formula"];
				var editor = Assert.IsType<FormulaUITypeEditor>(formula.GetEditor(typeof(UITypeEditor)));
				string brokenStatus = null;
				// Types an unclosed call first and saves the status text, then types a valid
				// formula and clicks OK. Each Application.DoEvents lets the form process one
				// change before the next step reads it.
				var dialogs = new DialogService(form =>
				{
					form.Show();
					Application.DoEvents();
					RichTextBox text = (RichTextBox)form.Controls.Find("formulaRichTextBox", true)[0];
					TextBox status = (TextBox)form.Controls.Find("formulaStatusTextBox", true)[0];
					text.Text = "sum([Price], 2";
					Application.DoEvents();
					brokenStatus = status.Text;
					text.Text = "sum([Price], 2) * 3";
					Application.DoEvents();
					((Button)form.Controls.Find("OKButton", true)[0]).PerformClick();
					return form.DialogResult;
				});

				// EditValue opens the builder through the service and returns the edited text,
				// which SetValue writes back to the settings.
				formula.SetValue(settings, editor.EditValue(new EditorContext(settings), dialogs, settings.Formula));

				Assert.Contains("')' is missing", brokenStatus);
				Assert.Equal("sum([Price], 2) * 3", settings.Formula);
			}
		}

		/// <summary>The property grid's dialog service, doing what the test does with the dialog.</summary>
		private class DialogService : IWindowsFormsEditorService, IServiceProvider
		{
			private readonly Func<Form, DialogResult> show;
			public DialogService(Func<Form, DialogResult> show) { this.show = show; }
			/// <summary>
			/// Hands out itself only for IWindowsFormsEditorService; any other service request gets
			/// null.
			/// </summary>
			public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
			public DialogResult ShowDialog(Form dialog) { return show(dialog); }
			public void DropDownControl(Control control) { }
			public void CloseDropDown() { }
		}
	}
}
