namespace WebDataGrid_Dropdownprovider
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::Infragistics.Web.UI.GridControls.WebDataGrid WebDataGrid1;

        protected global::Infragistics.Web.UI.GridControls.DropDownProvider ddp;
    }
}
