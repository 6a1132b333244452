/*
 * Drives the grid controls' designers through the design host. Tests add components, set smart-tag
 * properties with SetAction, call designer methods by name with Invoke, and open property editors
 * with EditValue, then check the grids and the design-time HTML. Any dialog a designer opens goes
 * through host.ShowDialog, which each dialog test replaces with a handler that scripts the form
 * once it is shown and closes it with OK. The handler assigned last serves every dialog opened
 * after it.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.GridControls;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The grids' designers, designer forms and collection editors, run through the design host.
	/// </summary>
	public class FrameworkDesignGridTests
	{
		/// <summary>
		/// Runs the designer form that the host shows: adds an item with its editor's add button,
		/// lets the test edit the selected item, and presses OK.
		/// </summary>
		private static void AddItemAndOk(DesignHost.DesignHost host, string addButton, System.Action<TreeView> edit)
		{
			// The handler serves every dialog until the next assignment. Subscribing to Shown
			// before calling ShowDialog matters: ShowDialog blocks until the form closes, so the
			// scripted clicks must run inside that modal loop and end with OK for the call to
			// return.
			host.ShowDialog = form =>
			{
				form.Shown += delegate
				{
					TreeView tree = (TreeView)form.Controls.Find("treeView", true)[0];
					// An added child goes under the selected node, so the first root node is
					// selected before AddChild is pressed; the tree must already hold at least one
					// node, or the indexer throws.
					if (addButton == "AddChild")
						tree.SelectedNode = tree.Nodes[0];
					((Button)form.Controls.Find(addButton, true)[0]).PerformClick();
					// The callback runs after the add and before OK, so whatever it changes is
					// what OK commits; the filter test reads tree.SelectedNode.Tag here as the
					// item just added.
					edit(tree);
					((Button)form.Controls.Find("Ok", true)[0]).PerformClick();
				};
				return form.ShowDialog();
			};
		}

		[Fact]
		public void GridDesignersRenderSampleRowsAndSetTheGrids()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebDataGrid grid = host.Add<WebDataGrid>("WebDataGrid1");
				WebHierarchicalDataGrid hierarchical = host.Add<WebHierarchicalDataGrid>("WebHierarchicalDataGrid1");
				Assert.IsType<WebDataGridDesigner>(host.Designer(grid));
				host.SetAction(grid, "AutoGenerateColumns", false);
				// The smart-tag item is named EnableRowGrouping, yet its effect is read back from
				// GroupingSettings.EnableColumnGrouping.
				host.SetAction(hierarchical, "EnableRowGrouping", true);

				Assert.False(grid.AutoGenerateColumns);
				Assert.Equal(Infragistics.Web.UI.DefaultableBoolean.True, hierarchical.GroupingSettings.EnableColumnGrouping);
				Assert.Contains("idx=\"4\"", host.Designer(grid).GetDesignTimeHtml());
				Assert.Contains("role=\"grid\"", host.Designer(hierarchical).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void GridDesignerShowsSampleValuesInABoundColumn()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebDataGrid grid = host.Add<WebDataGrid>("WebDataGrid1");
				grid.AutoGenerateColumns = false;
				// With column generation off, this one bound column is all the designer renders,
				// and with no data source bound the assertion below finds its sample value abc in
				// five cells.
				grid.Columns.Add(new BoundDataField { Key = "Column0" });

				string html = host.Designer(grid).GetDesignTimeHtml();

				Assert.Equal(5, FrameworkDesignTests.CountOf(html, ">abc<"));
			}
		}

		[Fact]
		public void HierarchicalGridDesignerShowsAGridWithAChildBand()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebHierarchicalDataGrid grid = host.Add<WebHierarchicalDataGrid>("WebHierarchicalDataGrid1");
				grid.Bands.Add(new Band { Key = "Children" });
				// Load on demand wants the parent's keys: the bind fails until they are set.
				string failed = host.Designer(grid).GetDesignTimeHtml();
				grid.DataKeyFields = "Column1";

				string html = host.Designer(grid).GetDesignTimeHtml();

				// The render taken before DataKeyFields was set holds no grid markup; once the
				// keys are set, the child band Children renders under the generated id checked
				// next.
				Assert.DoesNotContain("role=\"grid\"", failed);
				Assert.Contains("id=\"WebHierarchicalDataGrid1_ctl00_ci_0_Children\"", html);
				Assert.Equal(6 * 5, FrameworkDesignTests.CountOf(html, "<td>abc</td>"));
			}
		}

		[Fact]
		public void DesignerFormAddsATemplateToTheGridAndABandToTheHierarchicalGrid()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebDataGrid grid = host.Add<WebDataGrid>("WebDataGrid1");
				WebHierarchicalDataGrid hierarchical = host.Add<WebHierarchicalDataGrid>("WebHierarchicalDataGrid1");
				// Each handler is assigned just before its Invoke. The first presses AddRoot in
				// the templates editor; the second replaces it and presses AddChild in the bands
				// editor, whose tree still has one root node after the add.
				AddItemAndOk(host, "AddRoot", tree => { });
				host.Invoke(grid, "OnEditTemplatesClick");
				AddItemAndOk(host, "AddChild", tree => Assert.Equal(1, tree.Nodes.Count));
				host.Invoke(hierarchical, "OnEditBandsClick");

				Assert.Single(grid.Templates);
				Assert.Single(hierarchical.Bands);
			}
		}

		[Fact]
		public void BehaviorAndEditorProviderEditorsListAndAddTheirTypes()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebDataGrid grid = host.Add<WebDataGrid>("WebDataGrid1");
				WebHierarchicalDataGrid hierarchical = host.Add<WebHierarchicalDataGrid>("WebHierarchicalDataGrid1");
				// One handler serves all four dialogs. It checks Sorting in the available list and
				// falls back to EditingCore when Sorting is not listed. When neither is listed, as
				// in the editor-provider dialogs, it clicks the DropDownProvider node through the
				// tree's protected OnNodeMouseClick, as a left mouse click would.
				host.ShowDialog = form =>
				{
					form.Shown += delegate
					{
						TreeView available = (TreeView)form.Controls.Find("tvAvailObjects", true)[0];
						TreeNode[] behavior = available.Nodes.Find(typeof(Sorting).FullName, true);
						if (behavior.Length == 0)
							behavior = available.Nodes.Find(typeof(EditingCore).FullName, true);
						if (behavior.Length > 0)
							behavior[0].Checked = true;
						else
							foreach (TreeNode node in available.Nodes)
								if (node.Tag == (object)typeof(DropDownProvider))
									typeof(TreeView).GetMethod("OnNodeMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
										.Invoke(available, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
						((Button)form.Controls.Find("Ok", true)[0]).PerformClick();
					};
					return form.ShowDialog();
				};
				host.Invoke(grid, "OnEditBehaviors");
				host.Invoke(hierarchical, "OnEditBehaviorsClick");
				host.Invoke(grid, "OnEditEditorProviders");
				host.Invoke(hierarchical, "OnEditEditorProviders");

				Assert.NotNull(grid.Behaviors.Sorting);
				Assert.IsType<EditingCore>(Assert.Single(hierarchical.Behaviors.Cast<GridBehavior>()));
				Assert.IsType<DropDownProvider>(Assert.Single(grid.EditorProviders.Cast<EditorProviderBase>()));
				Assert.IsType<DropDownProvider>(Assert.Single(hierarchical.EditorProviders.Cast<EditorProviderBase>()));
			}
		}

		[Fact]
		public void FilterSummaryAndSettingEditorsEditBothGrids()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebDataGrid grid = host.Add<WebDataGrid>("WebDataGrid1");
				WebHierarchicalDataGrid hierarchical = host.Add<WebHierarchicalDataGrid>("WebHierarchicalDataGrid1");
				// This handler stays in place for all eight editors opened below: two
				// column-filter editors and three editors for each summary row. Each adds one root
				// item and, where the item has a ColumnKey property, points it at the Name column;
				// other items are left as added.
				AddItemAndOk(host, "AddRoot", tree =>
				{
					System.ComponentModel.PropertyDescriptor key = System.ComponentModel.TypeDescriptor.GetProperties(tree.SelectedNode.Tag)["ColumnKey"];
					if (key != null)
						key.SetValue(tree.SelectedNode.Tag, "Name");
				});
				grid.Columns.Add(new BoundDataField { Key = "Name" });
				hierarchical.Columns.Add(new BoundDataField { Key = "Name" });
				Filtering gridFiltering = new Filtering(), bandFiltering = new Filtering();
				SummaryRow gridSummaries = new SummaryRow(), bandSummaries = new SummaryRow();
				grid.Behaviors.Add(gridFiltering);
				grid.Behaviors.Add(gridSummaries);
				hierarchical.Behaviors.Add(bandFiltering);
				hierarchical.Behaviors.Add(bandSummaries);

				foreach (GridBehavior behavior in new GridBehavior[] { gridFiltering, bandFiltering })
					host.EditValue(behavior, "ColumnFilters");
				foreach (SummaryRow summaries in new[] { gridSummaries, bandSummaries })
				{
					host.EditValue(summaries, "ColumnSummaries");
					host.EditValue(summaries, "ColumnSettings");
					// ColumnSummaries[0] exists only because the ColumnSummaries editor just above
					// added one item through the handler.
					host.EditValue(summaries.ColumnSummaries[0], "Summaries");
				}

				Assert.Equal("Name", Assert.Single(gridFiltering.ColumnFilters).ColumnKey);
				Assert.Equal("Name", Assert.Single(bandFiltering.ColumnFilters).ColumnKey);
				foreach (SummaryRow summaries in new[] { gridSummaries, bandSummaries })
				{
					Assert.Single(summaries.ColumnSummaries[0].Summaries);
					Assert.Equal("Name", summaries.ColumnSummaries[0].ColumnKey);
					Assert.Equal(1, summaries.ColumnSettings.Count);
				}
			}
		}

		[Fact]
		public void ColumnEditorListsAndAddsColumnsOfTheGridAndABand()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebDataGrid grid = host.Add<WebDataGrid>("WebDataGrid1");
				WebHierarchicalDataGrid hierarchical = host.Add<WebHierarchicalDataGrid>("WebHierarchicalDataGrid1");
				Band band = new Band { Key = "Children" };
				hierarchical.Bands.Add(band);
				grid.Columns.Add(new BoundDataField { Key = "Name" });
				band.Columns.Add(new BoundDataField { Key = "Name" });
				// Each of the two column dialogs records the text of its first selected field, so
				// the grid and the band both report their existing Name column.
				var listed = new System.Collections.Generic.List<string>();
				host.ShowDialog = form =>
				{
					form.Shown += delegate
					{
						TreeView available = (TreeView)form.Controls.Find("treeViewAvailableFields", true)[0];
						ListView selected = (ListView)form.Controls.Find("listViewSelectedFields", true)[0];
						listed.Add(selected.Items[0].Text);
						// Nodes.Find with false searches only the top-level nodes; the unbound
						// field added here becomes the second column.
						available.SelectedNode = available.Nodes.Find("unboundField", false)[0];
						((Button)form.Controls.Find("buttonAdd", true)[0]).PerformClick();
						// Selecting the first item, the bound Name column, and raising the link
						// label's protected OnLinkClicked converts that column to a template
						// field, which is checked below as Columns[0].
						selected.Items[0].Selected = true;
						LinkLabel convert = (LinkLabel)form.Controls.Find("linkLabelConvert", true)[0];
						typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(convert, new object[] { new LinkLabelLinkClickedEventArgs(convert.Links[0]) });
						// The second item is the added unbound field; its width is set on the
						// property grid's selected object before OK commits it.
						selected.Items[1].Selected = true;
						((GridField)((PropertyGrid)form.Controls.Find("propertyGrid", true)[0]).SelectedObject).Width = System.Web.UI.WebControls.Unit.Pixel(70);
						((Button)form.Controls.Find("Ok", true)[0]).PerformClick();
					};
					return form.ShowDialog();
				};
				// The grid's columns open through a designer method and the band's through the
				// editor of its Columns property; the same handler drives both.
				host.Invoke(grid, "OnEditColumns");
				host.EditValue(band, "Columns");

				Assert.Equal(new[] { "Name", "Name" }, listed);
				Assert.Equal(70, Assert.IsType<UnboundField>(grid.Columns[1]).Width.Value);
				Assert.Equal(70, Assert.IsType<UnboundField>(band.Columns[1]).Width.Value);
				// The bound column made a template shows its field through a C# cast in a C# project.
				var container = new System.Web.UI.Control();
				// Instantiating the template into a plain Control yields a Label as the first
				// child, whose Text holds the binding expression written for the field.
				Assert.IsType<TemplateDataField>(grid.Columns[0]).ItemTemplate.InstantiateIn(container);
				Assert.Contains("((Infragistics.Web.UI.TemplateContainer)Container).DataItem, \"Name\")", ((System.Web.UI.WebControls.Label)container.Controls[0]).Text);
			}
		}

		[Fact]
		public void DataTypeDropDownClosedWithoutAPickKeepsTheType()
		{
			DesignHost.DesignHost.EnsureDisplay();
			BoundDataField column = new BoundDataField { Key = "Price", DataType = "System.Decimal" };

			// The service below never shows a list, so the editor gets no pick and must hand back
			// the value passed in.
			object value = new DataTypeEditor().EditValue(new EditorContext(column), new ClosingEditorService(), column.DataType);

			Assert.Equal("System.Decimal", value);
		}

		/// <summary>The property grid's drop-down, closed without a pick.</summary>
		private class ClosingEditorService : IWindowsFormsEditorService, System.IServiceProvider
		{
			/// <summary>
			/// Only the editor service is answered, with this instance; any other request gets
			/// null.
			/// </summary>
			public object GetService(System.Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
			public void DropDownControl(Control control) { }
			public void CloseDropDown() { }
			public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
		}
	}
}
