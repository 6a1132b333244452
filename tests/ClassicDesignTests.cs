/*
 * Tests the shared design base of the web controls: the image button's designer and action list,
 * the default ControlDesigner given to a control that has none, the base form's Apply and Cancel,
 * and a preset saved from one button and loaded onto another. The extern alias webui selects the
 * assembly whose ControlDesigner type the default-designer test compares against. The preset test
 * stores the preset folder in a current-user registry key before it saves.
 */
extern alias webui;
using System;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.WebUI;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.WebControls.Buttons;
using Infragistics.WebUI.WebDataInput.Design;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The classic design base, its designers made by the design host example.
	/// </summary>
	public class ClassicDesignTests
	{
		/// <summary>
		/// Adding the button to a new Container under a name gives it a site and a name without a
		/// design host.
		/// </summary>
		private static WebImageButton SitedButton(string text)
		{
			WebImageButton button = new WebImageButton { Text = text };
			new Container().Add(button, "WebImageButton1");
			return button;
		}

		[Fact]
		public void ImageButtonDesignerRendersWhatItsActionListSets()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebImageButton button = host.Add<WebImageButton>("WebImageButton1");
				// The action list's setters are addressed by property name; setting Image ends up
				// in Appearance.Image.Url, as the assertion shows.
				host.SetAction(button, "Text", "Click me");
				host.SetAction(button, "Image", "go.gif");

				Assert.IsType<WebImageButtonDesigner>(host.Designer(button));
				Assert.Equal("go.gif", button.Appearance.Image.Url);
				Assert.Contains(">Click me</span>", host.Designer(button).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void ControlWithNoDesignerOfItsOwnGetsTheDefaultOne()
		{
			using (var host = new DesignHost.DesignHost())
			{
				var tab = host.Add<Infragistics.WebUI.WebSchedule.UltraWebTab.UltraWebTab>("UltraWebTab1");

				// The exact type is compared, so a designer derived from ControlDesigner would
				// fail this check.
				Assert.Equal(typeof(webui::System.Web.UI.Design.ControlDesigner), host.Designer(tab).GetType());
				// Its demo tabs, drawn with its strings.
				Assert.Contains(">DemoTab3</td>", host.Designer(tab).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void DesignerFormOpensAppliesAndCancels()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebImageButton button = host.Add<WebImageButton>("WebImageButton1");
				button.Text = "first";
				bool? applyEnabled = null;
				host.ShowDialog = shown =>
				{
					DesignerBaseForm form = Assert.IsType<WebImageButtonDesignerDialog>(shown);
					form.Show();
					Application.DoEvents();
					// Apply and Cancel are private fields of the base form, read by reflection.
					Button apply = (Button)typeof(DesignerBaseForm).GetField("cmdApply", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
					Button cancel = (Button)typeof(DesignerBaseForm).GetField("cmdCancel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

					// The change is marked dirty and then applied, and the test expects Apply to
					// disable itself afterwards.
					button.Text = "applied";
					form.MakeDirty();
					apply.PerformClick();
					applyEnabled = apply.Enabled;

					// A second change follows the apply and is cancelled. Only this one is undone,
					// so the text ends as "applied", not "first" and not "cancelled".
					button.Text = "cancelled";
					form.MakeDirty();
					cancel.PerformClick();
					form.Dispose();
					return DialogResult.Cancel;
				};
				host.Invoke(button, "QuickDesign");

				Assert.False(applyEnabled);
				Assert.Equal("applied", button.Text);
			}
		}

		[Fact]
		public void PresetSavedFromOneButtonLoadsOntoAnother()
		{
			string folder = Path.Combine(Path.GetTempPath(), "presets" + Guid.NewGuid().ToString("N"));
			// The key's default value names a fresh folder, so the single preset found below can
			// only be the one saved here.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Infragistics\Presets"))
				key.SetValue(string.Empty, folder);

			WebImageButton source = SitedButton("source");
			source.Appearance.Image.Url = "look.gif";
			// The dialog is built over the source button for all preset types on the web platform,
			// with the name and description that are saved.
			var dialog = new PresetsOptionsDialog(source, PresetType.All, PresetsPlatform.Web) { PresetName = "Look", PresetDescription = "A look" };
			dialog.SavePreset();

			WebImageButton target = SitedButton("target");
			// The target is a different button, yet the lookup finds the preset that was saved
			// from the source.
			ArrayList presets = new PresetsManager().GetPresetsFiles(target, PresetType.All, PresetsPlatform.Web, true);
			PresetInfo preset = Assert.IsType<PresetInfo>(Assert.Single(presets.ToArray()));
			using (Stream stream = preset.FileInfo.OpenRead())
				Serializer.LoadPreset(target, stream, true);

			Assert.Equal("Look", preset.Name);
			Assert.Equal("look.gif", target.Appearance.Image.Url);
		}
	}
}
