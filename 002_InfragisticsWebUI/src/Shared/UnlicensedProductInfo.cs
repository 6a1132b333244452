using System.ComponentModel;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// An internal license type that is used when a control is used in design-time and the product 
	/// has not been licensed.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)] 
    public sealed class UnlicensedProductInfo : UltraProductInfoBase
    {
		/// <summary>
		/// Initializes a new instance of <see cref="UnlicensedProductInfo"/>
		/// </summary>
		/// <param name="productName">The name of the product</param>
        public UnlicensedProductInfo( string productName ) : base( productName ) { }
		/// <summary>
		/// Initializes a new instance of <see cref="UnlicensedProductInfo"/>
		/// </summary>
		/// <param name="productName">The name of the product</param>
		/// <param name="productType">The type of the product</param>
        public UnlicensedProductInfo( string productName, ProductType productType ) : base( productName, productType ) { }

        #region Base class overrides

        /// <summary>
        /// The key this type accepts is the empty string; every override below reports a licensed,
        /// non-expiring, activation-free record with empty key, company and user.
        /// </summary>
        private string key = string.Empty;

        /// <summary>
        /// Determines if the <paramref name="key"/> is valid for this product.
        /// </summary>
        protected override internal bool IsKeyValid(string key)
        {
            // A null key is accepted as well as the empty string, so callers that pass no key and
            // callers that pass the stored key both validate; any other key is rejected.
            return key == null || key == this.key;
        }
		/// <summary>
		/// Returns the expiration of the license. 
		/// </summary>
		public override string Expiration { get { return "N/A"; } }
		/// <summary>
		/// Returns a boolean value indicating whether the license requires activation
		/// </summary>
		public override bool RequiresActivation { get { return false; } }
		/// <summary>
		/// Returns the status of the license.
		/// </summary>
		public override LicenseStatus Status { get { return LicenseStatus.Licensed; } }
		/// <summary>
		/// Returns the license key. Returns string.Empty for this class.
		/// </summary>
		public override string Key { get { return string.Empty; } }
		/// <summary>
		/// Returns the name of the company that owns the license. Returns string.Empty for this class.
		/// </summary>
		public override string CompanyName { get { return string.Empty; } }
		/// <summary>
		/// Returns the name of the user who owns the license. Returns string.Empty for this class.
		/// </summary>
		public override string UserName { get { return string.Empty; } }
		/// <summary>
		/// Returns a boolean value indicating whether the license is expired.
		/// </summary>
		public override bool Expired { get { return false; } }

        #endregion Base class overrides
    }
}
