/*
 * Builds a WebHtmlEditor inside a form on a test page and runs that page with a Firefox agent,
 * then checks the rendered HTML or the editor's state after a posted form. AddEditor is the shared
 * build step and gives back the editor, so a test can set it up before rendering or read it after
 * a postback. Render covers tests that only need the first page's HTML. Upload posts a multipart
 * image upload, and the upload tests each work in their own folder under the base directory, which
 * they empty first.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.WebHtmlEditor;
using Xunit;

namespace Tests
{
	public class HtmlEditorTests
	{
		/// <summary>
		/// The agent for every page run here and for the worker request used to map the upload
		/// path.
		/// </summary>
		private const string Firefox = "Mozilla/5.0 (X11; Linux x86_64; rv:120.0) Gecko/20100101 Firefox/120.0";

		/// <summary>
		/// The form gets ID f and the editor ID ed, so the editor's posted field is named ed, which
		/// the postback tests depend on.
		/// </summary>
		private static WebHtmlEditor AddEditor(TestPage page)
		{
			HtmlForm form = new HtmlForm();
			form.ID = "f";
			page.Controls.Add(form);
			WebHtmlEditor editor = new WebHtmlEditor();
			editor.ID = "ed";
			form.Controls.Add(editor);
			return editor;
		}

		/// <summary>
		/// The settings run inside Build, so they reach the editor while the page is being built;
		/// the page is then requested with no form, so its first rendering is returned.
		/// </summary>
		private static string Render(Action<WebHtmlEditor> set)
		{
			TestPage page = new TestPage();
			page.Build = p => set(AddEditor(p));
			return page.Run(Firefox, null);
		}

		[Fact]
		public void EditorRendersItsToolbarTextWindowAndMenusAndTakesThePostedHtml()
		{
			TestPage page = new TestPage();
			page.Build = p => AddEditor(p);
			string html = page.Run(Firefox, null);
			Assert.Contains("<iframe", html);
			// Replacing each apostrophe with &#39; lets the check pass whether the action's quotes
			// are written raw or encoded.
			Assert.Contains("onclick=\"iged_act(&#39;Bold&#39;)\"", html.Replace("'", "&#39;"));
			// This dialog ID is the one the Find/Replace dialog test expects to find as a rendered
			// div.
			Assert.Contains("iged_act(&#39;FindReplace&#39;,&#39;iged_0_fr&#39;)", html.Replace("'", "&#39;"));
			Assert.Contains("iged_act(&#39;InsertImage&#39;)", html.Replace("'", "&#39;"));
			Assert.Contains("id=\"iged_0_rcm\"", html);
			Assert.Contains("name=\"ed\"", html);

			WebHtmlEditor editor = null;
			page = new TestPage();
			page.Build = p => editor = AddEditor(p);
			// The posted text holds &lt; where a tag would start; the check below shows that the
			// editor's Text turns it back into real tags.
			page.Run(Firefox, "__EVENTTARGET=&ed=" + HttpUtility.UrlEncode("&lt;P>Hi&lt;BR>there&lt;/P>"));
			Assert.Equal("<P>Hi<BR>there</P>", editor.Text);
			// The converter lowercases tags, closes BR as <br/> and wraps the result in an html
			// element; the next line shows named entities coming out as numeric ones, for example
			// &agrave; becomes &#224;.
			Assert.Equal("<html><p>Hi<br/>there</p></html>", new XHTMLConverter(editor.Text).Convert());
			Assert.Equal("<html>&#224;&#955;&#957;&#178;</html>", new XHTMLConverter("&agrave;&lambda;&nu;&sup2;").Convert());
		}

		[Fact]
		public void HtmlButtonModeButtonsShowTheirLabels()
		{
			string html = Render(editor => editor.ButtonMode = ButtonMode.HTML);
			Assert.Contains("<input type=\"button\" value=\"Bold\"", html);
			Assert.Contains("<input type=\"button\" value=\"Insert Table\"", html);
			Assert.DoesNotContain("<input type=\"button\" value=\"\"", html);
		}

		[Fact]
		public void FontNameListShowsEachFont()
		{
			string html = Render(editor => { });
			Assert.Contains(">Font</td>", html);
			Assert.Contains("font-family:Arial;\">Arial</td>", html);
			Assert.Contains("font-family:Courier New;\">Courier New</td>", html);
		}

		[Fact]
		public void SpellCheckEditorsTextWindowHasSpellcheckOn()
		{
			string html = Render(editor => { editor.EnableSpellCheck = true; editor.Text = "<b>Hi</b>"; });
			Assert.Contains("<iframe srcdoc=\"&lt;body bgcolor=&#39;White&#39; style=&#39;font-family:sans-serif;font-size:10pt;&#39; spellcheck=&#39;True&#39;>&lt;b>Hi&lt;/b>&lt;/body>\"", html);
		}

		[Fact]
		public void InsertTableDialogShowsItsFields()
		{
			string html = Render(editor => { });
			// Both table fields start at 2, and the insert action reads the row and column inputs
			// by their IDs.
			Assert.Matches("<div igf=\"t\"[^>]*>\\s*Insert Table\\s*</div><table igf=\"d\"", html);
			Assert.Contains("<label for=\"iged_it_r\">Rows:</label></td><td><input type=\"text\" id=\"iged_it_r\" size=\"10\" value=\"2\" />", html);
			Assert.Contains("<label for=\"iged_it_c\">Columns:</label></td><td><input type=\"text\" id=\"iged_it_c\" size=\"10\" value=\"2\" />", html);
			Assert.Contains("onclick=\"iged_act(&#39;InsertTable&#39;,iged_el(&#39;iged_it_r&#39;).value,iged_el(&#39;iged_it_c&#39;).value,", html);
			Assert.Contains("onclick=\"iged_closePop(&#39;InsertTable&#39;)\" type=\"button\" value=\"Cancel\"", html);
		}

		[Fact]
		public void InsertTableButtonWhoseMenuItemsWereClearedRenders()
		{
			string html = Render(editor =>
			{
				// Only the InsertTable menu button loses its items; the check afterwards only asks
				// that the editor still renders.
				foreach (object item in editor.Toolbar.Items)
					if (item is ToolbarMenuButton && ((ToolbarMenuButton)item).Type == ToolbarMenuButtonType.InsertTable)
						((ToolbarMenuButton)item).Menu.Items.Clear();
			});
			Assert.Contains("name=\"ed\"", html);
		}

		[Fact]
		public void FindReplaceInsertRuleAndTextDialogsRenderWithTheirFields()
		{
			TestPage page = new TestPage();
			page.Build = p => AddEditor(p);
			string html = page.Run(Firefox, null);
			Assert.Contains("<div id=\"iged_0_fr\"", html);
			Assert.Contains("id=\"iged_f_fw\"", html);
			Assert.Contains("value=\"Replace All\"", html);
			Assert.Contains("<div id=\"iged_0_r\"", html);
			Assert.Contains("<select id=\"iged_r_al\"", html);
			Assert.Contains("id=\"iged_r_sld\"", html);
			Assert.Contains("<div id=\"iged_0_hlp\"", html);
			Assert.Contains("the toolbar formats the selected text", html);
		}

		/// <summary>
		/// Toolbar buttons added at run time keep their RaisePostback settings over a postback.
		/// </summary>
		[Fact]
		public void RunTimeToolbarButtonsKeepTheirPostbackSettingsOverAPostback()
		{
			TestPage page = new TestPage();
			WebHtmlEditor editor = null;
			page.Build = p => editor = AddEditor(p);
			// The buttons are added at pre-render, so only view state can carry them to the next
			// request; the second page never adds them itself.
			page.PreRendered = p =>
			{
				editor.Toolbar.Items.Add(new ToolbarButton(ToolbarButtonType.Bold));
				editor.Toolbar.Items.Add(new ToolbarButton(ToolbarButtonType.Italic) { RaisePostback = true });
			};
			string html = page.Run(Firefox, null);
			// The hidden view state field is HTML-decoded here and URL-encoded again when it is
			// posted.
			string viewState = HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value);

			page = new TestPage();
			page.Build = p => editor = AddEditor(p);
			page.Run(Firefox, "__EVENTTARGET=&__VIEWSTATE=" + HttpUtility.UrlEncode(viewState));
			// The restored buttons are expected as the last two items, Bold and then Italic, after
			// the editor's own items.
			int count = editor.Toolbar.Items.Count;
			Assert.False(((ToolbarButton)editor.Toolbar.Items[count - 2]).RaisePostback);
			Assert.True(((ToolbarButton)editor.Toolbar.Items[count - 1]).RaisePostback);
		}

		/// <summary>
		/// The body has three parts: the upload field naming InsertImage, the Upload button, and a
		/// GIF file part whose content is GIF89a. enabled is applied to the Upload of every
		/// ToolbarUploadButton, so false turns off uploading for the whole dialog.
		/// </summary>
		private static string Upload(string folder, string fileName, bool enabled = true)
		{
			const string boundary = "XyZ10";
			string body = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"iged_upload_field\"\r\n\r\nInsertImage\r\n"
				+ "--" + boundary + "\r\nContent-Disposition: form-data; name=\"Upload\"\r\n\r\nUpload\r\n"
				+ "--" + boundary + "\r\nContent-Disposition: form-data; name=\"UploadedFile\"; filename=\"" + fileName + "\"\r\nContent-Type: image/gif\r\n\r\nGIF89a\r\n"
				+ "--" + boundary + "--\r\n";
			TestPage page = new TestPage();
			page.Build = p =>
			{
				WebHtmlEditor editor = AddEditor(p);
				editor.UploadedFilesDirectory = folder;
				foreach (object item in editor.Toolbar.Items)
					if (item is ToolbarUploadButton)
						((ToolbarUploadButton)item).Upload.UploadEnabled = enabled;
			};
			return page.Run(Firefox, body, "multipart/form-data; boundary=" + boundary);
		}

		[Fact]
		public void UploadSavesThePostedFileInTheUploadFolderAndRefusesOtherTypesAndWhatTheDialogDisables()
		{
			// Emptying the folder first means a file left by an earlier run cannot count as this
			// run's upload or change the saved name.
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads10");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);

			string html = Upload("/uploads10", "pic.gif");
			Assert.Contains("successfully uploaded", html);
			// The upload response does not contain the editor element the first test found.
			Assert.DoesNotContain("iged_0_rcm", html);
			Assert.Equal("GIF89a", File.ReadAllText(Path.Combine(folder, "pic.gif")));
			// The virtual folder /uploads10 maps to the physical folder the test created, so the
			// file check above reads the saved upload.
			Assert.Equal(folder, new VirtualPathConversion().ConvertVirtualToPhysicalPath("/uploads10", new HttpContext(new FakeWorkerRequest(Firefox, null))).TrimEnd('/'));

			html = Upload("/uploads10", "page.aspx");
			Assert.Contains("Files of this type may not be uploaded.", html);
			Assert.False(File.Exists(Path.Combine(folder, "page.aspx")));

			html = Upload("/uploads10", "off.gif", false);
			Assert.Contains("Uploading is disabled.", html);
			Assert.False(File.Exists(Path.Combine(folder, "off.gif")));

			TestPage page = new TestPage();
			page.Build = p => AddEditor(p).UploadedFilesDirectory = "/uploads10";
			// A post naming the file with #DELETE# appended leaves the file where it was.
			page.Run(Firefox, "iged_upload_field=InsertImage&iged_upload_dir_field=" + HttpUtility.UrlEncode("/uploads10/pic.gif#DELETE#"));
			Assert.True(File.Exists(Path.Combine(folder, "pic.gif")));
		}

		[Fact]
		public void WindowsMediaUploadDialogShowsItsTitle()
		{
			TestPage page = new TestPage();
			page.Build = p =>
			{
				AddEditor(p);
				// Session state with ID s1 and cookie mode UseUri puts the session into the URL,
				// which is why the dialog's form action starts with /(S(s1)).
				SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("s1", null, null, 20, true, HttpCookieMode.UseUri, SessionStateMode.InProc, false));
			};
			string html = page.Run(Firefox, "iged_upload_field=InsertWindowsMedia");
			Assert.Contains("<b>Upload Windows Media</b>", html);
			Assert.Contains("action=\"/(S(s1))/p.aspx\"", html);
		}

		[Fact]
		public void UploadReportsAndLoadsTheFileUnderItsSavedName()
		{
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads21");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);

			Upload("/uploads21", "pic.gif");
			// The second upload under the same name is saved as pic(1).gif, and both the message
			// and the image loading script use the saved name.
			string html = Upload("/uploads21", "pic.gif");
			Assert.True(File.Exists(Path.Combine(folder, "pic(1).gif")));
			Assert.Contains("File pic(1).gif successfully uploaded.", html);
			Assert.Contains("iged_loadImg('/uploads21/pic(1).gif');", html);

			Assert.Contains("iged_loadImg('/uploads21/it\\u0027s.gif');", Upload("/uploads21", "it's.gif"));
			Upload("/uploads21", "pic(01).gif");
			// A name with a number in brackets counts on from its base name: with pic.gif and
			// pic(1).gif already there, the second pic(01).gif upload is reported as pic(2).gif.
			Assert.Contains("File pic(2).gif successfully uploaded.", Upload("/uploads21", "pic(01).gif"));
		}
	}
}
