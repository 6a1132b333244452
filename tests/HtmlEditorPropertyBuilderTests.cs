/*
 * Opens the WebHtmlEditor property builder form on the "General" page of a new editor. It sets
 * three of the form's controls, found by name, clicks OK, and checks that the editor holds the new
 * text, read-only flag and button mode. On Unix without DISPLAY, EnsureDisplay first starts a
 * virtual X server.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.WebUI.WebHtmlEditor;
using Xunit;

namespace Tests
{
	public class HtmlEditorPropertyBuilderTests
	{
		/// <summary>
		/// Windows Forms needs an X display; without one, a virtual one is started on :99.
		/// </summary>
		internal static void EnsureDisplay()
		{
			// Returns at once on non-Unix platforms or when DISPLAY is already set, so an existing
			// display is left alone.
			if (Environment.OSVersion.Platform != PlatformID.Unix || Environment.GetEnvironmentVariable("DISPLAY") != null)
				return;
			Process.Start(new ProcessStartInfo("Xvfb", ":99 -nolisten tcp") { UseShellExecute = false });
			// The 1.5-second wait gives Xvfb time to start; nothing checks that it did.
			System.Threading.Thread.Sleep(1500);
			Environment.SetEnvironmentVariable("DISPLAY", ":99");
		}

		[Fact]
		public void PropertyBuilderOpensOnTheEditorAndWritesTheChangedSettingsBack()
		{
			EnsureDisplay();
			WebHtmlEditor editor = new WebHtmlEditor();
			using (PropertyBuilderForm form = new PropertyBuilderForm(editor, "General"))
			{
				form.Show();
				Application.DoEvents();
				((TextBox)form.Controls.Find("txtTWText", true)[0]).Text = "<b>new</b>";
				((CheckBox)form.Controls.Find("chkGeneralReadOnly", true)[0]).Checked = true;
				((ComboBox)form.Controls.Find("cboGeneralButtonMode", true)[0]).SelectedItem = "HTML";
				// The editor is still unchanged here, so the form's edits reach it only through
				// OK.
				Assert.Equal("", editor.Text);
				((Button)form.Controls.Find("cmdOK", true)[0]).PerformClick();
			}
			Assert.Equal("<b>new</b>", editor.Text);
			Assert.True(editor.ReadOnly);
			Assert.Equal(ButtonMode.HTML, editor.ButtonMode);
		}
	}
}
