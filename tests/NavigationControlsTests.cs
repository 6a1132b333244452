/*
 * Tests the data tree and the explorer bar. Most tests build a page in code with TestPage, render
 * it, and post the HTML back to a second build. That post carries a client state string and,
 * through PostBack, an event target and argument; the test then records which events were raised.
 * The host tests add markup pages (and a sitemap file) to the GridPageHost fixture and fetch them
 * from it. Catalog supplies the two-level DataSet that most in-code tests bind.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.NavigationControls;
using Xunit;

namespace Tests
{
	public class NavigationControlsTests : IClassFixture<GridPageHost>
	{
		private const string UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) Gecko/20100101 Firefox/115.0";
		/// <summary>
		/// xUnit's IClassFixture gives every test in this class the same host, so pages added by
		/// different tests share it.
		/// </summary>
		private readonly GridPageHost _host;

		public NavigationControlsTests(GridPageHost host)
		{
			_host = host;
		}

		/// <summary>
		/// Two categories with their items, related by the category id.
		/// </summary>
		private static DataSet Catalog()
		{
			DataSet set = new DataSet();
			DataTable categories = set.Tables.Add("Category");
			categories.Columns.Add("Id");
			categories.Columns.Add("Name");
			categories.Rows.Add("1", "Fruit");
			categories.Rows.Add("2", "Vegetables");
			DataTable items = set.Tables.Add("Item");
			items.Columns.Add("CategoryId");
			items.Columns.Add("Name");
			items.Rows.Add("1", "Apple");
			items.Rows.Add("1", "Banana");
			items.Rows.Add("2", "Leek");
			// This relation from Category.Id to Item.CategoryId makes a bound tree nest each item
			// under its category. Apple and Banana go under Fruit and Leek under Vegetables, five
			// nodes in all.
			set.Relations.Add(categories.Columns["Id"], items.Columns["CategoryId"]);
			return set;
		}

		/// <summary>
		/// Wraps the control in a new form "f" on the page and returns it with its own type, so
		/// callers can keep setting its members.
		/// </summary>
		private static T AddToForm<T>(TestPage page, T control) where T : System.Web.UI.Control
		{
			HtmlForm form = new HtmlForm();
			form.ID = "f";
			page.Controls.Add(form);
			form.Controls.Add(control);
			return control;
		}

		private static string PostBack(string html, string id, string clientState, string target, string argument)
		{
			// Replaces the empty "__EVENTTARGET=&" pair in the posted form with the URL-encoded
			// target, followed by an __EVENTARGUMENT pair. If that exact empty pair is not in the
			// form, Replace changes nothing.
			return LayoutControlsTests.Post(html, id, clientState).Replace("__EVENTTARGET=&", "__EVENTTARGET=" + HttpUtility.UrlEncode(target) + "&__EVENTARGUMENT=" + HttpUtility.UrlEncode(argument) + "&");
		}

		/// <summary>
		/// One binding with no DataMember reads Name at every level. Bi-state check boxes and the
		/// "sel" class let the postback test check checking and selection.
		/// </summary>
		private static WebDataTree AddTree(TestPage page)
		{
			WebDataTree tree = AddToForm(page, new WebDataTree());
			tree.ID = "t1";
			tree.CheckBoxMode = Infragistics.Web.UI.CheckBoxMode.BiState;
			tree.NodeSettings.SelectedCssClass = "sel";
			tree.DataBindings.Add(new DataTreeNodeBinding { TextField = "Name" });
			return tree;
		}

		[Fact]
		public void DataTreeBindsRendersAndRaisesPostedClickSelectionCheckAndDrop()
		{
			int bound = 0;
			TestPage page = new TestPage();
			page.Build = p =>
			{
				WebDataTree tree = AddTree(p);
				tree.NodeBound += delegate { bound++; };
				tree.DataSource = Catalog();
			};
			string html = page.Run(UserAgent, null);
			// Five NodeBound calls: two categories plus three items.
			Assert.Equal(5, bound);
			// The adr attribute is a node's index path. "0.1" is the second child of the first
			// root, which is Banana.
			Assert.Contains("<li adr=\"0.1\">", html);
			Assert.Contains(">Banana</a>", html);

			// The browser expands Fruit, selects Apple, checks Banana, drags Apple onto Vegetables
			// and clicks it there.
			WebDataTree posted = null;
			List<string> raised = new List<string>();
			page = new TestPage();
			page.Build = p =>
			{
				posted = AddTree(p);
				posted.NodeExpanded += (s, e) => raised.Add("expanded " + e.Node.Text);
				posted.SelectionChanged += (s, e) => raised.Add("selected " + e.NewSelectedNodes[0].Text);
				posted.CheckBoxSelectionChanged += (s, e) => raised.Add("checked " + e.NewCheckedNodes[0].Text);
				posted.NodeDropped += (s, e) => raised.Add("dropped " + e.SourceNodes[0].Text + " on " + e.DestNode.Text);
				posted.NodeClick += (s, e) => raised.Add("clicked " + e.Node.Text);
			};
			string state = "[[null,null,[[[[null,null,true],null,[[[[null,true],null,[]],[[null,null,null,1],null,[]]]]],[[],null,[]]]]],[],[[\"0.0\"],\"1\",0,0]]";
			// The posted argument names node 1.1. After the drop, that address is Apple as the
			// second child of Vegetables.
			html = page.Run(UserAgent, PostBack(html, "t1", state, "t1", "NodeClick:1.1:0"));
			// The events arrive in this order: selection, check, expand, drop, and the click last.
			Assert.Equal(new[] { "selected Apple", "checked Banana", "expanded Fruit", "dropped Apple on Vegetables", "clicked Apple" }, raised);
			// The dropped Apple now sits under Vegetables at index 1, after Leek.
			Assert.Equal("Apple", posted.Nodes[1].Nodes[1].Text);
			Assert.Contains("<li adr=\"1.1\" class=\"sel\">", html);
		}

		[Fact]
		public void DataTreeBindsEachTableByItsOwnBindingWithItsFormats()
		{
			WebDataTree tree = new WebDataTree();
			// DataMember "Category" limits this binding to the category table. The format "{0}:"
			// turns "Vegetables" into "Vegetables:".
			tree.DataBindings.Add(new DataTreeNodeBinding { DataMember = "Category", TextField = "Name", TextFormatString = "{0}:" });
			// This binding has no TextField, so its nodes get DefaultText "?". NavigateUrlFields
			// fills {0} and {1} in order, so the Banana row gives "item.aspx?c=1&n=Banana".
			tree.DataBindings.Add(new DataTreeNodeBinding { DataMember = "Item", DefaultText = "?", NavigateUrlFields = "CategoryId, Name", NavigateUrlFormatString = "item.aspx?c={0}&n={1}" });
			tree.DataSource = Catalog();
			tree.DataBind();
			Assert.Equal("Vegetables:", tree.Nodes[1].Text);
			Assert.Equal("?", tree.Nodes[0].Nodes[1].Text);
			Assert.Equal("item.aspx?c=1&n=Banana", tree.Nodes[0].Nodes[1].NavigateUrl);
		}

		[Fact]
		public void DataTreeCopiesADroppedNodeWithItsChildrenBeforeTheDestination()
		{
			Func<TestPage, WebDataTree> build = p =>
			{
				WebDataTree tree = AddToForm(p, new WebDataTree());
				tree.ID = "t1";
				// Nodes are added only on the first request, so the tree on the postback holds
				// only what came back from state.
				if (!p.IsPostBack)
				{
					DataTreeNode a = new DataTreeNode { Text = "A" };
					tree.Nodes.Add(a);
					a.Nodes.Add(new DataTreeNode { Text = "A1" });
					tree.Nodes.Add(new DataTreeNode { Text = "B" });
				}
				return tree;
			};
			TestPage page = new TestPage();
			page.Build = p => build(p);
			string html = page.Run(UserAgent, null);

			WebDataTree posted = null;
			DataTreeNodeDroppedEventArgs dropped = null;
			page = new TestPage();
			page.Build = p => (posted = build(p)).NodeDropped += (s, e) => dropped = e;
			// The posted client state makes the tree raise NodeDropped for A onto B on this
			// request.
			page.Run(UserAgent, LayoutControlsTests.Post(html, "t1", "[[],[],[[\"0\"],\"1\",1,1]]"));
			Assert.Equal(DragDropEffect.Copy, dropped.DragDropEffect);
			// The drop is a copy: a second A is inserted before its destination B, and the
			// original stays at index 0. That gives A, A, B.
			Assert.Equal(new[] { "A", "A", "B" }, new[] { posted.Nodes[0].Text, posted.Nodes[1].Text, posted.Nodes[2].Text });
			// The copy brings A's child A1 with it.
			Assert.Equal("A1", posted.Nodes[1].Nodes[0].Text);
			// The event's source node is the original A at index 0, not the new copy.
			Assert.Same(posted.Nodes[0], dropped.SourceNodes[0]);
		}

		[Fact]
		public void ExplorerBarBindsGroupsAndItemsAndRaisesThePostedItemClick()
		{
			Func<TestPage, WebExplorerBar> build = p =>
			{
				WebExplorerBar bar = AddToForm(p, new WebExplorerBar());
				bar.ID = "eb1";
				bar.DataBindings.Add(new ExplorerBarItemBinding { TextField = "Name" });
				// With ItemClick on, each item renders a __doPostBack call whose target is the
				// bar's inner tree, "eb1$tree", with a NodeClick argument.
				bar.AutoPostBackFlags.ItemClick = AutoPostBackFlag.On;
				return bar;
			};
			List<string> bound = new List<string>();
			TestPage page = new TestPage();
			page.Build = p =>
			{
				WebExplorerBar bar = build(p);
				bar.GroupBound += (s, e) => bound.Add("group " + e.ExplorerBarGroup.Text);
				bar.ItemBound += (s, e) => bound.Add("item " + e.ExplorerBarItem.Text);
				bar.DataSource = Catalog();
			};
			string html = page.Run(UserAgent, null);
			// Binding goes one category at a time: each group is bound, then its items, before the
			// next group.
			Assert.Equal(new[] { "group Fruit", "item Apple", "item Banana", "group Vegetables", "item Leek" }, bound);
			Assert.Contains(">Vegetables</span>", html);
			Assert.Contains(">Leek</span>", html);
			// In the markup, the quotes inside the call are HTML-encoded as &#39;.
			Assert.Contains("__doPostBack(&#39;eb1$tree&#39;,&#39;NodeClick:0.1:0&#39;)", html);
			Assert.Contains("__doPostBack = function", html);

			ExplorerBarItemClickEventArgs click = null;
			page = new TestPage();
			page.Build = p => build(p).ItemClick += (s, e) => click = e;
			// The target is the inner tree's name. The bar turns that tree's NodeClick on address
			// 0.1, Banana, into its own ItemClick.
			page.Run(UserAgent, PostBack(html, "eb1", "[[],[],null]", "eb1$tree", "NodeClick:0.1:0"));
			Assert.NotNull(click);
			Assert.True(click.IsExplorerBarItem());
			Assert.Equal("Banana", ((ExplorerBarItem)click.Item).Text);
		}

		[Fact]
		public void ExplorerBarReplacesItsGroupsWhenItsTreeBindsAgain()
		{
			Func<TestPage, WebExplorerBar> build = p =>
			{
				WebExplorerBar bar = AddToForm(p, new WebExplorerBar { ID = "eb1" });
				bar.DataBindings.Add(new ExplorerBarItemBinding { TextField = "Name" });
				// DataSource is set on both requests, so the tree binds again on the postback.
				bar.DataSource = Catalog();
				return bar;
			};
			string html = new TestPage { Build = p => build(p) }.Run(UserAgent, null);
			WebExplorerBar posted = null;
			new TestPage { Build = p => posted = build(p) }.Run(UserAgent, LayoutControlsTests.Post(html, "eb1", "[[],[],null]"));
			// Two groups, not four: binding again replaces the groups kept from state instead of
			// adding to them.
			Assert.Equal(2, posted.Groups.Count);
		}

		[Fact]
		public void DataTreeBindsTheFieldsOfAnXmlDataSource()
		{
			TestPage page = new TestPage();
			page.Build = p =>
			{
				// XPath "/menu/item" selects the top-level items. Their nested item elements
				// become child nodes, so Apple is bound under Fruit.
				XmlDataSource source = AddToForm(p, new XmlDataSource { ID = "x1", XPath = "/menu/item", Data = "<menu><item title=\"Fruit\"><item title=\"Apple\" /></item><item title=\"Leek\" /></menu>" });
				WebDataTree tree = new WebDataTree { ID = "t1", DataSourceID = "x1" };
				tree.DataBindings.Add(new DataTreeNodeBinding { TextField = "title" });
				source.Parent.Controls.Add(tree);
			};
			string html = page.Run(UserAgent, null);
			Assert.Contains(">Fruit</a>", html);
			Assert.Contains("<li adr=\"0.0\"><a href=\"#\">Apple</a></li>", html);
			Assert.Contains(">Leek</a>", html);
		}

		/// <summary>
		/// A page in the host: a tree over a WebHierarchicalDataSource of shelves and their books (two
		/// object data sources related by ShelfId) binds each node's text and value from its row.
		/// </summary>
		[Fact]
		public void DataTreeBindsTheRowsOfAWebHierarchicalDataSource()
		{
			// The ObjectDataSources name the page's own class as TypeName so they call the inline
			// static Shelves and Books. Bound appends each node's "text=value;" to label l1. The
			// DataRelation on ShelfId nests books under shelves, and each DataTreeNodeBinding
			// picks its view through DataMember.
			string path = _host.AddPage("TreeShelves", "<script runat=\"server\">"
				+ "public static System.Data.DataTable Shelves() { System.Data.DataTable t = new System.Data.DataTable(); t.Columns.Add(\"ShelfId\", typeof(int)); t.Columns.Add(\"Name\"); t.Rows.Add(1, \"Poetry\"); t.Rows.Add(2, \"History\"); return t; }"
				+ "public static System.Data.DataTable Books() { System.Data.DataTable t = new System.Data.DataTable(); t.Columns.Add(\"BookId\", typeof(int)); t.Columns.Add(\"ShelfId\", typeof(int)); t.Columns.Add(\"Title\"); t.Rows.Add(10, 1, \"Odes\"); t.Rows.Add(11, 2, \"Annals\"); t.Rows.Add(12, 1, \"Sonnets\"); return t; }"
				+ "void Bound(object s, DataTreeNodeEventArgs e) { l1.Text += e.Node.Text + \"=\" + e.Node.Value + \";\"; }</script>"
				+ "<asp:ObjectDataSource ID=\"o1\" runat=\"server\" TypeName=\"ASP.treeshelves_aspx\" SelectMethod=\"Shelves\" /><asp:ObjectDataSource ID=\"o2\" runat=\"server\" TypeName=\"ASP.treeshelves_aspx\" SelectMethod=\"Books\" />"
				+ "<ig:WebHierarchicalDataSource ID=\"h1\" runat=\"server\"><DataViews><ig:DataView ID=\"shelf\" DataSourceID=\"o1\" /><ig:DataView ID=\"book\" DataSourceID=\"o2\" /></DataViews>"
				+ "<DataRelations><ig:DataRelation ParentDataViewID=\"shelf\" ParentColumns=\"ShelfId\" ChildDataViewID=\"book\" ChildColumns=\"ShelfId\" /></DataRelations></ig:WebHierarchicalDataSource>"
				+ "<asp:Label ID=\"l1\" runat=\"server\" /><ig:WebDataTree ID=\"t1\" runat=\"server\" DataSourceID=\"h1\" OnNodeBound=\"Bound\"><DataBindings>"
				+ "<ig:DataTreeNodeBinding DataMember=\"shelf\" TextField=\"Name\" ValueField=\"ShelfId\" /><ig:DataTreeNodeBinding DataMember=\"book\" TextField=\"Title\" ValueField=\"BookId\" /></DataBindings></ig:WebDataTree>");
			string html = _host.Get(path, new CookieContainer());
			// Nodes bind depth first: each shelf, then its books in row order (Odes 10 before
			// Sonnets 12), then the next shelf.
			Assert.Contains("<span id=\"l1\">Poetry=1;Odes=10;Sonnets=12;History=2;Annals=11;</span>", html);
			// Sonnets is the second book on shelf 1, so its address is 0.1. Annals is the only
			// book on shelf 2, at 1.0.
			Assert.Contains("<li adr=\"0.1\"><a href=\"#\">Sonnets</a></li>", html);
			Assert.Contains("<li adr=\"1.0\"><a href=\"#\">Annals</a></li>", html);
		}

		/// <summary>
		/// A page in the host: the tree's AutoPostBackFlags in markup compile and make a node's
		/// click post back.
		/// </summary>
		[Fact]
		public void DataTreeTakesItsAutoPostBackFlagsFromMarkup()
		{
			// A tag-style AutoPostBackFlags with NodeClick="On" sets the flag from markup.
			string path = _host.AddPage("TreeFlags", "<ig:WebDataTree runat=\"server\" ID=\"t1\"><AutoPostBackFlags NodeClick=\"On\" />"
				+ "<Nodes><ig:DataTreeNode Text=\"A\" /></Nodes></ig:WebDataTree>");
			string html = _host.Get(path, new CookieContainer());
			// The rendered onclick posts back with target t1 and argument "NodeClick:0:0", then
			// returns false.
			Assert.Contains("onclick=\"__doPostBack(&#39;t1&#39;,&#39;NodeClick:0:0&#39;);return false;\">A</a>", html);
		}

		/// <summary>
		/// A page in the host: an explorer bar over a SiteMapDataSource keeps its two groups over a
		/// postback that selects Pear, which it shows selected and raises.
		/// </summary>
		[Fact]
		public void ExplorerBarOverASiteMapKeepsItsGroupsAndThePostedSelection()
		{
			// The sitemap has Home at the root, Fruit with Apple and Pear, and Vegetables with
			// Leek.
			_host.AddFile("Web.sitemap", "<siteMap xmlns=\"http://schemas.microsoft.com/AspNet/SiteMap-File-1.0\"><siteMapNode url=\"~/Default.aspx\" title=\"Home\">"
				+ "<siteMapNode url=\"~/a.aspx\" title=\"Fruit\"><siteMapNode url=\"~/a1.aspx\" title=\"Apple\" /><siteMapNode url=\"~/a2.aspx\" title=\"Pear\" /></siteMapNode>"
				+ "<siteMapNode url=\"~/b.aspx\" title=\"Vegetables\"><siteMapNode url=\"~/b1.aspx\" title=\"Leek\" /></siteMapNode></siteMapNode></siteMap>");
			// ShowStartingNode="false" leaves out Home, so Fruit and Vegetables become the bar's
			// two groups. The Selected handler writes the new selection into l1.
			string path = _host.AddPage("ExplorerBarSiteMap", "<script runat=\"server\">void Selected(object s, ExplorerBarItemSelectedEventArgs e) { l1.Text = \"selected \" + e.NewSelectedItem.Text; }</script>"
				+ "<asp:SiteMapDataSource ID=\"s1\" runat=\"server\" ShowStartingNode=\"false\" /><asp:Label ID=\"l1\" runat=\"server\" />"
				+ "<ig:WebExplorerBar runat=\"server\" ID=\"eb1\" DataSourceID=\"s1\" OnItemSelected=\"Selected\"><DataBindings><ig:ExplorerBarItemBinding TextField=\"Title\" /></DataBindings></ig:WebExplorerBar>");
			CookieContainer cookies = new CookieContainer();
			string html = _host.Get(path, cookies);
			NameValueCollection fields = new NameValueCollection();
			// The client state is posted under the inner tree's field name, eb1$tree_clientState.
			fields["eb1$tree_clientState"] = "[[null,null,[[[[null,null,true],null,[[[[],null,[]],[[null,true],null,[]]]]],[[],null,[]]]]],[],null]";
			html = _host.PostBack(path, html, cookies, fields);
			// Both groups are still there after the postback.
			Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(html, "class=\"igeb_GroupLabel\"").Count);
			// Pear, the second item of the first group, is rendered with the selected class, and
			// its ItemSelected handler has run.
			Assert.Contains("<li adr=\"0.1\" class=\"igeb_Item igeb_ItemSelected\">", html);
			Assert.Contains("<span id=\"l1\">selected Pear</span>", html);
		}

		/// <summary>
		/// The framework's strings: a refused setting gives its message, the tree its tool tips.
		/// </summary>
		[Fact]
		public void RefusedSettingsGiveTheirMessages()
		{
			WebExplorerBar bar = new WebExplorerBar();
			// The expand button refuses PressedImageUrl with a NotSupportedException.
			Assert.Equal("This button has no pressed image; PressedImageUrl cannot be set.", Assert.Throws<NotSupportedException>(() => bar.ExpandButton.PressedImageUrl = "p.png").Message);
			Infragistics.Web.UI.ListControls.WebImageViewer viewer = new Infragistics.Web.UI.ListControls.WebImageViewer { ID = "v1", DataSource = Catalog(), DataSourceID = "o1" };
			// Setting both DataSource and DataSourceID fails only when DataBind runs, with an
			// InvalidOperationException naming the control.
			Assert.Equal("Control 'v1' has both DataSource and DataSourceID set; set only one of them.", Assert.Throws<InvalidOperationException>(() => viewer.DataBind()).Message);
			// The tree's default expand tool tip is "Expand".
			Assert.Equal("Expand", new WebDataTree().ExpandImageToolTip);
		}
	}
}
