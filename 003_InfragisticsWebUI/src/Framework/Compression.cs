using System.Web;
using System.Security.Permissions;
using System.IO.Compression;
using System;
using System.Diagnostics;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// This class implements IHttpModule interface having the goal of HTTP content compression.
	/// Only AJAX requests and browsers supporting compression are actually compressed.
	/// </summary>
	[AspNetHostingPermission(SecurityAction.LinkDemand, Level= AspNetHostingPermissionLevel.Minimal)]
	public sealed class Compression : IHttpModule
	{
		#region Constants
		const string CONTENT_TYPE_FORM_URL_ENCODED = "application/x-www-form-urlencoded";
		const string CONTENT_TYPE_JSON = "application/json";
		const string ACCEPT_ENCODING = "Accept-Encoding";
		const string CONTENT_ENCODING = "Content-Encoding";
		const string COMPRESSION_GZIP = "gzip";
		const string COMPRESSION_DEFLATE = "deflate";
		const string AJAX_HEADER = "X-AJAX";
		const string BROWSER_IE = "IE";
		const int IE_VER_6 = 6;
		const string MODULE_NAME = "IG Compression Http Module";
		#endregion Constants

		#region IHttpModule Members
		public void Dispose()
		{
		}

		public void Init (HttpApplication context)
		{
			// The same handler runs on three pipeline events; the IsCompressed flag stops the
			// filter from being wrapped a second time once one event has compressed the response.
			context.AcquireRequestState += new EventHandler (AppEventHandler);
			context.PostAcquireRequestState += new EventHandler (AppEventHandler);
			context.PreRequestHandlerExecute += new EventHandler (AppEventHandler);
		}
		#endregion

		/// <summary>
		/// Returns true if the response is compressed.
		/// </summary>
		bool IsCompressed
		{
			set {				
				// Kept in HttpContext.Items so the flag lives for one request only and is shared
				// by all three event calls.
				HttpContext.Current.Items["IsCompressed"] = value;
			}
			get {
				object compressed = HttpContext.Current.Items["IsCompressed"];
				// A missing entry reads as false, so every request starts out uncompressed.
				return compressed != null && (bool)compressed;
			}
		}

		/// <summary>
		/// Returns true if request is made through AJAX.
		/// </summary>
        /// <returns></returns>
		bool IsAjax ()
		{
			// Only the presence of the header counts; its value is ignored.
			return !(HttpContext.Current.Request.Headers[AJAX_HEADER] == null);
		}

		/// <summary>
		/// Checks if the current response should be compressed. If so adds additional headers.
		/// </summary>
        /// <param name="app">Current <see cref="HttpApplication"/></param>
		void CompressResponse (HttpApplication app)
		{
			if (app == null) {
				Trace.WriteLine (string.Format ("[{0}] HttpApplication is null. The response is not compressed.", MODULE_NAME));
				return;
			}
			// Responses with a pending server error are left untouched.
			if (app.Server.GetLastError() != null) {
				app.Context.Trace.Write(string.Format("[{0}] Server.GetLastError() is {1}", MODULE_NAME, app.Server.GetLastError().ToString()));
				return;
			}
			HttpRequest request = app.Request;
			HttpResponse response = app.Response;
			// ContentType of the request.
			string contentType = request.ContentType;

			if (HasDataForCompression (request)) {
				string acceptEncodings = request.Headers[ACCEPT_ENCODING];
				if (!string.IsNullOrEmpty (acceptEncodings)) {

					string compression = string.Empty;

					// Check if browser supports deflate or gzip, in that order. 
					if (acceptEncodings.Contains (COMPRESSION_DEFLATE) && response.Filter.CanWrite) {
						// Deflate is checked first, so a browser that accepts both gets deflate.
						response.Filter = new DeflateStream (response.Filter, CompressionMode.Compress);
						compression = COMPRESSION_DEFLATE;
					}
					else if (acceptEncodings.Contains (COMPRESSION_GZIP) && response.Filter.CanWrite) {
						response.Filter = new GZipStream (response.Filter, CompressionMode.Compress);
						compression = COMPRESSION_GZIP;
					}

					// Whenever a filter is installed the Content-Encoding header is added and
					// IsCompressed is set.
					if (!string.IsNullOrEmpty (compression)) {
						response.AddHeader (CONTENT_ENCODING, compression);
						app.Context.Trace.Write (string.Format ("[{0}] Compression used: {1}", MODULE_NAME, compression));
                        IsCompressed = true;
					}
					else {
						// Only the case where no encoding matched is logged.
						if (string.IsNullOrEmpty (compression))
							app.Context.Trace.Warn (string.Format ("[{0}] Unsupported compression used.", MODULE_NAME));
					}
				}
			}			
		}

		/// <summary>
		/// Checks if the ongoing request contains content that could be compressed. Only AJAX requests are checked.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		bool HasDataForCompression (HttpRequest request)
		{
			// IsCompressed is tested first so a response that is already compressed is never
			// wrapped again.
			return !IsCompressed &&
			       IsBrowserCompressionSupported (request.Browser) && 
			       IsAjax() &&
			       ((request.ContentType.StartsWith (CONTENT_TYPE_FORM_URL_ENCODED)) ||
			        (request.ContentType.StartsWith (CONTENT_TYPE_JSON)));
		}

		bool IsBrowserCompressionSupported (HttpBrowserCapabilities browser)
		{
			// Reads as (IE and version above 6) or not IE, so IE 6 and earlier are the only
			// browsers excluded.
			return browser.IsBrowser (BROWSER_IE) && 
				   browser.MajorVersion > IE_VER_6  ||
				   !browser.IsBrowser (BROWSER_IE);
		}

		// Handler for all events hooked in Init
		void AppEventHandler (object sender, EventArgs args)
		{
			// A sender that is not an HttpApplication becomes null, which CompressResponse logs
			// and skips.
			HttpApplication app = sender as HttpApplication;
			CompressResponse (app);
		}

	}
}
