/// <summary>
/// Holds, as compile-time string constants, the manifest resource names of the date chooser's
/// embedded calendar and drop-down scripts and of its up and down button images.
/// </summary>
internal class DateChooserAssemblyRef
{
  public const string ResCalendarJavaScript		= "Infragistics.WebUI.WebSchedule.DateChooser.ig_calendar.js";
  public const string ResDropDownJavaScript		= "Infragistics.WebUI.WebSchedule.DateChooser.ig_webdropdown.js";
  public const string ResImageUp				= "Infragistics.WebUI.WebSchedule.DateChooser.Res.igsch_xpblueup.gif";
  public const string ResImageDown				= "Infragistics.WebUI.WebSchedule.DateChooser.Res.igsch_xpbluedn.gif";
}
