/*
 * Marks a member with a description whose text is a resource key. On first read, the key is
 * swapped for the localized string from SR.
 */
namespace Infragistics.UltraGauge.Design {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// LocalizedDescriptionAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple=false, Inherited=true)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute {
        private bool loaded;

        /// <summary>
        /// LocalizedDescriptionAttribute
        /// </summary>
        public LocalizedDescriptionAttribute(string description) : base(description) {
        }

        /// <summary>
        /// LocalizedDescriptionAttribute
        /// </summary>
        public override string Description {
            get {
                if (!this.loaded) {
                    // The flag is set before the lookup because Description is read again just
                    // below. With the flag already set, that inner read returns the raw key
                    // instead of recursing.
                    this.loaded = true;
					this.DescriptionValue = SR.GetString (Description);
                }
                return base.Description;
            }
        }
    }
}
