/*
 * Lazily creates one shared ResourceManager over this assembly's string table and offers GetString
 * overloads that look up a key, optionally for a culture, and optionally format it with arguments.
 * Every overload funnels into the culture-plus-arguments version, which gets the single instance
 * through GetLoader.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    using System;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    internal sealed class SR
    {
        private static SR loader;
        private ResourceManager resources;

        static SR()
        {
        }

        /// <summary>
        /// The resources come from the assembly containing SR, and the base name must match the
        /// embedded resource's manifest name; otherwise lookups throw
        /// MissingManifestResourceException.
        /// </summary>
        private SR()
        {
            string baseName = "Infragistics.WebUI.WebSchedule.WebToolbar.Strings";
            this.resources = new ResourceManager(baseName, base.GetType().Assembly);
        }

        /// <summary>
        /// Double-checked lock on the SR type. The outer null test skips locking once the instance
        /// exists, and the inner test stops two threads that both saw null from each building one.
        /// </summary>
        private static SR GetLoader()
        {
            if (loader == null)
            {
                Type type = typeof(SR);
                Monitor.Enter(type);
                try
                {
                    if (loader == null)
                    {
                        loader = new SR();
                    }
                }
                finally
                {
                    Monitor.Exit(type);
                }
            }
            return loader;
        }

        public static string GetString(string name)
        {
            return GetString(null, name);
        }

        public static string GetString(string name, params object[] args)
        {
            return GetString(null, name, args);
        }

        public static string GetString(CultureInfo culture, string name)
        {
            return GetString(culture, name, null);
        }

        /// <summary>
        /// A null culture means the current UI culture. Formatting runs only when at least one
        /// argument is given, so text containing braces comes back unchanged without arguments. A
        /// missing key returns null, and null with arguments makes string.Format throw.
        /// </summary>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            SR sR = GetLoader();
            if (sR == null)
            {
                return null;
            }
            string str = sR.resources.GetString(name, culture);
            if ((args != null) && (args.Length > 0))
            {
                str = string.Format(str, args);
            }
            return str;
        }
    }
}
