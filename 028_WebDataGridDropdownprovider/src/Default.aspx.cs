/*
 * Builds a four-row user table in memory on every page load, binds it to the grid keyed by Id,
 * then fills the grid's dropdown editor from a second table produced by MakeTable. That lookup
 * table maps the stored codes Y and N, which match the NewUser column, to the display texts Yes
 * and No.
 */
using Infragistics.Web.UI.GridControls;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace WebDataGrid_Dropdownprovider
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("Id");
            dt.Columns.Add("NewUser");
            // Because BirthDate is typed DateTime, the date strings below are parsed when each row
            // is added, so "11/09/1980" reads as month/day or day/month depending on the server
            // culture.
            dt.Columns.Add("BirthDate", typeof(DateTime));
            dt.Columns.Add("Name");

            dt.Rows.Add(new Object[] { 101, "Y", "11/09/1980", "User1" });
            dt.Rows.Add(new Object[] { 102, "Y", "11/10/1970", "User2" });
            dt.Rows.Add(new Object[] { 103, "Y", "11/12/1875", "User3" });
            dt.Rows.Add(new Object[] { 104, "N", "11/11/1988", "User4" });

            ds.Tables.Add(dt);
            // Setting the key after the rows exist checks them, so two rows with the same Id would
            // throw a ConstraintException here.
            ds.Tables["Table"].PrimaryKey = new DataColumn[] { ds.Tables["Table"].Columns["Id"] };

            WebDataGrid1.DataSource = ds;
            WebDataGrid1.DataMember = "Table";
            WebDataGrid1.DataKeyFields = "Id";
            WebDataGrid1.DataBind();

            // The provider registered as "ddp" must hand back a WebDropDown, or this cast throws
            // InvalidCastException.
            var drop = (Infragistics.Web.UI.ListControls.WebDropDown)WebDataGrid1.EditorProviders["ddp"].GetEditor();
            drop.TextField = "Data";
            // The list shows Yes/No but stores Y/N, the same codes held in NewUser.
            drop.ValueField = "Id";
            drop.DataSource = MakeTable();
            drop.DataBind();
        }

        public DataTable MakeTable()
        {
            DataTable custtable = new DataTable("Table");
            DataColumn column;

            // Create column 1
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Id";
            column.ReadOnly = true;
            custtable.Columns.Add(column);

            // create column 2
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Data";
            column.AutoIncrement = false;
            custtable.Columns.Add(column);

            // Make Id column the primary key column
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = custtable.Columns["Id"];
            // The key keeps Y and N unique, so adding a second "Y" row would throw.
            custtable.PrimaryKey = PrimaryKeyColumns;
            DataRow dr;

            //fill the table
            dr = custtable.NewRow();
            dr["Id"] = "Y";
            dr["Data"] = "Yes";
            custtable.Rows.Add(dr);
            dr = custtable.NewRow();
            dr["Id"] = "N";
            dr["Data"] = "No";
            custtable.Rows.Add(dr);

            return custtable;
        }

    }
}
