#region Using Directives

using System;
using System.Drawing;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

using System.ComponentModel;
using System.Text;
using System.Globalization;

#endregion //Using Directives

namespace Infragistics.Web.UI.EditorControls
{
	#region WebCurrencyEditor
	/// <summary>
	/// Represents a server control that provides a text box which accepts data according to a specific format.
	/// </summary>	
	/// <remarks>
	/// <p class="body"></p>
	/// <p class="body"><b>Tag prefix:</b> The tag prefix used in the sample code shown below is "ig". Add the following line of code after the Page directive (first line) in the .aspx file
	/// <br/><b>VB-</b>
	/// &lt;%@ Register TagPrefix="ig" Namespace="Infragistics.Web.UI.EditorControls" Assembly="Ixnelia.Web.v17.2" %&gt;<br/>
	///	<b>C#-</b>
	/// &lt;%@ Register TagPrefix="ig" Namespace="Infragistics.Web.UI.EditorControls" Assembly="Ixnelia.Web.v17.2" %&gt;
	/// </p>
	/// <p class="body"><b>Assembly</b>: Ixnelia.Web.v17.2 (in Ixnelia.Web.v17.2.dll)</p>
	/// <p class="body"><b>Namespace</b>: Infragistics.Web.UI.EditorControls</p>
	/// <p class="body"></p>
	/// <p class="body">The currency editor provides an editing surface for working with currencies in an application. Currency formatting is retrieved from the <b>System.Threading.Thread.CurrentThread.CurrentCulture</b> property.</p>	
	/// <p class="body">The currency editor supports spin buttons and dropdown lists that contain item values.  Custom images can also be specified for buttons and highlighted button states.  
	/// For more information, refer to the <b><span name="RootTopicLink"><a href="4d1b9629-e53c-4113-8fbf-4cae010bcb0b.htm">
	/// Button Types, States and Images</a></span></b> help topic.</p>
	/// </remarks>
	/// <seealso cref="WebMaskEditor"/>
	/// <seealso cref="WebDateTimeEditor"/>
	/// <seealso cref="WebNumericEditor"/>
	/// <seealso cref="WebTextEditor"/>
    [ToolboxData( "<{0}:WebCurrencyEditor runat=\"server\"></{0}:WebCurrencyEditor>" ),  ToolboxBitmap(typeof(WebCurrencyEditor), "WebCurrencyEditor.png") ]
    [Infragistics.Web.UI.Framework.UltraLicense("WebCurrencyEditor")]
	public class WebCurrencyEditor : WebNumericEditor
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WebCurrencyEditor"/> class. 
		/// </summary>
		public WebCurrencyEditor() : base()
        {
			// 5 selects the WebCurrencyEditor client type and the numeric invalid-value path in
			// the run bot.
			this._editType = 5; //WebTextEditorTypes.WebCurrencyEditor
        }

		#endregion //Constructor

		#region Base Class Overrides

		#region MinDecimalPlaces

		
		/// <summary>
		/// Gets or sets the minimum number of decimal places.
		/// </summary>
		[ DefaultValue(null), LocalizedDescription("LD_CurrencyEditor_MinDecimalPlaces") ]
		public override Nullable<Int32> MinDecimalPlaces { 
			get 
			{ 
				// Reads view state directly, so an unset value returns null rather than an
				// inherited default; setting still goes through the base.
				object val = this.ViewState[ MinimumDecimalsID ];

				if ( val is int )
					return (int)val;

				return null;
			}

			set
			{ 
				base.MinDecimalPlaces = value;
			}
		}

		#endregion //MinDecimalPlaces
		
		#region GetTxt

