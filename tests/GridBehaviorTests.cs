using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each behavior of the grid, from the client state that a postback carries to its server
	/// event and its result, through a page request.
	/// </summary>
	public class GridBehaviorTests
	{
		private const string UserAgent = "Mozilla/5.0 (X11; Linux x86_64) Gecko/20100101 Firefox/115.0";

		/// <summary>
		/// Only User4 has NewUser "N": filtering on "N" leaves one row, on "Y" three, and with a
		/// page size of 3 page index 1 holds User4 alone.
		/// </summary>
		private static DataSet Users()
		{
			DataSet set = new DataSet();
			DataTable table = set.Tables.Add("Table");
			table.Columns.Add("Id");
			table.Columns.Add("NewUser");
			table.Columns.Add("Name");
			table.Rows.Add("101", "Y", "User1");
			table.Rows.Add("102", "Y", "User2");
			table.Rows.Add("103", "Y", "User3");
			table.Rows.Add("104", "N", "User4");
			// The table's key matches the DataKeyFields the grid is given, "Id", by which the
			// posted state names rows such as ["102"].
			table.PrimaryKey = new DataColumn[] { table.Columns["Id"] };
			return set;
		}

		/// <summary>
		/// Posts the behaviors' state (and actions) to a page with a grid bound to four users,
		/// and gives back the rendered page.
		/// </summary>
		internal static string PostBack(Action<WebDataGrid> setUp, string behaviorsState, string actions, string viewState = "")
		{
			// The client state is [properties, actions, behaviors]; a null actions list is sent as
			// an empty array.
			string state = "[[[],null,[]]," + (actions ?? "[]") + "," + behaviorsState + "]";
			return PostBack(delegate(HtmlForm form)
			{
				WebDataGrid grid = new WebDataGrid();
				grid.ID = "WebDataGrid1";
				form.Controls.Add(grid);
				// setUp runs before the data source is set and bound, so behaviors and handlers
				// exist when the rows bind.
				setUp(grid);
				grid.DataSource = Users();
				grid.DataMember = "Table";
				grid.DataKeyFields = "Id";
				grid.DataBind();
			}, "__EVENTTARGET=&WebDataGrid1=&__VIEWSTATE=" + HttpUtility.UrlEncode(viewState) + "&WebDataGrid1_clientState=" + HttpUtility.UrlEncode(state));
		}

		/// <summary>
		/// Posts the form to a page whose form the grid is added to.
		/// </summary>
		private static string PostBack(Action<HtmlForm> addGrid, string posted)
		{
			TestPage page = new TestPage();
			page.Build = delegate(TestPage p)
			{
				HtmlForm form = new HtmlForm();
				form.ID = "f";
				p.Controls.Add(form);
				addGrid(form);
			};
			return page.Run(UserAgent, posted);
		}

		[Fact]
		public void SelectionRaisesRowSelectionChangedForPostedRows()
		{
			List<GridRecord> selected = null;
			PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Selection());
				grid.RowSelectionChanged += delegate(object sender, SelectedRowEventArgs e) { selected = e.CurrentSelected; };
			}, "{\"Selection\":[[\"102\"],[\"104\"]]}", null);
			Assert.Equal(new object[] { "102", "104" }, selected.ConvertAll(delegate(GridRecord row) { return row.DataKey[0]; }).ToArray());
		}

		[Fact]
		public void ActivationRaisesActiveCellChangedForPostedCell()
		{
			ActiveCellEventArgs args = null;
			PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Activation());
				grid.ActiveCellChanged += delegate(object sender, ActiveCellEventArgs e) { args = e; };
			}, "{\"Activation\":[[\"103\"],\"Name\"]}", null);
			Assert.Null(args.OldActiveCell);
			Assert.Equal("User3", args.CurrentActiveCell.Value);
		}

		[Fact]
		public void FilteringKeepsMatchingRowsAndRaisesItsEvents()
		{
			List<string> raised = new List<string>();
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Filtering());
				grid.DataFiltering += delegate(object sender, FilteringEventArgs e) { raised.Add("filtering " + e.ColumnFilters[0].ColumnKey); };
				grid.DataFiltered += delegate(object sender, FilteredEventArgs e) { raised.Add("filtered"); };
			}, "{\"Filtering\":[[\"NewUser\",\"Equals\",\"N\"]]}", null);
			Assert.Equal(new string[] { "filtering NewUser", "filtered" }, raised.ToArray());
			Assert.Contains("<td>User4</td>", html);
			Assert.DoesNotContain("<td>User1</td>", html);
		}

		[Fact]
		public void ColumnMovingRaisesColumnMovedAndRendersTheNewOrder()
		{
			ColumnMovingEventArgs args = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new ColumnMoving());
				grid.ColumnMoved += delegate(object sender, ColumnMovingEventArgs e) { args = e; };
			}, "{\"ColumnMoving\":[\"Name\",0]}", null);
			Assert.Equal("Name", args.Column.Key);
			Assert.Equal(2, args.PreviousVisibleIndex);
			Assert.Contains("<td>User1</td><td>101</td><td>Y</td>", html);
		}

		private static void AddEditing(WebDataGrid grid, GridBehavior editingBehavior)
		{
			EditingCore editing = new EditingCore();
			grid.Behaviors.Add(editing);
			editing.Behaviors.Add(editingBehavior);
		}

		[Fact]
		public void RowEditingUpdatesThePostedRow()
		{
			RowUpdatingEventArgs updating = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				AddEditing(grid, new RowEditing());
				grid.RowUpdating += delegate(object sender, RowUpdatingEventArgs e) { updating = e; };
			}, "{\"EditingCore\":[[\"Update\",[\"101\"],{\"Name\":\"Ann\"}]]}", null);
			Assert.Equal("User1", updating.OldValues["Name"]);
			Assert.Contains("<td>101</td><td>Y</td><td>Ann</td>", html);
		}

		[Fact]
		public void RowAddingAddsThePostedRow()
		{
			RowAddedEventArgs added = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				AddEditing(grid, new RowAdding());
				grid.RowAdded += delegate(object sender, RowAddedEventArgs e) { added = e; };
			}, "{\"EditingCore\":[[\"Add\",null,{\"Id\":\"105\",\"NewUser\":\"N\",\"Name\":\"User5\"}]]}", null);
			Assert.Null(added.Exception);
			Assert.Contains("<td>105</td><td>N</td><td>User5</td>", html);
		}

		[Fact]
		public void RowDeletingDeletesThePostedRowUnlessCancelled()
		{
			string html = PostBack(delegate(WebDataGrid grid)
			{
				AddEditing(grid, new RowDeleting());
				// Both deletes arrive in one post and each raises RowsDeleting; cancelling 103
				// leaves that row while 102 goes.
				grid.RowsDeleting += delegate(object sender, RowDeletingEventArgs e) { e.Cancel = (string)e.Row.DataKey[0] == "103"; };
			}, "{\"EditingCore\":[[\"Delete\",[\"102\"]],[\"Delete\",[\"103\"]]]}", null);
			Assert.DoesNotContain("<td>User2</td>", html);
			Assert.Contains("<td>User3</td>", html);
		}

		[Fact]
		public void SummaryRowComputesThePostedSummaryAndRaisesSummaryCalculated()
		{
			SummaryEventArgs calculated = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new SummaryRow());
				grid.SummaryCalculated += delegate(object sender, SummaryEventArgs e) { calculated = e; };
			}, "{}", "[[\"SummaryRow\",\"AddSum\",null,\"Name\",[{\"val\":0,\"name\":\"\"}]]]");
			Assert.Equal("Name", calculated.ColumnSummaryInfo.ColumnKey);
			Assert.Equal(4, calculated.SummaryValue);
			Assert.Contains("<tfoot>", html);
		}

		[Fact]
		public void CancelledRowUpdateLeavesTheRowAsItWas()
		{
			bool updated = false;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				AddEditing(grid, new CellEditing());
				// A cancelled update raises no RowUpdated, and the row keeps its bound "N".
				grid.RowUpdating += delegate(object sender, RowUpdatingEventArgs e) { e.Cancel = true; };
				grid.RowUpdated += delegate { updated = true; };
			}, "{\"EditingCore\":[[\"Update\",[\"104\"],{\"NewUser\":\"Y\"}]]}", null);
			Assert.False(updated);
			Assert.Contains("<td>104</td><td>N</td>", html);
		}

		/// <summary>
		/// A data source that takes no updates: the failure reaches RowUpdated, and a handler that
		/// marks it handled lets the page render.
		/// </summary>
		[Fact]
		public void RefusedRowUpdateReachesRowUpdatedWithItsException()
		{
			RowUpdatedEventArgs args = null;
			TestPage page = new TestPage();
			page.Build = delegate(TestPage p)
			{
				HtmlForm form = new HtmlForm();
				form.ID = "f";
				p.Controls.Add(form);
				WebDataGrid grid = new WebDataGrid();
				grid.ID = "WebDataGrid1";
				form.Controls.Add(grid);
				AddEditing(grid, new CellEditing());
				grid.RowUpdated += delegate(object sender, RowUpdatedEventArgs e) { args = e; e.ExceptionHandled = true; };
				grid.DataSource = new[] { new { Id = 7, Name = "Ann" } };
				grid.DataKeyFields = "Id";
				grid.DataBind();
			};
			// No __VIEWSTATE is posted; the row is found from the rebound data by its key 7.
			string state = "[[[],null,[]],[],{\"EditingCore\":[[\"Update\",[\"7\"],{\"Name\":\"Bo\"}]]}]";
			string html = page.Run(UserAgent, "__EVENTTARGET=&WebDataGrid1=&WebDataGrid1_clientState=" + HttpUtility.UrlEncode(state));
			Assert.IsType<NotSupportedException>(args.Exception);
			Assert.Contains("<td>Ann</td>", html);
		}

		[Fact]
		public void SortingOrdersTheRowsByThePostedColumnAndRaisesColumnSorted()
		{
			SortingEventArgs sorted = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Sorting());
				grid.ColumnSorted += delegate(object sender, SortingEventArgs e) { sorted = e; };
			}, "{\"Sorting\":[[\"Name\",2]]}", null);
			Assert.Equal("Name", sorted.Column.Key);
			Assert.Equal(SortDirection.Descending, sorted.SortDirection);
			Assert.True(html.IndexOf("User4") < html.IndexOf("User1"));
		}

		[Fact]
		public void SortingKeepsItsColumnsAcrossPostbacks()
		{
			string first = PostBack(delegate(WebDataGrid grid) { grid.Behaviors.Add(new Sorting()); }, "{\"Sorting\":[[\"Name\",2]]}", null);
			// The view state is HTML-encoded in the rendered hidden field; the second post carries
			// no sort, so any order must come from this view state.
			string viewState = HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(first, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value);
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Sorting());
				// Binds again on Load, after view state has loaded, so the rows go through the
				// kept sort.
				grid.Load += delegate { grid.DataBind(); };
			}, "{}", null, viewState);
			Assert.True(html.IndexOf("User4") < html.IndexOf("User1"));
		}

		[Fact]
		public void PagingShowsThePostedPageWithAPagerAndRaisesPageIndexChanged()
		{
			PagingEventArgs paged = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Paging { PageSize = 3 });
				grid.PageIndexChanged += delegate(object sender, PagingEventArgs e) { paged = e; };
			}, "{\"Paging\":1}", null);
			Assert.Equal(1, paged.NewPageIndex);
			Assert.Contains("<td>User4</td>", html);
			Assert.DoesNotContain("<td>User3</td>", html);
			Assert.Contains("<a idx=\"0\">1</a><span idx=\"1\">2</span>", html);
		}

		[Fact]
		public void ColumnResizingSetsThePostedWidthAndRaisesColumnResized()
		{
			ColumnResizingEventArgs resized = null;
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new ColumnResizing());
				grid.ColumnResized += delegate(object sender, ColumnResizingEventArgs e) { resized = e; };
			}, "{\"ColumnResizing\":[[\"Name\",\"120px\"]]}", null);
			Assert.Equal("Name", resized.Column.Key);
			// No width was set before, so the previous width is empty.
			Assert.True(resized.PreviousWidths[0].IsEmpty);
			Assert.Contains("key=\"Name\" style=\"width:120px;\"", html);
		}

		[Fact]
		public void ColumnFixingShowsAPostedLeftColumnFirstAndCountsIt()
		{
			ColumnFixing fixing = new ColumnFixing();
			// Fixing Name on the left also renders it as the first column.
			string html = PostBack(delegate(WebDataGrid grid) { grid.Behaviors.Add(fixing); }, "{\"ColumnFixing\":[[\"Name\",\"Left\"]]}", null);
			Assert.Equal(1, fixing.FixedColumns.LeftFixedCount);
			Assert.Equal(0, fixing.FixedColumns.RightFixedCount);
			Assert.Contains("<td>User1</td><td>101</td><td>Y</td>", html);
		}

		[Fact]
		public void RowSelectorsNumberTheRowsOnFromTheShownPage()
		{
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new RowSelectors { RowNumbering = true });
				// Page size 2 and page index 1: numbering goes on from the page's first row, 2 × 1
				// + 1 = 3.
				grid.Behaviors.Add(new Paging { PageSize = 2 });
			}, "{\"Paging\":1}", null);
			Assert.Contains("<th>3</th><td>103</td>", html);
			Assert.Contains("<th>4</th><td>104</td>", html);
		}

		[Fact]
		public void RowEditingTemplateRendersItsFieldsAfterTheGrid()
		{
			string html = PostBack(delegate(WebDataGrid grid)
			{
				RowEditingTemplate template = new RowEditingTemplate();
				template.Template = new System.Web.UI.CompiledTemplateBuilder(delegate(System.Web.UI.Control container)
				{
					container.Controls.Add(new System.Web.UI.WebControls.TextBox { ID = "NameBox" });
				});
				AddEditing(grid, template);
			}, "{}", null);
			// The template renders hidden in its own container after the grid's table, and its
			// controls take names under WebDataGrid1$ret.
			Assert.Contains("<div id=\"WebDataGrid1_ret\" style=\"position:absolute;display:none;\">", html);
			Assert.Contains("name=\"WebDataGrid1$ret$NameBox\"", html);
			Assert.True(html.IndexOf("</table>") < html.IndexOf("NameBox"));
		}

		[Fact]
		public void SummaryCountsOnlyTheFilteredRowsWithItsLabel()
		{
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Filtering());
				grid.Behaviors.Add(new SummaryRow());
			}, "{\"Filtering\":[[\"NewUser\",\"Equals\",\"Y\"]]}", "[[\"SummaryRow\",\"AddSum\",null,\"Name\",[{\"val\":0,\"name\":\"\"}]]]");
			Assert.Contains("<td>Count = 3</td>", html);
		}

		[Fact]
		public void SummaryStaysOverAPostbackThatFilters()
		{
			// The first post adds the summary with no filter; the second posts only the filter, so
			// the summary must come back from view state.
			string first = PostBack(delegate(WebDataGrid grid) { grid.Behaviors.Add(new Filtering()); grid.Behaviors.Add(new SummaryRow()); },
				"{}", "[[\"SummaryRow\",\"AddSum\",null,\"Name\",[{\"val\":0,\"name\":\"\"}]]]");
			string viewState = HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(first, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value);
			string html = PostBack(delegate(WebDataGrid grid)
			{
				grid.Behaviors.Add(new Filtering());
				grid.Behaviors.Add(new SummaryRow());
				grid.Load += delegate { grid.DataBind(); };
			}, "{\"Filtering\":[[\"NewUser\",\"Equals\",\"Y\"]]}", null, viewState);
			Assert.Contains("<td>Count = 3</td>", html);
		}

		/// <summary>
		/// The select method of an object data source: the four users.
		/// </summary>
		public static DataTable UsersTable()
		{
			return Users().Tables[0];
		}

		/// <summary>
		/// A grid bound through DataSourceID binds its rows on a postback before the posted sort
		/// applies to them.
		/// </summary>
		[Fact]
		public void GridBoundThroughDataSourceIDSortsOnAPostback()
		{
			SortingEventArgs sorted = null;
			string state = "[[[],null,[]],[],{\"Sorting\":[[\"Name\",2]]}]";
			string html = PostBack(delegate(HtmlForm form)
			{
				// The object data source calls the public static UsersTable, so no instance of
				// this class is made.
				System.Web.UI.WebControls.ObjectDataSource source = new System.Web.UI.WebControls.ObjectDataSource(typeof(GridBehaviorTests).AssemblyQualifiedName, "UsersTable");
				source.ID = "o1";
				form.Controls.Add(source);
				WebDataGrid grid = new WebDataGrid();
				grid.ID = "WebDataGrid1";
				form.Controls.Add(grid);
				grid.Behaviors.Add(new Sorting());
				grid.ColumnSorted += delegate(object sender, SortingEventArgs e) { sorted = e; };
				grid.DataSourceID = "o1";
			}, "__EVENTTARGET=&WebDataGrid1=&__VIEWSTATE=&WebDataGrid1_clientState=" + HttpUtility.UrlEncode(state));
			Assert.NotNull(sorted);
			// The > 0 check makes sure User4 is rendered at all; without it a missing User4 (-1)
			// would still pass the order check.
			Assert.True(html.IndexOf("User4") > 0 && html.IndexOf("User4") < html.IndexOf("User1"));
		}

		/// <summary>
		/// A summary of a column key that no field holds (a removed column) is left out, and
		/// the grid still renders its rows.
		/// </summary>
		[Fact]
		public void SummaryOfAKeyThatNoFieldHoldsIsLeftOut()
		{
			string html = PostBack(delegate(WebDataGrid grid) { grid.Behaviors.Add(new SummaryRow()); },
				"{}", "[[\"SummaryRow\",\"AddSum\",null,\"Gone\",[{\"val\":0,\"name\":\"\"}]]]");
			Assert.Contains("<td>User4</td>", html);
		}

		[Fact]
		public void SummaryRefusesASumOfATextColumnWithItsMessage()
		{
			Exception error = Record.Exception(delegate
			{
				PostBack(delegate(WebDataGrid grid) { grid.Behaviors.Add(new SummaryRow()); },
					"{}", "[[\"SummaryRow\",\"AddSum\",null,\"Name\",[{\"val\":3,\"name\":\"\"}]]]");
			});
			// Walks to the innermost exception, as the page run may wrap the one the summary
			// throws.
			while (error.InnerException != null)
				error = error.InnerException;
			// val 3 asks for a Sum, which a string column refuses with this exact message.
			Assert.Equal("A Sum summary can't be taken of the column Name, whose type is System.String.", error.Message);
		}

		[Fact]
		public void FilterConditionsCompareTextAndTypedValues()
		{
			// Contains and StartsWith ignore case: "user" matches "User2" and "us" matches
			// "User1".
			Assert.True(new ColumnFilter("Name", FilterCondition.Contains, "user").Matches("User2"));
			// Compared as typed values: 10 > 9, where as text "10" would sort before "9".
			Assert.True(new ColumnFilter("Id", FilterCondition.GreaterThan, "9").Matches(10));
			Assert.False(new ColumnFilter("Id", FilterCondition.Equals, "10").Matches(11));
			Assert.True(new ColumnFilter("Name", FilterCondition.StartsWith, "us").Matches("User1"));
		}

		/// <summary>
		/// North has Pen and Ink, South has Cup; items point at their shop through ShopId.
		/// </summary>
		private static DataSet Shops()
		{
			DataSet set = new DataSet();
			DataTable shops = set.Tables.Add("Shop");
			shops.Columns.Add("Id");
			shops.Columns.Add("Name");
			shops.Rows.Add("1", "North");
			shops.Rows.Add("2", "South");
			shops.PrimaryKey = new DataColumn[] { shops.Columns["Id"] };
			DataTable items = set.Tables.Add("Item");
			items.Columns.Add("Id");
			items.Columns.Add("ShopId");
			items.Columns.Add("Name");
			items.Rows.Add("11", "1", "Pen");
			items.Rows.Add("12", "1", "Ink");
			items.Rows.Add("21", "2", "Cup");
			items.PrimaryKey = new DataColumn[] { items.Columns["Id"] };
			set.Relations.Add(shops.Columns["Id"], items.Columns["ShopId"]);
			return set;
		}

		/// <summary>
		/// Posts the hierarchical grid's additional state to a page with the grid bound to shops
		/// and their items, and gives back the rendered page.
		/// </summary>
		internal static string PostBackHierarchical(Action<WebHierarchicalDataGrid> setUp, string extra)
		{
			// Only the additional state varies; actions are always an empty array here.
			string state = "[[[],null,[]],[]," + extra + "]";
			return PostBack(delegate(HtmlForm form)
			{
				WebHierarchicalDataGrid grid = new WebHierarchicalDataGrid();
				grid.ID = "WebHierarchicalDataGrid1";
				form.Controls.Add(grid);
				setUp(grid);
				grid.DataSource = Shops();
				grid.DataMember = "Shop";
				grid.DataBind();
			}, "__EVENTTARGET=&WebHierarchicalDataGrid1=&WebHierarchicalDataGrid1%24ctl00=&WebHierarchicalDataGrid1_clientState=" + HttpUtility.UrlEncode(state));
		}

		[Fact]
		public void HierarchicalGridFiltersItsRootBandThroughItsEvents()
		{
			FilteredEventArgs filtered = null;
			string html = PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				grid.Behaviors.Add(new Filtering());
				grid.DataFiltered += delegate(object sender, FilteredEventArgs e) { filtered = e; };
			}, "{\"Filtering\":[[\"Name\",\"Equals\",\"South\"]]}");
			Assert.NotNull(filtered);
			Assert.Contains("<td>South</td>", html);
			Assert.DoesNotContain("<td>North</td>", html);
		}

		[Fact]
		public void HierarchicalGridUpdatesAChildRowThroughItsBandsEditing()
		{
			RowUpdatingEventArgs updating = null;
			string html = PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				Band band = new Band();
				band.DataMember = "Item";
				band.Behaviors.Add(new EditingCore());
				grid.Bands.Add(band);
				grid.RowUpdating += delegate(object sender, RowUpdatingEventArgs e) { updating = e; };
			}, "{\"rowIslands\":[[[[\"1\"]],{\"EditingCore\":[[\"Update\",[\"12\"],{\"Name\":\"Ink jar\"}]]}]]}");
			Assert.Equal("Ink", updating.OldValues["Name"]);
			Assert.Contains("<td>12</td><td>1</td><td>Ink jar</td>", html);
		}

		/// <summary>
		/// Static, as the object data source calls the static SelectShops; it is set before the
		/// page runs.
		/// </summary>
		private static DataSet _shops;

		/// <summary>
		/// The select method of an object data source: the shops of the running test.
		/// </summary>
		public static DataSet SelectShops()
		{
			return _shops;
		}

		/// <summary>
		/// A hierarchical grid bound through DataSourceID binds its rows on a postback before its
		/// posted state loads onto them, so a child row's posted edit applies.
		/// </summary>
		[Fact]
		public void HierarchicalGridBoundThroughDataSourceIDUpdatesAPostedChildRow()
		{
			// The same data set serves both runs, so the posted edit finds item 12 in it.
			_shops = Shops();
			Action<HtmlForm> addGrid = delegate(HtmlForm form)
			{
				System.Web.UI.WebControls.ObjectDataSource source = new System.Web.UI.WebControls.ObjectDataSource(typeof(GridBehaviorTests).AssemblyQualifiedName, "SelectShops");
				source.ID = "o1";
				form.Controls.Add(source);
				WebHierarchicalDataGrid grid = new WebHierarchicalDataGrid();
				grid.ID = "WebHierarchicalDataGrid1";
				form.Controls.Add(grid);
				Band band = new Band();
				band.DataMember = "Item";
				band.DataKeyFields = "Id";
				band.Behaviors.Add(new EditingCore());
				grid.Bands.Add(band);
				grid.DataKeyFields = "Id";
				grid.DataMember = "Shop";
				grid.DataSourceID = "o1";
			};
			// A first run with no posted form supplies the view state the second post sends back.
			string viewState = System.Text.RegularExpressions.Regex.Match(PostBack(addGrid, null), "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
			string state = "[[[],null,[]],[],{\"rowIslands\":[[[[\"1\"]],{\"EditingCore\":[[\"Update\",[\"12\"],{\"Name\":\"Ink jar\"}]]}]]}]";
			// The value is HTML-encoded in the markup and must be URL-encoded in the form body.
			string html = PostBack(addGrid, "__EVENTTARGET=&__VIEWSTATE=" + HttpUtility.UrlEncode(HttpUtility.HtmlDecode(viewState)) + "&WebHierarchicalDataGrid1_clientState=" + HttpUtility.UrlEncode(state));
			Assert.Contains("<td>12</td><td>1</td><td>Ink jar</td>", html);
		}

		[Fact]
		public void HierarchicalGridGroupsItsRootBandByAPostedColumn()
		{
			List<string> groups = new List<string>();
			GroupedColumnsChangedEventArgs changed = null;
			string html = PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				grid.GroupingSettings.EnableColumnGrouping = Infragistics.Web.UI.DefaultableBoolean.True;
				grid.GroupedColumnsChanged += delegate(object sender, GroupedColumnsChangedEventArgs e) { changed = e; };
				grid.GroupedRowInitialized += delegate(object sender, GroupedRowEventArgs e) { groups.Add(e.Row.Text); };
			}, "{\"Grouping\":[[\"Name\",2]]}");
			Assert.Equal(GroupByChangeAction.Group, changed.Action);
			Assert.Equal(new string[] { "South", "North" }, groups.ToArray());
			Assert.Matches("grpRow\">\\s*<td colspan=\"2\">South</td>\\s*</tr><tr[^>]*>\\s*<td>2</td>(?s:.*)grpRow\">\\s*<td colspan=\"2\">North", html);
		}

		[Fact]
		public void CancelledGroupingChangeLeavesTheRowsUngrouped()
		{
			bool changed = false;
			string html = PostBackHierarchical(delegate(WebHierarchicalDataGrid grid)
			{
				grid.GroupingSettings.EnableColumnGrouping = Infragistics.Web.UI.DefaultableBoolean.True;
				// Cancelling a change that takes in Name keeps the rows ungrouped and raises no
				// GroupedColumnsChanged.
				grid.GroupedColumnsChanging += delegate(object sender, GroupedColumnsChangingEventArgs e) { e.Cancel = e.EffectedColumns[0].ColumnKey == "Name"; };
				grid.GroupedColumnsChanged += delegate { changed = true; };
			}, "{\"Grouping\":[[\"Name\",1]]}");
			Assert.False(changed);
			Assert.DoesNotContain("grpRow", html);
		}

		/// <summary>
		/// Load on demand needs keys on a band with child bands; binding without them fails with
		/// the framework's message.
		/// </summary>
		[Fact]
		public void BandWithChildBandsAndNoKeysFailsWithItsMessage()
		{
			DataSet set = Shops();
			set.Relations.Clear();
			// Item's constraints go first: Shop's key can't be dropped while the relation's
			// foreign key still refers to it.
			set.Tables["Item"].Constraints.Clear();
			set.Tables["Shop"].PrimaryKey = null;
			// Added back so Shop keeps a child band but has no primary key, and no DataKeyFields
			// are set on the grid.
			set.Relations.Add(set.Tables["Shop"].Columns["Id"], set.Tables["Item"].Columns["ShopId"]);
			WebHierarchicalDataGrid grid = new WebHierarchicalDataGrid();
			grid.DataSource = set;
			grid.DataMember = "Shop";
			Exception error = Assert.ThrowsAny<Exception>(delegate { grid.DataBind(); });
			Assert.Contains("DataKeyFields", error.Message);
		}
	}
}
