/*
 * Supplies a property-grid category whose text is treated as a key and looked up through SR.
 */
using System;
using System.ComponentModel;
namespace Infragistics.Web.UI.Design
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category)
            : base(category)
        {
            
        }
        /// <summary>
        /// SR never returns null, so an unknown key yields an empty category rather than the raw
        /// key.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return SR.GetString(value);
        }

    }
}
