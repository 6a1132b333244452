using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DesignHost
{
	/// <summary>
	/// Puts a control on a design surface (a WebImageButton, or the control whose type name is
	/// given), shows its design-time HTML, its action items and verbs, and opens its quick design
	/// form.
	/// </summary>
	public static class Program
	{
		private static readonly Type[] Controls =
		{
			typeof(Infragistics.WebUI.WebControls.Buttons.WebImageButton),
			typeof(Infragistics.WebUI.WebHtmlEditor.WebHtmlEditor),
			typeof(Infragistics.WebUI.WebSchedule.WebMonthView),
			typeof(Infragistics.WebUI.Data.WebScheduleGenericDataProvider),
			typeof(Infragistics.WebUI.UltraWebGauge.UltraGauge),
			typeof(Infragistics.WebUI.UltraWebCalcManager.UltraWebCalcManager),
			typeof(Infragistics.WebUI.UltraWebChart.UltraChart),
			typeof(Infragistics.Web.UI.GridControls.WebDataGrid),
			typeof(Infragistics.Web.UI.GridControls.WebHierarchicalDataGrid),
			typeof(Infragistics.Web.UI.ListControls.WebImageViewer),
			typeof(Infragistics.Web.UI.EditorControls.WebMonthCalendar),
			typeof(Infragistics.Web.UI.EditorControls.WebCaptcha),
			typeof(Infragistics.Web.UI.NavigationControls.WebExplorerBar),
			typeof(Infragistics.Web.UI.GridControls.WebWordExporter),
			typeof(Infragistics.WebUI.WebSchedule.WebDayView),
			typeof(Infragistics.WebUI.WebSchedule.WebCalendarView),
			typeof(Infragistics.WebUI.WebSchedule.UltraWebTab.UltraWebTab),
		};

		[STAThread]
		public static int Main(string[] args)
		{
			DesignHost.EnsureDisplay();
			Type type = Array.Find(Controls, t => Array.IndexOf(args, t.Name) >= 0) ?? Controls[0];
			using (DesignHost host = new DesignHost())
			{
				// A designer's forms (the quick design form, a new chart's wizard) are shown until they
				// are closed; with "--close" they close by themselves.
				if (Array.IndexOf(args, "--close") >= 0)
					host.ShowDialog = form => { form.Shown += delegate { form.Close(); }; return form.ShowDialog(); };
				IComponent control = host.Host.CreateComponent(type, type.Name + "1");
				Console.WriteLine("Designer: " + host.Designer(control).GetType().FullName);
				if (control is Infragistics.WebUI.WebControls.Buttons.WebImageButton)
					host.SetAction(control, "Text", "Click me");
				Console.WriteLine("Design-time HTML: " + host.Designer(control).GetDesignTimeHtml());
				foreach (DesignerActionList list in host.Designer(control).ActionLists)
					foreach (DesignerActionItem item in list.GetSortedActionItems())
						Console.WriteLine("Action: " + item.DisplayName);
				foreach (DesignerVerb verb in host.Designer(control).Verbs)
					Console.WriteLine("Verb: " + verb.Text);
				// As the designer host does, an error of the designer is shown, not thrown.
				try { host.Invoke(control, "QuickDesign"); }
				catch (System.Reflection.TargetInvocationException e) { Console.Error.WriteLine("Quick design: " + e.InnerException.Message); }
			}
			return 0;
		}
	}
}
