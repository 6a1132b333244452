using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.AppStyling
{
	/// <summary>
	/// What a control hands its style bot: the roles of its elements and when to set up its styles.
	/// </summary>
	public interface IProvideAppStyling
	{
		AppStyleInfo GetAppStyleInfo();
		void InitializeStyles();
	}

	/// <summary>
	/// How a role's style applies.
	/// </summary>
	public enum ApplyFlags
	{
		PreviousRole,
		Active,
		Hover,
		Focus,
		Pressed,
		Disabled,
		Selected
	}

	/// <summary>
	/// A styled element of a control: its name and its index among the control's roles.
	/// </summary>
	public class RoleInfo
	{
		private string _name;
		private int _index;
		private string _baseRole;
		private ApplyFlags _flags;

		public RoleInfo(string name, int index)
			: this(name, index, null, ApplyFlags.PreviousRole)
		{
		}

		public RoleInfo(string name, int index, string baseRole, int flags)
			: this(name, index, baseRole, (ApplyFlags)flags)
		{
		}

		public RoleInfo(string name, int index, string baseRole, ApplyFlags flags)
		{
			_name = name;
			_index = index;
			_baseRole = baseRole;
			_flags = flags;
		}

		public string Name
		{
			get { return _name; }
		}

		public int Index
		{
			get { return _index; }
			internal set { _index = value; }
		}

		public ApplyFlags Flags
		{
			get { return _flags; }
		}
	}

	/// <summary>
	/// The styling of a control: its name, its style sheet, the prefix of its css classes and its roles.
	/// </summary>
	public class AppStyleInfo
	{
		private string _controlName;
		private string _cssFileName;
		private string _cssClassPrefix;
		private RoleInfo[] _roles;

		public AppStyleInfo(string controlName, string cssFileName, string cssClassPrefix, RoleInfo[] roles)
		{
			_controlName = controlName;
			_cssFileName = cssFileName;
			_cssClassPrefix = cssClassPrefix;
			_roles = roles ?? new RoleInfo[0];
			for (int i = 0; i < _roles.Length; i++)
				_roles[i].Index = i;
		}

		public string ControlName
		{
			get { return _controlName; }
		}

		public string CssFileName
		{
			get { return _cssFileName; }
		}

		public string CssClassPrefix
		{
			get { return _cssClassPrefix; }
		}

		public RoleInfo[] Roles
		{
			get { return _roles; }
		}
	}

	/// <summary>
	/// Gives the css classes of a control's elements: the class of the element's role, built from
	/// the control's prefix and the role's name, then the class that the user set.
	/// </summary>
	public partial class StyleBot
	{
		private Control _control;
		private IProvideAppStyling _provider;
		private AppStyleInfo _info;

		public StyleBot(Control control, IProvideAppStyling iProvideAppStyling)
		{
			_control = control;
			_provider = iProvideAppStyling;
		}

		protected Control Control
		{
			get { return _control; }
		}

		private AppStyleInfo Info
		{
			get
			{
				if (_info == null && _provider != null)
					_info = _provider.GetAppStyleInfo();
				return _info;
			}
		}

		/// <summary>
		/// Drops the style information read from the control, to be read again on use.
		/// </summary>
		public void ResetAppStyleInfo()
		{
			_info = null;
		}

		/// <summary>
		/// Reads the style information of the control again, as the designer shows it changed.
		/// </summary>
		public void RefreshDesignTimeControl()
		{
			_info = _provider == null ? null : _provider.GetAppStyleInfo();
		}

		/// <summary>
		/// The css class of the role of the index, or "" when the control has no such role.
		/// </summary>
		public string GetStyleClassString(int roleIndex)
		{
			AppStyleInfo info = this.Info;
			if (info == null || roleIndex < 0 || roleIndex >= info.Roles.Length)
				return string.Empty;
			return info.CssClassPrefix + info.Roles[roleIndex].Name;
		}

		public string GetStyleClassString(int roleIndex, string cssClass)
		{
			return Join(this.GetStyleClassString(roleIndex), cssClass);
		}

		public string GetStyleClassString(string cssClass)
		{
			return cssClass ?? string.Empty;
		}

		/// <summary>
		/// The css classes of a role and the user's class, as a client attribute value.
		/// </summary>
		public string GetCssClassAttribute(string cssClass, int roleIndex)
		{
			return this.GetStyleClassString(roleIndex, cssClass);
		}

		public string GetCssClassAttribute(string cssClass, Enum role)
		{
			return this.GetCssClassAttribute(cssClass, Convert.ToInt32(role));
		}

		private static string Join(string roleClass, string cssClass)
		{
			if (string.IsNullOrEmpty(cssClass))
				return roleClass;
			return roleClass.Length == 0 ? cssClass : roleClass + " " + cssClass;
		}

		/// <summary>
		/// The directory of the control's images.
		/// </summary>
		public string ImageDirectoryResolved()
		{
			return _control.ResolveClientUrl("~/ig_res/Default/images/");
		}

		/// <summary>
		/// Resolves an image url; a bare file name is taken from the control's image directory.
		/// </summary>
		public string ResolveImageUrl(string url)
		{
			return this.ResolveImageUrl(url, true);
		}

		public string ResolveImageUrl(string url, bool useImageDirectory)
		{
			if (string.IsNullOrEmpty(url))
				return string.Empty;
			if (useImageDirectory && url.IndexOfAny(new char[] { '/', '\\', ':' }) < 0)
				return this.ImageDirectoryResolved() + url;
			return _control.ResolveClientUrl(url);
		}

		public virtual void HandleInitializeStyles()
		{
		}

		/// <summary>
		/// The CSS builder of the control's page, which writes the page's style links and the
		/// rules of its CSS registry; null without a page.
		/// </summary>
		private CssBuilder CssBuilder
		{
			get { return CssBuilder.GetCssBuilder(_control, _control.Site != null && _control.Site.DesignMode); }
		}

		public virtual void HandleOnInit(WebControl control)
		{
			CssBuilder builder = this.CssBuilder;
			if (builder != null)
				builder.OnInit(control);
		}

		public virtual void HandlePreRender()
		{
			CssBuilder builder = this.CssBuilder;
			if (builder != null)
				builder.OnPreRender(_control);
		}

		public virtual void HandleRender(HtmlTextWriter htmlWriter)
		{
			CssBuilder builder = this.CssBuilder;
			if (builder != null)
				builder.OnRender(_control, htmlWriter);
		}
	}
}
