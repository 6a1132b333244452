namespace Infragistics.WebUI.WebDialog
{
	/// <summary>
	/// How a dialog opened by the activator or the manager holds the page.
	/// </summary>
	public enum DialogModality
	{
		/// <summary>One dialog at a time, modal over the page.</summary>
		SingleInstanceModal
	}
}
