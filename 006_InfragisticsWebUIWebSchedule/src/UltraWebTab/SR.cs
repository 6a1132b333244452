/*
 * Looks up localized strings from one lazily created, shared resource table and formats them with
 * arguments when any are given. Every GetString overload ends in the culture-plus-arguments one.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebTab 
{
	using System.Globalization;
	using System.Resources;

	internal sealed class SR 
	{

		private SR() 
		{
			string name = "Infragistics.WebUI.WebSchedule.WebTab.Strings"; 
			this.resources = new ResourceManager(name, this.GetType().Assembly);
		}

		private static SR GetLoader() 
		{
			if (loader == null) 
			{
				lock (typeof(SR)) 
				{
					// Checked again inside the lock so that two threads that both saw null build
					// only one loader.
					if (loader == null) 
						loader = new SR();
				}
			}
			return loader;
		}

		public static string GetString(string name) 
		{
			return GetString((CultureInfo) null, name);
		}
		
		public static string GetString(string name, params object[] args) 
		{
			return GetString(null, name, args);
		}
				
		public static string GetString(CultureInfo culture, string name) 
		{
			return GetString(culture, name, null);
		}
		
		public static string GetString(CultureInfo culture, string name, params object[] args) 
		{
			SR loader = GetLoader();
			if (loader == null) return null;
			// A null culture makes ResourceManager use the current UI culture.
			string res = loader.resources.GetString(name, culture);
			// Without arguments the text is returned unformatted, so braces in it stay literal.
			if (args != null && args.Length > 0) 
			{
				res = string.Format(culture, res, args);
			}
			return res;
		}

		private static SR loader;
		private ResourceManager resources;
	}
}
