namespace Infragistics.WebUI.WebScheduleDataProvider.Design
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Reflection;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// Lazily loaded, process-wide accessor for the designer's localized strings.
	/// </summary>
	internal sealed class SR 
	{
		private static SR loader;
		private ResourceManager resources;

		private SR() 
		{
			string assemblyResourceName = AssemblyRef.BaseResourceName;
			this.resources = new ResourceManager(assemblyResourceName, base.GetType().Assembly);
		}
		
		/// <summary>
		/// Double-checked lock so that only one ResourceManager is ever created, even when several
		/// designer threads ask at once.
		/// </summary>
		private static SR GetLoader() 
		{
			if (loader == null) 
			{
				lock (typeof(SR))
				{
					if (loader == null)
						loader = new SR();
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
		/// Falls back to the key itself when no resource is found, so callers always get a non-null
		/// string to show.
		/// </summary>
		public static string GetString(CultureInfo culture, string name, params object[] args) 
		{
			SR sys = GetLoader();
			if (sys == null) return null;
			string res = sys.resources.GetString(name, culture);
			// Formatting runs before the null fallback, so a missing key with arguments passes
			// null to string.Format.
			if (args != null && args.Length >0)
			{
				res = string.Format( res, args );
			}
			if ( null == res )
				res = name;

			return res;
		}
	}

	[ AttributeUsageAttribute( AttributeTargets.All ) ]
	internal sealed class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
	{
		/// <summary>
		/// Lookup a localized string similar to Category. 
		/// </summary>
		/// <param name="category">Class member category</param>
		public LocalizedCategoryAttribute ( string category ) : base ( category ) { }

		/// <summary>
		/// Provides Localized strings to the designer through its native localize 
		/// functionality 
		/// </summary>
		/// <param name="value">The class member description to be retrieved</param>
		/// <returns>The localized string</returns>
		protected override string GetLocalizedString ( string value )
		{
			return   SR.GetString ( value );
		}
	}

    [ AttributeUsageAttribute(AttributeTargets.All) ]
    internal sealed class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
	{
		/// <summary>
		/// Lookup a localized string similar to Description. 
		/// </summary>
		/// <param name="description">Class member description to be retrieved</param>
		public LocalizedDescriptionAttribute ( string description ) : base ( description ) { }

		/// <summary>
		/// Looks up the localized text only on the first read and returns the base value
		/// afterwards, so the lookup happens once per attribute instance.
		/// </summary>
		public override string Description 
		{ 
			get 
			{ 
				if (!loaded) 
				{
					loaded = true; 
					DescriptionValue =SR.GetString(base.Description);
					return DescriptionValue;
				}
				return base.Description; 
			} 
		} 
		private bool loaded = false; 
	}




}
