using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Infragistics.WebUI.WebSchedule
{	
	/// <summary>
	/// DescriptionAttribute that supports localization of the resource strings
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool loaded;		
	
		/// <summary>
		/// Constructor
		/// </summary>
		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}

		/// <summary>
		/// Gets the description, replacing the resource key with its localized string on first access.
		/// </summary>
		public override string Description
		{
			get
			{
				if (!loaded)
				{
					// Set before lookup, so the key is replaced once only, even if the lookup
					// returns "".
					loaded = true;
					this.DescriptionValue = SR.GetUncustomizedString((CultureInfo)null, base.Description);
				}
				return base.Description;
			}
		}
	}	
}
