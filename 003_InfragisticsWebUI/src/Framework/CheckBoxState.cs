namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The state of a check box; its number is what the client reads.
	/// </summary>
	public enum CheckBoxState
	{
		Unchecked = 0,
		Checked = 1,
		Partial = 2
	}
}
