using System;
using System.ComponentModel;

namespace Infragistics.WebUI.Shared
{
	public enum LicenseStatus
	{
		Unlicensed,
		Licensed,
		Expired
	}

	public enum ProductType
	{
		Control,
		Component
	}

	/// <summary>
	/// The licence record of a product: its key, owner, expiry and status.
	/// </summary>
	public abstract class UltraProductInfoBase
	{
		private string productName;
		private ProductType productType;

		protected UltraProductInfoBase(string productName) : this(productName, ProductType.Control)
		{
		}

		protected UltraProductInfoBase(string productName, ProductType productType)
		{
			this.productName = productName;
			this.productType = productType;
		}

		public string ProductName { get { return productName; } }

		public ProductType ProductType { get { return productType; } }

		protected internal abstract bool IsKeyValid(string key);

		public abstract string Expiration { get; }

		public abstract bool RequiresActivation { get; }

		public abstract LicenseStatus Status { get; }

		public abstract string Key { get; }

		public abstract string CompanyName { get; }

		public abstract string UserName { get; }

		public abstract bool Expired { get; }
	}

	/// <summary>
	/// The licence a control gets from the UltraLicenseProvider.
	/// </summary>
	public class UltraLicense : License
	{
		private string componentName;
		private UltraProductInfoBase productInfo;

		public UltraLicense(string componentName, UltraProductInfoBase productInfo)
		{
			this.componentName = componentName;
			this.productInfo = productInfo;
		}

		public string ComponentName { get { return componentName; } }

		public UltraProductInfoBase ProductInfo { get { return productInfo; } }

		public override string LicenseKey { get { return productInfo.Key; } }

		public override void Dispose()
		{
		}
	}

	/// <summary>
	/// Names the product a licensed control belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class UltraLicenseAttribute : Attribute
	{
		private string componentName;

		public UltraLicenseAttribute(string componentName)
		{
			this.componentName = componentName;
		}

		public string ComponentName { get { return componentName; } }
	}

	/// <summary>
	/// A control that holds the licence it was created with.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	/// <summary>
	/// The licence provider of the controls. No licence key is installed here, so it finds none
	/// and gives no licence, at run time and in the designer alike: LicenseManager.Validate then
	/// refuses the control.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			return null;
		}
	}
}
