/*
 * Holds shared string constants; SR splits BaseResourceName to build its resource managers.
 */
namespace Infragistics.Web.UI.Design
{
	internal class FrameworkAssemblyRef
	{
        /// <summary>
        /// Semicolon-separated resource base names, joined into one string when compiled. SR splits
        /// this string on ';' and skips empty pieces, so the trailing ';' adds nothing. SR searches
        /// the names in this order and stops at the first hit, so a key that appears in two tables
        /// resolves from the earlier one; adding a table means appending a name followed by ';'.
        /// </summary>
        public const string BaseResourceName = "Infragistics.Web.UI.Design.Resources.DialogWindowStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.ImageViewerStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.SplitterStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.DataTreeStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.DataMenuStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.DropDownStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.WebDataGridStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.HierarchicalDataGridStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.SliderStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.MonthCalendarStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.TextEditorStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.DesignerStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.HierarchicalDataSourceStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.WebProgressBarStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.ExplorerBarStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.ClientSideEvents;" +
                                        "Infragistics.Web.UI.Design.Resources.WebRatingStrings;" +
                                        "Infragistics.Web.UI.Design.Resources.WebCaptchaStrings;" +
											"Infragistics.Web.UI.Design.Resources.ExporterStrings;" +
                                            "Infragistics.Web.UI.Design.Resources.TabStrings;" +
											"Infragistics.Web.UI.Design.Resources.FxStrings;";
        /// <summary>
        /// Verbatim literal, so each backslash stays a plain character and is not an escape.
        /// </summary>
        public const string naKeyString = @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x";
	}
}
