/*
 * Builds a DropDownProvider on a page and gets its editor through an EditorProviderCollection by
 * ID. It binds that editor to a two-row table and renders it twice, first without AutoPostBack and
 * then with it, checking the options and the ValueChanged client event in the HTML.
 */
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.ListControls;
using Xunit;

namespace Tests
{
	public class GridDropDownTests
	{
		/// <summary>
		/// As page 028 does: the "ddp" provider's editor is a WebDropDown bound by TextField and
		/// ValueField; its ValueChanged event posts back once AutoPostBack is set.
		/// </summary>
		[Fact]
		public void DropDownProviderEditorBindsItemsAndPostsBackValueChanged()
		{
			WebDataGridEditorPage page = new WebDataGridEditorPage();
			DropDownProvider ddp = new DropDownProvider { ID = "ddp" };
			page.Controls.Add(ddp);
			EditorProviderCollection providers = new EditorProviderCollection { ddp };
			// The cast throws InvalidCastException if the provider's editor is not a WebDropDown.
			WebDropDown drop = (WebDropDown)providers["ddp"].GetEditor();
			DataTable table = new DataTable("Table");
			table.Columns.Add("Id");
			table.Columns.Add("Data");
			table.Rows.Add("Y", "Yes");
			table.Rows.Add("N", "No");
			// Text comes from Data and the value from Id, so the row ("Y", "Yes") renders as an
			// option with value Y and text Yes.
			drop.TextField = "Data";
			drop.ValueField = "Id";
			drop.DataSource = table;
			drop.DataBind();
			// Setting "N" marks the second option as selected.
			drop.CurrentValue = "N";

			StringWriter text = new StringWriter();
			drop.RenderControl(new HtmlTextWriter(text));
			string html = text.ToString();
			Assert.Contains("<option value=\"Y\">Yes</option>", html);
			Assert.Contains("<option value=\"N\" selected=\"selected\">No</option>", html);
			// The HTML is decoded first, so an encoded form of the event name in the output would
			// also fail this check.
			Assert.DoesNotContain("ValueChanged", HttpUtility.HtmlDecode(html));

			drop.AutoPostBack = true;
			// A fresh writer keeps the first render's output out of this check.
			text = new StringWriter();
			drop.RenderControl(new HtmlTextWriter(text));
			Assert.Contains("\"ValueChanged\":[\"\",1]", HttpUtility.HtmlDecode(text.ToString()));
		}

		private class WebDataGridEditorPage : Page
		{
		}
	}
}