        /// <summary>
        /// Creates the string representation of value.
        /// </summary>
        /// <param name="val">The value which should converted to string.</param> 
		protected override string GetTxt( Object val )
		{
            NumberFormatInfo info;

            // You can set the Culture property directly so use the Info.
            info = NumberFormat;
		    
		    // Culture currency settings are used, with fallbacks for any that are null; a missing
		    // symbol also forces 2 decimals.
		    int currentDecimals = info.CurrencyDecimalDigits;

		    string digitSymbol = info.CurrencySymbol;

		    if(digitSymbol == null)
		    {
			    digitSymbol = "$";
			    currentDecimals = 2;
		    }

            string decimalSeparator = info.CurrencyDecimalSeparator;

            if(decimalSeparator == null)
                decimalSeparator = ".";

		    string groupSeparator = info.CurrencyGroupSeparator;
		    string negative = info.NegativeSign;

		    if(groupSeparator == null)
			    groupSeparator = ",";

		    int[] groupSizes = info.CurrencyGroupSizes;

		    if(groupSizes == null || groupSizes.Length == 0)
			    groupSizes = new int[] { 3 };

		    // A MaxDecimalPlaces of 0 or more overrides the culture's currency decimal count.
		    int specifiedDecimals = this.MaxDecimalPlaces.HasValue ? this.MaxDecimalPlaces.Value : -1; 

		    if(specifiedDecimals >= 0)
			    currentDecimals = specifiedDecimals;

		    StringBuilder numberString = NumberToString( val, currentDecimals, decimalSeparator );

		    if(numberString == null)
			    return string.Empty;
		     
		    // endOfInteger is read after NumberToString and is treated as the index just past the
		    // integer digits; it is moved back one when the leading minus is removed.
		    int intLoc = this.endOfInteger;

		    bool isNegative = numberString.Length > 0 && numberString[0] == GetMinus();

		    if(isNegative)
		    {
			    numberString.Remove(0, 1);
			    intLoc--;
		    }

		    int groupLoc = groupSizes[0];
		    int groupIndex = 0;
		    int groupCount = groupLoc; 

		    if(groupLoc > 0)
		    {
			    // Walks left from the end of the integer part and inserts a separator every group
			    // size. CurrencyGroupSizes follow the .NET rule: the last size repeats, and a 0
			    // stops grouping. For example [3] formats 1234567 as 1,234,567, and [3,2] formats
			    // it as 12,34,567.
			    while(--intLoc > 0)
			    {
				    if(--groupCount == 0)
				    {
					    numberString.Insert(intLoc, groupSeparator);
					    groupIndex++;

					    if(groupIndex < groupSizes.Length)
					    {
						    if(groupSizes[groupIndex] > 0)
							    groupLoc = groupSizes[groupIndex];
						    else
							    groupIndex = 1000;
					    }

					    groupCount = groupLoc;

					    if(groupCount < 1)
						    break;
				    }
			    }
		    }

		    string formatValue = string.Empty;

		    if(isNegative)
		    {
                // The templates follow the .NET CurrencyNegativePattern numbering, with '$' for
                // the symbol and 'n' for the number. Pattern 0 and any unknown value fall to
                // "($n)".
                switch (info.CurrencyNegativePattern)
			    {
				    case 1: formatValue = "-$n"; break;
				    case 2: formatValue = "$-n"; break;
				    case 3: formatValue = "$n-";break;
				    case 4: formatValue = "(n$)"; break;
				    case 5: formatValue = "-n$";break;
				    case 6: formatValue = "n-$";break;
				    case 7: formatValue = "n$-";break;
				    case 8: formatValue = "-n $";break;
				    case 9: formatValue = "-$ n";break;
				    case 10: formatValue = "n $-";break;
				    case 11: formatValue = "$ n-";break;
				    case 12: formatValue = "$ -n";break;
				    case 13: formatValue = "n- $";break;
				    case 14: formatValue = "($ n)";break;
				    case 15: formatValue = "(n $)";break;
				    default: formatValue = "($n)";break;
				    }

				    // The '-' in the template is replaced by the culture's negative sign before n
				    // is substituted, so digits are never affected.
				    if(negative != null && negative.Length > 0)
					    formatValue = formatValue.Replace("-", negative);
		    }
		    else
		    {
			    switch (info.CurrencyPositivePattern)
			    {
				    case 1: formatValue = "n$";break;
				    case 2: formatValue = "$ n"; break;
				    case 3: formatValue = "n $"; break;
				    default: formatValue = "$n"; break;
				    }
		    }

		    // n is replaced before $, so a currency symbol that contains the letter n is left
		    // intact.
		    return formatValue.Replace("n", numberString.ToString()).Replace("$", digitSymbol);
		}
		#endregion //GetTxt

		#endregion //Base Class Overrides
	}
	#endregion //WebCurrencyEditor
}
