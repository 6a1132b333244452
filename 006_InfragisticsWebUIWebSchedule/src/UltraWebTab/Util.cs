using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using System.Data;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    #region LocalizedCategoryAttribute CLASS

    /// <summary>
	/// A localized version of the CategoryAttribute object.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedCategoryAttribute"/> class.
		/// </summary>
		/// <param name="category"></param>
		public LocalizedCategoryAttribute( string category ) : base( category ) { }
		/// <summary>
		/// Override of <see cref="CategoryAttribute.GetLocalizedString"/>
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected override string GetLocalizedString(string value) 
		{
            // The category name given to the attribute is used as the resource key.
            return SR.GetString(value);
		}
	}
    #endregion

    #region LocalizedDescriptionAttribute CLASS

    /// <summary>
	/// A localized version of the DescriptionAttribute object.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		bool hasLoaded = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalizedDescriptionAttribute"/> class.
		/// </summary>
		/// <param name="description"></param>
		public LocalizedDescriptionAttribute( string description ) : base( description ) { }

		/// <summary>
		/// Override of DescriptionAttribute Description.
		/// </summary>
		public override string Description
		{
			get
			{
				// The description is looked up only on first read, then cached in
				// DescriptionValue; base.Description holds the key until then.
				if ( this.hasLoaded == false )
				{
                    // The resource key passed to the constructor is replaced by the localized
                    // text; if the key has no resource, the result is null.
                    DescriptionValue = SR.GetString(base.Description); 
					this.hasLoaded = true;
				}

				return base.Description;
			}
		}
	}
	#endregion
}
