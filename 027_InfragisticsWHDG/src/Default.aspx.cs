/*
 * Rebuilds a two-table in-memory data set on every request and binds it to the hierarchical grid.
 * Root rows are keyed by Id, and child rows hang under the root row whose Id they share through a
 * data relation. The steps run in order: fill both tables, key the root, relate them, then bind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.Web.UI.GridControls;
using System.Data.SqlClient;

namespace Infragistics_WHDG
{
	public partial class Default : System.Web.UI.Page
	{
        private DataSet countryCustomersDataSet;
        private DataView countryCustomersDataView;
        DataTable dt1 = null;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            countryCustomersDataSet = new DataSet();

            DataTable t1 = new DataTable("Root");
            t1.Columns.Add("Id");
            // The date strings passed to Rows.Add are converted to DateTime when stored in this
            // typed column.
            t1.Columns.Add("BirthDate", Type.GetType("System.DateTime"));
            t1.Columns.Add("Name");
            t1.Rows.Add(101, "11/09/1980", "Daniel");
            t1.Rows.Add(102, "11/10/1970", "PeterK");
            t1.Rows.Add(103, "11/12/1875", "Luke");
            t1.Rows.Add(104, "11/2/1988", "Sam");

            dt1 = new DataTable("Children1");
            // Columns added without a type hold strings, so both Id columns store "101" and the
            // like, and the relation matches them as text.
            dt1.Columns.Add("Id");
            dt1.Columns.Add("BirthDate");
            dt1.Columns.Add("Name");
            // The duplicate rows are both kept, since this table has no key.
            dt1.Rows.Add(102, "11/09/1980", "Daniel");
            dt1.Rows.Add(102, "11/09/1980", "Daniel");
            dt1.Rows.Add(103, "11/09/1980", "PeterK");
            dt1.Rows.Add(103, "11/09/1980", "Step In");
            dt1.Rows.Add(101, "11/09/1980", "Oliver Grant");
            dt1.Rows.Add(104, "11/09/1980", "Step Out");

            countryCustomersDataSet.Tables.Add(t1);
            countryCustomersDataSet.Tables.Add(dt1);
            this.countryCustomersDataView = countryCustomersDataSet.Tables[1].DefaultView;

            //PrimaryKey needed to display Parent record in Root Grid
            DataTable dtt = countryCustomersDataSet.Tables["Root"];
            DataColumn[] childPK = { countryCustomersDataSet.Tables["Root"].Columns["Id"] };
            dtt.PrimaryKey = childPK;

            // The relation also acts as a constraint, so every child Id must exist in Root. For
            // example, Id 103 nests "PeterK" and "Step In".
            countryCustomersDataSet.Relations.Add(
                countryCustomersDataSet.Tables["Root"].Columns[0],
                countryCustomersDataSet.Tables["Children1"].Columns[0]);

            WebHierarchicalDataGrid1.DataSource = countryCustomersDataSet;
            WebHierarchicalDataGrid1.DataMember = "Root";
            // DataKeyFields names the same Id column that serves as Root's primary key.
            WebHierarchicalDataGrid1.DataKeyFields = "Id";
            WebHierarchicalDataGrid1.DataBind();
        }

        
		protected void Button1_Click(object sender, EventArgs e)
		{
			
		}

		
	}
}
