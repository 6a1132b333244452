/*
 * Two design-time attributes treat their constructor text as a resource key and resolve it through
 * SR.GetString: the category when the base class asks for localization, the description lazily on
 * first read.
 */
namespace Infragistics.Web.UI.jQuery.Design {
	using System;
	using System.ComponentModel;

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute {
		public LocalizedCategoryAttribute(string category)
			: base(category) {
		}
		protected override string GetLocalizedString(string value) {
			return SR.GetString(value);
		}

	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute {
		private bool loaded = false;

		public LocalizedDescriptionAttribute(string description)
			: base(description) {
		}

		public override string Description {
			get {
				// The first read replaces the key with its resolved text, so later reads return
				// that text without another lookup.
				if (!loaded) {
					loaded = true;
					this.DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}
