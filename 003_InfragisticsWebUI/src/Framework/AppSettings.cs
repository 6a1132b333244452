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
	}
}
