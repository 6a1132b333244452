/*
 * Saves one page's control state to XML through the PersistenceManager singleton. It then loads
 * that XML into a second page whose controls have the same IDs and checks which properties came
 * back. Each page's form has its OnInit run by hand before saving or loading. Text boxes restore
 * Text and Columns, but a password box comes back empty.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework.Persistence;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The persistence manager saves the state of a page's controls and loads it back into the
	/// controls of another request's page.
	/// </summary>
	public class PersistenceManagerTests
	{
		private class Form : HtmlForm
		{
			public void Register()
			{
				// Runs the form's protected OnInit directly, without a request.
				this.OnInit(EventArgs.Empty);
			}
		}

		private static Page PageWith(params Control[] controls)
		{
			Page page = new Page();
			Form form = new Form { ID = "form1" };
			page.Controls.Add(form);
			foreach (Control control in controls)
				form.Controls.Add(control);
			// This runs only after every control is in the form.
			form.Register();
			return page;
		}

		[Fact]
		public void SavedPageStateLoadsBackIntoTheControlsButNotPasswords()
		{
			Page page = PageWith(
				new TextBox { ID = "name", Text = "Ada", Columns = 12 },
				new TextBox { ID = "secret", Text = "pw", TextMode = TextBoxMode.Password });
			string xml = PersistenceManager.GetInstance().SavePage(page).ToXml();

			TextBox name = new TextBox { ID = "name" };
			TextBox secret = new TextBox { ID = "secret", TextMode = TextBoxMode.Password };
			PersistenceManager.GetInstance().LoadPage(PageWith(name, secret), PersistenceData.FromXml(xml));
			Assert.Equal("Ada", name.Text);
			Assert.Equal(12, name.Columns);
			// The password box's text was "pw" on the saved page, but it loads back empty.
			Assert.Equal("", secret.Text);
		}

		[Fact]
		public void TextEditorSavesAndLoadsBack()
		{
			string xml = PersistenceManager.GetInstance().SavePage(PageWith(new WebTextEditor { ID = "te1", Text = "Ada", MaxLength = 9 })).ToXml();

			WebTextEditor editor = new WebTextEditor { ID = "te1" };
			PersistenceManager.GetInstance().LoadPage(PageWith(editor), PersistenceData.FromXml(xml));
			Assert.Equal("Ada", editor.Text);
			Assert.Equal(9, editor.MaxLength);
			// SelectionOnFocus was never set, and it is still NotSet after loading.
			Assert.Equal(SelectionOnFocus.NotSet, editor.SelectionOnFocus);
		}
	}
}
