namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Where the drop-down panel opens against its edit area.
	/// </summary>
	public enum DropDownAlignment
	{
		Left,
		Center,
		Right
	}
}
