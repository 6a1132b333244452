using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// The app styling of the controls of a page: its CSS registry holds the rules that controls
	/// register at run time, which the page's CSS builder writes out as one style block.
	/// </summary>
	public class AppStylingManager
	{
		private CssRegistry _cssRegistry;

		public AppStylingManager(WebControl control)
		{
		}

		/// <summary>
		/// Readies the manager for the control's page.
		/// </summary>
		public virtual void EnsureInitialized(WebControl control)
		{
		}

		public CssRegistry CssRegistry
		{
			get
			{
				if (_cssRegistry == null)
					_cssRegistry = new CssRegistry();
				return _cssRegistry;
			}
		}

		/// <summary>
		/// Whether any rule is registered.
		/// </summary>
		public bool HasCssRegistry
		{
			get { return _cssRegistry != null && _cssRegistry.Count > 0; }
		}
	}

	/// <summary>
	/// CSS rules registered at run time, each under a class of its own; the same rules get the
	/// same class.
	/// </summary>
	public class CssRegistry
	{
		private Dictionary<string, string> _classes = new Dictionary<string, string>();
		private List<string> _order = new List<string>();

		/// <summary>
		/// The id of the style element that the block is written in.
		/// </summary>
		public string igStyleId = "igStyle";

		public int Count
		{
			get { return _order.Count; }
		}

		/// <summary>
		/// Registers the rules under the class of the name, or under a new class where the name is
		/// empty; returns the class.
		/// </summary>
		public string Add(string rules, string cssClass)
		{
			string existing;
			if (string.IsNullOrEmpty(cssClass) && _classes.TryGetValue(rules, out existing))
				return existing;
			if (string.IsNullOrEmpty(cssClass))
				cssClass = string.Format(CultureInfo.InvariantCulture, "ig_{0}", _order.Count);
			_classes[rules] = cssClass;
			_order.Add(rules);
			return cssClass;
		}

		public string GetStyleBlock(Page page, bool withStyleTag)
		{
			return this.GetStyleBlock(page, withStyleTag, false);
		}

		/// <summary>
		/// The registered rules as CSS, inside a style element where asked.
		/// </summary>
		public string GetStyleBlock(Page page, bool withStyleTag, bool createIgStyle)
		{
			StringBuilder css = new StringBuilder();
			foreach (string rules in _order)
				css.Append('.').Append(_classes[rules]).Append('{').Append(rules).Append("}\r\n");
			if (withStyleTag)
				return "<style type=\"text/css\" id=\"" + igStyleId + "\">\r\n" + css + "</style>";
			return css.ToString();
		}
	}
}

namespace Infragistics.Live
{
	/// <summary>
	/// Marks a control whose page always gets the app style element.
	/// </summary>
	public interface IIgStyling
	{
	}
}
