using System;
using System.Windows.Forms;
using Infragistics.WebUI.WebControls.Buttons;

namespace DesignHost
{
	/// <summary>
	/// Puts a WebImageButton on a design surface, shows its design-time HTML, its action items and
	/// verbs, sets its text through the action list, and opens its quick design form.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			DesignHost.EnsureDisplay();
			using (DesignHost host = new DesignHost())
			{
				WebImageButton button = host.Add<WebImageButton>("WebImageButton1");
				Console.WriteLine("Designer: " + host.Designer(button).GetType().FullName);
				host.SetAction(button, "Text", "Click me");
				Console.WriteLine("Design-time HTML: " + host.Designer(button).GetDesignTimeHtml());
				foreach (System.ComponentModel.Design.DesignerActionList list in host.Designer(button).ActionLists)
					foreach (System.ComponentModel.Design.DesignerActionItem item in list.GetSortedActionItems())
						Console.WriteLine("Action: " + item.DisplayName);
				foreach (System.ComponentModel.Design.DesignerVerb verb in host.Designer(button).Verbs)
					Console.WriteLine("Verb: " + verb.Text);
				// The quick design form is shown until it is closed; with "--close" it closes by itself.
				if (Array.IndexOf(args, "--close") >= 0)
					host.ShowDialog = form => { form.Shown += delegate { form.Close(); }; return form.ShowDialog(); };
				host.Invoke(button, "QuickDesign");
			}
			return 0;
		}
	}
}
