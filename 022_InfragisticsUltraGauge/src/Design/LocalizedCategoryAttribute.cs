/*
 * Marks a member with a category whose text is a resource key. That key is replaced by the string
 * SR returns for it.
 */
namespace Infragistics.UltraGauge.Design {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// LocalizedCategoryAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute 
	{
        /// <summary>
        /// LocalizedCategoryAttribute
        /// </summary>
        public LocalizedCategoryAttribute(string category) : base(category) {
        }

        /// <summary>
        /// GetLocalizedString
        /// </summary>
        protected override string GetLocalizedString(string value) 
		{
            // CategoryAttribute calls this with the constructor's text. If it returns null, that
            // text is kept.
            return Infragistics.UltraGauge.Design.SR.GetString (value);
        }
    }
}
