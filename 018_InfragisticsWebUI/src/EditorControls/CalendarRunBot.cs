using System.Text;

namespace Infragistics.Web.UI.EditorControls
{
	internal class CalendarRunBot
	{
		/// <summary>
		/// Appends the hot keys that open a drop-down, as the client reads them: the key codes
		/// separated by spaces, no quotes or commas.
		/// </summary>
		internal static void AppendDropDownHotKeys(StringBuilder sb, string hotKeys)
		{
			if (string.IsNullOrEmpty(hotKeys))
				return;
			foreach (string key in hotKeys.Split(new char[] { ',', ' ', ';' }, System.StringSplitOptions.RemoveEmptyEntries))
				sb.Append(key.Trim()).Append(' ');
		}
	}
}
