namespace Infragistics.Web.UI.Design
{
	#region Event declarations

	/// <summary>
	/// Event delegate for handling the enter template event.
	/// </summary>
	public delegate void EnterTemplateEditingModeHandler( object sender, System.Web.UI.Design.TemplateModeChangedEventArgs e );

	/// <summary>
	/// Event delegate for handling the exit template event.
	/// </summary>
	public delegate void ExitTemplateEditingModeHandler( object sender, System.Web.UI.Design.TemplateModeChangedEventArgs e );

	#endregion // end Event declarations
}
