using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;

namespace Infragistics.WebUI.WebSchedule 
{
	/// <summary>
	/// Lazily created singleton that looks up names across one or more ResourceManagers in order.
	/// </summary>
	sealed class SR
	{
		// sync access on this object for lazy initialization
		private static SR loader;

		private ResourceManager[] resources;

		/// <summary>
		/// Constructor
		/// </summary>
		private SR(string resourceNames)
		{
			#region split
			// split the resources by ';'
			string[] assemblyOrdinalArray = resourceNames.Split(new char[]{';'});
			#endregion //split
			
			#region size
			// determine size of assemblies
			int size = 0;
			// First pass counts non-empty names so the array has no null entries; e.g. "A;;B"
			// gives size 2.
			foreach (string str in assemblyOrdinalArray)
			{
				if ((str != null) && (str.Length > 0))
				{
					size ++;
				}
			}
			#endregion //size

			// create array of resource managers with size
			this.resources = new ResourceManager[size];
			
			#region assembly
			// get the assembly that this class is defined
			Assembly resourceRefAssembly = this.GetType().Assembly;
			#endregion //assembly
			
			#region populate
			// initialize array of resource managers
			int index	= 0;
			foreach (string str in assemblyOrdinalArray)
			{
				if ((str != null) && (str.Length > 0))
				{
					// Every base name is looked up in this class's own assembly.
					this.resources[index++] = new ResourceManager(str, resourceRefAssembly);
				}
			}
			#endregion //populate
		}

		/// <summary>
		/// Gets the SR object 
		/// </summary>
		private static SR GetLoader()
		{
			// Double-checked lock: the outer test skips locking once built, the inner test stops
			// two threads both constructing.
			if (loader == null)
			{
				Type type = typeof(SR);
				Monitor.Enter(type);
				try 
				{
					if (loader == null)
					{
						loader = new SR("Infragistics.WebUI.WebSchedule.Strings");
					}
				}
				finally 
				{
					Monitor.Exit(type);
				}
			}

			return loader;
		}

		/// <summary>
		/// Retreives the localized string
		/// </summary>
		public static string GetString(string name)
		{
			return GetString((CultureInfo)null, name);
		}

		/// <summary>
		/// Retreives the localized string using the specified arguments to format
		/// </summary>
		public static string GetString(string name, params object[] args)
		{
			return GetString((CultureInfo)null, name, args);
		}

		/// <summary>
		/// Retreives the localized string for the specified culture
		/// </summary>
		public static string GetString(CultureInfo culture, string name)
		{
			return GetString(culture, name, (object[])null);
		}

		/// <summary>
		/// Retreives the localized string for the specified culture using the specified arguments to format
		/// </summary>
		public static string GetString(CultureInfo culture, string name, params object[] args)
		{
			return GetStringHelper(true, culture, name, args);
		}


		/// <summary>
		/// Retreives the string from the resources and formats it with the specified arguments.
		/// </summary>
		private static string GetStringHelper(bool allowCustomizedStrings, CultureInfo culture, string name, params object[] args)
		{
			// get the object
			//
			string resourceString = null;
			// found it?
			if (resourceString == null){
				// allowCustomizedStrings is not read; customized and uncustomized lookups return
				// the same result.
				SR sr = GetLoader();
				if (sr == null)
					return string.Empty;
				// A null culture makes ResourceManager use the current UI culture.
				resourceString = sr.GetString(name, culture);
				// null indicates it could not be found
				if (resourceString == null)
					resourceString = string.Empty;
			}
			// apply args?
			if (args != null && args.Length > 0 && resourceString.Length > 2)
			{
				try{
					resourceString = string.Format((IFormatProvider)null, resourceString, args);
				}catch{
					// do nothing
				}
			}

			return resourceString;
		}

		/// <summary>
		/// Retreives the localized string
		/// </summary>
		private string GetString(string name, CultureInfo culture)
		{
			// iterate through the resources manager array to determine if the string
			// exist
			foreach (ResourceManager resourceManager in resources)
			{
				string resourceString = resourceManager.GetString(name, culture);

				// return if found
				if (resourceString != null)
					return resourceString;
			}

			// otherwise return null
			return null;
		}

		#region GetUncustomizedString

		public static string GetUncustomizedString(string name)
		{
			return GetUncustomizedString((CultureInfo)null, name);
		}

		/// <summary>
		/// Retreives the explicit non-customized string
		/// </summary>
		public static string GetUncustomizedString(string name, params object[] args)
		{
			return GetUncustomizedString((CultureInfo)null, name, args);
		}

		/// <summary>
		/// Retreives the explicit non-customized string
		/// </summary>
		public static string GetUncustomizedString(CultureInfo culture, string name)
		{
			return GetUncustomizedString(culture, name, (object[])null);
		}

		/// <summary>
		/// Retreives the explicit non-customized string
		/// </summary>
		public static string GetUncustomizedString(CultureInfo culture, string name, params object[] args)
		{
			return GetStringHelper(false, culture, name, args);
		}
		#endregion //GetUncustomizedString

		#region GetObject

		/// <summary>
		/// Retreives the locallized object - can be image, .cur, etc.
		/// </summary>
		public static object GetObject(string name)
		{
			return GetObject((CultureInfo)null, name);
		}
		/// <summary>
		/// Retreives the locallized object for the specified culture - can be image, .cur, etc.
		/// </summary>
		public static object GetObject(CultureInfo culture, string name)
		{
			SR sr = GetLoader();
			if (sr == null)
				return null;

			return sr.GetObject(name, culture);
		}

		/// <summary>
		/// Retreives the object
		/// </summary>
		private object GetObject(string name, CultureInfo culture)
		{
			
			// iterate through the resources manager array to determine if the string
			// exist
			foreach (ResourceManager resourceManager in resources)
			{
				object resourceObject = resourceManager.GetObject(name, culture);

				// return if found
				if (resourceObject != null)
					return resourceObject;
			}
			
			// otherwise return null
			return null;
		}
		#endregion //GetObject
	}
}
