/*
 * Tests the image viewer and the drop-down list by building each page twice with TestPage. The
 * first build binds data and renders. The second gets a form that LayoutControlsTests.Post builds
 * from that HTML, the control's ID and a client state string. The second build never sets a data
 * source, so its assertions show two things: the items come back without rebinding, and the posted
 * selection or value is applied and its event raised. The static _selects counter is shared by
 * Images and the DataSourceID test, which resets it before running.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.ListControls;
using Xunit;

namespace Tests
{
	public class ListControlsTests
	{
		private const string UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) Gecko/20100101 Firefox/115.0";

		/// <summary>
		/// Both page builds call this, so the form "f" and viewer "v1" get the same IDs on each
		/// request. Each item takes its image URL from the Url column and its alt text from the
		/// Name column.
		/// </summary>
		private static WebImageViewer AddViewer(TestPage page)
		{
			HtmlForm form = new HtmlForm();
			form.ID = "f";
			page.Controls.Add(form);
			WebImageViewer viewer = new WebImageViewer();
			viewer.ID = "v1";
			viewer.ImageItemBinding.ImageUrlField = "Url";
			viewer.ImageItemBinding.AltTextField = "Name";
			form.Controls.Add(viewer);
			return viewer;
		}

		[Fact]
		public void ImageViewerBindsItsImagesAndRaisesThePostedSelection()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Url");
			table.Columns.Add("Name");
			table.Rows.Add("/img/a.png", "first");
			table.Rows.Add("/img/b.png", "second");
			int bound = 0;
			TestPage page = new TestPage();
			page.Build = p =>
			{
				WebImageViewer viewer = AddViewer(p);
				viewer.ItemBound += delegate { bound++; };
				viewer.DataSource = table;
			};
			string html = page.Run(UserAgent, null);
			// ItemBound fires once per bound row, and the table has two rows.
			Assert.Equal(2, bound);
			Assert.Contains("<img src=\"/img/b.png\" alt=\"second\" />", html);

			// The items come back from the view state; the browser selects the second image.
			WebImageViewer posted = null;
			int selections = 0;
			page = new TestPage();
			page.Build = p =>
			{
				posted = AddViewer(p);
				posted.SelectedIndexChanged += delegate { selections++; };
			};
			html = page.Run(UserAgent, LayoutControlsTests.Post(html, "v1", "[[[1],null,[]],[],null]"));
			Assert.Equal(1, selections);
			// SelectedIndex is zero-based, so 1 is the b.png image, which the postback markup
			// renders with class "selected".
			Assert.Equal(1, posted.SelectedIndex);
			Assert.Contains("<img class=\"selected\" src=\"/img/b.png\" alt=\"second\" />", html);
		}

		/// <summary>
		/// The select method of the image viewer's object data source: three images.
		/// </summary>
		private static int _selects;

		/// <summary>
		/// Each call adds one to _selects and builds a new table. A test can then tell how many
		/// times the ObjectDataSource ran its select.
		/// </summary>
		public static DataTable Images()
		{
			_selects++;
			DataTable table = new DataTable();
			table.Columns.Add("Url");
			table.Columns.Add("Name");
			foreach (string name in new[] { "a", "b", "c" })
				table.Rows.Add("/img/" + name + ".png", name);
			return table;
		}

		[Fact]
		public void ImageViewerBoundThroughDataSourceIDKeepsItsItemsOverPostbacks()
		{
			Action<TestPage> build = p =>
			{
				WebImageViewer viewer = AddViewer(p);
				ObjectDataSource source = new ObjectDataSource(typeof(ListControlsTests).AssemblyQualifiedName, "Images");
				source.ID = "o1";
				viewer.Parent.Controls.Add(source);
				viewer.DataSourceID = "o1";
			};
			// The counter is static and lives across tests, so it must start from zero here.
			_selects = 0;
			TestPage page = new TestPage { Build = build };
			string html = page.Run(UserAgent, null);
			// Two postbacks in a row. Before each one, the HTML from the previous run must still
			// hold all three images.
			for (int postback = 0; postback < 2; postback++)
			{
				Assert.Equal(3, Regex.Matches(html, "<img ").Count);
				html = new TestPage { Build = build }.Run(UserAgent, LayoutControlsTests.Post(html, "v1", "[[[null],null,[]],[],null]"));
			}
			Assert.Equal(3, Regex.Matches(html, "<img ").Count);
			Assert.Contains("<img src=\"/img/c.png\" alt=\"c\" />", html);
			// Only one select happened across the first render and both postbacks, so the later
			// items came back without calling Images again.
			Assert.Equal(1, _selects);
		}

		[Fact]
		public void DropDownKeepsItsItemsAndTakesThePostedValue()
		{
			Func<TestPage, WebDropDown> build = p =>
			{
				HtmlForm form = new HtmlForm { ID = "f" };
				p.Controls.Add(form);
				WebDropDown drop = new WebDropDown { ID = "d1", TextField = "Name", ValueField = "Url" };
				form.Controls.Add(drop);
				return drop;
			};
			string html = new TestPage { Build = p => build(p).DataSource = Images() }.Run(UserAgent, null);
			WebDropDown posted = null;
			// Beside the client state, the form appends d1_value, which is "/img/b.png"
			// URL-encoded. CurrentValue then holds it, and that option renders as selected.
			html = new TestPage { Build = p => posted = build(p) }.Run(UserAgent, LayoutControlsTests.Post(html, "d1", "[]") + "&d1_value=%2Fimg%2Fb.png");
			Assert.Equal("/img/b.png", posted.CurrentValue);
			Assert.Contains("<option value=\"/img/a.png\">a</option><option value=\"/img/b.png\" selected=\"selected\">b</option><option value=\"/img/c.png\">c</option>", html);
		}
	}
}
