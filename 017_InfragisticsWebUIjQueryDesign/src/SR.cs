namespace Infragistics.Web.UI.jQuery.Design {
	using System;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;

	internal sealed class SR {
		private static SR loader;
		private ResourceManager[] resources;

		private SR() {
			// The trailing ';' produces an empty last name, which both loops skip. Lookup follows
			// this order, so the first manager holding a key wins.
			string[] names = "Infragistics.Web.UI.jQuery.Design.Resources.FileUploadStrings;Infragistics.Web.UI.jQuery.Design.Resources.VideoPlayerStrings;Infragistics.Web.UI.jQuery.Design.Resources.FxStrings;Infragistics.Web.UI.jQuery.Design.Resources.DesignerStrings;Infragistics.Web.UI.jQuery.Design.Resources.ClientSideEvents;".Split(';');

			int count = 0;

			for (int i = 0; i < names.Length; i++) {
				string name = names[i];

				if (name == null || name.Length == 0)
					continue;

				count++;
			}

			resources = new ResourceManager[count];

			
			// 2.20.072 Fallback Dependent Assembly binding change
			// Since binding now is changed to load resources from dependent assembly with specific culture
			// documented here: http://msdn.microsoft.com/en-us/library/a4wat2s4%28VS.71%29.aspx
			// we can remove codes that handle loading the resources from Design assembly
			//The controls are installed in Solution Explorer folders and the Designer resource files are built in assemblies that have no true parent. 
			//By implementing the design-time functions, a parent is provided for the resource manager because the resource managers are in the design-time 
			//assembly and returns the assembly that contains the resource as the true parent, thereby correctly locating satellite resource assemblies.
			Type type = GetType();
			Assembly a = type.Assembly;
			// 2.20.072 Fallback Dependent Assembly binding change - We can keep it this way
			for (int i = 0, j = 0; i < names.Length; i++) {
				string name = names[i];

				if (name == null || name.Length == 0)
					continue;

				// j counts only non-empty names, so it fills exactly the count computed above.
				resources[j++] = new ResourceManager(name, a);
			}

		}

		private static SR GetLoader() {
			if (loader == null) {
				// Double-checked creation under a type lock makes concurrent first calls build one
				// loader.
				System.Threading.Monitor.Enter(typeof(SR));
				try {
					if (loader == null) {
						loader = new SR();
					}

				}
				finally {
					System.Threading.Monitor.Exit(typeof(SR));
				}
			}

			return loader;
		}

		public static string GetString(string name) {
			return GetString(null, name);
		}

		public static string GetString(string name, params object[] args) {
			return GetString(null, name, args);
		}

		public static string GetString(CultureInfo culture, string name) {
			return GetString(culture, name, null);
		}

		public static string GetString(CultureInfo culture, string name, params object[] args) {
			SR sys = GetLoader();

			if (sys == null)
				return string.Empty;

			string res = sys.GetString(name, culture);

			if (res == null)
				res = string.Empty;

			// Formatting is skipped for strings of 2 characters or fewer, which is too short to
			// hold a "{0}" placeholder. A format error leaves the raw string.
			if (args != null && args.Length > 0 && res.Length > 2) {
				try {
					res = string.Format(null, res, args);
				}
				catch { }
			}

			return res;
		}

		private string GetString(string name, CultureInfo culture) {
			for (int i = 0; i < resources.Length; i++) {
				ResourceManager resource = resources[i];

				string s = resource.GetString(name, culture);

				if (s != null)
					return s;
			}

			return null;
		}
	}
}
