using System;
using System.Collections;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// The styles of a render pass, kept by the element type and the role name that reads them.
	/// </summary>
	public class StyleContext
	{
		private readonly Hashtable styles = new Hashtable();

		public void AddStyle(Type elementType, string name, Style style)
		{
			styles[elementType.FullName + "." + name] = style;
		}

		public Style GetStyle(Type elementType, string name)
		{
			return styles[elementType.FullName + "." + name] as Style;
		}

		public void Clear()
		{
			styles.Clear();
		}

		/// <summary>
		/// Ends the adding of styles; they are kept as they were added, so nothing is left to do.
		/// </summary>
		public void Close()
		{
		}
	}
}
