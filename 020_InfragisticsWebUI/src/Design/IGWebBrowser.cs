using System;
using System.Windows.Forms;

namespace Infragistics.WebUI.Design
{
	public delegate void NavigateErrorEventHandler(object sender, NavigateErrorEventArgs e);

	public class NavigateErrorEventArgs : EventArgs
	{
		public NavigateErrorEventArgs(string url, int statusCode) { Url = url; StatusCode = statusCode; }
		public string Url { get; private set; }

		/// <summary>The HTML put into the page's body.</summary>
		public string DocumentHtml { get; set; }
		public int StatusCode { get; private set; }
	}

	/// <summary>
	/// The preview pane's browser. No HTML engine is hosted on this platform: a navigation is
	/// recorded and completes at once, and there is no document to script.
	/// </summary>
	public class IGWebBrowser : Panel
	{
		internal event DocumentCompleteEventHandler DocumentCompleteEvent;
		public event NavigateErrorEventHandler NavigateErrorEvent;

		public Control ContainingControl { get; set; }
		public string Url { get; private set; }

		/// <summary>The HTML put into the page's body.</summary>
		public string DocumentHtml { get; set; }

		public void Navigate(string url)
		{
			Url = url;
			if (DocumentCompleteEvent != null)
				DocumentCompleteEvent(this, EventArgs.Empty);
		}

		public object GetDocument() { return null; }
	}
}
