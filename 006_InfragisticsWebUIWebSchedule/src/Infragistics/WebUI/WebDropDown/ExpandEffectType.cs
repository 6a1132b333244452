namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// The effect the browser plays when the drop-down panel opens; its name is sent to the
	/// client script.
	/// </summary>
	public enum ExpandEffectType
	{
		/// <summary>No effect is set.</summary>
		NotSet
	}
}
