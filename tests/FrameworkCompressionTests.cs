using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Web;
using Infragistics.Web.UI.Framework;
using Xunit;

namespace Tests
{
	public class FrameworkCompressionTests
	{
		/// <summary>
		/// A request as the web server hands it over: an AJAX form post that accepts gzip.
		/// </summary>
		private class AjaxRequest : HttpWorkerRequest
		{
			/// <summary>
			/// The response body as the worker receives it; it is rewound and read back through
			/// gzip once the request is done.
			/// </summary>
			public MemoryStream Body = new MemoryStream();
			public string Encoding;
			public string ContentType;
			public override string GetUriPath() { return "/Default.aspx"; }
			public override string GetQueryString() { return string.Empty; }
			public override string GetRawUrl() { return "/Default.aspx"; }
			public override string GetHttpVerbName() { return "POST"; }
			public override string GetHttpVersion() { return "HTTP/1.0"; }
			public override string GetRemoteAddress() { return "127.0.0.1"; }
			public override int GetRemotePort() { return 0; }
			public override string GetLocalAddress() { return "127.0.0.1"; }
			public override int GetLocalPort() { return 80; }
			public override string GetFilePath() { return "/Default.aspx"; }
			public override string GetKnownRequestHeader(int index)
			{
				if (index == HeaderContentType) return ContentType;
				// Every request accepts gzip, so gzip is the encoding the test expects on the
				// response.
				if (index == HeaderAcceptEncoding) return "gzip";
				if (index == HeaderUserAgent) return "Mozilla/5.0";
				return null;
			}
			/// <summary>
			/// The AJAX marker is offered both by name and in the header list, so either lookup
			/// finds it.
			/// </summary>
			public override string GetUnknownRequestHeader(string name) { return name == "X-AJAX" ? "1" : null; }
			public override string[][] GetUnknownRequestHeaders() { return new[] { new[] { "X-AJAX", "1" } }; }
			public override void SendStatus(int statusCode, string statusDescription) { }
			/// <summary>
			/// The encoding may arrive as a known or an unknown header; both paths record it in
			/// Encoding.
			/// </summary>
			public override void SendKnownResponseHeader(int index, string value) { if (index == HeaderContentEncoding) Encoding = value; }
			public override void SendUnknownResponseHeader(string name, string value) { if (name == "Content-Encoding") Encoding = value; }
			public override void SendResponseFromMemory(byte[] data, int length) { Body.Write(data, 0, length); }
			public override void SendResponseFromFile(string filename, long offset, long length) { }
			public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
			public override void FlushResponse(bool finalFlush) { }
			public override void EndOfRequest() { }
		}

		/// <summary>
		/// Both a form post and a JSON post must come back gzip-compressed.
		/// </summary>
		[Theory]
		[InlineData("application/x-www-form-urlencoded")]
		[InlineData("application/json; charset=utf-8")]
		public void CompressesTheResponseOfAnAjaxRequest(string contentType)
		{
			AjaxRequest worker = new AjaxRequest { ContentType = contentType };
			HttpContext context = new HttpContext(worker);
			HttpContext.Current = context;
			try
			{
				// Under Mono the application hands out its request only once its factory has started.
				Type factoryType = typeof(HttpApplication).Assembly.GetType("System.Web.HttpApplicationFactory");
				// Where the factory type or its field is absent, the whole set-up below is
				// skipped.
				FieldInfo theFactory = factoryType == null ? null : factoryType.GetField("theFactory", BindingFlags.Static | BindingFlags.NonPublic);
				if (theFactory != null)
				{
					// A factory left by an earlier case is kept; app_start_needed is cleared on it
					// either way.
					if (theFactory.GetValue(null) == null)
						theFactory.SetValue(null, Activator.CreateInstance(factoryType, true));
					factoryType.GetField("app_start_needed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(theFactory.GetValue(null), false);
				}
				HttpApplication application = new HttpApplication();
				// The context field is named differently between runtimes; only a field of type
				// HttpContext is set.
				foreach (string name in new[] { "context", "_context" })
				{
					FieldInfo field = typeof(HttpApplication).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
					if (field != null && field.FieldType == typeof(HttpContext))
						field.SetValue(application, context);
				}
				Compression module = new Compression();
				MethodInfo handler = typeof(Compression).GetMethod("AppEventHandler", BindingFlags.Instance | BindingFlags.NonPublic);
				handler.Invoke(module, new object[] { application, EventArgs.Empty });
				// A second pipeline event leaves the response compressed once.
				handler.Invoke(module, new object[] { application, EventArgs.Empty });

				context.Response.Write("compressed body");
				// The final flush closes the compressing filter, as the end of the request does.
				typeof(HttpResponse).GetMethod("Flush", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null).Invoke(context.Response, new object[] { true });
			}
			finally
			{
				// Cleared even on failure, so no later test sees this request as current.
				HttpContext.Current = null;
			}
			Assert.Equal("gzip", worker.Encoding);
			// Rewound first, or the reader starts at the end and reads nothing.
			worker.Body.Position = 0;
			using (StreamReader reader = new StreamReader(new GZipStream(worker.Body, CompressionMode.Decompress)))
				Assert.Equal("compressed body", reader.ReadToEnd());
		}
	}
}
