/*
 * Builds the HTML for month and week schedule views as a tree of UIElement objects. Each
 * constructor creates its child elements and attaches their nodes to its own node through the
 * hierarchy builder. MonthFrameUIElement adds an optional caption, an optional day-of-week header
 * row and six week rows. DayFrameUIElement adds a day heading and a DayCellUIElement.
 * DayCellUIElement adds one appointment element per activity in its render context. At render time
 * each Render writes its opening tags, calls base.Render so that whatever it writes lands inside
 * them, then closes the tags in reverse order.
 */
using System;
using System.Text;
using System.Diagnostics;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Layout;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Drawing.Design;
using Infragistics.WebUI.Shared.Render;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule {
    #region AppointmentUIElement class

    /// <summary>
    /// Renders one activity as a div. In order it writes an optional title tooltip, layered styles,
    /// attributes for the page's script, optional multi-day arrows, and the formatted text with its
    /// icons.
    /// </summary>
    internal class AppointmentUIElement : UIElement {
        private ActivityProxy appointment;
        protected StyleContext sc;
        private DayOrientedScheduleViewRenderContext rc;
        /// <summary>
        /// Set by whoever lays the element out. They are read only when both the multi-day banner
        /// and the multi-day arrows are enabled on the schedule info.
        /// </summary>
        private bool prevArrow, nextArrow;

        public AppointmentUIElement( DayOrientedScheduleViewRenderContext rc, ActivityProxy appointment, out IUIHierarchyNode node ):
            base( appointment, out node ) {
            this.appointment = appointment;
            this.sc = rc.StyleContext;
            this.rc = rc;
        }
        public bool PrevArrow { get { return this.prevArrow; } set { this.prevArrow = value; } }
        public bool NextArrow { get { return this.nextArrow; } set { this.nextArrow = value; } }
        internal bool IsSelected { get { return this.appointment.IsSelected; } }
        /// <summary>
        /// Subclasses can override this. DayCellUIElement assigns AllDayUIElement instances to a
        /// variable of this type, so that class derives from this one.
        /// </summary>
        protected virtual bool IsAllDay { get { return false; } }
        protected virtual void RenderReminderIcon( HtmlTextWriter sink ) { this.rc.View.WriteImage( sink, ImageTypes.Reminder ); }
        /// <summary>
        /// HtmlTextWriter attaches pending attributes to the next RenderBeginTag. Every title,
        /// style and custom attribute below must therefore be added before the div is opened.
        /// </summary>
        public override void Render( HtmlTextWriter sink ) {
            string tooltip = this.rc.View.AppointmentTooltipFormatString;
            // No tooltip is built in design mode or when the view's tooltip format string is
            // empty.
            if( !this.rc.View.IsDesignMode && 0 < tooltip.Length ) {
                bool multiDay = false;
			    // An item that ends exactly at midnight on the day after its start date is treated
			    // as multi-day only when it renders as all-day. For example, a start of day 3 at
			    // 09:00 and an end of day 4 at 00:00 counts as multi-day for an all-day element
			    // and as single-day otherwise. In every other case, differing start and end dates
			    // mean multi-day.
			    if( this.appointment.End == this.appointment.End.Date && this.appointment.End.AddDays(-1) == this.appointment.Start.Date ) {
                    multiDay = this.IsAllDay;
                } else {
                    multiDay = this.appointment.Start.Date != this.appointment.End.Date;
                }
			    tooltip = WebScheduleInfo.BuildTooltipText( tooltip,
                    this.rc.View,
                    this.appointment.Subject, this.appointment.Location, this.appointment.Description,
				    this.appointment.Start, this.appointment.End,
				    !this.IsAllDay,
				    this.appointment.ShowTimeAs,
				    this.IsAllDay,
				    multiDay );

                if( 0 < tooltip.Length ) {
				    sink.AddAttribute( HtmlTextWriterAttribute.Title, tooltip );
                }
            }
            // The tooltip variable is reused here to hold the visible-text format string.
            tooltip = this.rc.View.AppointmentFormatString;
            // Design mode forces the reminder flag on, so the reminder icon shows in the designer.
            bool hasReminder = this.rc.View.IsDesignMode ? true : this.appointment.HasReminder;
            // For a recurring item whose recurrence records a last reminder time, the icon is kept
            // only when this occurrence's start, converted to UTC, is strictly later than that
            // time. An occurrence at or before the last reminder shows no reminder icon.
            if( hasReminder && this.appointment.Recurrence != null && !this.appointment.Recurrence.LastReminderDateTimeUtc.IsEmpty ) {
                hasReminder = this.rc.View.WebScheduleInfo.ConvertTimeZoneTimeToUtc( new SmartDate( this.appointment.Start ) ).Ticks > this.appointment.Recurrence.LastReminderDateTimeUtc.Ticks;
            }
            // BuildText returns text segments. Further down, a single segment is the whole text.
            // With several segments, the first is written before the icons and the last after
            // them.
            string[] text = WebScheduleInfo.BuildText( tooltip,
                this.rc.View,
                this.appointment.Subject, this.appointment.Location, this.appointment.Description,
				this.appointment.Start, this.appointment.End,
				!this.IsAllDay,
				hasReminder,
				false,
				this.appointment.Kind,
				this.appointment.ShowTimeAs ,
                this.IsAllDay );
            // Styles are appended in a fixed order: the base all-day or appointment style, the
            // appointment's own style, the selection style, the faded style, then the resource
            // style.
            Style style = null;
            if( this.IsAllDay ) {
                Style allDayStyle = new Style();
                allDayStyle.CssClass = "AllDayDiv";
                style = this.AppendStyle( sc.GetStyle( typeof( AppointmentUIElement ), "AllDayEvent" ), allDayStyle );
            } else {
                style = sc.GetStyle( typeof( AppointmentUIElement ), "Appointment" );
            }
		    if( appointment.HasStyle ) {
			    style = AppendStyle(style, appointment.Style);
		    }
            if( this.IsSelected ) {
                style = AppendStyle( style, sc.GetStyle( typeof( AppointmentUIElement ), "SelectedAppointment" ) );
            }
            // Only an appointment with a non-null resource key that differs from the active
            // resource's key is faded. An appointment with no resource key is never faded.
            if( appointment.ResourceKey != null && !appointment.ResourceKey.Equals( this.rc.ScheduleInfo.ActiveResource.Key ) ) {
				style = AppendStyle(style, rc.View.FadedAppointmentStyle);
            }
            // In multi-resource view, the looped style of the appointment's resource is added when
            // the resource is found and has one.
            if( this.rc.View.webScheduleInfo.EnableMultiResourceView ) {
				Resource resource = this.rc.View.webScheduleInfo.VisibleResources.GetResourceFromKey( appointment.ResourceKey );
				if( resource != null && resource.LoopedStyle != null )
					style = AppendStyle(style, resource.LoopedStyle);
			}
            RenderStyle(sink, style);
            // uie marks the element kind and ig_key carries the data key, so the page's script can
            // map the div back to the activity.
            sink.AddAttribute("uie", "Appt");
            sink.AddAttribute("ig_key", appointment.DataKey);
			if(appointment.Kind == ActivityKind.Occurrence){
				// Builds a JavaScript Date constructor expression with a zero-based month. A start
				// in March at 14:30:00 emits month 2, hour 14, minute 30, second 0.
				DateTime all = appointment.Start;
				string occur = "new Date(" + all.Year + "," + (all.Month - 1) + "," + all.Day + "," + all.Hour + "," + all.Minute + "," + all.Second + ")";
				sink.AddAttribute("ig_occur", occur);
			}
			
			// Variances and occurrences always get both ig_prevOccur and ig_nextOccur attributes.
			// An empty value means there is no neighbouring occurrence on that side.
			if (appointment.Kind == ActivityKind.Variance || appointment.Kind == ActivityKind.Occurrence) {
				if (appointment.PreviousOccurrence != null) {
					// The previous occurrence contributes its end time, the next one its start
					// time. The format matches ig_occur.
					DateTime dt = appointment.PreviousOccurrence.EndDateTime.Value;
					string prevOccur = "new Date(" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "," + dt.Hour + "," + dt.Minute + "," + dt.Second + ")";
					sink.AddAttribute("ig_prevOccur", prevOccur);
				}
				else {
					sink.AddAttribute("ig_prevOccur", "");
				}

				if (appointment.NextOccurrence != null) {
					DateTime dt = appointment.NextOccurrence.StartDateTime.Value;
					string nextOccur = "new Date(" + dt.Year + "," + (dt.Month - 1) + "," + dt.Day + "," + dt.Hour + "," + dt.Minute + "," + dt.Second + ")";
					sink.AddAttribute("ig_nextOccur", nextOccur);
				}
				else {
					sink.AddAttribute("ig_nextOccur", "");
				}
			}
            sink.RenderBeginTag( HtmlTextWriterTag.Div );

            // Multi-day banner and arrows.
		    if( this.rc.ScheduleInfo.EnableMultiDayEventBanner && this.rc.ScheduleInfo.EnableMultiDayEventArrows ) {
			    CultureInfo cultureInfo = this.rc.View.CultureInfoResolved;
			    // Left arrow: a div floated left holds a styled empty span (the arrow comes from
			    // the MultiDayEventArrowLeft style), then the From caption and the start date in
			    // the culture's month-day pattern.
			    if( this.prevArrow ) {
				    // Begin node div containing the arrow, then the node text.
				    sink.AddStyleAttribute( "float", "left" );
				    sink.RenderBeginTag( HtmlTextWriterTag.Div );
				    style = sc.GetStyle( typeof( AppointmentUIElement ), "MultiDayEventArrowLeft" );
				    RenderStyle( sink, style );
				    sink.RenderBeginTag( HtmlTextWriterTag.Span );
				    sink.RenderEndTag(); //Span

					string fromDateText = this.appointment.Start.ToString( cultureInfo.DateTimeFormat.MonthDayPattern, cultureInfo );
					string fromCaption = this.rc.View.MultiDayEventFromArrowCaption;
				    // A null or empty caption on the view falls back to the localized resource
				    // string.
				    if ( fromCaption == null || fromCaption.Length == 0 ) {
					    fromCaption = SR.GetString("LD_WebMonthView_P_From");
				    }
				    sink.Write("&nbsp;" + fromCaption
					    + "&nbsp;" + fromDateText);
				    sink.RenderEndTag(); //Div
			    }
			    // Right arrow: the order is mirrored. The To caption and end date come first and
			    // the styled span follows, so the arrow appears after the text at the right edge.
			    if( this.nextArrow ) {
				    // Begin node div containing the arrow, then the node text.
				    sink.AddStyleAttribute( "float", "right" );
				    sink.RenderBeginTag( HtmlTextWriterTag.Div );
					string toDateText = this.appointment.End.ToString( cultureInfo.DateTimeFormat.MonthDayPattern, cultureInfo );
					string toCaption = this.rc.View.MultiDayEventToArrowCaption;
				    if ( toCaption == null || toCaption.Length == 0 ) {
					    toCaption = SR.GetString("LD_WebMonthView_P_To");
				    }
				    sink.Write( toCaption
					    + "&nbsp;" + toDateText
					    + "&nbsp;" );
				    style = sc.GetStyle( typeof( AppointmentUIElement ), "MultiDayEventArrowRight" );
				    RenderStyle( sink, style );
				    sink.RenderBeginTag( HtmlTextWriterTag.Span );
				    sink.RenderEndTag(); //Span
				    sink.RenderEndTag(); //Div
			    }
		    }

            // Requires at least two segments. A single segment is written later, after the icons,
            // so the icons precede it.
            if( 1 < text.Length && 0 < text[ 0 ].Length ) {
                sink.Write( text[ 0 ] );
            }
            // Each segment is scanned for a placeholder. The else-if chain emits at most one icon
            // per segment, checking reminder first, then recurrence, then variance. The
            // placeholder is removed from the array entry, so the text written afterwards never
            // contains it. For example, a single segment "<REMINDER_IMAGE>Lunch" writes the
            // reminder image and then "Lunch".
            for( int i = 0; i < text.Length; i++ ) {
                if( 0 <= text[ i ].IndexOf( "<REMINDER_IMAGE>" ) ) {
                    text[ i ] = text[ i ].Replace( "<REMINDER_IMAGE>", "" );
                    this.rc.View.WriteImage( sink, ImageTypes.Reminder );
                } else if( 0 <= text[ i ].IndexOf( "<RECURRENCE_IMAGE>" ) ) {
                    text[ i ] = text[ i ].Replace( "<RECURRENCE_IMAGE>", "" );
                    this.rc.View.WriteImage( sink, ImageTypes.Recurrence );
                } else if( 0 <= text[ i ].IndexOf( "<VARIANCE_IMAGE>" ) ) {
                    text[ i ] = text[ i ].Replace( "<VARIANCE_IMAGE>", "" );
                    this.rc.View.WriteImage( sink, ImageTypes.Variance );
                }
            }
            // A single empty segment becomes a non-breaking space, so the div is never left
            // without content.
            if( 1 == text.Length ) {
                tooltip = text[ 0 ];
                if( 0 == tooltip.Length ) {
                    tooltip = "&nbsp;";
                }
            } else {
                tooltip = text[ text.Length - 1 ];
            }
            if( 0 < tooltip.Length ) {
                sink.Write( tooltip );
            }
            sink.RenderEndTag(); // Div
		}
    }
    #endregion AppointmentUIElement class

    #region ButtonUIElement class

    /// <summary>
    /// Button element.
    /// </summary>
    internal class ButtonUIElement : UIElement {
        /// <summary>
        /// Alternate text passed in as the tooltip. Render does not write it.
        /// </summary>
        private
        string                              altText;
        private
        HorizontalAlign                     align;
        private
        Style                               buttonStyle ;
        private
        WebMonthView                        view;

        /// <summary>
        /// The button subject is passed to the base as the target. Render casts Target back to a
        /// string for the uie attribute.
        /// </summary>
        internal
        ButtonUIElement(
            WebMonthView                    view,
            string                          buttonSubject,
            string                          tooltip,
            HorizontalAlign                 alignment,
            Style                           style,
            out IUIHierarchyNode            node )
            :
            base(
                buttonSubject,
                out node ) {
            this.altText = tooltip;
            this.align = alignment;
            this.buttonStyle = style;       
            this.view = view;
        }

        /// <summary>
        /// Renders the button.
        /// </summary>
        /// <param name="sink">Text writer to receive the output.</param>
        public override void Render( HtmlTextWriter sink ) {
            // A button without a style renders nothing at all, not even its table cell.
            if ( null == buttonStyle )
                return ;

            sink.AddAttribute( HtmlTextWriterAttribute.Align, this.align.ToString() );
            sink.AddAttribute( HtmlTextWriterAttribute.Valign, "middle" );
            sink.RenderBeginTag( HtmlTextWriterTag.Td );
            sink.AddAttribute( "uie", (string)this.Target );
            RenderStyle( sink, buttonStyle );
            
            // With keyboard navigation or Section 508 compliance, the button takes the view's tab
            // index. Otherwise tabindex -1 and an onfocus blur keep it out of keyboard focus.
            if ( this.view.EnableKeyboardNavigation || this.view.Section508Compliant )
                sink.AddAttribute( HtmlTextWriterAttribute.Tabindex,this.view.TabIndex.ToString() ) ;
            else {
                sink.AddAttribute( HtmlTextWriterAttribute.Tabindex,"-1" ) ;
                sink.AddAttribute( "onfocus", "blur();" );
            }

            sink.AddAttribute( "min-height", "14px") ;
            sink.AddAttribute( "min-width", "14px");


            sink.RenderBeginTag( HtmlTextWriterTag.Button );                  
            // Left-aligned buttons show the previous-month arrow image. Any other alignment shows
            // the next-month arrow.
            this.view.WriteImage( sink, (( align == HorizontalAlign.Left ) ? ImageTypes.PrevArrow : ImageTypes.NextArrow) );           
            sink.RenderEndTag(); // Button
            sink.RenderEndTag(); // Td
        }
    }
    #endregion ButtonUIElement class

    #region MonthCaptionUIElement class
    /// <summary>
    /// Writes the centered month caption cell for a WebMonthView. The target is the render context
    /// passed to the constructor, and its View must be a WebMonthView for the cast in Render to
    /// succeed.
    /// </summary>
    internal class MonthCaptionUIElement : UIElement {
        internal MonthCaptionUIElement( DayOrientedScheduleViewRenderContext rc, out IUIHierarchyNode node ):
            base( rc, out node ) {
        }
        public override void Render( HtmlTextWriter sink ) {
            sink.AddAttribute( HtmlTextWriterAttribute.Align, "center" );
            sink.RenderBeginTag( HtmlTextWriterTag.Td );
            WebMonthView wms = ( WebMonthView ) ( ( DayOrientedScheduleViewRenderContext ) this.Target ).View;
            string fmt = wms.CaptionFormatString;
            // The tooltip starts as the raw custom format. If formatting throws FormatException,
            // the literal format string is shown instead, or an empty caption when no custom
            // format was set.
            string tooltip = fmt;
            if (fmt.Length == 0) {
                fmt = WebScheduleInfo.FullMonthYearNoComma( wms.CultureInfoResolved );
            }
            DateTime monthDt = wms.CurrentMonth.Value;
            // Formatting always uses the first day of the current month, so day-based format parts
            // show day 1.
            monthDt = new DateTime( monthDt.Year, monthDt.Month, 1 );
            try {
                tooltip = monthDt.ToString( fmt, wms.CultureInfoResolved );
            } catch ( FormatException ) {
            }
            // ToInnerText is applied to the formatted caption before it is written into the cell.
            sink.Write( WebScheduleInfo.ToInnerText( tooltip, false ) );
            sink.RenderEndTag(); // Td
        }
    }
    #endregion MonthCaptionUIElement class

    #region DayCellUIElement class
    /// <summary>
    /// One row that lists a day's activities. The constructor creates a child element per activity
    /// in the render context. The element objects themselves are not kept, only their nodes
    /// attached under this node.
    /// </summary>
    internal class DayCellUIElement : UIElement {
        private bool isEmpty;
        private DayOrientedScheduleViewRenderContext rc;
        public DayCellUIElement( DayOrientedScheduleViewRenderContext rc, object target, out IUIHierarchyNode node ): base( target, out node ) {
            IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();
            this.rc = rc;
            AppointmentUIElement e;
            IUIHierarchyNode child;
            int i=0, n = rc.Count;
            for( ; i<n; i++ ) {
                ActivityProxy ap = rc[ i ];
                // All-day events and activities whose start and end fall on different dates become
                // all-day elements. Everything else renders as a timed appointment.
                if( ap.AllDayEvent || ap.Start.Date != ap.End.Date ) {
                    e = new AllDayUIElement( rc, ap, out child );
                } else {
                    e = new AppointmentUIElement( rc, ap, out child );
                }
                builder.AppendChild( node, child );
            }
            // After the loop i equals rc.Count, so the cell is empty exactly when the context
            // holds no activities.
            this.isEmpty = 0 == i;
        }
        public override void Render( HtmlTextWriter sink ) {
            sink.RenderBeginTag( HtmlTextWriterTag.Tr );
            // Firefox and Netscape do not get the nowrap attribute on the cell.
            if( !( this.rc.IsFirefox || this.rc.IsNetscape ) )
                sink.AddAttribute( HtmlTextWriterAttribute.Nowrap, "" );
            sink.RenderBeginTag( HtmlTextWriterTag.Td );
            sink.AddAttribute( "uie", "DAY" );
            RenderStyle( sink, "DayDiv" );
            sink.RenderBeginTag( HtmlTextWriterTag.Div );
            // An empty cell writes a non-breaking space so the div still has content.
            if( !this.isEmpty ) {
			    base.Render(sink);
            } else {
			    sink.Write( "&nbsp;" );
            }
            sink.RenderEndTag();
            sink.RenderEndTag();
            sink.RenderEndTag();
        }
    }
    #endregion DayCellUIElement class

    #region DayFrameUIElement class
    /// <summary>
    /// A day box holding a heading row and a cell row in a nested table. The week constructor
    /// forces isActiveMonth to true and leaves isToday false. The month constructor takes both from
    /// the month context.
    /// </summary>
    internal class DayFrameUIElement : UIElement {
        private DayHeadingUIElement heading;
        private DateTime day;
        private bool isToday;
        private bool isActiveDay;
        private bool isActiveMonth;
        private StyleContext sc;
        private string itemStructName;

        public DayFrameUIElement(WeekDayRenderContext rc, object target, out IUIHierarchyNode node): base( target, out node ) {
            IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();
            this.sc = rc.StyleContext;
            this.day = rc.Date;
            this.isActiveDay = rc.IsDayActive( this.day );
            this.isActiveMonth = true;

            IUIHierarchyNode child;
            this.heading = new DayHeadingUIElement( rc, this.day, out child );
            builder.AppendChild( node, child );
            this.heading.IsActive = this.isActiveDay;

            new DayCellUIElement( rc, this.day, out child );
            builder.AppendChild( node, child );
            // Week days use the WeekItem structure style. Month days use MonthCItem or MonthFItem
            // depending on whether the weekend is compressed.
            this.itemStructName = "WeekItem";
        }

        public DayFrameUIElement(MonthDayRenderContext rc, object target, out IUIHierarchyNode node): base( target, out node ) {
            IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();
            this.sc = rc.StyleContext;
            this.day = rc.Date;
            this.isToday = rc.IsToday;
            this.isActiveDay = rc.IsDayActive( this.day );
            this.isActiveMonth = rc.IsActiveMonth;

            IUIHierarchyNode child;
            this.heading = new DayHeadingUIElement( rc, this.day, out child );
            builder.AppendChild( node, child );
            this.heading.IsActive = this.isActiveDay;

            new DayCellUIElement( rc, this.day, out child );
            builder.AppendChild( node, child );
            this.itemStructName = rc.IsWeekendCompressed ? "MonthCItem" : "MonthFItem";
        }

        internal bool IsFirstVisibleDayOfMonth {
            get {
                return this.heading.IsFirstVisibleDayOfMonth;
            }
        }
        /// <summary>
        /// Subclasses return true here to suppress the structure style that
        /// RenderCompartmentStructureStyle would otherwise add.
        /// </summary>
        protected virtual bool StructureEmitted { get { return false; } }
        protected void RenderCompartmentStructureStyle(HtmlTextWriter sink) {
            if( !StructureEmitted ) {
                this.RenderStyle( sink, this.itemStructName );
            }
        }
        /// <summary>
        /// The structure style and the state styles are added before the td opens, so both attach
        /// to that cell.
        /// </summary>
        public override void Render( HtmlTextWriter sink ) {
            this.RenderCompartmentStructureStyle( sink );
            sink.RenderBeginTag( HtmlTextWriterTag.Td );
            Style style = null;
            // Base style is Day or OtherMonthDay, then DayDiv. Today and ActiveDay styles are
            // appended on top when they apply.
            if( this.isActiveMonth ) {
                style = sc.GetStyle( typeof( DayFrameUIElement ), "Day" );
            } else {
                style = sc.GetStyle( typeof( DayFrameUIElement ), "OtherMonthDay" );
            }
            style = AppendStyle( style, "DayDiv" );
            if( this.isToday ) {
                style = AppendStyle( style, sc.GetStyle( typeof( DayFrameUIElement ), "Today" ) );
            }
            if( isActiveDay ) {
                style = AppendStyle( style, sc.GetStyle( typeof( DayFrameUIElement ), "ActiveDay" ) );
            }
            RenderStyle( sink, style );
            sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
            sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
            sink.RenderBeginTag( HtmlTextWriterTag.Table );
            base.Render(sink);
            sink.RenderEndTag();
            sink.RenderEndTag();
        }
    }
    #endregion DayFrameUIElement class

    #region DayHeadingUIElement class
    /// <summary>
    /// One heading row showing the day number. The week constructor leaves isToday, the 508 flag
    /// and the client id at their defaults. The month constructor also builds the Section 508
    /// headers reference.
    /// </summary>
    internal class DayHeadingUIElement : UIElement {
        private bool inActiveMonth;
        private bool isFirstVisibleDayOfMonth;
        private string dateFormat;
        private bool isActiveDay ;
        private bool isToday;
        private string clientId ;
        private DateTime day;
        private StyleContext sc;
        private string dayNumberText;
        private string headerIdRef = string.Empty;
        private bool isSection508Compliant;

        public DayHeadingUIElement(WeekDayRenderContext rc, DateTime day, out IUIHierarchyNode node): base( day, out node ) {
            this.sc = rc.StyleContext;
            this.day = day;
            inActiveMonth = true;
            this.isActiveDay = rc.IsActiveDay;
            // In week views the day-number text is also stored as dateFormat. Render only writes
            // dayNumberText.
            this.dateFormat = rc.DayNumber;
            this.dayNumberText = rc.DayNumber;
        }
        public DayHeadingUIElement(MonthDayRenderContext rc, DateTime day, out IUIHierarchyNode node): base( day, out node ) {
            // Only the first of the month counts as its first visible day. Week headings always
            // report false.
            this.isFirstVisibleDayOfMonth = day.Day == 1;
            this.day = day;
            this.sc = rc.StyleContext;
            this.clientId = rc.View.ClientID;
            this.isToday = rc.IsToday;
            this.inActiveMonth = rc.IsActiveMonth;
            this.dayNumberText = rc.DayNumber;

            WebMonthView wmv = rc.View as WebMonthView;
            if (wmv != null)
            {
                this.isSection508Compliant = wmv.Section508Compliant;
                if (this.isSection508Compliant)
                {
                    // The week id number is DayOfYear / 7 + 1 with integer division. Day of year
                    // 10 gives 10 / 7 = 1, so the reference is "<clientId>_Wk2".
                    string weekHeaderIdRef = wmv.WeekNumbersVisible
                        ? String.Format("{0}_Wk{1}", this.clientId, day.DayOfYear / 7 + 1)
                        : String.Empty;

                    // The day-of-week reference uses the first two letters of the DayOfWeek enum
                    // name, for example Wednesday gives "We". This matches the ids that
                    // DayOfWeekHeadersUIElement writes on its header cells.
                    string dayOfWeekHeaderIdRef = wmv.DayOfWeekHeadersVisible
                        ? String.Format("{0}_Dow{1}", this.clientId, day.DayOfWeek.ToString().Substring(0, 2))
                        : String.Empty;

                    // The two references are space-separated. Trim removes the stray space when
                    // one of them is empty, and headerIdRef stays empty when both are.
                    this.headerIdRef = String.Format("{0} {1}", weekHeaderIdRef, dayOfWeekHeaderIdRef).Trim();                    
                }
            }
        }
        public bool InActiveMonth { get { return this.inActiveMonth; } set { this.inActiveMonth = value; } }
        public bool IsActive { get { return this.isActiveDay; } set { this.isActiveDay = value; } }

        public
        string                              ClientId { get { return clientId; } set { clientId = value; } }
        internal bool IsFirstVisibleDayOfMonth {
            get {
                return this.isFirstVisibleDayOfMonth;
            }
        }
        public override void Render( HtmlTextWriter sink ) {
            sink.RenderBeginTag( HtmlTextWriterTag.Tr );
        	Style style = null;
            if( this.inActiveMonth ) {
			    style = sc.GetStyle(typeof(DayHeadingUIElement), "DayHeader");
            } else {
                style = sc.GetStyle(typeof(DayHeadingUIElement), "OtherMonthDayHeader");
            }
			style = AppendStyle(style, "DayHeaderDiv");
            if( this.isToday ) {
                style = AppendStyle( style, sc.GetStyle( typeof( DayHeadingUIElement ), "TodayHeader" ) );
            }
		    if( this.isActiveDay ) {
			    style = AppendStyle(style, sc.GetStyle(typeof(DayHeadingUIElement), "ActiveDayHeader"));
                // The id is built from ClientId. In week views that is null unless the property
                // was set, and concatenation then gives just "_ActiveDay".
                sink.AddAttribute( HtmlTextWriterAttribute.Id, this.ClientId + "_ActiveDay" );
		    }
        	RenderStyle( sink,style);

            if ( this.isSection508Compliant && this.headerIdRef.Length > 0 )
            {             
                sink.AddAttribute( "headers", this.headerIdRef );
            }
            sink.AddAttribute( "uie", "DAYHEADER" );
			// The date attribute uses a zero-based month, so a day in March on the 5th becomes
			// "<year>,2,5".
			sink.AddAttribute("date", day.Year + "," + (day.Month-1) + "," + day.Day);
            
            sink.RenderBeginTag( HtmlTextWriterTag.Td );
            sink.Write( this.dayNumberText );
            sink.RenderEndTag();
            sink.RenderEndTag();
        }
    }
    #endregion DayHeadingUIElement class

    #region DayOfWeekHeadersUIElement class

	/// <summary>
	/// Writes one table row whose single cell spans the whole month grid and holds a nested table
	/// of day-name cells.
	/// </summary>
	internal class DayOfWeekHeadersUIElement : UIElement {
        private DowRenderContext rc;

		internal DayOfWeekHeadersUIElement( DowRenderContext rc, object target, out IUIHierarchyNode node ): base( target, out node ) {
            this.rc = rc;
		}

		public override void Render( HtmlTextWriter sink ) {
            sink.AddAttribute( HtmlTextWriterAttribute.Height, "1%" );
            sink.RenderBeginTag( HtmlTextWriterTag.Tr );
			// A compressed weekend shows 6 columns instead of 7. A week-number column adds one to
			// the span, so 7 days with week numbers span 8 cells.
			int n = rc.IsCompressedWeekend ? 6 : 7;
            int span = rc.HasWeekNumbers ? 1 + n : n;
			sink.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString() );
			sink.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			sink.RenderBeginTag(HtmlTextWriterTag.Td);
			sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
			sink.AddAttribute( HtmlTextWriterAttribute.Width, "100%" );
			sink.RenderBeginTag(HtmlTextWriterTag.Table);
			sink.RenderBeginTag(HtmlTextWriterTag.Tr);

			StyleContext sc = rc.StyleContext;
			Style s = rc.IsAlternate
				? sc.GetStyle( typeof( DayOfWeekHeadersUIElement ), "AlternateMonthDayOfWeekHeader" )
                : sc.GetStyle( typeof( DayOfWeekHeadersUIElement ), "MonthDayOfWeekHeader" );
		    // Each header cell gets 16% width for 6 columns or 14% for 7.
		    string width = rc.IsCompressedWeekend ? "16%" : "14%";
            int skipped = 0;
            if( rc.HasWeekNumbers ) {
                this.RenderStyle( sink, s );
                sink.RenderBeginTag(HtmlTextWriterTag.Td);
                // The week-number column gets a hidden 2em-wide filler so that header columns line
                // up with the day columns below.
                sink.Write( "<div style=\"min-width:2em; max-width:2em; min-height: 1px; visibility:hidden;\">" +
                    "&#xa0;&#xa0;&#xa0;"
                    + "</div>" );
                sink.RenderEndTag();
            }
            for( int i=0; i<n; i++ ) {
                this.RenderStyle( sink, s );
                sink.AddAttribute( HtmlTextWriterAttribute.Width, width );
                // Columns start at the first day of the week and wrap modulo 7. With Monday (1) as
                // the first day, column 6 gives (1 + 6) % 7 = 0, which is Sunday.
                int dayOfWeek = ( (int)rc.FirstDayOfWeek + i + skipped ) % 7;
                string dayName = this.rc.GetDayName( (DayOfWeek) dayOfWeek );


                // If the dayname is string.Empty, we want to move a day to the right and grab the next header
                if ( dayName == string.Empty )
                {
                    // skipped is never reset. After one empty name, this column and every later
                    // one shift forward by one day.
                    skipped++;
                    dayName = this.rc.GetDayName( (DayOfWeek)( ( (int)rc.FirstDayOfWeek + i + skipped ) % 7 ) );
                }


                // Under Section 508 the cell id is "<clientId>_Dow" plus two letters, the target
                // of the headers attribute on day headings.
                if ( this.rc.Section508Compliant ) {
                    sink.AddAttribute( HtmlTextWriterAttribute.Id, 
                        string.Format("{0}_Dow{1}", this.rc.View.ClientID,
                                      ((DayOfWeek)dayOfWeek).ToString().Substring(0, 2)) );
                }

				sink.RenderBeginTag( HtmlTextWriterTag.Td );
				sink.Write( dayName );
				sink.RenderEndTag();
			}
			// The tags close in reverse order: inner row, inner table, spanning cell, outer row.
			sink.RenderEndTag();
			sink.RenderEndTag();
			sink.RenderEndTag();

			sink.RenderEndTag();
		}
	}

	#endregion DayOfWeekHeadersUIElement class

    #region MonthFrameUIElement class
    /// <summary>
    /// The month rendered as an html table
    /// </summary>
    internal class MonthFrameUIElement : UIElement {
        /// <summary>
        /// A month as a full-size table. The constructor always creates exactly six week rows,
        /// numbered 1 to 6, after the optional caption and day-of-week headers.
        /// </summary>
        private bool isAlternateMonth;
        private StyleContext sc;
        private RenderContextBase rc;

        /// <summary>
	    /// Create a month rendered as an html table
        /// </summary>
	    public MonthFrameUIElement(  MonthRenderContext rc, object target, out IUIHierarchyNode node   ):
            base( target, out node ) {
            IUIHierarchyBuilder builder = Implementation.GetHierarchyBuilder();
            IUIHierarchyNode child;
            this.isAlternateMonth = rc.IsAlternate;
            this.sc = rc.StyleContext;
            this.rc = rc;
            if( rc.ShowCaptionHeader ) {
                    new MonthHeaderCaptionUIElement( rc, rc.Month, out child );
                    builder.AppendChild( node, child );
            }
            DowRenderContext drc = rc.GetDayOfWeekRenderContext();
            // The day-of-week header row is added only when the context supplies a day-of-week
            // render context.
            if( null != drc ) {
                new DayOfWeekHeadersUIElement( drc, drc.FirstDayOfWeek, out child );
                builder.AppendChild( node, child );
            }
            for( int week=0; week<6; week++ ) {
                MonthWeekRenderContext wrc = rc.GetMonthWeekRenderContext( week+1 );
                new WeekUIElement( wrc, wrc.WeekNumber, out child );
                builder.AppendChild( node, child );
            }
            // The renderer is initialized after all child nodes have been attached.
            this.InitializeRenderer( rc.Renderer );
        }

        /// <summary>
        /// Renders the month as an Html string
        /// </summary>
        /// <param name="sink">Text writer used to write text out.</param>
        public override void Render(HtmlTextWriter sink) {
            // Alternate months use the AlternateMonth style, others use Month.
            Style style
                = this.isAlternateMonth
                    ? this.sc.GetStyle(typeof(MonthFrameUIElement), "AlternateMonth")
                    : this.sc.GetStyle(typeof(MonthFrameUIElement), "Month");
            RenderStyle( sink, style );
            sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
            sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
            sink.AddAttribute( HtmlTextWriterAttribute.Width, "100%" );
            sink.AddAttribute( HtmlTextWriterAttribute.Height, "100%" );
            sink.RenderBeginTag( HtmlTextWriterTag.Table );
            base.Render( sink );
            sink.RenderEndTag();
        }
    }
    #endregion MonthFrameUIElement class

    #region HalfDayFrameUIElement class

    /// <summary>
    /// A day frame that occupies half of a slot. Because StructureEmitted returns true, the base
    /// class skips the structure style. The side-by-side flag decides whether two halves stack in
    /// rows or share a row.
    /// </summary>
    internal sealed class HalfDayFrameUIElement : DayFrameUIElement {
        private bool sideBySide;
        private StyleContext sc;
        private DateTime day;
        private bool isActiveDay;

        public HalfDayFrameUIElement(WeekDayRenderContext rc, object target, out IUIHierarchyNode node): base( rc, target, out node ) {
            this.sc = rc.StyleContext;
            this.day = rc.Date;
            this.isActiveDay = rc.IsDayActive( this.day );
        }
        public HalfDayFrameUIElement(MonthDayRenderContext rc, object target, out IUIHierarchyNode node): base( rc, target, out node ) {
            this.sc = rc.StyleContext;
            this.isActiveDay = rc.IsDayActive( rc.Date );
        }

        internal bool SideBySide {
            get {
                return this.sideBySide;
            }
            set {
                this.sideBySide = value;
            }
        }
        /// <summary>
        /// Returning true stops RenderCompartmentStructureStyle in the base from adding the
        /// structure style.
        /// </summary>
        protected override bool StructureEmitted {	get { return true; } }

        public override void Render( HtmlTextWriter sink ) {
            // When not side by side, each half gets its own row, so two halves stack vertically.
            if (!this.sideBySide) {
                sink.RenderBeginTag(HtmlTextWriterTag.Tr);
                // The style is added after the row has opened, so the 50% height attaches to the
                // cell opened next.
                sink.AddStyleAttribute(HtmlTextWriterStyle.Height, "50%");
            }
            sink.RenderBeginTag( HtmlTextWriterTag.Td );
            sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
            sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
            sink.AddAttribute( HtmlTextWriterAttribute.Height, "100%" );
            sink.AddAttribute( HtmlTextWriterAttribute.Width, "100%" );
            // The nested full-size table and row give base.Render a row to write its own td into.
            sink.RenderBeginTag( HtmlTextWriterTag.Table );
            sink.RenderBeginTag(HtmlTextWriterTag.Tr);
            base.Render(sink);
            sink.RenderEndTag();
            sink.RenderEndTag();
            sink.RenderEndTag();
            // The extra row is closed only when it was opened above.
            if (!this.sideBySide) {
                sink.RenderEndTag();
            }
        }
    }
    #endregion HalfDayFrameUIElement class
}
