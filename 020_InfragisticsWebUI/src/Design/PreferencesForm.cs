using System;
using System.Windows.Forms;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// The designer's preferences for a control type: where its presets are kept.
	/// </summary>
	public class PreferencesForm : Form
	{
		public PreferencesForm(Type controlType)
		{
			Text = controlType.Name + " Preferences";
			System.IO.DirectoryInfo folder = new PresetsManager().GetPresetsFolderForType(controlType.Name, PresetsPlatform.Web, false);
			Infragistics.Design.CssLinkDialog.Layout(this, new Control[] { new Label { Text = "Presets folder", AutoSize = true },
				new TextBox { Text = folder == null ? string.Empty : folder.FullName, ReadOnly = true } }, DialogResult.OK);
		}
	}
}
