using System.Collections;
using System.ComponentModel;
using System.IO;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// One rule of a style sheet: its selector, or the class name for a plain ".class" selector,
	/// and its declarations.
	/// </summary>
	public class ParsedStyle
	{
		private string name;
		private string value;

		public ParsedStyle(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		public string Name { get { return name; } }

		public string Value { get { return value; } }
	}

	/// <summary>
	/// The rules of a style sheet in their order.
	/// </summary>
	public class ParsedStyleCollection : CollectionBase
	{
		public void Add(ParsedStyle style)
		{
			List.Add(style);
		}

		public void AddRange(ParsedStyleCollection styles)
		{
			if (styles != null)
				foreach (ParsedStyle style in styles)
					List.Add(style);
		}
	}

	/// <summary>
	/// Reads a style sheet into ParsedStyle rules, for the designer's inline preview.
	/// </summary>
	public class CSSParser
	{
		private ParsedStyleCollection parsedItems = new ParsedStyleCollection();

		public ParsedStyleCollection ParsedItems { get { return parsedItems; } }

		public void LoadStyleFile(ISite site, string fileName)
		{
			LoadStyleFile(null, site, fileName);
		}

		/// <summary>
		/// Parses the file; when it can't be read, the provider's embedded style sheet of the
		/// same name is parsed instead.
		/// </summary>
		public void LoadStyleFile(IProvideStyleSheet provider, ISite site, string fileName)
		{
			string css = null;
			if (fileName != null && File.Exists(fileName))
				css = File.ReadAllText(fileName);
			else if (provider != null && fileName != null)
				css = provider.GetResourceCssInternal(Path.GetFileName(fileName));
			if (css != null)
				Parse(css);
		}

		public void Parse(string css)
		{
			int i = 0;
			while (i < css.Length)
			{
				int comment = css.IndexOf("/*", i);
				int open = css.IndexOf('{', i);
				if (open < 0)
					break;
				if (comment >= 0 && comment < open)
				{
					int end = css.IndexOf("*/", comment + 2);
					i = end < 0 ? css.Length : end + 2;
					continue;
				}
				int close = css.IndexOf('}', open);
				if (close < 0)
					break;
				string value = css.Substring(open + 1, close - open - 1).Trim();
				foreach (string selector in css.Substring(i, open - i).Split(','))
				{
					string name = selector.Trim();
					if (name.Length > 1 && name[0] == '.' && name.IndexOfAny(new char[] { ' ', '.', ':', '>' }, 1) < 0)
						name = name.Substring(1);
					if (name.Length > 0)
						parsedItems.Add(new ParsedStyle(name, value));
				}
				i = close + 1;
			}
		}
	}
}
