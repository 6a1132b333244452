using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.DataSourceControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Xunit;

namespace Tests
{
	/// <summary>
	/// A control on the framework, as the controls of the library are made: a run bot that
	/// keeps a value, a renderer, client events, and a server event from the posted state.
	/// </summary>
	public class FrameworkTestControl : ControlMain
	{
		public string Raised;

		public string Text
		{
			// Slot 0 is the only value slot, as PropCount below is 1; a value never set reads as
			// the empty string.
			get { return (string)this.RunBot.GetValue(0, string.Empty); }
			set { this.RunBot.SetValue(0, value); }
		}

		protected override RunBot CreateRunBot() { return new Bot(this); }
		protected override RendererBase CreateRenderer() { return new Renderer(); }
		protected override ClientEventsBase CreateClientEvents() { return new Events(this); }

		public ClientEventsBase ClientEvents { get { return this.GetClientEventsObject(); } }
		public void Track() { this.TrackViewState(); }
		public object Save() { return this.SaveViewState(); }
		public void Load(object state) { this.LoadViewState(state); }

		private class Bot : RunBot
		{
			public Bot(IControlMain owner) : base(owner) { }
			/// <summary>
			/// One slot, the 0 that Text reads and writes.
			/// </summary>
			protected override int PropCount { get { return 1; } }
			/// <summary>
			/// Not deferred: the posted value is read back right after LoadPostData and
			/// RaisePostDataChangedEvent, with no page lifecycle in between.
			/// </summary>
			protected override bool DeferLoadPostDataProcessing { get { return false; } }
			protected override void LoadAdditionalClientState(object state)
			{
				// Gets the last element of the posted client state. Written as
				// "click".Equals(state), so a null state queues nothing instead of throwing; only
				// this exact string queues Click.
				if ("click".Equals(state))
					this.EventList.Add(new Pair("Click", EventArgs.Empty));
			}
			protected override void RaisePostDataChangedEvent()
			{
				// Every queued event is walked, so with several queued, Raised ends as the name of
				// the last one.
				foreach (Pair pair in this.EventList)
					((FrameworkTestControl)this.Control).Raised = (string)pair.First;
			}
		}

		private class Renderer : RendererBase
		{
			protected internal override void RenderContents(HtmlTextWriter writer)
			{
				// With no naming container above it, ClientID equals the ID, which gives the
				// id="c1" the render test expects.
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.Control.ClientID);
				writer.RenderBeginTag(HtmlTextWriterTag.Span);
				writer.Write(((FrameworkTestControl)this.Control).Text);
				writer.RenderEndTag();
			}
		}

