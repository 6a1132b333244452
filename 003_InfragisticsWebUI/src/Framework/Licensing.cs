using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Names the component that a licence covers.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class UltraLicenseAttribute : Attribute
	{
		private string _componentName;

		public UltraLicenseAttribute(string componentName)
		{
			_componentName = componentName;
		}

		public string ComponentName
		{
			get { return _componentName; }
		}
	}

	/// <summary>
	/// The licence of a component.
	/// </summary>
	public abstract class UltraLicense : License
	{
		public abstract string ComponentName { get; }
	}

	/// <summary>
	/// A component that keeps the licence it was given.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	/// <summary>
	/// Looks up the licence key of a component. No key is installed here, so it finds none and
	/// gives no licence.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// The licence of the component: none, as no key is found.
		/// </summary>
		public static UltraLicense GetLicense(object component)
		{
			return null;
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions)
				throw new LicenseException(type, instance);
			return null;
		}
	}
}
