/*
 * Resolves localized strings from many resource tables through one lazily created shared instance.
 * That instance keeps one ResourceManager per name in FrameworkAssemblyRef.BaseResourceName, all
 * reading this assembly. Every static GetString overload passes through the one taking culture and
 * arguments, which returns an empty string for a missing key and formats only when arguments are
 * given.
 */
using System;
using System.Resources;
using System.Globalization;
namespace Infragistics.Web.UI.Design
{
    internal sealed class SR
    {
        private static SR loader = null;
        private ResourceManager[] resources;
        /// <summary>
        /// Counts non-empty names first, so the array has no null slots; with the trailing ';' the
        /// last split piece is empty and skipped.
        /// </summary>
        private SR()
        {
            string[] baseNames = FrameworkAssemblyRef.BaseResourceName.Split(new char[] { ';' });
            int resourceCount = 0;
            foreach (string s in baseNames)
            {
                if (s != null && s.Length > 0)
                    resourceCount++;
            }
            this.resources = new ResourceManager[resourceCount];
            System.Reflection.Assembly resourceAssembly = this.GetType().Assembly;
            int index = 0;
            foreach (string s in baseNames)
            {
                if (s != null && s.Length > 0)
                {
                    this.resources[index++] = new ResourceManager(s, resourceAssembly);
                }
            }
        }

        /// <summary>
        /// Checks again inside the lock, so threads that pass the first check together still build
        /// one instance.
        /// </summary>
        private static SR GetLoader() 
        {
            if (loader == null) 
            {

                System.Type typeOfSR = typeof(SR);
                lock (typeOfSR) 
                {
                    if (loader == null) {
                        loader = new SR();
                    }
                }
            }
            return loader;
        }
        
        public static string GetString(string name) 
        {
            return GetString(null, name, null);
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
            SR sys = GetLoader();
            if (sys == null)
                return string.Empty;
            string res = sys.GetString(name, culture);
            if (res == null) res = string.Empty;
            // Formats only with arguments and a result longer than two characters: "{0}" (three
            // characters) is formatted, "ab" is not. A format exception leaves the text
            // unformatted.
            if (args != null && args.Length > 0 && res.Length > 2) 
            {
                try {
                    res = string.Format(null,res,args);
                } catch (Exception) {
                }
            }
            return res;
        }
        
        /// <summary>
        /// Returns the first non-null hit in BaseResourceName order, or null when no table has the
        /// key.
        /// </summary>
        private string GetString(string name, CultureInfo culture)
        {
            foreach (ResourceManager manager in this.resources)
            {
                string s = manager.GetString(name, culture);
                if (s != null)
                    return s;
            }
            return null;
        }
    }
}
