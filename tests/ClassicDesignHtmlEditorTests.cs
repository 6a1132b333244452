using System.Windows.Forms;
using Infragistics.WebUI.WebHtmlEditor;
using Infragistics.WebUI.WebHtmlEditor.Design;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The HTML editor's designer, made by the design host example.
	/// </summary>
	public class ClassicDesignHtmlEditorTests
	{
		[Fact]
		public void HtmlEditorDesignerRendersAndItsQuickDesignWritesTheEditorBack()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebHtmlEditor editor = host.Add<WebHtmlEditor>("WebHtmlEditor1");
				host.ShowDialog = form =>
				{
					Assert.IsType<PropertyBuilderForm>(form);
					form.Show();
					Application.DoEvents();
					((CheckBox)form.Controls.Find("chkGeneralReadOnly", true)[0]).Checked = true;
					((Button)form.Controls.Find("cmdOK", true)[0]).PerformClick();
					return DialogResult.OK;
				};
				host.Invoke(editor, "QuickDesign");

				Assert.IsType<WebHtmlEditorDesigner>(host.Designer(editor));
				Assert.True(editor.ReadOnly);
				Assert.Contains("htmleditor/bold.gif", host.Designer(editor).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void ImportDefaultStyleSetAnswersYes()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var dialog = new ImportDefaultStyleSet(true))
			{
				dialog.Shown += delegate { ((Button)dialog.AcceptButton).PerformClick(); };
				Assert.Equal(DialogResult.Yes, dialog.ShowDialog());
				Assert.True(dialog._showMessage);
			}
		}
	}
}
