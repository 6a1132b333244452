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
	/// The classic design base under Mono: its web designer base class (HtmlControlDesigner) has
	/// no working constructor there, so a designer is made without it, as far as the code allows.
	/// </summary>
	public class ClassicDesignTests
	{
		private static WebImageButton SitedButton(string text)
		{
			WebImageButton button = new WebImageButton { Text = text };
			new Container().Add(button, "WebImageButton1");
			return button;
		}

		private static WebImageButtonDesigner DesignerOf(WebImageButton button)
		{
			return (WebImageButtonDesigner)FormatterServices.GetUninitializedObject(typeof(WebImageButtonDesigner));
		}

		[Fact]
		public void ImageButtonActionListSetsTheButton()
		{
			WebImageButton button = SitedButton("old");
			Assert.Contains("WebImageButtonDesigner", ((DesignerAttribute)TypeDescriptor.GetAttributes(button)[typeof(DesignerAttribute)]).DesignerTypeName);
			var list = new WebImageButtonDesigner.WebTextEditActionList(button, null);
			DesignerActionItemCollection items = list.GetSortedActionItems();
			TypeDescriptor.GetProperties(list)["Text"].SetValue(list, "Click me");
			TypeDescriptor.GetProperties(list)["Image"].SetValue(list, "go.gif");

			Assert.Equal("Click me", button.Text);
			Assert.Equal("go.gif", button.Appearance.Image.Url);
			Assert.Contains(items.Cast<DesignerActionItem>(), i => i.DisplayName == "Pressed Image");
		}

		[Fact]
		public void DesignerFormOpensAppliesAndCancels()
		{
			DesignHost.DesignHost.EnsureDisplay();
			WebImageButton button = SitedButton("first");
			using (var form = new WebImageButtonDesignerDialog(button, DesignerOf(button), "WebImageButton"))
			{
				form.Show();
				Application.DoEvents();
				Button apply = (Button)typeof(DesignerBaseForm).GetField("cmdApply", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
				Button cancel = (Button)typeof(DesignerBaseForm).GetField("cmdCancel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

				button.Text = "applied";
				form.MakeDirty();
				apply.PerformClick();
				Assert.False(apply.Enabled);

				button.Text = "cancelled";
				form.MakeDirty();
				cancel.PerformClick();
				Assert.Equal("applied", button.Text);
			}
		}

		[Fact]
		public void PresetSavedFromOneButtonLoadsOntoAnother()
		{
			string folder = Path.Combine(Path.GetTempPath(), "presets" + Guid.NewGuid().ToString("N"));
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Infragistics\Presets"))
				key.SetValue(string.Empty, folder);

			WebImageButton source = SitedButton("source");
			source.Appearance.Image.Url = "look.gif";
			var dialog = new PresetsOptionsDialog(source, PresetType.All, PresetsPlatform.Web) { PresetName = "Look", PresetDescription = "A look" };
			dialog.SavePreset();

			WebImageButton target = SitedButton("target");
			ArrayList presets = new PresetsManager().GetPresetsFiles(target, PresetType.All, PresetsPlatform.Web, true);
			PresetInfo preset = Assert.IsType<PresetInfo>(Assert.Single(presets.ToArray()));
			using (Stream stream = preset.FileInfo.OpenRead())
				Serializer.LoadPreset(target, stream, true);

			Assert.Equal("Look", preset.Name);
			Assert.Equal("look.gif", target.Appearance.Image.Url);
		}
	}
}
