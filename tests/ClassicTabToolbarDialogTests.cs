/*
 * Renders a page with a dialog manager and a dialog activator inside a form and checks the
 * arguments of their startup scripts. The Build delegate adds the controls, and Run renders the
 * page with the Trident user agent and no posted data.
 */
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebDialog;
using Xunit;

namespace Tests
{
	public class ClassicTabToolbarDialogTests
	{
		private const string TridentUserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";

		[Fact]
		public void ManagerAndActivatorRenderTheDialogActivationScript()
		{
			TestPage page = new TestPage();
			page.Build = p =>
			{
				HtmlForm form = new HtmlForm();
				form.ID = "f";
				p.Controls.Add(form);
				WebDialogManager manager = new WebDialogManager();
				manager.ID = "m1";
				manager.ContentUrl = "edit.aspx";
				manager.Caption = "Edit";
				manager.FormWidth = 300;
				manager.ClientEvents.DialogClosed = "closed";
				form.Controls.Add(manager);
				WebDialogActivator activator = new WebDialogActivator();
				activator.ID = "a1";
				activator.Caption = "Open";
				form.Controls.Add(activator);
			};
			// Null post data makes this a first render with no postback.
			string html = page.Run(TridentUserAgent, null);
			// The manager's arguments start with its id twice, then its content URL, caption and
			// width of 300.
			Assert.Contains("igWebDialogManager_initialize(\"m1\",[\"m1\",\"m1\",\"edit.aspx\",\"Edit\",300,", html);
			// The DialogClosed handler name is rendered together with a false flag.
			Assert.Contains("[\"closed\",false]", html);
			// The activator sets neither content URL nor width, so they render as an empty string
			// and 0.
			Assert.Contains("igWebDialogActivator_initialize(\"a1\",[\"a1\",\"a1\",\"\",\"Open\",0,", html);
			// A data element named after the manager's id with a _Data suffix is rendered.
			Assert.Contains("id=\"m1_Data\"", html);
		}
	}
}
