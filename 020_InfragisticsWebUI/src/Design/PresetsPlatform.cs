namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// The platform whose presets folder is read: Windows reads the Win folder, any other the Web
	/// folder.
	/// </summary>
	public enum PresetsPlatform
	{
		Web,
		Windows
	}
}
