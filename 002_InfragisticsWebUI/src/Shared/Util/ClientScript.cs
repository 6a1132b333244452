using System;
using System.Text;
using System.Web;
using System.Web.UI;

namespace Infragistics.WebUI.Shared.Util
{
	/// <summary>
	/// Resolves the URLs of the controls and registers their scripts with the page.
	/// </summary>
	public static class ClientScript
	{
		private const string CallBackOwnerKey = "ig_CallBackOwner";

		/// <summary>
		/// When true, embedded scripts are added to the ASP.NET script manager so that it can
		/// combine them.
		/// </summary>
		internal static bool _enableScriptCombining;

		/// <summary>
		/// Marks the current request as a callback answered by the owner control.
		/// </summary>
		public static void SetInsideOfCallBack(Control owner)
		{
			if (HttpContext.Current != null)
				HttpContext.Current.Items[CallBackOwnerKey] = owner;
		}

		public static bool IsInsideOfCallBack
		{
			get { return HttpContext.Current != null && HttpContext.Current.Items[CallBackOwnerKey] != null; }
		}

		public static bool IsAsyncPostBack(Control control)
		{
			return control != null && control.Page != null && IsAsyncPostBack(control.Page);
		}

		public static bool IsAsyncPostBack(Page page)
		{
			return page != null && new ScriptManager().IsInAsyncPostBack(page);
		}

		public static bool IsCdnEnabled(Page page)
		{
			return page != null && new ScriptManager().IsCDNEnabled(page) == DefaultableBoolean.True;
		}

		/// <summary>
		/// Style sheets are not combined on a content delivery network.
		/// </summary>
		public static bool IsCdnStyleCombiningEnabled()
		{
			return false;
		}

		/// <summary>
		/// Style sheets on a content delivery network keep their plain .css names.
		/// </summary>
		public static bool IsCdnStylePath
		{
			get { return false; }
		}

		/// <summary>
		/// True when the current request comes from Internet Explorer 6.
		/// </summary>
		public static bool IsIE6
		{
			get
			{
				HttpContext context = HttpContext.Current;
				return context != null && context.Request.Browser.Browser == "IE" && context.Request.Browser.MajorVersion == 6;
			}
		}

		/// <summary>
		/// Resolves an application-relative URL ("~/...") against the control; others stay.
		/// </summary>
		public static string ResolveUrl(string url, Control control)
		{
			if (control == null || string.IsNullOrEmpty(url) || url[0] != '~' || control.Page == null)
				return url;
			return control.ResolveUrl(url);
		}

		/// <summary>
		/// Resolves an image directory and ends it with a slash.
		/// </summary>
		public static string ResolveImageDirectory(string directory, Control control)
		{
			if (string.IsNullOrEmpty(directory))
				return directory;
			directory = ResolveUrl(directory.Replace('\\', '/'), control);
			return directory.EndsWith("/") ? directory : directory + "/";
		}

		/// <summary>
		/// True while a callback answered by another control renders the page: this control's
		/// own markup is not wanted then.
		/// </summary>
		public static bool IsNullRendering(Control control, HtmlTextWriter writer)
		{
			return IsInsideOfCallBack && HttpContext.Current.Items[CallBackOwnerKey] != control;
		}

		/// <summary>
		/// The image directory that the "infragistics.web" configuration section names, resolved
		/// against the control; empty when none is set.
		/// </summary>
		public static string GetImageDirectoryFromWebConfig(Control control)
		{
			System.Collections.IDictionary cfg = System.Configuration.ConfigurationManager.GetSection("infragistics.web") as System.Collections.IDictionary;
			string directory = cfg == null ? null : cfg["imageDirectory"] as string;
			return string.IsNullOrEmpty(directory) ? string.Empty : ResolveImageDirectory(directory, control);
		}

		public static string GetWebResourceUrl(Page page, Type type, string path)
		{
			return page.ClientScript.GetWebResourceUrl(type, path);
		}

		/// <summary>
		/// Registers a startup script once per key. In an asynchronous postback or a callback the
		/// page does not render its startup scripts, so the script is returned to be written with
		/// the HTML.
		/// </summary>
		public static string RegisterScriptBlock(Control control, Type type, string key, StringBuilder script, bool addScriptTags, int priority = 0)
		{
			Page page = control.Page;
			if (page != null && !IsAsyncPostBack(page) && !IsInsideOfCallBack)
			{
				page.ClientScript.RegisterStartupScript(type, key, script.ToString(), addScriptTags);
				return string.Empty;
			}
			return addScriptTags ? "<script type=\"text/javascript\">" + script + "</script>" : script.ToString();
		}

		/// <summary>
		/// Includes the common script file the control names, if it names one.
		/// </summary>
		public static void RegisterCommonScriptResource(Control control, Page page, string fileName)
		{
			if (!string.IsNullOrEmpty(fileName))
				page.ClientScript.RegisterClientScriptInclude(typeof(ClientScript), fileName, ResolveUrl(fileName, control));
		}

		/// <summary>
		/// Includes the control's script: the file it names, else the embedded resource of its
		/// assembly, else nothing.
		/// </summary>
		public static void ResolveAndRegisterClientScriptInclude(string defaultFileName, string assemblyReference, string fileName, string shortFileName, Control control, string key, Type type)
		{
			Page page = control.Page;
			if (!string.IsNullOrEmpty(fileName))
				page.ClientScript.RegisterClientScriptInclude(type, key, ResolveUrl(fileName, control));
			else if (!string.IsNullOrEmpty(assemblyReference))
				page.ClientScript.RegisterClientScriptResource(type, assemblyReference);
		}

		/// <summary>
		/// Whether the application names its own script folder, which then holds the images too.
		/// </summary>
		public static bool IsScriptDirectoryDefinedInConfig(Control control)
		{
			return !string.IsNullOrEmpty(GetJavaScriptDirectoryFromConfig());
		}

		/// <summary>
		/// The script folder set for the application in the "infragistics.web" section, or null.
		/// </summary>
		public static string GetJavaScriptDirectoryFromConfig()
		{
			System.Collections.IDictionary cfg = System.Configuration.ConfigurationManager.GetSection("infragistics.web") as System.Collections.IDictionary;
			return cfg == null ? null : cfg["javaScriptDirectory"] as string;
		}

		/// <summary>
		/// Resolves the URL of a script file against the control.
		/// </summary>
		public static string ResolveJavaScriptFileName(string fileName, Control control)
		{
			return ResolveUrl(fileName.Replace('\\', '/'), control);
		}

		/// <summary>
		/// Resolves the folder of a style sheet against the control and ends it with a slash.
		/// </summary>
		public static string ResolveCSSDirectory(string directory, Control control)
		{
			return ResolveImageDirectory(directory, control);
		}
	}
}
