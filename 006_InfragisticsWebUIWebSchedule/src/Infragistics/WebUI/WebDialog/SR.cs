using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infragistics.WebUI.WebDialog
{
	/// <summary>
	///    Strongly typed resource class, for looking up localized strings, etc.
	/// </summary>
	internal sealed class SR
	{
		// Lookup methods.
		public static string GetString(string name)
		{
			// The null culture makes the resource manager use the current UI culture.
			return GetString((CultureInfo) null, name);
		}

		public static string GetString(string name, params object[] args)
		{
			return GetString((CultureInfo) null, name, args);
		}

		public static string GetString(CultureInfo culture, string name)
		{
			return GetString(culture, name, null);
		}

		public static string GetString(CultureInfo culture, string name, params object[] args)
		{
			// Every lookup goes through the one lazily created loader.
			SR sr = GetLoader();
			if (sr == null)
				return null;
			// When the key is missing in every culture, this yields null and the fallback below
			// takes over.
			string res = sr.resources.GetString(name, culture);
			// Formatting runs only when arguments are present. A null format string here makes
			// String.Format throw before the fallback to the key is reached.
			if (args != null && args.Length > 0)
				res = String.Format(res, args);

			// An unknown key comes back as the key itself, so callers always get text they can
			// show.
			if (res == null)
			{
				res = name;
			}

			return res;
		}

		// Class implementation
		private static SR loader;

		/// <summary>
		/// Private, so the only instance is the one GetLoader creates.
		/// </summary>
		private SR()
		{
			// This is the name of the embedded resource containing all Strings
			string resourceFileName = "Infragistics.WebUI.WebSchedule.Strings";

			resources = new ResourceManager(resourceFileName, this.GetType().Assembly);
		}

		/// <summary>
		/// Delay-load creation of the resource manager.
		/// </summary>
		private static SR GetLoader()
		{
			// Double-checked creation. The outer test skips the lock once loaded, and the inner
			// test stops two threads that both waited from each building a manager.
			if (loader == null)
			{
				// Use the type as the synchronization object for MT safety
				System.Type type = typeof(SR);

				lock (type)
				{
					if (loader == null)
						loader = new SR();
				}
			}

			return loader;
		}

		// Member variables
		private System.Resources.ResourceManager resources; // Private member data.
	}
	/// <summary>
	///		Base class for resource attributes.
	///	</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		#region Constructors

		/// <summary>
		/// The category string is treated as a resource key and localized on demand through
		/// GetLocalizedString.
		/// </summary>
		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}

		#endregion // Constructors

		#region Properties

		#endregion // Properties

		#region Methods

		#region Protected

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}

		#endregion // Protected

		#endregion // Methods
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		#region Constructors

		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// The resource lookup runs once, on first read. After that the localized text replaces the
		/// key in DescriptionValue, so later reads return it directly.
		/// </summary>
		public override string Description
		{
			get
			{
				if (! this.loaded)
				{
					// The flag is set before the lookup, so a failing lookup is never retried.
					this.loaded = true;
					this.DescriptionValue = SR.GetString(base.Description);
				}

				return base.Description;
			}
		}

		#endregion // Properties

		#region Fields

		private bool loaded;

		#endregion // Fields
	}
}
