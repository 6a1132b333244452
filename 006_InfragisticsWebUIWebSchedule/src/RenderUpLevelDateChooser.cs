/*
 * Renders the up-level HTML for a date chooser: a one-row table holding a text input and a
 * drop-down image, a container div wrapping the calendar panel, and a client script call that
 * starts the control in the browser. VisitObjects is the entry point; it calls InitStyles when
 * needed, writes the table, then RenderCalendar and RenderInitScript. Fields pass state between
 * these steps. InitStyles sets the hover flag and CSS, the input pass sets dynamicTitle, and the
 * image pass sets hoverCssName. The init script reads those values, so it must be built after the
 * table has been written.
 */
using System;
using Infragistics.WebUI.Shared;
using System.Text;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Performs rendering output of DateChooser for UpLevel clients.
	/// </summary>
	internal class RenderUpLevelDateChooser : Infragistics.WebUI.WebDropDown.ComboRendererBase
	{
		#region Members
		
		/// <summary>
		/// Owning control; its properties drive every piece of markup and script written here.
		/// </summary>
		WebDateChooser dateChooser;
		/// <summary>
		/// True when the drop button's hover style yields CSS outside design mode; it decides
		/// whether the generated classes rp.Name+"0" and rp.Name+"1" are used and whether the style
		/// block is written.
		/// </summary>
		internal bool	hoverStyle;
		/// <summary>
		/// Refreshed from the control at the start of each VisitObjects call.
		/// </summary>
		private bool IsDesign	= false;
		/// <summary>
		/// CSS text of the drop button's hover style, written into the rp.Name+"1" rule by
		/// AppendStyles; null when cssStrings supplies the classes.
		/// </summary>
		private string	hoverStyleStr;
		/// <summary>
		/// Hover class written on the image; RenderComboProps passes it to the client, so it is
		/// only current after VisitObjects has written the image.
		/// </summary>
		private string	hoverCssName = "";
		
		/// <summary>
		/// Merged outer-table style built by InitStyles; kept between renders and rebuilt only when
		/// null or in design mode.
		/// </summary>
		internal Style	controlStyle;
		/// <summary>
		/// Whether a height is known; when false the table gets a computed height. A "height" key
		/// in the CssStyle attributes also sets it.
		/// </summary>
		private bool hasHeight	= false;
		#endregion

		/// <summary>
		/// Pixel border width used for the default table height (20 + 2 × border) and for the
		/// design-time input width.
		/// </summary>
		private int borderWidth = 1;

		/// <summary>
		/// Tooltip containing the "[value]" placeholder, sent as the last slot of the client events
		/// array; reset on every non-design render.
		/// </summary>
		private string dynamicTitle = "";

		#region Constructor
		
		/// <summary>
		/// Initializes new instance of RenderUpLevelDateChooser class.
		/// </summary>
		/// <param name="dateChooser">Object delegate.</param>
		public RenderUpLevelDateChooser(WebDateChooser dateChooser) : base (dateChooser.DropDown.rp)
		{
			this.dateChooser = dateChooser;
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Rebuilds controlStyle from the control's style, then fills in defaults only when no
		/// cssStrings are supplied. Each default applies only while no CssClass is set, so a
		/// stylesheet can take over.
		/// </summary>
		internal void InitStyles()
		{
			if (controlStyle == null)
				controlStyle = new Style(false);
			else
				controlStyle.Reset();
	
			// Width and height are overwritten after the copy with the control's computed sizes.
			controlStyle.CopyFrom(dateChooser.ControlStyle);
			controlStyle.Width = dateChooser.WidthOfControl;
            controlStyle.Height = dateChooser.HeightOfControl;
			borderWidth = 1;

			hasHeight = !controlStyle.Height.IsEmpty;
			if (dateChooser.cssStrings == null)
			{
				hoverStyleStr = writeStyles(dateChooser.DropButton.HoverStyle, "");
				// Style strings of four characters or fewer count as no hover style unless a hover
				// CssClass is set.
				hoverStyle =  !IsDesign && (hoverStyleStr.Length > 4 || dateChooser.DropButton.HoverStyle.CssClass.Length > 0);
				
				Infragistics.WebUI.WebControls.ClientMachine c = dateChooser.calendar.Client;
				
				string cssClass = dateChooser.CssClass;
				bool bIsXP = c.IsXP;
				bool bIsOP = c.IsOpera;
				
				// treat border width of 0 as a specified border width
				if (controlStyle.BorderWidth.IsEmpty == false && controlStyle.BorderWidth.Value == 0)
				{
					controlStyle.BorderStyle = BorderStyle.None;
				}
				
				// Without a class, the default border is Solid for IsXP or IsOpera clients and
				// Inset otherwise.
				if ( controlStyle.BorderStyle == BorderStyle.NotSet && cssClass.Length==0 )
				{
					controlStyle.BorderStyle = bIsXP | bIsOP ? BorderStyle.Solid : BorderStyle.Inset;
				}
								
				if (controlStyle.BorderStyle==BorderStyle.NotSet && cssClass.Length==0)
				{
					if (controlStyle.BorderWidth.Value > 0)
						controlStyle.BorderStyle = BorderStyle.Solid;
				}
	
				// A default border color is applied only for IsXP or IsOpera clients that have no
				// color and no class.
				if ( bIsXP || bIsOP )
				{
					if ( controlStyle.BorderColor.IsEmpty && cssClass.Length==0 )
						controlStyle.BorderColor = bIsXP ? Color.FromArgb(127,157,185) : Color.FromArgb(185,185,200);
				}
				
				// Background falls back from the edit style to the control style and then to
				// White. For example, a transparent edit color, an empty control color and no
				// class give White; with a class it stays empty.
				Color backColor = dateChooser.EditStyle.BackColor;
				if ( backColor.IsEmpty || backColor.Equals(Color.Transparent) )
				{
					backColor = controlStyle.BackColor;			
					if ( backColor.IsEmpty || backColor.Equals(Color.Transparent) )
					{
						if (cssClass.Length==0)
							backColor = Color.White;			
					}
				}
	
				controlStyle.BackColor = backColor;
				
				// A visible border without a class defaults to 1px. borderWidth then takes the
				// style value, so a 3px border gives a default table height of 26px.
				if (controlStyle.BorderStyle != BorderStyle.None)
				{
					if (controlStyle.BorderWidth.IsEmpty && cssClass.Length == 0)
						controlStyle.BorderWidth = Unit.Pixel(1);
					borderWidth = (int)controlStyle.BorderWidth.Value;
				}
			}
			else
			{
				// With cssStrings the hover logic is off and borderWidth stays 1.
				hoverStyleStr = null;
				hoverStyle = false;
			}
			
			// The 120px default width applies in both branches.
			if (controlStyle.Width.IsEmpty)
				controlStyle.Width = Unit.Pixel(120);
		}

		/// <summary>
		/// Writes a date as a client array [year,month,day], with the month 1-based as in DateTime,
		/// or as the literal null for DateTime.MinValue.
		/// </summary>
		private void AppendDate(StringBuilder	s, DateTime date)
		{
			DateTime minVal = DateTime.MinValue;
			if (minVal.Equals(date) )
			{
				s.Append("null");
			}
			else
			{
				s.Append('[').Append(date.Year).Append(',').Append(date.Month).Append(',').Append(date.Day).Append(']');
			}
		}
		
		/// <summary>
		/// Appends the date-specific tail of the combo array, each item after a comma: value, min
		/// date, max date, null label, format as an int, allow-null, auto-postback on change, and
		/// tab index.
		/// </summary>
		private void AppendExtraPropsToArray(StringBuilder	s)
		{
			DateTime dt;
			s.Append(",");
			dt = dateChooser.ValueAsDate();
			AppendDate(s, dt); 
			
			dt = dateChooser.MinDate; 
			s.Append(","); 
			AppendDate(s, dt); 
			
			dt = dateChooser.MaxDate;
			s.Append(",");
			// A max date of 9999-12-31 is sent as null, the same as an unset date.
			if(dt.Year==9999 && dt.Month==12 && dt.Day==31)		// regardless of locale set to minval
				dt = DateTime.MinValue;
			AppendDate(s, dt);
			s.Append(",\"").Append(dateChooser.NullDateLabel).Append("\"");
			s.Append(",").Append((int)dateChooser.Format);
			s.Append(",").Append(dateChooser.AllowNull ? "true" : "false");
			s.Append(",").Append(dateChooser.AutoPostBack.ValueChanged ? "true" : "false");
			// Sends the TabIndex when keyboard navigation is enabled, and -1 otherwise.
			s.Append(",").Append(dateChooser.EnableKeyboardNavigation ? dateChooser.TabIndex : (short)-1);
		}
		
		/// <summary>
		/// Builds a client array from the control's culture: day names, abbreviated day names,
		/// month names and abbreviated month names, then six quoted patterns. The client reads
		/// these by position, so ShortDatePattern fills both the fifth and the eighth slot.
		/// </summary>
		private string RenderDateFormatInfoProps()
		{
			System.Globalization.DateTimeFormatInfo dateInfo = dateChooser.Culture.DateTimeFormat;
			StringBuilder s = new StringBuilder();
			s.Append('[');
			s.Append(RenderStringArray(dateInfo.DayNames));
			s.Append(',');
			s.Append(RenderStringArray(dateInfo.AbbreviatedDayNames));
			s.Append(',');
			s.Append(RenderStringArray(dateInfo.MonthNames));
			s.Append(',');
			s.Append(RenderStringArray(dateInfo.AbbreviatedMonthNames));
			s.Append(',');
			ReplaceDoubleQuot(s, dateInfo.ShortDatePattern).Append(',');
			ReplaceDoubleQuot(s, dateInfo.LongDatePattern).Append(',');
			ReplaceDoubleQuot(s, dateInfo.DateSeparator).Append(',');
			ReplaceDoubleQuot(s, dateInfo.ShortDatePattern).Append(',');
			ReplaceDoubleQuot(s, dateInfo.MonthDayPattern).Append(',');
			ReplaceDoubleQuot(s, dateInfo.YearMonthPattern);
			s.Append(']');
			return s.ToString();
		}
		
			
		/// <summary>
		/// Writes each entry quoted and comma-separated; an empty array gives "[]". The month
		/// arrays from DateTimeFormatInfo have 13 entries, the last usually empty, which is
		/// rendered as "".
		/// </summary>
		private string RenderStringArray(string[] array)
		{
			StringBuilder	s = new StringBuilder();
			s.Append('[');
			for(int i = 0; i < array.Length; i++)
			{
				ReplaceDoubleQuot(s, array[i]);
				if (i < array.Length - 1)
					s.Append(',');
			}
			s.Append(']');
			return s.ToString();
		}

		/// <summary>
		/// Eleven handler strings in fixed order, followed by dynamicTitle; this must run after the
		/// input pass of VisitObjects has set that field.
		/// </summary>
		private string RenderClientSideEvents()
		{
			StringBuilder s = new StringBuilder();
			WebDateChooserClientSideEvents args = dateChooser.ClientSideEvents;
			s.Append('[');
			FilterQuot(s, args.InitializeDateChooser).Append(',');
			FilterQuot(s, args.BeforeDropDown).Append(',');
			FilterQuot(s, args.AfterDropDown).Append(',');
			FilterQuot(s, args.BeforeCloseUp).Append(',');
			FilterQuot(s, args.AfterCloseUp).Append(',');
			FilterQuot(s, args.EditKeyDown).Append(',');
			FilterQuot(s, args.EditKeyUp).Append(',');
			FilterQuot(s, args.ValueChanged).Append(',');
			FilterQuot(s, args.TextChanged).Append(',');
			FilterQuot(s, args.OnBlur).Append(',');
			FilterQuot(s, args.InvalidDateEntered).Append(',');
			FilterQuot(s, dynamicTitle);
			s.Append(']');
			return s.ToString();
		}

		/// <summary>
		/// Writes a quoted, trimmed value with embedded double quotes turned into &amp;quot;; an
		/// empty or all-blank value gives "".
		/// </summary>
		private StringBuilder	FilterQuot(StringBuilder str, string val)
		{
			str.Append('"');
			if (val.Length > 0)
			{
				val = val.Trim().Replace("\"", "&quot;");
				if (val.Length > 0)
					str.Append(val);
			}
			str.Append('"');
			return str;
		}

		/// <summary>
		/// Same as FilterQuot except embedded double quotes become single quotes.
		/// </summary>
		private StringBuilder	ReplaceDoubleQuot(StringBuilder str, string val)
		{
			str.Append('"');
			if (val.Length > 0)
			{
				val = val.Trim().Replace("\"", "'");
				if (val.Length > 0)
					str.Append(val);
			}
			str.Append('"');
			return str;
		}

        /// <summary>
        /// Whether default button images may be named by embedded resource; set in VisitObjects and
        /// read again by RenderComboProps.
        /// </summary>
        private bool canUseEmbedImages = true;

		#endregion
		
		#region Rendering

		/// <summary>
		/// Output order: hidden fields and the style block (not in design), the table with input
		/// and image, the calendar container, then the init script (not in design).
		/// </summary>
		public override void VisitObjects(HtmlTextWriter o)
		{
			IsDesign = dateChooser.IsDesign;
			// In design mode styles are rebuilt on every render so designer edits show; otherwise
			// only on the first render.
			if (controlStyle == null || IsDesign)
				InitStyles();

			bool renderCalendar = true;
			bool renderCalendarAfter = false;
			if (IsDesign)
			{
				// Once ShowDropDown sets the design-time flag on rp, it stays set for later
				// renders.
				if(dateChooser.ShowDropDown)
					rp._showDesignTimeDropDown = true;
				if (!rp._showDesignTimeDropDown)
					renderCalendar = false;
			}
			
			string	imagePath;
			
			imagePath = dateChooser.Enabled0
				? rp.DropButton.ImageUrl1
				: rp.DropButton.ImageUrlDisabled;

			// We don't want to render our out-dated embedded image if we are using the app style sheet.
			this.canUseEmbedImages = true;
			if (this.dateChooser.IsAppStyling)
				this.canUseEmbedImages = false;

            // Embedded images are allowed only without app styling, with an empty or default image
            // directory, and with no script directory defined in config.
            this.canUseEmbedImages = this.canUseEmbedImages && (dateChooser.ImageDirectory.Length == 0 ||
                                "/ig_common/images/".Equals(dateChooser.ImageDirectory) )
                                && !Infragistics.WebUI.Shared.Util.ClientScript.IsScriptDirectoryDefinedInConfig(dateChooser);

			if (imagePath.Length == 0 && this.canUseEmbedImages)
				imagePath = "Infragistics.WebUI.WebSchedule.DateChooser.Res.igsch_xpblueup.gif";

			// When the control is disabled and has no disabled image, it falls back to the enabled
			// image and then to the bare default file name.
			if (imagePath.Length == 0)
			{
				imagePath = rp.DropButton.ImageUrl1;
				if (imagePath.Length == 0)
					imagePath = "igsch_xpblueup.gif";
			}

			if (!IsDesign)
			{
				if (dateChooser.Calendar != null)
					dateChooser.Calendar.RenderField(this.o);
				writeHiddenDataField();
				RenderStyleClasses();
			}

			w("<table id='");
			w(rp.Name);
            w("' cellpadding=\"0\" cellspacing=\"0\"");
			
			string	cssClass = "";
			bool	usedStyle = false, hasWidth = false;
			// The style attribute is left open here so that later pieces can append to it; it is
			// closed at the font-size step.
			if(dateChooser.cssStrings != null)
			{
				cssClass = dateChooser.cssStrings[0];
				Unit w = controlStyle.Width;
				if (!w.IsEmpty)
				{
					usedStyle = true;
					this.w(" style=\"width:");
					this.w(w.ToString());
					this.w(";");
				}
			}
			else
			{
				cssClass = dateChooser.CssClass;
				usedStyle = true;
				this.w(" style=\"");
				this.w(writeStyles(controlStyle));
			}
			
			if(dateChooser.Attributes.CssStyle != null)
			{
				foreach (string key in dateChooser.Attributes.CssStyle.Keys )
				{
					if (!usedStyle)
					{
						this.w(" style=\"");
						usedStyle = true;
					}

					if (key.ToLower(CultureInfo.InvariantCulture) == "height")
						hasHeight = true;

					this.w( key );
					this.w( ":" );
					this.w( dateChooser.Attributes.CssStyle[ key ] );
					this.w( ";" );						
				}
			}

			// Default height is 20 + 2 × borderWidth, so a 1px border gives 22px.
			if (!hasHeight)
			{
				if (!usedStyle)
					this.w(" style=\"");
				usedStyle = true;
				this.w("height:");

				int h = 20 + borderWidth * 2;
				this.w(h.ToString());
				this.w("px;");
			}

			// Adds font-size:1px and closes the style attribute, whether or not one was opened
			// above.
			if (usedStyle)
				this.w("font-size:1px;\"");
			else
				this.w(" style=\"font-size:1px\"");

			if (cssClass.Length > 0)
			{
				this.w(" class=\"");
				this.w(cssClass);
				this.w("\"");
			}

			AttributeCollection attributes = dateChooser.Attributes;
			if (attributes != null)
			{
				foreach (string key in attributes.Keys)
				{
					// All other attributes are copied verbatim; style was already merged into the
					// style attribute.
					if (!key.ToUpper(CultureInfo.InvariantCulture).Equals("STYLE"))
					{
						this.w(" ");
						this.w(key);
						this.w("=\"");
						this.w(attributes[key]);
						this.w("\"");
					}
				}
			}

			wl(">");
			wl("<tr valign=\"middle\">");
			w("<td align='left' style='width:100%;");
			w("'>");
			
			StringBuilder s = new StringBuilder();
			w("<input type=\"text\"");
			
			// Text is HTML-attribute-encoded before being written as the value.
			string	txt = dateChooser.Text;
			if (txt.Length > 0)
			{
				w(" value=\"");
				w(HttpUtility.HtmlAttributeEncode(txt));
				w("\"");
			}
			
			// The id and name rp.Name+"_input" are written only outside design mode.
			if (!IsDesign)
			{
				w(" id=\"");
				w(rp.Name);
				w("_input\" name=\"");
				w(rp.Name);
				w("_input\"");
				
				if (!dateChooser.Editable || dateChooser.ReadOnly)
					w(" readonly=\"true\"");

				// The title has to be dynamic if the value placeholder is specified in the
				// tooltip. Otherwise just set the title to the ToolTip.
				dynamicTitle = "";
				string toolTip = dateChooser.ToolTip;
				
				// A tooltip containing "[value]" is left to the client as dynamicTitle; any other
				// tooltip becomes a static title (and alt when Section508Compliant). No tooltip
				// plus Section508Compliant gives dynamicTitle "[value]".
				if ( 0 < toolTip.Length )
				{
					if ( 0 <= toolTip.IndexOf( "[value]" ) )
						dynamicTitle = toolTip;
					else
					{
						wf(" title=\"{0}\"", new  object[] { toolTip.Replace("\"", "&quot;" ) } );						
						
						// Alt text for input controls.
						if ( dateChooser.Section508Compliant )
                            wf(" alt=\"{0}\"", new object[] { toolTip.Replace("\"", "&quot;") });
					}
				}
				else if ( dateChooser.Section508Compliant )
					dynamicTitle = "[value]";
			}
			
			// A TabIndex of 0 is not written.
			if (dateChooser.TabIndex != 0)
			{
				w(" tabindex=\"");
				w(dateChooser.TabIndex.ToString(CultureInfo.InvariantCulture));
				w("\"");
			}
			// Access key.
			if ( !string.IsNullOrEmpty(dateChooser.AccessKey) )
			{
				w(" accesskey=\"");
				w( dateChooser.AccessKey );
				w("\""); 
			}
			
            if (!dateChooser.Enabled0)
            {
				w(" disabled=\"true\"");
            }

			s = new StringBuilder();
			
			Style editStyle = dateChooser.EditStyleResolved;

			// Without cssStrings the edit box defaults to no border, 3px left padding, and the
			// control's back and fore colors when the edit style lacks them.
			if (dateChooser.cssStrings == null)
			{
				s.Append(writeStyles(editStyle, ""));
				if (editStyle.BorderStyle == BorderStyle.NotSet)
					s.Append("border-style:none;");
				if (editStyle.BorderWidth.IsEmpty)
					s.Append("border-width:0;");
				if (editStyle.Padding.Left.IsEmpty)
					s.Append("padding-left:3px;");
				if (editStyle.BackColor.IsEmpty)
				{
					if (!dateChooser.BackColor.IsEmpty)
						s.Append("background-color:").Append(System.Drawing.ColorTranslator.ToHtml(dateChooser.BackColor) ).Append(';');
				}
				if (editStyle.ForeColor.IsEmpty)
				{
					if (!dateChooser.ForeColor.IsEmpty)
						s.Append("color:").Append(System.Drawing.ColorTranslator.ToHtml(dateChooser.ForeColor)).Append(';');
				}
			}
			
			// At design time the pixel width is the control width minus the button width and both
			// borders. A 120px control with the default image gives 120−17−2 = 101px. A non-pixel
			// width starts at 100 and gives 98px. The result is never below 5.
			if (editStyle.Width.IsEmpty ||
					editStyle.Width.Type == UnitType.Percentage)
			{
                if (IsDesign)
                {
                    int w = (controlStyle.Width.Type == UnitType.Pixel ? (int)controlStyle.Width.Value : 0);
                    if (w <= 0)
                        w = 100;
                    else if (dateChooser.DropButton.Style.Width.IsEmpty || dateChooser.DropButton.Style.Width.Type != UnitType.Pixel)
                    {
                        if (imagePath.EndsWith("igsch_dropdown_down_o2003olive.gif"))
                            w -= 19; // for 3.5px gap required buttom of combobox
                        else if (imagePath.EndsWith("igsch_dropdown_down_o2003silver.gif"))
                            w -= 21; // for 3.5px gap required buttom of combobox
                        else
                            w -= 17; // for 3.5px gap required buttom of combobox
                    }
                    else
                        w -= (int)dateChooser.DropButton.Style.Width.Value;
                    w -= borderWidth * 2;
                    if (w < 5)
                        w = 5;
                    s.Append("width:").Append(w).Append("px;");
                }
                else
                {
                    s.Append("width:100%;");
                }
			}

			if (!hasWidth)
			{
				// An edit height that is empty or a percentage becomes 100%.
				if (editStyle.Height.IsEmpty ||
					editStyle.Height.Type == UnitType.Percentage)
				{
					s.Append("height:100%;");
				}
			}

			// hasWidth is reused to mean "add float:left": true in design mode, or for IsIE
			// clients with a major version above 5.
			hasWidth = IsDesign;
			if (!hasWidth && dateChooser.calendar != null)
				hasWidth = dateChooser.calendar.Client.IsIE && dateChooser.calendar.Client.MajorVersion > 5;
			
			// this gets rid of the extra padding in IE6
			if (hasWidth)
				s.Append("float:left;");
			
			// The style attribute is written only when some CSS was built.
			if (s.Length > 1)
			{
				w(" style=\"");
				w(s.ToString());
				w("\"");
			}

			// The input class comes from EditStyle, or from cssStrings[1] when cssStrings is set.
			cssClass = dateChooser.cssStrings == null ? dateChooser.EditStyle.CssClass : dateChooser.cssStrings[1];
			if (cssClass.Length > 0)
			{
				w(" class=\"");
				w(cssClass);
				w("\"");
			}

			wl(" />");

			wl("");
			w("<TD valign='middle'");
							
			wl(">");
			
			if (renderCalendarAfter)
				RenderCalendar();
			
			// Add the drop down image
			w("<img vspace='0' hspace='0' alt=\"");
			
			// Alt text of default allows for the localized string to be used.
			string alt = rp.DropButton.AlternateText;
			// "[Default]" means an empty alt, or the localized string when Section508Compliant,
			// with an English fallback if that lookup is empty.
			if ( alt.Equals("[Default]") )
			{
				alt = "";
                if (dateChooser.Section508Compliant)
				{
					alt = SR.GetString("LD_WebDateChooser_508_DEF_DROP_DOWN_ALT");
					if ( null == alt || 0 == alt.Length )
						alt = "Drop-down calendar";
				}
			}
			w(alt.Replace("\"", "&quot;"));

			w("\" ");
			if (!IsDesign)
			{
				w("id=\"");
				w(rp.Name);
				w("_img\" ");
			}
			w("src='");
			w(ImagePath(imagePath));
			w("'");

			// Image class: the button's class plus rp.Name+"0" when hover is on, or cssStrings[3].
			if (dateChooser.cssStrings == null)
			{
				cssClass = rp.DropButton.Style.CssClass;
				if (hoverStyle)
				{
					if (cssClass.Length > 0)
						cssClass += " ";
					cssClass += rp.Name + "0";
				}
			}
			else
				cssClass = dateChooser.cssStrings[3];

			if (cssClass.Length > 0)
			{
				w(" class=\"");
				w(cssClass);
				w("\"");
			}
			
			cssClass = "";
			
			// The hover class comes from cssStrings[4], or from the hover CssClass plus
			// rp.Name+"1". Without either, the button style is written inline when it is longer
			// than four characters.
			if (dateChooser.cssStrings != null)
				cssClass = dateChooser.cssStrings[4];
			else if (hoverStyle)
			{
				cssClass = rp.DropButton.HoverStyle.CssClass;
				if (cssClass.Length > 0)
					cssClass += " ";
				cssClass += rp.Name + "1";
			}
			else
			{
				string	style = writeStyles(dateChooser.DropButton.Style, "");
				if (style.Length > 4)
				{
					w(" style=\"");
					w(style);
					w("\"");
				}
			}
			hoverCssName = cssClass;
			if (cssClass.Length > 0)
			{
				w(" hover=\"");
				w(cssClass);
				w("\"");
			}
			
			w(" />");
			
			wl("");
			wl("");
			
			wl("</table>");

			// In design without the drop-down, output stops after the table; the init script is
			// written only outside design mode.
			if (!renderCalendar)
				return;

			if (!renderCalendarAfter)
				RenderCalendar();

			if (!IsDesign)
				RenderInitScript();
		}

		/// <summary>
		/// Writes the container div rp.Name+"_container" around the calendar panel, which is sized
		/// to 100% of it.
		/// </summary>
		private void RenderCalendar()
		{
			rp.combo._panel.Height = Unit.Percentage(100);
			rp.combo._panel.Width  = Unit.Percentage(100);
			Style pStyle = rp.PanelStyle;
			
			string	cssClass = dateChooser.cssStrings == null ? pStyle.CssClass : dateChooser.cssStrings[2];
			string	id = rp.Name + "_container";

			w("<div id='");
			w(id);
			w("'");
			if (cssClass.Length > 0)
			{
				w(" class=\"");
				w(cssClass);
				w("\"");
			}
			// The style attribute stays open until the closing ">" so that panel CSS, position and
			// visibility can be appended.
			w(" style=\"width:120px;z-index:10000;");
			if (dateChooser.cssStrings == null)
				w(writeStyles(pStyle, ""));

			// If we are not in designer then render the position attribute accordingly.
			if ( IsDesign )
			{
				w("position:");
				w(dateChooser.Style["position"]);
				w(";");
			}
			else
				w("position:absolute;");

			
			// At design time with absolute positioning, the drop-down sits below the control: top
			// 50px, no height and a 1px border give 50 + 22 = 72px.
			if (IsDesign)
			{
				if ( "absolute" == dateChooser.Style["position"] )
				{
					Unit top = Unit.Parse( dateChooser.Style["top"] );
					Unit h = controlStyle.Height;
					if ( h.IsEmpty )
						h = Unit.Pixel( 20 + borderWidth * 2 );

					top = Unit.Pixel( (int)top.Value + (int)h.Value );

					wf("TOP:{0};LEFT:{1};"
						, new object[] { top 
						, Unit.Parse( dateChooser.Style["left"] ) } );
				}
				else
					wf("TOP:{0};LEFT:{1};", new object[] { Unit.Pixel(0), Unit.Pixel(0) }); 
			}
			
			// Hidden unless the design-time drop-down flag is set.
			if (!rp._showDesignTimeDropDown)
				w("display:none;visibility:hidden;");

			wl("\">");

			// The panel is rendered except when the control is sited in a designer without the
			// drop-down flag.
			if (dateChooser == null || dateChooser.Site == null || !dateChooser.Site.DesignMode || rp._showDesignTimeDropDown)
			{
				try
				{
					rp.combo._panel.RenderControl(o);
				}
				catch (Exception ex)
				{
					// Any panel rendering error is rethrown wrapped, with the original as the
					// inner exception.
					throw new Exception("There was an error creating the child controls:", ex);
				}
			}

			wl("</div>");
		}

		/// <summary>
		/// Writes two class rules: rp.Name+"0" from the button style and rp.Name+"1" from
		/// hoverStyleStr, matching the classes put on the image.
		/// </summary>
		internal void AppendStyles(StringBuilder str)
		{
			str.Append("\r\n\t.").Append(rp.Name).Append("0{");
			str.Append(writeStyles(dateChooser.DropButton.Style, "")).Append('}');
	
			str.Append("\r\n\t.").Append(rp.Name).Append("1{").Append(hoverStyleStr).Append('}');
		}

		private void RenderStyleClasses()
		{
			// Skipped without hover, when global CSS was already rendered, or when cssStrings
			// supplies the classes.
			if (!hoverStyle || dateChooser.globalCssRendered || dateChooser.cssStrings != null)
				return;

			StringBuilder	str = new StringBuilder();
			
			str.Append("\r\n<style type='text/css'>");
			
			AppendStyles(str);

			str.Append("\r\n</style>\r");

			w(str.ToString());
		}

		/// <summary>
		/// Builds igdc_initDateChooser(name, comboProps, dateFormat, events, calendarId[, 1])
		/// inside try/catch, preceded by the calendar's own init script for the built-in calendar.
		/// The block is registered under "_UniqueID_start" and written only if the returned text is
		/// longer than 5 characters.
		/// </summary>
		private void RenderInitScript()
		{
			if (!dateChooser.hasScript)
				return;

			string calendarId = string.Empty;
			// A custom calendar leaves calendarId empty, so the built-in calendar's init script is
			// skipped.
			if (dateChooser.CustomCalendar == null )
				calendarId = dateChooser.calendar.htmlID;

			StringBuilder s = new StringBuilder();
            if (0 < calendarId.Length)
            {
                this.dateChooser.calendar.GetRenderer().AppendInitScript(s);
                s.Append(';');
            }

            s.Append("try{var o");
            s.Append(this.rp.Name).Append("=igdc_initDateChooser('");
            s.Append(this.rp.Name).Append("',");
            s.Append(this.RenderComboProps()).Append(",");
            s.Append(this.RenderDateFormatInfoProps()).Append(",");
            s.Append(this.RenderClientSideEvents()).Append(",'");
            s.Append(calendarId).Append("'");
            // An extra 1 argument is passed during an async postback.
            if (Infragistics.WebUI.Shared.Util.ClientScript.IsAsyncPostBack(this.dateChooser))
                s.Append(",1");

            s.Append(");}catch(i){window.status=\"Can't init script for WebDateChooser\";}");

            string scriptBlock = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(this.dateChooser, typeof(WebDateChooser), String.Format(CultureInfo.InvariantCulture, "_{0}_start", this.dateChooser.UniqueID), s, true);
            if (5 < scriptBlock.Length)
                this.iwl(scriptBlock);
		}

		/// <summary>
		/// Array layout: unique id; images [normal, hover, pressed, disabled, hover class]; expand
		/// effects; focus; empty string; hide drop-downs; editable; read-only; alignment; auto
		/// close-up; show drop-down; then the date-specific tail.
		/// </summary>
		private string RenderComboProps()
		{
			StringBuilder s = new StringBuilder();
			s.Append("[");
			s.Append("'");
			s.Append(rp.UniqueID);
			s.Append("',");
		
			// The normal image uses the same fallbacks as VisitObjects but always starts from
			// ImageUrl1, even when the control is disabled.
			string	img = rp.DropButton.ImageUrl1;
			if (img.Length == 0 && canUseEmbedImages)
				img = "Infragistics.WebUI.WebSchedule.DateChooser.Res.igsch_xpblueup.gif";
			if (img.Length == 0)
				img = "igsch_xpblueup.gif";
				
			s.Append("['");
			
			img = ImagePath(img);
			s.Append(img).Append("','");
			// Hover, pressed and disabled images that resolve to the normal image, compared
			// case-insensitively, are sent as empty strings.
			string	imgLower = img.ToLower(CultureInfo.InvariantCulture);

			img = rp.DropButton.ImageUrlHover;
			if (img.Length > 0)
			{
				img = ImagePath(img);
				if (img.ToLower(CultureInfo.InvariantCulture).Equals(imgLower))
					img = "";
			}
			s.Append(img).Append("','");
			
			img = rp.DropButton.ImageUrl2;
			if (img.Length == 0 && canUseEmbedImages)
				img = "Infragistics.WebUI.WebSchedule.DateChooser.Res.igsch_xpbluedn.gif";
			if (img.Length == 0)
				img = "igsch_xpbluedn.gif";


			img = ImagePath(img);
			if (img.ToLower(CultureInfo.InvariantCulture).Equals(imgLower))
				img = "";
			s.Append(img).Append("','");
			
			img = rp.DropButton.ImageUrlDisabled;
			if (img.Length > 0)
			{
				img = ImagePath(img);
				if (img.ToLower(CultureInfo.InvariantCulture).Equals(imgLower))
					img = "";
			}
			s.Append(img).Append("',");
			// Double quotes are stripped from hoverCssName, which the image pass of VisitObjects
			// set.
			s.Append("\"").Append(hoverCssName.Replace("\"", "")).Append("\"],");
			s.Append("[\"").Append(rp.ExpandEffects.Duration.ToString());
			s.Append("\",\"").Append(rp.ExpandEffects.Opacity.ToString());
			s.Append("\",\"").Append(rp.ExpandEffects.Type.ToString());
			s.Append("\",\"").Append(System.Drawing.ColorTranslator.ToHtml(rp.ExpandEffects.ShadowColor));
			s.Append("\",\"").Append(rp.ExpandEffects.ShadowWidth);
			s.Append("\",\"0\"],");
			// Focus is requested only when the control is enabled.
			if ( (dateChooser.setFocus || dateChooser.FocusOnInitialization) && dateChooser.Enabled0)
				s.Append("true,");
			else
				s.Append("false,");
			s.Append("\"\",");
			if (rp.HideDropDowns)
				s.Append("true,");
			else
				s.Append("false,");
			if (rp.Editable)
				s.Append("true,");
			else
				s.Append("false,");
			if (rp.ReadOnly)
				s.Append("true,");
			else
				s.Append("false,");
			// Left, Center and Right map to 0, 1 and 2; any other value writes nothing before the
			// next comma.
			switch(rp.DropDownAlignment)
			{
				case(Infragistics.WebUI.WebDropDown.DropDownAlignment.Left):
					s.Append("0");
					break;

				case (Infragistics.WebUI.WebDropDown.DropDownAlignment.Center):
					s.Append("1");
					break;

				case(Infragistics.WebUI.WebDropDown.DropDownAlignment.Right):
					s.Append("2");
					break;
				default:
					break;
			}
			s.Append(rp.AutoCloseUp ? ",true" : ",false");
			s.Append(rp.ShowDropDown ? ",true" : ",false");
			AppendExtraPropsToArray(s);
			s.Append("]");
			return s.ToString();
		}

		/// <summary>
		/// Strips a leading "/ig_common/images/" so only the file name is resolved by
		/// WebCalendar.ImagePath, and turns a null result into "".
		/// </summary>
		protected override string ImagePath(string img)
		{
            // Don't use the dated image if requested.
            if (img != null && img.StartsWith("/ig_common/images/"))
            {
                img = img.Substring("/ig_common/images/".Length);
            }

            img = WebCalendar.ImagePath(img, dateChooser);

			return img != null ? img : "";
		}
		#endregion
	}

	
}
