using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using Infragistics.Documents.Reports;
using TextAlign = Infragistics.Documents.Reports.TextAlign;
using VerticalAlign = Infragistics.Documents.Reports.VerticalAlign;
using FontStyle = Infragistics.Documents.Reports.FontStyle;
using BorderStyle = Infragistics.Documents.Reports.BorderStyle;
using FontSize = Infragistics.Documents.Reports.FontSize;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Inline css declarations ("name:value;") that a style adds to its classes.
	/// </summary>
	public class StyleBuilder
	{
		private readonly StringBuilder _declarations = new StringBuilder();

		/// <summary>
		/// Adds the declaration, unless the value is empty.
		/// </summary>
		public void AddStyle(string name, Unit value)
		{
			if (!value.IsEmpty)
				_declarations.Append(name.ToLowerInvariant()).Append(':').Append(value.ToString(CultureInfo.InvariantCulture)).Append(';');
		}

		public override string ToString()
		{
			return _declarations.ToString();
		}
	}

	/// <summary>
	/// The classes that an element has, whose rules make its style.
	/// </summary>
	public class CssSelector
	{
		private readonly List<string> _classes = new List<string>();

		public IList<string> Classes
		{
			get { return _classes; }
		}

		/// <summary>
		/// Adds the classes of a class attribute value, separated by spaces.
		/// </summary>
		public void AddClasses(string classNames)
		{
			if (classNames == null)
				return;
			foreach (string name in classNames.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				_classes.Add(name);
		}
	}

	/// <summary>
	/// Css class rules by class name, read from style sheet text.
	/// </summary>
	public class CssClassCollection
	{
		private static readonly Regex RuleExpression = new Regex(@"\.([-\w]+)\s*\{([^}]*)\}");
		private readonly Dictionary<string, string> _rules = new Dictionary<string, string>();
		private readonly List<string> _stylesheetPath = new List<string>();
		private int _inlineCount;

		/// <summary>
		/// The folders or urls of the linked style sheets, where their images are found.
		/// </summary>
		public List<string> StylesheetPath
		{
			get { return _stylesheetPath; }
		}

		/// <summary>
		/// Adds the class rules (".name { declarations }") of the style sheet text.
		/// </summary>
		public void AddStyles(string css)
		{
			if (string.IsNullOrEmpty(css))
				return;
			foreach (Match match in RuleExpression.Matches(css))
			{
				string name = match.Groups[1].Value;
				string declarations;
				_rules.TryGetValue(name, out declarations);
				_rules[name] = declarations + match.Groups[2].Value + ";";
			}
		}

		/// <summary>
		/// Adds inline declarations as a class of their own, and gives its name.
		/// </summary>
		public string AddStyle(string declarations)
		{
			string name = "inl" + (_inlineCount++).ToString(CultureInfo.InvariantCulture);
			_rules[name] = declarations;
			return name;
		}

		internal string GetDeclarations(string className)
		{
			string declarations;
			return _rules.TryGetValue(className, out declarations) ? declarations : null;
		}
	}

	/// <summary>
	/// The css rules that the exporters resolve styles from: the linked style sheets', the
	/// page's, then the inline ones, each overriding the ones before.
	/// </summary>
	public class StyleSheet : IDisposable
	{
		private GraphicsCache _graphicsCache;

		/// <summary>
		/// The images that the styles name, loaded once.
		/// </summary>
		public GraphicsCache GraphicsCache
		{
			get
			{
				if (_graphicsCache == null)
					_graphicsCache = new GraphicsCache(_linkedClasses.StylesheetPath);
				return _graphicsCache;
			}
		}

		void IDisposable.Dispose()
		{
			_graphicsCache = null;
		}

		private readonly CssClassCollection _linkedClasses = new CssClassCollection();
		private readonly CssClassCollection _pageClasses = new CssClassCollection();
		private readonly CssClassCollection _inlineClasses = new CssClassCollection();

		public CssClassCollection LinkedClasses
		{
			get { return _linkedClasses; }
		}

		public CssClassCollection PageClasses
		{
			get { return _pageClasses; }
		}

		public CssClassCollection InlineClasses
		{
			get { return _inlineClasses; }
		}

		/// <summary>
		/// The style of an element with the selector's classes.
		/// </summary>
		public CssStyle GetStyleObject(CssSelector selector)
		{
			CssStyle style = new CssStyle();
			foreach (CssClassCollection classes in new CssClassCollection[] { _linkedClasses, _pageClasses, _inlineClasses })
				foreach (string name in selector.Classes)
					style.Apply(classes.GetDeclarations(name));
			return style;
		}
	}

	/// <summary>
	/// The report images of the urls that the styles and the grid name, found in the page's
	/// folder or the style sheets' folders.
	/// </summary>
	public class GraphicsCache
	{
		private readonly List<string> _folders;
		private readonly Dictionary<string, Infragistics.Documents.Reports.Graphics.Image> _images = new Dictionary<string, Infragistics.Documents.Reports.Graphics.Image>();

		public GraphicsCache(List<string> folders)
		{
			_folders = folders;
		}

		/// <summary>
		/// The image of the url, or null when no file has it.
		/// </summary>
		public Infragistics.Documents.Reports.Graphics.Image GetImage(string url)
		{
			Infragistics.Documents.Reports.Graphics.Image image;
			if (_images.TryGetValue(url, out image))
				return image;
			string path = null;
			System.Web.HttpContext context = System.Web.HttpContext.Current;
			if (context != null)
			{
				try
				{
					path = context.Server.MapPath(url);
				}
				catch (System.Web.HttpException)
				{
				}
			}
			if (path == null || !System.IO.File.Exists(path))
				path = _folders.ConvertAll(delegate(string folder) { return System.IO.Path.Combine(folder, url); }).Find(System.IO.File.Exists);
			image = path == null ? null : new Infragistics.Documents.Reports.Graphics.Image(path);
			_images[url] = image;
			return image;
		}
	}

	public class CssBorder
	{
		public Unit Width { get; set; }
		public Color Color { get; set; }
		public BorderStyle Style { get; set; }
	}

	public class CssBox
	{
		public Unit Left { get; set; }
		public Unit Top { get; set; }
		public Unit Right { get; set; }
		public Unit Bottom { get; set; }
	}

	public class CssBackground
	{
		public Color Color { get; set; }
	}

	public class CssFont
	{
		public string FamilyName { get; set; }
		public bool IsBold { get; set; }
		public bool IsItalic { get; set; }
		public FontStyle Style { get; set; }

		/// <summary>
		/// A named size (a FontSize) or null when the size is a length.
		/// </summary>
		public object Size { get; set; }

		public Unit SizeUnit { get; set; }
	}

	/// <summary>
	/// The css properties of an element that a document takes: size, colors, border, padding,
	/// font and alignment.
	/// </summary>
	public class CssStyle
	{
		private readonly CssBorder _border = new CssBorder();
		private readonly CssBox _padding = new CssBox();
		private readonly CssBackground _background = new CssBackground();
		private readonly CssFont _font = new CssFont();

		public Unit Width { get; set; }
		public Unit Height { get; set; }
		public Color Color { get; set; }
		public TextAlign TextAlign { get; set; }
		public VerticalAlign VerticalAlign { get; set; }
		public TextDecoration TextDecoration { get; set; }

		public CssBorder Border
		{
			get { return _border; }
		}

		public CssBox Padding
		{
			get { return _padding; }
		}

		public CssBackground Background
		{
			get { return _background; }
		}

		public CssFont Font
		{
			get { return _font; }
		}

		/// <summary>
		/// Sets the properties that the declarations ("name:value;...") name.
		/// </summary>
		internal void Apply(string declarations)
		{
			if (string.IsNullOrEmpty(declarations))
				return;
			foreach (string declaration in declarations.Split(';'))
			{
				int colon = declaration.IndexOf(':');
				if (colon < 0)
					continue;
				string name = declaration.Substring(0, colon).Trim().ToLowerInvariant();
				string value = declaration.Substring(colon + 1).Replace("!important", string.Empty).Trim();
				this.Apply(name, value);
			}
		}

		private void Apply(string name, string value)
		{
			string lower = value.ToLowerInvariant();
			switch (name)
			{
				case "width": this.Width = ToUnit(value); break;
				case "height": this.Height = ToUnit(value); break;
				case "color": this.Color = ToColor(value); break;
				case "background-color": case "background": this.Background.Color = ToColor(value.Split(' ')[0]); break;
				case "text-align": this.TextAlign = ToEnum(lower, TextAlign.NotSet); break;
				case "vertical-align": this.VerticalAlign = ToEnum(lower, VerticalAlign.NotSet); break;
				case "text-decoration": this.TextDecoration = ToEnum(lower.Replace("-", string.Empty), TextDecoration.NotSet); break;
				case "font-family": this.Font.FamilyName = value.Split(',')[0].Trim('"', '\'', ' '); break;
				case "font-weight": this.Font.IsBold = lower == "bold" || lower == "bolder" || lower == "700" || lower == "800" || lower == "900"; break;
				case "font-style": this.Font.Style = ToEnum(lower, FontStyle.NotSet); this.Font.IsItalic = this.Font.Style == FontStyle.Italic; break;
				case "font-size":
					object size = ToEnum(lower.Replace("-", "_"), (FontSize)(-1));
					this.Font.Size = (int)(FontSize)size < 0 ? null : size;
					this.Font.SizeUnit = this.Font.Size == null ? ToUnit(value) : Unit.Empty;
					break;
				case "border-width": this.Border.Width = ToUnit(value); break;
				case "border-color": this.Border.Color = ToColor(value); break;
				case "border-style": this.Border.Style = ToEnum(lower, BorderStyle.NotSet); break;
				case "border":
					foreach (string part in value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					{
						if (char.IsDigit(part[0]))
							this.Border.Width = ToUnit(part);
						else if (ToEnum(part.ToLowerInvariant(), BorderStyle.NotSet) != BorderStyle.NotSet)
							this.Border.Style = ToEnum(part.ToLowerInvariant(), BorderStyle.NotSet);
						else
							this.Border.Color = ToColor(part);
					}
					break;
				case "padding":
					string[] sides = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					this.Padding.Top = ToUnit(sides[0]);
					this.Padding.Right = ToUnit(sides[sides.Length > 1 ? 1 : 0]);
					this.Padding.Bottom = ToUnit(sides[sides.Length > 2 ? 2 : 0]);
					this.Padding.Left = ToUnit(sides[sides.Length > 3 ? 3 : sides.Length > 1 ? 1 : 0]);
					break;
				case "padding-left": this.Padding.Left = ToUnit(value); break;
				case "padding-top": this.Padding.Top = ToUnit(value); break;
				case "padding-right": this.Padding.Right = ToUnit(value); break;
				case "padding-bottom": this.Padding.Bottom = ToUnit(value); break;
			}
		}

		private static Unit ToUnit(string value)
		{
			try
			{
				return Unit.Parse(value, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				return Unit.Empty;
			}
		}

		private static Color ToColor(string value)
		{
			try
			{
				return ColorTranslator.FromHtml(value);
			}
			catch (Exception)
			{
				return Color.Empty;
			}
		}

		private static T ToEnum<T>(string value, T defaultValue) where T : struct
		{
			T result;
			return Enum.TryParse(value, true, out result) ? result : defaultValue;
		}
	}
}