		private class Events : ClientEventsBase
		{
			public Events(IControlMain owner) : base(owner, false) { this.AddNames(new[] { "Click" }); }
			public string Click { get { return this.GetProperty(3); } set { this.SetProperty(3, value); } }
			/// <summary>
			/// Only index 3, where Click is stored, posts back; every other client event stays on
			/// the client.
			/// </summary>
			protected override AutoPostBackFlag PostBackAction(int index) { return index == 3 ? AutoPostBackFlag.On : AutoPostBackFlag.Off; }
		}
	}

	public class FrameworkControlTests
	{
		private static string Render(Control control)
		{
			StringWriter text = new StringWriter();
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}

		[Fact]
		public void ControlRendersThroughItsRendererAndLoadsPostedClientState()
		{
			Page page = new Page();
			FrameworkTestControl control = new FrameworkTestControl { ID = "c1", Text = "hello" };
			page.Controls.Add(control);
			string html = Render(control);
			Assert.Contains("<span id=\"c1\">hello</span>", html);
			// The client state goes out in a hidden field named after the ID; its JSON is
			// HTML-encoded in the attribute, so reading up to the next plain quote takes the whole
			// value.
			string field = "name=\"c1_clientState\" value=\"";
			int start = html.IndexOf(field) + field.Length;
			string state = HttpUtility.HtmlDecode(html.Substring(start, html.IndexOf('"', start) - start));
			object[] posted = (object[])new JavaScriptSerializer().DeserializeObject(state);
			// The property values sit in the first element of the first element, in slot order, so
			// Text (slot 0) is at [0][0][0].
			Assert.Equal("hello", ((object[])((object[])posted[0])[0])[0]);

			// The client changes the value and asks for the click event.
			FrameworkTestControl back = new FrameworkTestControl { ID = "c1" };
			new Page().Controls.Add(back);
			NameValueCollection form = new NameValueCollection();
			// Same shape as the rendered state: property values first, in slot order; the last
			// element is what LoadAdditionalClientState receives.
			form["c1_clientState"] = "[[[\"changed\"],null,[]],[],\"click\"]";
			IPostBackDataHandler handler = back;
			// True means the value changed, which is what lets RaisePostDataChangedEvent run next.
			Assert.True(handler.LoadPostData("c1", form));
			handler.RaisePostDataChangedEvent();
			Assert.Equal("changed", back.Text);
			Assert.Equal("Click", back.Raised);
		}

		[Fact]
		public void ClientEventsSendHandlersAndPostBackActionsOnly()
		{
			FrameworkTestControl control = new FrameworkTestControl { ID = "c1" };
			new Page().Controls.Add(control);
			// Click lives on a private nested class, so it is set through reflection.
			control.ClientEvents.GetType().GetProperty("Click").SetValue(control.ClientEvents, "onClick", null);
			string html = Render(control);
			Assert.Contains("Click", HttpUtility.HtmlDecode(html));
			// Setting one handler must not bring the AJAX response into the rendered state.
			Assert.DoesNotContain("AJAXResponse", HttpUtility.HtmlDecode(html));
		}

		[Fact]
		public void ViewStateKeepsRunBotValues()
		{
			FrameworkTestControl control = new FrameworkTestControl();
			// Tracking starts before Text is set, so the value counts as a change that
			// SaveViewState keeps.
			control.Track();
			control.Text = "kept";
			object state = control.Save();
			FrameworkTestControl back = new FrameworkTestControl();
			back.Load(state);
			Assert.Equal("kept", back.Text);
		}

		[Fact]
		public void CallbackResponseCarriesTheCustomAJAXResponse()
		{
			FrameworkTestControl control = new FrameworkTestControl();
			ICallbackEventHandler handler = control;
			// The callback is raised first; the response is filled in afterwards and still reaches
			// GetCallbackResult.
			handler.RaiseCallbackEvent("{\"type\":\"x\"}");
			control.CustomAJAXResponse.Message = "saved";
			control.CustomAJAXResponse.AdditionalProperties["rows"] = 2;
			// The second element holds the message, a null slot, then the additional properties as
			// an object.
			Assert.Equal("[[],[\"saved\",null,{\"rows\":2}]]", handler.GetCallbackResult());
			FrameworkTestControl plain = new FrameworkTestControl();
			((ICallbackEventHandler)plain).RaiseCallbackEvent("");
			Assert.Equal("[[],null]", ((ICallbackEventHandler)plain).GetCallbackResult());
		}

		[Fact]
		public void WebScriptManagerPageGetsTheFrameworkScripts()
		{
			Page page = new Page();
			WebScriptManager manager = new WebScriptManager();
			page.Controls.Add(manager);
			FrameworkTestControl control = new FrameworkTestControl { ID = "c1" };
			page.Controls.Add(control);
			// Exactly one script, an embedded resource of the framework's assembly; it must also
			// be declared as a WebResource for the page to serve it.
			ScriptReference reference = ((IScriptControl)control).GetScriptReferences().Single();
			Assert.Equal("Infragistics.Web.UI.Scripts.0_igControlMain.js", reference.Name);
			System.Reflection.Assembly assembly = typeof(ControlMain).Assembly;
			Assert.Equal(assembly.FullName, reference.Assembly);
			using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(reference.Name)))
				Assert.Contains("registerClass('Infragistics.Web.UI.ControlMain'", reader.ReadToEnd());
			Assert.Contains(assembly.GetCustomAttributes(typeof(WebResourceAttribute), false).Cast<WebResourceAttribute>(), a => a.WebResource == reference.Name);
			Assert.Null(((IUltraLicensedComponent)manager).License);
		}
	}

	public class FrameworkDataTests
	{
		/// <summary>
		/// A data source control over a table, as the page's data source controls give theirs.
		/// </summary>
		private class TableSource : DataSourceControl
		{
			public DataTable Table;
			protected override DataSourceView GetView(string viewName) { return new View(this); }
			private class View : DataSourceView
			{
				private TableSource _owner;
				public View(TableSource owner) : base(owner, "DefaultView") { _owner = owner; }
				protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments) { return _owner.Table.DefaultView; }
			}
		}

		/// <summary>
		/// Columns are added by name only, so all hold strings; rows are Id, ParentId, Name, and a
		/// null ParentId marks a record with no parent.
		/// </summary>
		private static DataTable Table(string name, params object[][] rows)
		{
			DataTable table = new DataTable(name);
			table.Columns.Add("Id");
			table.Columns.Add("ParentId");
			table.Columns.Add("Name");
			foreach (object[] row in rows)
				table.Rows.Add(row);
			return table;
		}

		private static List<string> Names(IHierarchicalEnumerable data)
		{
			List<string> names = new List<string>();
			foreach (IHierarchyData item in data)
				names.Add((string)DataBinder.GetPropertyValue(item.Item, "Name"));
			return names;
		}

		[Fact]
		public void WebHierarchicalDataSourceServesChildRecordsByRelation()
		{
			Page page = new Page();
			page.Controls.Add(new TableSource { ID = "roots", Table = Table("Root", new object[] { "1", null, "Daniel" }, new object[] { "2", null, "Luke" }) });
			page.Controls.Add(new TableSource { ID = "kids", Table = Table("Children", new object[] { "10", "1", "Oliver" }, new object[] { "11", "2", "Sam" }, new object[] { "12", "1", "Ann" }) });
			WebHierarchicalDataSource source = new WebHierarchicalDataSource();
			page.Controls.Add(source);
			source.DataViews.Add(new Infragistics.Web.UI.DataSourceControls.DataView { ID = "r", DataSourceID = "roots" });
			source.DataViews.Add(new Infragistics.Web.UI.DataSourceControls.DataView { ID = "k", DataSourceID = "kids" });
			source.DataRelations.Add(new Infragistics.Web.UI.DataSourceControls.DataRelation { ParentDataViewID = "r", ChildDataViewID = "k", ParentColumns = new[] { "Id" }, ChildColumns = new[] { "ParentId" } });

			// The empty view path selects the root view; "k" below selects that view flat, with
			// every child record whatever its parent.
			IHierarchicalEnumerable roots = ((IHierarchicalDataSource)source).GetHierarchicalView("").Select();
			Assert.Equal(new[] { "Daniel", "Luke" }, Names(roots));
			IHierarchyData daniel = roots.GetHierarchyData(roots.Cast<object>().First());
			Assert.True(daniel.HasChildren);
			// Children are matched by ParentId "1" and keep the table's order.
			Assert.Equal(new[] { "Oliver", "Ann" }, Names(daniel.GetChildren()));
			// A child's path joins the data view IDs from the root down with "/".
			Assert.Equal("r/k", daniel.GetChildren().Cast<IHierarchyData>().First().Path);
			Assert.Equal(new[] { "Oliver", "Sam", "Ann" }, Names(((IHierarchicalDataSource)source).GetHierarchicalView("k").Select()));
		}

		[Fact]
		public void SelfReferencingViewStartsAtRecordsWithoutParent()
		{
			Page page = new Page();
			page.Controls.Add(new TableSource { ID = "tree", Table = Table("Tree", new object[] { "1", null, "Top" }, new object[] { "2", "1", "Mid" }, new object[] { "3", "2", "Leaf" }) });
			WebHierarchicalDataSource source = new WebHierarchicalDataSource();
			page.Controls.Add(source);
			source.DataViews.Add(new Infragistics.Web.UI.DataSourceControls.DataView { ID = "t", DataSourceID = "tree" });
			// Parent and child are the same view, so the roots are the records without a ParentId,
			// and each level is found through the same relation.
			source.DataRelations.Add(new Infragistics.Web.UI.DataSourceControls.DataRelation { ParentDataViewID = "t", ChildDataViewID = "t", ParentColumns = new[] { "Id" }, ChildColumns = new[] { "ParentId" } });
			IHierarchicalEnumerable roots = ((IHierarchicalDataSource)source).GetHierarchicalView("").Select();
			Assert.Equal(new[] { "Top" }, Names(roots));
			IHierarchyData mid = roots.Cast<IHierarchyData>().Single().GetChildren().Cast<IHierarchyData>().Single();
			Assert.Equal(new[] { "Leaf" }, Names(mid.GetChildren()));
			// The self-related view still counts as a root view.
			Assert.Equal(new[] { "t" }, source.GetRootDataViewIDs());
		}

		[Fact]
		public void RelationToMissingViewIsAnError()
		{
			Page page = new Page();
			page.Controls.Add(new TableSource { ID = "roots", Table = Table("Root", new object[] { "1", null, "Daniel" }) });
			WebHierarchicalDataSource source = new WebHierarchicalDataSource();
			page.Controls.Add(source);
			source.DataViews.Add(new Infragistics.Web.UI.DataSourceControls.DataView { ID = "r", DataSourceID = "roots" });
			source.DataRelations.Add(new Infragistics.Web.UI.DataSourceControls.DataRelation { ParentDataViewID = "r", ChildDataViewID = "gone", ParentColumns = new[] { "Id" }, ChildColumns = new[] { "ParentId" } });
			// Selecting the roots works; the missing child view only fails once children are asked
			// for.
			IHierarchyData root = ((IHierarchicalDataSource)source).GetHierarchicalView("").Select().Cast<IHierarchyData>().Single();
			Assert.Throws<InvalidOperationException>(() => root.GetChildren());
		}

		[Fact]
		public void ClientBindingSendsItsFieldsAndLoadsThemBack()
		{
			ClientBinding binding = new ClientBinding { FieldName = "Name", BindingType = BindingType.TwoWay };
			ClientBindingDataContext context = new ClientBindingDataContext { ServiceUri = "svc.asmx", OperationName = "GetRows" };
			JavaScriptSerializer json = new JavaScriptSerializer();
			// Index 5 of the binding's array and index 1 of the context's are where FieldName and
			// ServiceUri come out.
			object[] bindingProps = (object[])json.DeserializeObject(((IClientState)binding).GetClientPropertiesArray());
			object[] contextProps = (object[])json.DeserializeObject(((IClientState)context).GetClientPropertiesArray());
			Assert.Equal("Name", bindingProps[5]);
			Assert.Equal("svc.asmx", contextProps[1]);

			// Starts as OneWay so the check below shows the loaded value replacing it.
			ClientBinding back = new ClientBinding { BindingType = BindingType.OneWay };
			((IClientState)back).LoadClientProperties(bindingProps);
			Assert.Equal("Name", back.FieldName);
			Assert.Equal(BindingType.TwoWay, back.BindingType);
			ClientBindingDataContext contextBack = new ClientBindingDataContext();
			((IClientState)contextBack).LoadClientProperties(contextProps);
			Assert.Equal("GetRows", contextBack.OperationName);
		}
	}

	public class FrameworkImageManagerTests
	{
		[Fact]
		public void ImageManagerResolvesImagesUnderItsDirectory()
		{
			// Image names are joined to the directory as given; the "~" is not resolved when
			// rendering outside a request.
			ImageManager images = new ImageManager("~/ig_res/images/", new[] { "expand.gif", "collapse.gif" }, new List<string> { "aux.gif" });
			Assert.Equal("collapse.gif", images[1]);
			StringWriter text = new StringWriter();
			images.RenderImages(new HtmlTextWriter(text), "tree1");
			string html = text.ToString();
			Assert.Contains("id=\"tree1_Images\"", html);
			Assert.Contains("src=\"~/ig_res/images/expand.gif\"", html);
			Assert.Contains("id=\"tree1_AuxImages\"", html);
			Assert.Contains("src=\"~/ig_res/images/aux.gif\"", html);
			StringWriter none = new StringWriter();
			// A null aux list renders no AuxImages element at all.
			new ImageManager("/i/", new string[0], null).RenderImages(new HtmlTextWriter(none), "t");
			Assert.DoesNotContain("AuxImages", none.ToString());
		}
	}
}
