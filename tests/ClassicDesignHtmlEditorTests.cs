/*
 * Tests the HTML editor's designer. Its QuickDesign verb opens a property builder form through the
 * host's ShowDialog delegate, and the test finds that form's controls by name and drives them; a
 * second test reads captions off the same form. The third test prepares registry keys, an install
 * folder and an opened site so that the designer's first render offers to import toolbar images; a
 * timer accepts that prompt. That last test writes to machine-wide registry keys and temp folders,
 * and removes the ClassesRoot tree it created in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.WebUI.WebHtmlEditor;
using Infragistics.WebUI.WebHtmlEditor.Design;
using Microsoft.Win32;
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
				// The designer's html refers to the toolbar's bold image, showing that the toolbar
				// is drawn.
				Assert.Contains("htmleditor/bold.gif", host.Designer(editor).GetDesignTimeHtml());
			}
		}

		[Fact]
		public void PropertyBuilderShowsItsCaptions()
		{
			DesignHost.DesignHost.EnsureDisplay();
			string[] captions = null;
			bool sameLine = false;
			using (var host = new DesignHost.DesignHost())
			{
				WebHtmlEditor editor = host.Add<WebHtmlEditor>("WebHtmlEditor1");
				host.ShowDialog = form =>
				{
					form.Show();
					Application.DoEvents();
					// The four controls are read in the same order as the expected captions in the
					// assertion below.
					captions = new[] { "cmdTextWindow", "chkGeneralReadOnly", "cmdGeneralEditList", "lblGeneralUploads" }.Select(name => form.Controls.Find(name, true)[0].Text).ToArray();
					// The label and its text box are taken to sit on one line when they share a
					// parent container.
					sameLine = form.Controls.Find("lblGeneralUploads", true)[0].Parent == form.Controls.Find("txtGeneralUploads", true)[0].Parent;
					// Cancel is returned because the captions have already been captured and
					// nothing is meant to change.
					return DialogResult.Cancel;
				};
				host.Invoke(editor, "QuickDesign");
			}
			Assert.Equal(new[] { "Text Window", "Read only", "Edit List...", "Uploaded files directory:" }, captions);
			Assert.True(sameLine);
		}

		/// <summary>
		/// With the suite's style files installed and a web site open whose toolbar images are
		/// missing, the designer asks through ImportDefaultStyleSet and copies them into the site.
		/// </summary>
		[Fact]
		public void HtmlEditorDesignerImportsTheInstalledToolbarImagesIntoTheSite()
		{
			DesignHost.DesignHost.EnsureDisplay();
			// A uniquely named install root keeps this run's image apart from any other run's.
			string root = Path.Combine(Path.GetTempPath(), "install" + Guid.NewGuid().ToString("N"));
			string images = Path.Combine(root, "ig_common", "Images", "htmleditor");
			Directory.CreateDirectory(images);
			// A short file with a GIF header is enough, because the copy is checked only by the
			// file existing.
			File.WriteAllText(Path.Combine(images, "bold.gif"), "GIF89a");
			// CreateSubKey opens or creates the key, so the Shell Folders key exists afterwards;
			// Close releases its handle at once.
			Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders").Close();
			Registry.ClassesRoot.CreateSubKey(@"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR4x").Close();
			// The key's default value points at the temp root, under which the designer is
			// expected to find ig_common/Images/htmleditor.
			using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"Infragistics\NetAdvantage\Net\Full\CLR4x\Version16.2\AssetsLocation"))
				key.SetValue(string.Empty, root);
			string site = Path.Combine(Path.GetTempPath(), "site" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(site);
			File.WriteAllText(Path.Combine(site, "web.config"), "<configuration />");
			File.WriteAllText(Path.Combine(site, "Default.aspx"), "");
			VisualStudio.VsEnvironment.Instance.Open(Path.Combine(site, "Default.aspx"));
			// The designer copies into the first project of the solution with a web.config.
			object solution = VisualStudio.VsEnvironment.Instance.GetType().GetProperty("Solution").GetValue(VisualStudio.VsEnvironment.Instance);
			var projects = (System.Collections.IEnumerable)solution.GetType().GetProperty("Projects").GetValue(solution);
			// Each project's folder is the directory of its FileName; First throws if no project
			// folder holds a web.config.
			string target = projects.Cast<object>().Select(p => Path.GetDirectoryName((string)p.GetType().GetProperty("FileName").GetValue(p)))
				.First(f => File.Exists(Path.Combine(f, "web.config")));
			// Any ig_common left from before is deleted, so a file found afterwards must have been
			// copied during this test.
			if (Directory.Exists(Path.Combine(target, "ig_common")))
				Directory.Delete(Path.Combine(target, "ig_common"), true);

			bool asked = false;
			// The import prompt is modal and blocks the render call. A Windows Forms timer ticks
			// every 50 ms on the message loop that dialog runs, which lets it find and accept the
			// prompt.
			var timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// ToArray copies the open forms first, because clicking accept can close a form
				// and change Application.OpenForms during the loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().OfType<ImportDefaultStyleSet>().ToArray())
				{
					// The flag records that the prompt appeared; the later check relies on it.
					asked = true;
					((Button)form.AcceptButton).PerformClick();
				}
			};
			timer.Start();
			try
			{
				using (var host = new DesignHost.DesignHost())
				{
					WebHtmlEditor editor = host.Add<WebHtmlEditor>("WebHtmlEditor1");
					host.Designer(editor).GetDesignTimeHtml();
				}
			}
			finally
			{
				// Disposing the timer stops further ticks. The registry tree is removed even when
				// the render throws.
				timer.Dispose();
				Registry.ClassesRoot.DeleteSubKeyTree(@"Infragistics\NetAdvantage");
			}

			Assert.True(asked);
			Assert.True(File.Exists(Path.Combine(target, "ig_common", "Images", "htmleditor", "bold.gif")));
		}
	}
}
