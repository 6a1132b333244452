/*
 * Drops down the preset files found for the web control behind a designer action list, loads the
 * picked file onto that control and returns the preset's name. Non-custom presets are listed
 * before custom ones, and each is wrapped in a PresetItem so the list shows its name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.WebUI.Util.Serialization;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Drops down the standard and custom presets of the control of an action list; the picked one
	/// is loaded onto the control and its name becomes the value.
	/// </summary>
	public class PresetPickerEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			DesignerActionListBase actionList = context == null ? null : context.Instance as DesignerActionListBase;
			System.Web.UI.Control control = actionList == null ? null : actionList.Component as System.Web.UI.Control;
			IWindowsFormsEditorService editorService = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			// With no web control behind an action list, or no editor service to host the
			// drop-down, the value comes back unchanged and no list is shown.
			if (control == null || editorService == null)
				return value;

			ListBox list = new ListBox();
			PresetsManager manager = new PresetsManager();
			foreach (bool isCustom in new bool[] { false, true })
			{
				ArrayList presets = manager.GetPresetsFiles(control, PresetType.All, PresetsPlatform.Web, isCustom);
				if (presets != null)
					foreach (PresetInfo preset in presets)
						list.Items.Add(new PresetItem(preset));
			}
			list.Click += delegate { editorService.CloseDropDown(); };
			editorService.DropDownControl(list);

			// Closing the drop-down without a pick leaves SelectedItem null, so the old value
			// stays and no preset is loaded.
			PresetItem picked = list.SelectedItem as PresetItem;
			if (picked == null)
				return value;
			using (Stream stream = picked.Preset.FileInfo.OpenRead())
				Serializer.LoadPreset(control as ISupportPresetSerialization, stream, true);
			return picked.Preset.Name;
		}

		private class PresetItem
		{
			internal readonly PresetInfo Preset;
			internal PresetItem(PresetInfo preset) { Preset = preset; }
			/// <summary>
			/// The list box displays each item through ToString, so its entries read as preset
			/// names.
			/// </summary>
			public override string ToString() { return Preset.Name; }
		}
	}
}
