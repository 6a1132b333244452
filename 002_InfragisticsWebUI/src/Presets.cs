using System.Xml;

namespace Infragistics.WebUI
{
	/// <summary>
	/// Which properties a preset carries or resets.
	/// </summary>
	public enum PresetType
	{
		All,
		Appearance,
		Behavior,
		Hybrid,
		Sync,
		ResetAll,
		ApplyOnlyReset,
		ResetLook,
		ResetBehavior
	}

	/// <summary>
	/// An object that can be saved to and loaded from a preset; FilterDocument names the
	/// properties that are left out, or is null when none are.
	/// </summary>
	public interface ISupportPresetSerialization
	{
		XmlDocument FilterDocument { get; }
	}
}
