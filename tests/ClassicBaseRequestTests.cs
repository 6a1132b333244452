/*
 * Runs ASP.NET page requests in process to test a web button, the callback manager and the smart
 * callback. TestPage.Run sets the application paths, wraps a FakeWorkerRequest in an HttpContext,
 * processes the page and returns whatever the response wrote. The Build hook adds controls during
 * OnInit, so they exist before postback data is loaded. PreRendered lets a test read state after
 * events have run. The last test drives SmartCallback directly on a page that is never processed.
 */
using System;
using System.Collections;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Shared;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

// Mono's web configuration can deadlock when two pages run at once: test classes run one
// after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A request as the web server hands it to ASP.NET: a URL, a user agent and, for a post, a
	/// form body; the response is collected in Output.
	/// </summary>
	internal class FakeWorkerRequest : HttpWorkerRequest
	{
		private readonly string userAgent;
		/// <summary>
		/// The form body as UTF-8 bytes, or null for a GET. Whether it is null decides the verb,
		/// the length and the content-type header.
		/// </summary>
		private readonly byte[] body;
		private readonly string contentType;
		public readonly StringBuilder Output = new StringBuilder();

		public FakeWorkerRequest(string userAgent, string form, string contentType = "application/x-www-form-urlencoded")
		{
			this.userAgent = userAgent;
			this.body = form == null ? null : Encoding.UTF8.GetBytes(form);
			this.contentType = contentType;
		}

		/// <summary>
		/// Answers only the user agent, content type and content length. Type and length are given
		/// only when there is a body, so a GET carries neither.
		/// </summary>
		public override string GetKnownRequestHeader(int index)
		{
			if (index == HeaderUserAgent) return userAgent;
			if (index == HeaderContentType && body != null) return contentType;
			if (index == HeaderContentLength && body != null) return body.Length.ToString();
			return null;
		}

		public override byte[] GetPreloadedEntityBody() { return body; }
		/// <summary>
		/// The whole body is handed over at once by GetPreloadedEntityBody, so there is never more
		/// to read.
		/// </summary>
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override int GetTotalEntityBodyLength() { return body == null ? 0 : body.Length; }
		public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
		public override string GetUriPath() { return "/p.aspx"; }
		public override string GetFilePath() { return "/p.aspx"; }
		public override string GetAppPath() { return "/"; }
		public override string GetAppPathTranslated() { return AppDomain.CurrentDomain.BaseDirectory; }
		/// <summary>
		/// Maps a virtual path under the base directory once its leading '/' and '~' are removed. A
		/// null path maps to the directory itself.
		/// </summary>
		public override string MapPath(string virtualPath) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (virtualPath ?? "").TrimStart('/', '~')); }
		public override string GetQueryString() { return ""; }
		public override string GetRawUrl() { return "/p.aspx"; }
		public override string GetHttpVersion() { return "HTTP/1.1"; }
		public override string GetLocalAddress() { return "127.0.0.1"; }
		public override int GetLocalPort() { return 80; }
		public override string GetRemoteAddress() { return "127.0.0.1"; }
		public override int GetRemotePort() { return 5000; }
		public override void SendStatus(int statusCode, string statusDescription) { }
		public override void SendKnownResponseHeader(int index, string value) { }
		public override void SendUnknownResponseHeader(string name, string value) { }
		/// <summary>
		/// The only sink for response text: everything the page sends ends up in Output.
		/// </summary>
		public override void SendResponseFromMemory(byte[] data, int length) { Output.Append(Encoding.UTF8.GetString(data, 0, length)); }
		public override void SendResponseFromFile(string filename, long offset, long length) { }
		public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
		public override void FlushResponse(bool finalFlush) { }
		public override void EndOfRequest() { }
	}

	/// <summary>
	/// A page that runs its life cycle for one request and gives the built controls a hook.
	/// </summary>
	internal class TestPage : Page
	{
		public Action<TestPage> Build;
		public Action<TestPage> PreRendered;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Build runs after the base OnInit and must be set; a null Build throws here.
			Build(this);
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (PreRendered != null)
				PreRendered(this);
		}

		public string Run(string userAgent, string form, string contentType = "application/x-www-form-urlencoded")
		{
			// Stores the application's virtual and physical paths in the app domain's data before
			// the context is created.
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			FakeWorkerRequest request = new FakeWorkerRequest(userAgent, form, contentType);
			HttpContext context = new HttpContext(request);
			HttpContext.Current = context;
			try
			{
				ProcessRequest(context);
				// Flush pushes the buffered page output through SendResponseFromMemory into Output
				// before it is read.
				context.Response.Flush();
			}
			finally
			{
				// Cleared in finally, so a failing request does not leave its context behind for
				// the next test.
				HttpContext.Current = null;
			}
			return request.Output.ToString();
		}
	}

	public class ClassicBaseRequestTests
	{
		/// <summary>
		/// The first test expects this user agent to be recognised as IE with major version 11.
		/// </summary>
		private const string TridentUserAgent = "Mozilla/5.0 (Windows NT 6.1; Trident/7.0; rv:11.0) like Gecko";

		private static WebImageButton AddButton(TestPage page)
		{
			HtmlForm form = new HtmlForm();
			form.ID = "f";
			page.Controls.Add(form);
			WebImageButton button = new WebImageButton();
			button.ID = "b1";
			button.Text = "Go";
			form.Controls.Add(button);
			return button;
		}

		[Fact]
		public void TellsTheBrowserFromTheUserAgent()
		{
			WebImageButton button = null;
			TestPage page = new TestPage();
			page.Build = p => button = AddButton(p);
			bool ie = false;
			int major = 0;
			// Read during PreRender, after the page has processed the request.
			page.PreRendered = p => { ie = button.Client.IsIE; major = button.Client.MajorVersion; };
			page.Run(TridentUserAgent, null);
			Assert.True(ie);
			Assert.Equal(11, major);
		}

		[Fact]
		public void ButtonRaisesClickWhenThePagePostsItBack()
		{
			int clicks = 0;
			TestPage page = new TestPage();
			page.Build = p => AddButton(p).Click += delegate { clicks++; };
			// The post carries a field named after the button with its text, which the button is
			// expected to treat as a click. The second request posts an unrelated field and must
			// not raise a click.
			string html = page.Run(TridentUserAgent, "__EVENTTARGET=&b1=Go");
			Assert.Equal(1, clicks);
			Assert.Contains("id=\"b1__1\"", html);

			page = new TestPage();
			page.Build = p => AddButton(p).Click += delegate { clicks++; };
			page.Run(TridentUserAgent, "__EVENTTARGET=&other=1");
			Assert.Equal(1, clicks);
		}

		[Fact]
		public void CallBackManagerAnswersTheCallbackOfItsOwner()
		{
			TestPage page = new TestPage();
			WebImageButton button = null;
			CallBackManager manager = null;
			page.Build = p => button = AddButton(p);
			page.PreRendered = p => manager = CallBackManager.Initialize(button, HttpContext.Current);
			// The callback field holds the owner's id and a key joined by '#', URL-encoded as %23.
			// For the owner, Initialize returns a manager, and the response holds only callback
			// text with no page table. For another id it returns null and the page renders
			// normally.
			string response = page.Run(TridentUserAgent, "__EVENTTARGET=&_IG_CALLBACK=b1%23key7");
			Assert.NotNull(manager);
			Assert.Contains("<&>0b1<&>0key7<&>0", response);
			Assert.DoesNotContain("<table", response);

			page = new TestPage();
			page.Build = p => button = AddButton(p);
			page.PreRendered = p => manager = CallBackManager.Initialize(button, HttpContext.Current);
			response = page.Run(TridentUserAgent, "__EVENTTARGET=&_IG_CALLBACK=other%23key7");
			Assert.Null(manager);
			Assert.Contains("<table", response);
		}

		[Fact]
		public void SmartCallbackParsesTheRequestAndWritesTheResponse()
		{
			Page page = new Page();
			WebImageButton button = new WebImageButton();
			button.ID = "b1";
			page.Controls.Add(button);
			// In the request, "^^" stands for an apostrophe, as the expected "It's 3" shows.
			string request = HttpUtility.UrlEncode("<cb><c id=\"b1\" row=\"It^^s 3\" /></cb>");
			SmartCallback callback = SmartCallback.CreateSmartCallback(request, page, button);
			Assert.Equal("It's 3", ((Hashtable)((Triplet)callback.RegisteredControls[0]).Second)["row"]);
			callback.GetHtmlTextWriter(button).Write("<b class=\"x\">1</b>\r\n2\n3");
			// Expected encoding: double quotes become '^', the "\r\n" pair disappears and a lone
			// "\n" becomes ig_NL. The result is a list of id and content between _ig_start and
			// _ig_end, after a 111 prefix.
			Assert.Equal("111 _ig_start[[\"b1\",\"<b class=^x^>1</b>2ig_NL3\"]]_ig_end", callback.EmitResponse());
			// A button with no id that is not on the page gets no callback, so the factory returns
			// null.
			Assert.Null(SmartCallback.CreateSmartCallback(request, page, new WebImageButton()));
		}
	}
}
