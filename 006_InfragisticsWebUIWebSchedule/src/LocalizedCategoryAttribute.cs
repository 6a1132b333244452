using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// CategoryAttribute that supports localization of the resource strings
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}

		/// <summary>
		/// This method overrides the base GetLocalizedString to retrieve the localized string for this attribute
		/// </summary>
		/// <param name="value">Untranslated attribute value.</param>
		/// <returns>Localized attribute value.</returns>
		/// <remarks>
		/// <p class="body">
		/// This overridable method is called when the <see cref="CategoryAttribute.Category"/> property is initially
		/// accessed. The implementation can determine the current locale and return the best localized text for the attribute.
		/// </p>
		/// </remarks>		
		protected override string GetLocalizedString(string value)
		{
			// Category text is the resource key; a missing key yields "" rather than the key.
			return SR.GetUncustomizedString((CultureInfo)null, value);
		}
	}	
}
