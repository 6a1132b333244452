using System.Collections;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Shared.AppStyling
{
	/// <summary>
	/// Holds the application styling settings of a page: whether styling is on, the style set and
	/// its path, and the image directory override. At run time they come from the
	/// "infragistics.web" section of the configuration.
	/// </summary>
	public class AppStylingManager
	{
		protected bool bInitialized;
		private bool designMode;
		private bool enableAppStyling;
		private string styleSetName = string.Empty;
		private string styleSetPath = "~/ig_res/";
		private string imageDirectoryOverride;
		private string webConfigPath;
		private IProvideAppStyling pageControl;

		public AppStylingManager(WebControl control)
		{
			EnsureInitialized(control);
		}

		internal static void Initialize(AppStylingManager asm, WebControl control, bool bForceLoadConfig)
		{
			asm.Initialize(control, bForceLoadConfig);
		}

		public void EnsureInitialized(Control control)
		{
			if (!bInitialized)
				Initialize(control, false);
		}

		/// <summary>
		/// Reads the settings from the configuration section; styling stays off without it.
		/// </summary>
		protected virtual void Initialize(Control control, bool bForceLoadConfig)
		{
			IDictionary cfg = ConfigurationManager.GetSection("infragistics.web") as IDictionary;
			if (cfg != null)
			{
				string s = cfg["enableAppStyling"] as string;
				if (s != null && s.ToLower() == "true")
				{
					EnableAppStyling = true;
					string name = cfg["styleSetName"] as string;
					if (name != null)
						StyleSetName = name.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "default" ? string.Empty : name;
					string path = cfg["styleSetPath"] as string;
					if (path != null && path.Length > 0)
						StyleSetPath = path.EndsWith("/") ? path : path + "/";
				}
				ImageDirectoryOverride = cfg["imageDirectory"] as string;
			}
			bInitialized = true;
		}

		public bool DesignMode
		{
			get { return designMode; }
			set { designMode = value; }
		}

		public bool EnableAppStyling
		{
			get { return enableAppStyling; }
			set { enableAppStyling = value; }
		}

		public string StyleSetName
		{
			get { return styleSetName; }
			set { styleSetName = value == null ? string.Empty : value; }
		}

		public string StyleSetPath
		{
			get { return styleSetPath; }
			set { styleSetPath = value; }
		}

		public string ImageDirectoryOverride
		{
			get { return imageDirectoryOverride; }
			set { imageDirectoryOverride = value; }
		}

		public string WebConfigPath
		{
			get { return webConfigPath; }
			set { webConfigPath = value; }
		}

		/// <summary>
		/// The page-level control whose styling settings the other controls of the page follow.
		/// </summary>
		public IProvideAppStyling PageControl
		{
			get { return pageControl; }
			set { pageControl = value; }
		}

		/// <summary>
		/// Resolves an application-relative path ("~/...") against the control; other paths stay.
		/// </summary>
		public virtual string ResolveUrlPath(string urlPath, Control control)
		{
			if (control == null || urlPath == null || urlPath.Length == 0 || urlPath[0] != '~')
				return urlPath;
			return control.ResolveUrl(urlPath);
		}
	}
}
