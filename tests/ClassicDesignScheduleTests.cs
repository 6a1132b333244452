/*
 * Tests the schedule view and data provider designers through the design host. The view tests
 * check that each view type gets the shared day-oriented designer and that its html carries the
 * view's css class. They also check that QuickDesign's form shows the feature picker and that
 * Cancel restores a property changed while the form was open. The provider tests drive the ID type
 * editor with a fake drop-down service and check Apply on the provider's form. Private parts of
 * DesignerBaseForm, such as its tree and its Apply and Cancel buttons, are reached by reflection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.WebUI.Data;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.WebSchedule.Design;
using Infragistics.WebUI.WebScheduleDataProvider.Design;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The schedule view and data provider designers, made by the design host example.
	/// </summary>
	public class ClassicDesignScheduleTests
	{
		[Fact]
		public void ViewDesignerRendersTheMonthAndItsQuickDesignShowsTheFeaturePickerAndCancels()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebMonthView view = host.Add<WebMonthView>("WebMonthView1");
				// "first" is the value that cancelling must restore.
				view.WebScheduleInfoID = "first";
				bool pickerShown = false;
				host.ShowDialog = shown =>
				{
					DesignerBaseForm form = Assert.IsType<DayOrientedScheduleViewDesignerForm>(shown);
					form.Show();
					Application.DoEvents();
					// The tree is a private field of the base form; selecting Basic Settings then
					// FeaturePicker switches the page the form shows.
					var tree = (Infragistics.Win.UltraWinTree.UltraTree)typeof(DesignerBaseForm).GetField("treeView1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
					tree.Nodes["Basic Settings"].Nodes["FeaturePicker"].Selected = true;
					// The picker counts as shown when its parent container is visible.
					pickerShown = form.Controls.Find("FeaturePicker", true).Single().Parent.Visible;
					// The property is changed while the form is open and the form is marked dirty,
					// so Cancel has a change to undo; the final assertion sees "first" again.
					view.WebScheduleInfoID = "cancelled";
					form.MakeDirty();
					((Button)typeof(DesignerBaseForm).GetField("cmdCancel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick();
					return DialogResult.Cancel;
				};
				host.Invoke(view, "QuickDesign");

				Assert.IsType<DayOrientedScheduleViewDesigner>(host.Designer(view));
				Assert.Contains("<div class=\"igmv_Month", host.Designer(view).GetDesignTimeHtml());
				Assert.True(pickerShown);
				Assert.Equal("first", view.WebScheduleInfoID);
			}
		}

		[Fact]
		public void DayAndCalendarViewsDropWithTheScheduleViewDesigner()
		{
			// EnsureDisplay is called only before the QuickDesign verbs, which show forms; adding
			// the views and rendering them come first without it.
			using (var host = new DesignHost.DesignHost())
			{
				WebDayView day = host.Add<WebDayView>("WebDayView1");
				WebCalendarView calendar = host.Add<WebCalendarView>("WebCalendarView1");

				Assert.IsType<DayOrientedScheduleViewDesigner>(host.Designer(day));
				Assert.IsType<DayOrientedScheduleViewDesigner>(host.Designer(calendar));
				Assert.Contains("class=\"igdv_Control\"", host.Designer(day).GetDesignTimeHtml());
				Assert.Contains("class=\"igcv_CalendarViewFrame\"", host.Designer(calendar).GetDesignTimeHtml());
				DesignHost.DesignHost.EnsureDisplay();
				// Each form is disposed and cancelled at once; the test only checks that both view
				// types open the same form type.
				host.ShowDialog = form => { Assert.IsType<DayOrientedScheduleViewDesignerForm>(form).Dispose(); return DialogResult.Cancel; };
				host.Invoke(day, "QuickDesign");
				host.Invoke(calendar, "QuickDesign");
			}
		}

		[Fact]
		public void ProviderDesignerRendersItsNameAndItsIdEditorPicksAScheduleInfoOfThePage()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				// The schedule infos' own designer isn't in this build: they are on the page unsited.
				System.Web.UI.Page page = (System.Web.UI.Page)host.Host.RootComponent;
				// The two infos are added in this order, so the editor's drop-down lists
				// WebScheduleInfo1 before WebScheduleInfo2.
				page.Controls.Add(new WebScheduleInfo { ID = "WebScheduleInfo1" });
				page.Controls.Add(new WebScheduleInfo { ID = "WebScheduleInfo2" });
				WebScheduleGenericDataProvider provider = host.Add<WebScheduleGenericDataProvider>("WebScheduleGenericDataProvider1");
				// The WebScheduleInfoID property carrying the type editor belongs to the
				// designer's first action list, not to the provider.
				DesignerActionList list = host.Designer(provider).ActionLists[0];
				PropertyDescriptor property = TypeDescriptor.GetProperties(list)["WebScheduleInfoID"];
				var editor = Assert.IsType<WebScheduleDataProviderIDEditor>(property.GetEditor(typeof(UITypeEditor)));
				// This fake service will pick WebScheduleInfo2 when the editor drops its list.
				var pick = new PickingEditorService("WebScheduleInfo2");

				// The list is passed as the context's instance and the fake as the service
				// provider. The editor drops a ListBox into DropDownControl, which records the
				// items and the preselection and then picks the choice. The result is written back
				// through the list's property.
				object value = editor.EditValue(new EditorContext(list), pick, provider.WebScheduleInfoID);
				property.SetValue(list, value);

				Assert.Equal(new[] { "WebScheduleInfo1", "WebScheduleInfo2" }, pick.Listed);
				// WebScheduleInfo1 comes out preselected even though the provider's ID was never
				// set, so the editor chooses a first entry on its own.
				Assert.Equal("WebScheduleInfo1", pick.Preselected);
				Assert.Equal("WebScheduleInfo2", provider.WebScheduleInfoID);
				// The provider's html shows its ID as the text of a div.
				Assert.Contains(">WebScheduleGenericDataProvider1</div>", host.Designer(provider).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void ProviderQuickDesignOpensOnTheFeaturePickerAndApplies()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebScheduleGenericDataProvider provider = host.Add<WebScheduleGenericDataProvider>("WebScheduleGenericDataProvider1");
				provider.WebScheduleInfoID = "first";
				// The nullable flag stays null if the delegate never runs, and Assert.False fails
				// on null as well.
				bool? applyEnabled = null;
				host.ShowDialog = shown =>
				{
					DesignerBaseForm form = Assert.IsType<DataProviderDesignerForm>(shown);
					form.Show();
					Application.DoEvents();
					Assert.NotNull(form.Controls.Find("FeaturePicker", true).SingleOrDefault());
					Button apply = (Button)typeof(DesignerBaseForm).GetField("cmdApply", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
					provider.WebScheduleInfoID = "applied";
					// After the change is marked dirty, Apply is clicked; the test expects the
					// button to be disabled once the change is written.
					form.MakeDirty();
					apply.PerformClick();
					applyEnabled = apply.Enabled;
					form.Dispose();
					return DialogResult.OK;
				};
				host.Invoke(provider, "QuickDesign");

				Assert.False(applyEnabled);
				// The applied value survives the form being disposed and OK being returned.
				Assert.Equal("applied", provider.WebScheduleInfoID);
			}
		}

		/// <summary>
		/// The property grid's drop-down: notes the listed IDs and clicks the one given.
		/// </summary>
		private class PickingEditorService : IWindowsFormsEditorService, IServiceProvider
		{
			/// <summary>
			/// This is the item the fake selects in the dropped list.
			/// </summary>
			private readonly string choice;
			public string[] Listed;
			public object Preselected;
			public PickingEditorService(string choice) { this.choice = choice; }
			/// <summary>
			/// The fake returns itself only when asked for the editor service, which is how the
			/// type editor finds it when given this object as provider.
			/// </summary>
			public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
			/// <summary>
			/// The cast assumes the editor drops a ListBox of strings; any other control or item
			/// type throws.
			/// </summary>
			public void DropDownControl(Control control)
			{
				ListBox list = (ListBox)control;
				Listed = list.Items.Cast<string>().ToArray();
				Preselected = list.SelectedItem;
				// Setting SelectedItem stands in for the click. CloseDropDown does nothing, so the
				// editor reads the selection as left here.
				list.SelectedItem = choice;
			}
			public void CloseDropDown() { }
			/// <summary>
			/// Any dialog request returns None without showing the form.
			/// </summary>
			public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
		}
	}

	/// <summary>
	/// The property grid's context of a type editor: the object whose property it edits.
	/// </summary>
	internal class EditorContext : ITypeDescriptorContext
	{
		/// <summary>
		/// This object is what the type editor sees as the instance whose property it edits.
		/// </summary>
		private readonly object instance;
		public EditorContext(object instance) { this.instance = instance; }
		public object Instance { get { return instance; } }
		public IContainer Container { get { return null; } }
		public PropertyDescriptor PropertyDescriptor { get { return null; } }
		public void OnComponentChanged() { }
		/// <summary>
		/// No container, descriptor or services are offered, and the changing check always returns
		/// true so the edit goes ahead.
		/// </summary>
		public bool OnComponentChanging() { return true; }
		public object GetService(Type serviceType) { return null; }
	}
}
