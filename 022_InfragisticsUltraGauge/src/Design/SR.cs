/*
 * Keeps one lazily created ResourceManager over the Infragistics.UltraGauge.Design.Strings
 * resources in this assembly. It offers static lookups for strings, optionally formatted, and for
 * bitmaps. Every lookup goes through GetLoader, which creates the shared instance on first use.
 */
namespace Infragistics.UltraGauge.Design {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal sealed class SR {
        private static SR             loader;

        private ResourceManager resources;

        private SR() {
            String resourceFileName = "Infragistics.UltraGauge.Design.Strings";
            resources   = new System.Resources.ResourceManager(resourceFileName, this.GetType().Assembly);
        }

        private static SR GetLoader() {
            if (loader == null) {
				Type type = typeof(SR);
				// The code locks on the SR type and checks again inside the lock, so concurrent
				// first calls create only one instance.
				System.Threading.Monitor.Enter(type);
				try {
					if (loader == null) {
						loader = new SR();
					}
				}
				finally {
					System.Threading.Monitor.Exit(type);
				}
            }

            return loader;
        }

        public static String GetString(String name) {
            return SR.GetString(null, name);
        }

        public static String GetString(String name, params object[] args) {
            return SR.GetString(null, name, args);
        }

        public static String GetString(CultureInfo culture, String name) {
            // The cast passes a null array rather than an array holding null, so the string comes
            // back unformatted.
            return SR.GetString(culture, name, (object[])null);
        }

        public static String GetString(CultureInfo culture, String name, params object[] args) {
            SR sys = SR.GetLoader();
            if (sys == null) {
                return null;
			}
			// A null culture makes ResourceManager use the current UI culture.
			String res = sys.resources.GetString(name, culture);
            // With no arguments the raw text is returned, so braces in it are not parsed as format
            // items.
            if (args != null && args.Length > 0) {
                return String.Format(res, args);
            }
            else {
                return res;
            }
        }

        public static Bitmap GetBitmap(String name) {
            SR sys = SR.GetLoader();
            if (sys == null) {
                return null;
            }
            return (Bitmap)sys.resources.GetObject(name);
        }
    }
}
