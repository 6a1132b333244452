using System;
using System.Resources;
using System.ComponentModel;

namespace Infragistics.WebUI.WebDataInput.Design {
    #region SR Class

    /// <summary>
    /// Lazily created singleton that wraps one ResourceManager over this assembly's string
    /// resources.
    /// </summary>
    internal sealed class SR {
        private static SR loader;

        private ResourceManager resources;

        private SR() {
            string baseName = AssemblyRef.BaseResourceName;
            resources = new ResourceManager(baseName, GetType().Assembly);
        }

        /// <summary>
        /// Double-checked locking on the type object so that only one SR is ever created. The inner
        /// check catches a thread that lost the race.
        /// </summary>
        private static SR GetLoader() {
            if (loader == null) {
                Type type = typeof(SR);
                System.Threading.Monitor.Enter(type);
                try {
                    if (loader == null)
                        loader = new SR();
                }
                finally {
                    System.Threading.Monitor.Exit(type);
                }
            }
            return loader;
        }

		/// <summary>
		/// Gets a localized string.
		/// </summary>
		/// <param name="name">The resource name.</param>
		/// <returns>The string that corresponds to the parameter name.</returns>
		public static string GetString(string name) {
			// Passing null as the culture makes ResourceManager use the current UI culture.
			return GetString(null, name);
		}

		/// <summary>
		/// Gets a localized string with parameters and format items.
		/// </summary>
		/// <param name="name">The resource name.</param>
		/// <param name="args">The format arguments.</param>
		/// <returns>The formatted string that corresponds to the parameter name.</returns>
		public static string GetString(string name, params object[] args) {
			// With a culture-less call this resolves to the params overload. Any args are applied
			// with String.Format.
			return GetString(null, name, args);
		}

		/// <summary>
		/// Gets a localized string in the specified culture.
		/// </summary>
		/// <param name="culture">The culture to use.</param>
		/// <param name="name">The resource name.</param>
		/// <returns>The string in the specified culture that corresponds to the parameter name.</returns>
		public static string GetString(System.Globalization.CultureInfo culture, string name) {
			return GetString(culture, name, null);
		}

		/// <summary>
		/// Gets a localized string with parameters and format items in the specified culture.
		/// </summary>
		/// <param name="culture">The culture to use.</param>
		/// <param name="name">The resource name.</param>
		/// <param name="args">The format arguments.</param>
		/// <returns>The corresponding string.</returns>
		public static string GetString(System.Globalization.CultureInfo culture, string name, params object[] args) {
			SR loader = GetLoader();
			if (loader == null) return null;
			// Returns null when the name is absent. If the base resource set itself is missing,
			// MissingManifestResourceException is thrown, which the type editors catch.
			String res = loader.resources.GetString(name, culture);
			// Formatting runs only when arguments are given, so resource text containing braces is
			// safe on the plain path.
			if (args != null && args.Length > 0)
				res = String.Format(res, args);
			return res;
		}
    }
    #endregion // SR Class

    #region LocalizedCategoryAttribute class

	/// <summary>
	/// Localized Category attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
    internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute {
        /// <summary>
        /// Constructor for localized Catergory attribute.
        /// </summary>
        /// <param name="category">The resource name of the category.</param>
        public LocalizedCategoryAttribute(string category): base(category) {}

        /// <summary>
        /// Overriden methods to get localized string.
        /// </summary>
        /// <param name="value">The resource name.</param>
        /// <returns>The localized string.</returns>
        protected override string GetLocalizedString(string value) {
            return SR.GetString(value);
        }
    }
    #endregion // LocalizedCategoryAttribute class

    #region LocalizedDescriptionAttribute class

	/// <summary>
	/// Localized Description attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute {
		/// <summary>
		/// The lookup is done once. After that, DescriptionValue holds the localized text in place
		/// of the resource name.
		/// </summary>
		private bool loaded;
		
		/// <summary>
		/// Constructor for localized Description attribute.
		/// </summary>
		/// <param name="description">The resource name of the description.</param>
		public LocalizedDescriptionAttribute(string description): base(description) {}

		/// <summary>
		/// Overriden methods to get localized string.
		/// </summary>
		public override string Description {
			get {
				if (!loaded) {
					loaded = true;
					// base.Description still holds the resource name at this point; it is replaced
					// by its localized string.
					DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
    #endregion // LocalizedDescriptionAttribute class
}
