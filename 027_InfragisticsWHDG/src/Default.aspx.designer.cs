namespace Infragistics_WHDG
{
	public partial class Default
	{
		protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		protected global::System.Web.UI.ScriptManager ScriptManager1;

		protected global::Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid WebHierarchicalDataGrid1;

		protected global::System.Web.UI.WebControls.Button Button1;
	}
}
