using Infragistics.WebUI.Shared.Properties;

namespace Infragistics.WebUI
{
	/// <summary>
	/// The resource string loader of the classic controls: looks a name up in the shared
	/// resources, and gives "" when they lack it.
	/// </summary>
	internal static class SR
	{
		public static string GetString(string name, params object[] args)
		{
			string text = Shared.Properties.Resources.ResourceManager.GetString(name, Shared.Properties.Resources.Culture);
			if (text == null)
				return string.Empty;
			return args != null && args.Length > 0 ? string.Format(text, args) : text;
		}
	}
}
