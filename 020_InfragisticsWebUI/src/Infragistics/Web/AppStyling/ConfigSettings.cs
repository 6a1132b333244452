/*
 * Holds a default style library path and a default style set name, and copies them between its
 * fields and the current user's registry. The registry path is a fixed key, then a version subkey,
 * then a Settings subkey. Load fills both values only when every key and both values exist, while
 * Save creates any missing key along the way.
 */
using Microsoft.Win32;

namespace Infragistics.Web.AppStyling
{
	// reads in settings from the registry and provides
	// access to them for web controls that support it
	public class ConfigSettings
	{
		string defaultStyleLibraryPath = string.Empty;
		string defaultStyleSet = string.Empty;
		
		const string settingsRegPath = @"Software\NetAdvantage";
		
		public ConfigSettings()
		{
		}
		
		/// <summary>
		/// Returns false at the first missing key or value before either property is assigned, so a
		/// partial registry entry never leaves half-loaded settings. ToString turns any stored
		/// value kind into text.
		/// </summary>
		public bool Load()
		{
			RegistryKey Key = Registry.CurrentUser.OpenSubKey(settingsRegPath);
			if (Key == null) return false;

			RegistryKey InfragisticsKey = Key.OpenSubKey("Version16.2");
			if (InfragisticsKey == null) return false;

			RegistryKey SettingsKey = InfragisticsKey.OpenSubKey("Settings");
			if (SettingsKey == null) return false;

			object LibraryPath = SettingsKey.GetValue("DefaultStyleLibraryPath");
			if (LibraryPath == null) return false;

			object StyleSetValue = SettingsKey.GetValue("DefaultStyleSet");
			if (StyleSetValue == null) return false;

			this.DefaultStyleLibraryPath = LibraryPath.ToString();
			this.DefaultStyleSet = StyleSetValue.ToString();

            return true;
		}

		/// <summary>
		/// Saves the values to the registry that were set at design time.
		/// </summary>
		public bool Save()
		{
			// Each level is opened writable, which SetValue needs, and CreateSubKey is the
			// fallback when a level is absent.
			RegistryKey Key = Registry.CurrentUser.OpenSubKey(settingsRegPath, true);
			if (Key == null)
			{
				Key = Registry.CurrentUser.CreateSubKey(settingsRegPath);
				if (Key == null) return false;
			}

			RegistryKey InfragisticsKey = Key.OpenSubKey("Version16.2", true);
			if (InfragisticsKey == null)
			{
				InfragisticsKey = Key.CreateSubKey("Version16.2");
				if (InfragisticsKey == null) return false;
			}

			RegistryKey SettingsKey = InfragisticsKey.OpenSubKey("Settings", true);
			if (SettingsKey == null)
			{
				SettingsKey = InfragisticsKey.CreateSubKey("Settings");
				if (SettingsKey == null) return false;
			}

			SettingsKey.SetValue("DefaultStyleLibraryPath", this.DefaultStyleLibraryPath);
			SettingsKey.SetValue("DefaultStyleSet", this.DefaultStyleSet);
            return true;
		}

		public string DefaultStyleLibraryPath
		{
			get { return this.defaultStyleLibraryPath; }
			set { this.defaultStyleLibraryPath = value; }
		}

		public string DefaultStyleSet
		{
			get { return this.defaultStyleSet; }
			set { this.defaultStyleSet = value; }
		}
	}
}
