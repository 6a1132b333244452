/*
 * Collects a name and a description for a custom preset. When the dialog closes with OK and a
 * non-empty name, it serializes the control into an XML file named after the preset. The file goes
 * in the presets folder for the control's type name and platform. SavePreset can also be called on
 * its own and returns the file's path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.WebUI.Util.Serialization;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Saves the control's settings as a custom preset of its type, under a name and a
	/// description, in the presets folder.
	/// </summary>
	public class PresetsOptionsDialog : Form
	{
		private readonly System.Web.UI.Control control;
		private readonly PresetType presetType;
		private readonly PresetsPlatform platform;
		private readonly TextBox name = new TextBox(), description = new TextBox();

		public PresetsOptionsDialog(System.Web.UI.Control control, PresetType presetType, PresetsPlatform platform)
		{
			this.control = control;
			this.presetType = presetType;
			this.platform = platform;
			Text = "Save As Preset";
			Infragistics.Design.CssLinkDialog.Layout(this, new Control[] { new Label { Text = "Name" }, name, new Label { Text = "Description" }, description }, DialogResult.OK, DialogResult.Cancel);
		}

		public string PresetName { get { return name.Text; } set { name.Text = value; } }
		public string PresetDescription { get { return description.Text; } set { description.Text = value; } }

		/// <summary>Writes the preset file; gives its path.</summary>
		public string SavePreset()
		{
			DirectoryInfo folder = new PresetsManager().GetPresetsFolderForType(control.GetType().Name, platform, true);
			// The name becomes the file name as it stands: a preset called Blue becomes Blue.xml,
			// and saving under the same name again targets the same path.
			string file = Path.Combine(folder.FullName, PresetName + ".xml");
			Serializer.SavePreset(control as ISupportPresetSerialization, file, PresetName, PresetDescription, presetType);
			return file;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (DialogResult == DialogResult.OK && PresetName.Length > 0)
				SavePreset();
		}
	}
}
