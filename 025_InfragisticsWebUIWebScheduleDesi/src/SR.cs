/*
 * Looks up localized strings in the "Infragistics.WebUI.WebSchedule.Design.Strings" resources
 * through a single, lazily created SR instance. Every GetString overload funnels into the
 * four-argument version. The two attribute classes use it to turn property category and
 * description keys into localized text.
 */
using System;
using System.ComponentModel;

namespace Infragistics.WebUI.WebSchedule.Design
{
	internal sealed class SR
	{
		private static SR loader;
		private System.Resources.ResourceManager resources;
		SR()
		{
			string name = "Infragistics.WebUI.WebSchedule.Design.Strings";
			this.resources = new System.Resources.ResourceManager(name, this.GetType().Assembly);
		}
		private static SR GetLoader()
		{
			// Double-checked locking: the outer test skips the lock once the loader exists, and
			// the inner test stops two threads from both creating it. The finally block releases
			// the monitor even if the constructor throws.
			if (loader == null)
			{
				Type type = typeof(SR);
				System.Threading.Monitor.Enter(type);
				try
				{
					if (loader == null)
						loader = new SR();
				}
				finally
				{
					System.Threading.Monitor.Exit(type);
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
		public static string GetString(System.Globalization.CultureInfo culture, string name)
		{
			return GetString(culture, name, (object[])null);
		}
		public static string GetString(System.Globalization.CultureInfo culture, string name, params object[] args)
		{
			SR sys = SR.GetLoader();
			if (sys == null)
				return null;
			// A null culture makes ResourceManager use the current UI culture.
			string res = sys.resources.GetString(name, culture);
			if (args != null && args.Length > 0)
				res = String.Format(res, args);
			// When no entry exists and no args are given, the key itself is returned. For example,
			// GetString("FeaturePicker") yields "FeaturePicker".
			if (res == null)
				res = name;
			return res;
		}
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category) : base(category) 
        {
        }

        /// <summary>
        /// The framework passes the category string given to the constructor, and that string is
        /// used as the resource key.
        /// </summary>
        protected override string GetLocalizedString(string value) 
        {
            return SR.GetString(value);
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute 
    {
        private bool loaded = false;

        public LocalizedDescriptionAttribute(string description) : base(description) {
        }

        public override string Description 
        {
            get 
            {
                // The flag makes the lookup run only once. Later reads return the DescriptionValue
                // cached on the first read, which was looked up using the original description
                // text as the key.
                if (!loaded) 
                {
                    loaded = true;
                    DescriptionValue = SR.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
