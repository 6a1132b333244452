using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The framework's settings of the site, from the appSettings of its configuration, and what
	/// the current request is.
	/// </summary>
	public static class AppSettings
	{
		/// <summary>
		/// Tells whether the persistence manager leaves out password properties; it does unless
		/// the appSetting ig:persistenceIgnorePasswords is false.
		/// </summary>
		public static bool PersistenceIgnorePasswords
		{
			get
			{
				string value = WebConfigurationManager.AppSettings["ig:persistenceIgnorePasswords"];
				return !string.Equals(value, "false", StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// Tells whether the current request is an asynchronous postback or a callback.
		/// </summary>
		public static bool IsAjaxPostBack
		{
			get
			{
				HttpContext context = HttpContext.Current;
				Page page = context == null ? null : context.Handler as Page;
				if (page == null)
					return false;
				ScriptManager manager = ScriptManager.GetCurrent(page);
				return page.IsCallback || (manager != null && manager.IsInAsyncPostBack);
			}
		}

		/// <summary>
		/// Whether the CDN's styles are the gzipped ones.
		/// </summary>
		internal static bool _debugCdnStylesUseGZip = true;

		/// <summary>
		/// Whether the page takes the framework's styles from the content delivery network: the
		/// appSetting ig:enableCdn is true.
		/// </summary>
		public static bool IsCdnEnabled(Page page)
		{
			return IsTrue("ig:enableCdn");
		}

		/// <summary>
		/// Whether the CDN's style files of one folder are combined into one: the appSetting
		/// ig:enableCdnStyleCombining is true.
		/// </summary>
		public static bool IsCdnStyleCombiningEnabled()
		{
			return IsTrue("ig:enableCdnStyleCombining");
		}

		private static bool IsTrue(string key)
		{
			return string.Equals(WebConfigurationManager.AppSettings[key], "true", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Whether the current request comes from Internet Explorer 6.
		/// </summary>
		public static bool IsIE6
		{
			get
			{
				HttpContext context = HttpContext.Current;
				HttpBrowserCapabilities browser = context == null ? null : context.Request.Browser;
				return browser != null && browser.Browser == "IE" && browser.MajorVersion == 6;
			}
		}

		/// <summary>
		/// The app styling manager of the current request's page.
		/// </summary>
		public static AppStylingManager AppStylingManager
		{
			get
			{
				AppStyling.CssBuilder builder = AppStyling.CssBuilder.GetRuntimeCssBuilder();
				return builder == null ? null : builder.Asm;
			}
		}
	}
}
