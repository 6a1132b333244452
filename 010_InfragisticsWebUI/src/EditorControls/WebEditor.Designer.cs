namespace Infragistics.Web.UI.EditorControls
{
    using System;
    using System.ComponentModel.Design;
    using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.Web.UI;
 
    using System.Web.UI.HtmlControls;



	internal class NullValueStringConverter : System.ComponentModel.StringConverter
	{
		public override object ConvertTo(
			System.ComponentModel.ITypeDescriptorContext context, 
			System.Globalization.CultureInfo culture, 
			object value, 
			Type destinationType
			)
		{
			if (destinationType == typeof(String))
			{
				if (null == value)
					return string.Empty;

				if (value is DateTime)
				{
					if (DateTime.MinValue.Equals(value))
						return string.Empty;
				}
				else if (value is Double)
				{
					if (Double.IsNaN((Double)value))
						return string.Empty;
				}
				else if (value is Single)
				{
					if (Single.IsNaN((Single)value))
						return string.Empty;
				}
				else if (value is string)
				{
					if (((string)value).Equals("NaN"))
						return string.Empty;

					// also return empty string for minvalue dates
					if (DateTime.MinValue.Equals(value))
						return string.Empty;
				}
				else if (value is DBNull)
				{
					return string.Empty;
				}
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

    #region SliderAssemblyRef Class
    internal class SliderAssemblyRef
    {
        //web slider
        internal const string SliderTypeName = "Infragistics.Web.UI.WebSlider";
        internal const string SliderBehavior = "igSlider.js";
        internal const string SliderFolder = "Infragistics.Web.UI.EditorControls.WebSlider.js";
        internal const string SliderFolder_release = "Infragistics.Web.UI.EditorControls.WebSlider.js_obf";
    }
    #endregion SliderAssemblyRef Class
}
