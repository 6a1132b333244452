namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// A control that gives its own design-time HTML; the preview pane shows it instead of asking
	/// the control's designer.
	/// </summary>
	public interface IProvideDesignTimeHtml
	{
		string GetDesignTimeHtml();
	}
}
