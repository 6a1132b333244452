/*
 * Computes, once per day-view render, the layout figures the day view's UI elements read: the
 * control's effective size style, browser-dependent layout flags, the number of time slots and
 * label rows, which slots fall in working hours, the visible dates, and each visible day's
 * appointments sorted into kinds. The constructor works these out in order, relying on View being
 * set first and on VisibleDays, which builds and caches the dates on first read. Properties then
 * expose the results, and DayViewUieBase hands this same context to each element derived from it,
 * so all of them share one set of numbers.
 */
using System;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;
using Infragistics.WebUI.WebControls;
using System.Web.UI.WebControls;
using System.Globalization;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	internal class DayViewRenderContext : RenderContextBase
	{
		public DayViewRenderContext( WebDayView view, WebDayViewRenderer renderer )
		{
			this.view = view;
			// Sets both this class's typed field and the base View through the property setter;
			// VisibleDays and the browser checks below read View, so this must come before them.
			this.View = view;

			WebScheduleInfo si = view.WebScheduleInfo;

			this.allowAllDayEvents = si.AllowAllDayEvents;

			view.InitTimePattern( view.TimeDisplayFormat );

			// The time slot labels pad hours below 10 with a leading zero when the pattern
			// contains HH or hh.
			view.twoDigitHour = view.timePattern.IndexOf( "HH" ) >= 0 || view.timePattern.IndexOf( "hh" ) >= 0;
			view.twelveHours = view.timePatternToLower;

			// The first read of VisibleDays builds and caches the date array, clamped to between 1
			// and 14 entries.
			int visibleDays = this.VisibleDays.Length;

			this.renderer = renderer;

			this.controlStyle = view.ControlStyle as Style;

			bool controlHasHeight       = !this.controlStyle.Height.IsEmpty;
			bool controlHasWidth		= !this.controlStyle.Width.IsEmpty;

			// Full-height mode applies only to Netscape clients whose version number lies strictly
			// between 61 and 72.
			this.isFullHeight           = this.View.Client.IsNetscape && this.View.Client.NetscapeVersion > 61 && this.View.Client.NetscapeVersion < 72;

			// Adjusts a copy of the style when the height setting matches full-height mode (a
			// height given in full-height mode, or none given otherwise) or when no width is
			// given; the view's own ControlStyle object is not written to.
			if( controlHasHeight == isFullHeight || 
			    controlHasWidth == false)
			{
				Style csc = new Style( false );
				csc.CopyFrom( this.controlStyle );

				// Full-height mode drops an explicit height; otherwise a missing height becomes
				// 300 pixels.
				if(   controlHasHeight == isFullHeight )
					csc.Height = controlHasHeight ? Unit.Empty : Unit.Pixel(300);

				if( csc.Width.IsEmpty == true )
				{
					int defwidth = 360;

					// The default width grows by a tenth per visible day: three days give 360 + 36
					// * 3 = 468 pixels.
					if( visibleDays > 0 )
						defwidth = defwidth + ( ( defwidth / 10 ) * visibleDays );
					
					csc.Width = Unit.Pixel( defwidth );						
				}

				this.controlStyle = csc;				
			}

			if( !this.isFullHeight )
			{
				// Table layout starts on for IE and Firefox, then stays on only when IE goes with
				// a percentage height or another browser goes without one, so Firefox with a
				// percentage height and IE without one both turn it off.
				this.isTable         = this.View.Client.IsIE || this.View.Client.IsFirefox;

                bool fixedHeight     = false;

                if ( controlHasHeight )
                {
                    if ( this.controlStyle.Height.Type == UnitType.Percentage)
                    {
                        fixedHeight = true;

                        // With both sizes in percent on a non-IE browser, the slot section table
                        // is narrowed to 99.7%, which TimeSlotSectionUie writes as its width.
                        if (controlHasWidth && controlStyle.Width.Type == UnitType.Percentage && !this.View.Client.IsIE)
                            this.WidthOfSlotSection = "99.7%";
                    }
                }

                if ( this.View.Client.IsIE != fixedHeight )
                {
                    this.isTable     = false;
                }

			}

			this.isOverflowDiv   = this.View.Client.IsFirefox;

			this.heightOfHeaders	= DayHeaderHeight;

			if( view.CaptionHeaderVisible )
				this.heightOfHeaders += CaptionHeight;

			// With both hours at 0, the decrement below wraps endHour to 23, so the day covers 24
			// hours from midnight.
			this.startHour = 0;
			this.endHour   = 0;

			endHour  -= 1;
			if ( endHour == -1 )
				endHour  = 23;

			int tmpHours = endHour - startHour + 1;

			if ( tmpHours <= 0 )
			{
				endHour   = startHour + 23 - tmpHours;
				tmpHours  = 24 - startHour + endHour; 
			}

			int slotInterval = (int)view.TimeSlotInterval;

			// Intervals over an hour give one slot per interval and extend the end hour until the
			// hours divide evenly: a 300-minute interval over 24 hours leaves 24 - 4 * 5 = 4, so
			// one hour is added and 25 / 5 = 5 slots result.
			if ( slotInterval > 60 )
			{
				int slotIntervalHours = slotInterval / 60;

				int missingHours = tmpHours - ( tmpHours / slotIntervalHours ) * slotIntervalHours;

				if ( missingHours > 0 )
				{
					endHour  += slotIntervalHours - missingHours;
					tmpHours += slotIntervalHours - missingHours;
				}
					
				this.childSlots = 1;
				tmpHours = tmpHours / slotIntervalHours;

				this.timeSlots = tmpHours;
			}
			else
			{
				// Sub-hour intervals split each hour: 30 minutes gives 2 child slots and 48 slots
				// over 24 hours.
				this.childSlots = 60 / slotInterval;
				this.timeSlots  = tmpHours * this.childSlots;
			}

			this.labelTypes = view.TimeSlotLabelType;

			// Hiding the label area forces one label per slot.
			if( view.TimeSlotLabelAreaVisible == false )
				this.labelTypes = TimeSlotLabelType.EveryTimeSlot;

			if ( this.labelTypes == TimeSlotLabelType.Default )
				this.labelTypes = this.childSlots == 1 ? TimeSlotLabelType.EveryHour : TimeSlotLabelType.EveryTimeSlot;

			// labelSlots is the number of label rows and childSlots how many time slots each label
			// row spans, which TimeSlotLabelUie multiplies by the label index to find its slot;
			// for 30-minute slots, EveryHour and Alternating both give 24 labels over 2 slots
			// each.
			switch ( this.labelTypes )
			{
				case TimeSlotLabelType.EveryTimeSlot:
					this.labelSlots = this.timeSlots;
					this.childSlots  = 1;
					break;

				case TimeSlotLabelType.Alternating:
					this.labelSlots  = this.timeSlots / 2;
					this.childSlots   = 2;
					break;

				case TimeSlotLabelType.EveryHour:
				default:
					this.labelSlots = tmpHours;
					break;
			}

			// Work-day times that are not set stay at midnight of DateTime.MinValue.
			DateTime dayStart = DateTime.MinValue;
			DateTime dayEnd = DateTime.MinValue;

			if ( si.WorkDayStartTime != null )
				dayStart = si.WorkDayStartTime.Value;

			if ( si.WorkDayEndTime != null )
				dayEnd = si.WorkDayEndTime.Value;
			
			// An end earlier than the start is swapped so the range below is computed forward, and
			// TimeSlotUie then inverts the working flag for every slot.
			this.swapTimeSlots = dayEnd.Ticks < dayStart.Ticks;

			if ( this.swapTimeSlots )
			{
				DateTime temp = dayEnd;
				dayEnd = dayStart;
				dayStart = temp;
			}

			// startWorkingSlot rounds the start down and endWorkingSlot rounds the end up to whole
			// slots: with 08:00 to 17:00 and 30-minute slots, 480 / 30 = 16 and (480 + 540 + 29) /
			// 30 = 34, so slots 16 to 33 are working.
			int minutesStart  = dayStart.Hour * 60 + dayStart.Minute - this.startHour * 60;

			this.startWorkingSlot = minutesStart / slotInterval;
			this.endWorkingSlot = ( minutesStart + dayEnd.Hour * 60 + dayEnd.Minute -
							   dayStart.Hour * 60 - dayStart.Minute +
							   slotInterval - 1 ) / slotInterval;
			
			Resource resource = si.ActiveResource;

			// Entry 0 holds the day before the first visible day and entry n + 1 holds visible day
			// n; GetAppointments adds the 1 back. With no active resource all entries stay null
			// and appTypes is not assigned.
			this.subsets  = new AppointmentsSubsetCollection[visibleDays + 1];

			if( resource != null )
			{
				this.appTypes = new int[visibleDays][];

				subsets[0] = si.GetAppointmentsForDate( resource,
					this.VisibleDays[0].AddDays(-1) );

				for(int n = 0; n < visibleDays; n++)
				{
					subsets[n + 1] = si.GetAppointmentsForDate( resource, 
						VisibleDays[n] );
				}

				AppointmentsSubsetCollection subset = null;

				// Codes each appointment of each visible day into appTypes, walking the subset
				// backwards by index: 0 for null or other activities, 1 (EventType.All_Day_Event)
				// for all-day, 2 (EventType.Proper) for Appointment instances.
				for( int n = 0; n < visibleDays; n++ )
				{
					subset = subsets[n + 1];

					if ( subset != null )
					{
						int day = this.VisibleDays[n].Day;

						int count = subset.Count;

						this.appTypes[n] = new int[count];

						while( count-- > 0 )
						{
							appTypes[n][count] = 0;

							Activity activity = subset[count];

							if ( activity == null )
								continue;

							bool isAllDayEvent = activity.AllDayEvent;

							SmartDate start = activity.StartDateTime;
							SmartDate end = activity.EndDateTime;

							// Multi-Day Event Banner
							if ( this.allowAllDayEvents )
							{
								
								// if the event covers the whole day make it an all day event
								if ( start.Day  != day
  									 && end.Day  != day )
								{
									// Promoted because both start and end fall on other
									// day-of-month numbers than this day; only the Day component
									// is compared, not month or year.
									isAllDayEvent = true;
								}
								else if ( start.Day == day
										  && start.Hour == 0
									      && start.Minute == 0
										  && end.Day != day	)
								{
									// Promoted because it starts at midnight on this day and ends
									// on another day.
									isAllDayEvent = true;
								}
							}

							if ( isAllDayEvent )
							{
								appTypes[n][count] = 1;

								continue;
							}

							if ( activity is Appointment )
							{
								appTypes[n][count] = 2;
							}
						}
					}
				}
			}

			// initialize am and pm display strings
			//
			CultureInfo culture = this.View.CultureInfoResolved;

			this.am = culture.DateTimeFormat.AMDesignator;

			// An empty designator becomes null, which makes TimeSlotLabelUie show minutes instead
			// of an am/pm marker; otherwise it is lower-cased with the view's culture.
			if ( this.am != null)
			{
				if ( this.am.Length == 0 )
					this.am = null;
				else
					this.am = this.am.ToLower( culture );
			}

			this.pm = culture.DateTimeFormat.PMDesignator;

			if ( this.pm != null)
			{
				if ( this.pm.Length == 0 )
					this.pm = null;
				else
					this.pm = this.pm.ToLower( culture );
			}

			// initialize dayTextFormat string
			//
			this.dayTextFormat  = View.DayHeaderFormatString;

			if ( this.dayTextFormat.Length == 0 )
			{
                // We should strip off the year format if its showing at the beginning or end of the long date pattern
                // so we can show just the day month.
                //
                this.dayTextFormat = WebScheduleInfo.LongDatePatternWithNoYear(culture);
			}
		}
		// Multi-Day Event Banner
		public int HeightOfHeaders
		{
			get
			{
				int headers = this.heightOfHeaders;

				// We need to precalculate the heights of our elements in order
				// to know how tall to make the divs that shrink the vertical scroll area.
				//
				if ( this.allowAllDayEvents )
				{
                    // Without the banner each all-day row takes 25 plus 3 spacing, with one extra
                    // 3 at the end: two rows under a caption give 25 + 30 + 28 * 2 + 3 = 114. With
                    // the banner each row is 25.
                    if ( !this.WebScheduleInfo.EnableMultiDayEventBanner )
					    headers += ( AllDayEventHeight + AllDayEventSpacing ) * this.maxNumberOfAllDayEventsInDay + AllDayEventSpacing;
                    else
                        headers += AllDayEventHeight * this.maxNumberOfAllDayEventsInDay;
				}

				if ( this.WebScheduleInfo.EnableMultiResourceView )
				{
					// The condition reduces to View.EnableMultiResourceCaption, so the 25-pixel
					// caption is added whenever the view enables it in a multi-resource view,
					// whatever WebScheduleInfo's own setting is.
					if (this.WebScheduleInfo.EnableMultiResourceCaption && View.EnableMultiResourceCaption ||
						View.EnableMultiResourceCaption)
						headers += MrcHeight;
				}

				return headers;
			}
		}
		public int TimeSlots
		{
			get
			{
				return timeSlots;
			}
		}

		public int StartHour
		{
			get
			{
				return this.startHour;
			}
		}

		public int EndHour
		{
			get
			{
				return this.endHour;
			}
		}
			
		public int StartWorkingSlot
		{
			get
			{
				return this.startWorkingSlot;
			}
		}
			
		public int EndWorkingSlot
		{
			get
			{
				return this.endWorkingSlot;
			}
		}

		public int ChildSlots
		{
			get
			{
				return childSlots;
			}
		}
			
		public int LabelSlots
		{
			get
			{
				return this.labelSlots;
			}
		}

		public bool IsOverflowDiv
		{
			get
			{
				return this.isOverflowDiv;
			}
		}

		public bool IsTable
		{
			get
			{
				return this.isTable;
			}
		}

		public bool IsFullHeight
		{
			get
			{
				return this.isFullHeight;
			}
		}

		public Style ControlStyle
		{
			get
			{
				return this.controlStyle;
			}
		}

		internal Style ViewStyle
		{
			get
			{
				return View.ControlStyle as Style;
			}
		}

		public WebDayView View
		{
			get{ return view; }
			// Keeps the typed field and the base class's View in step.
			set{ this.view = value; base.View = value; }
		}

		public WebDayViewRenderer Renderer
		{
			get { return this.renderer; }
			set { this.renderer = value; }
		}

		public WebScheduleInfo WebScheduleInfo
		{
			get { return View.WebScheduleInfo; }
		}

		public SmartDate[] VisibleDays
		{
			get
			{
				// Built on first read and cached for the life of the context, so later changes to
				// View.VisibleDays or the active day are not picked up.
				if ( visibleDays == null )
				{
					int visCount = View.VisibleDays;

					if ( visCount < 1 )
						visCount = 1;
					if ( visCount > 14 )
						visCount = 14;

					visibleDays = new SmartDate[ visCount ];

					SmartDate WCactiveDay = null;

					WebScheduleInfo si = View.WebScheduleInfo;

					if ( si != null )
						WCactiveDay = si.ConvertUtcToTimeZoneTime( si.ActiveDayUtc );



					// Falls back to the current UTC time when the active day converts to null.
					WCactiveDay  = new SmartDate( WCactiveDay == null ? 
						this.view.WebScheduleInfo.UtcNow.Value : 
						WCactiveDay.Value );

					for ( int i = 0; i < visCount; i++ )
					{
						visibleDays[i] = WCactiveDay;
						WCactiveDay    = new SmartDate( WCactiveDay.Value.AddDays( 1 ) );
					}
				}

				return visibleDays;
			}
		}

		public  AppointmentsSubsetCollection GetAppointments( int index )
		{
			// The index is the visible-day position; -1 returns the day before the first visible
			// day.
			return this.subsets[index+1];
		}

		internal const string ScrollbarWidth = "16px";

		private const int CaptionHeight =30; 

		/// <summary>
		/// Width of the slot section table, narrowed in the constructor for percentage sizes
		/// outside IE.
		/// </summary>
		internal string WidthOfSlotSection = "100%";

		internal string pm = "pm";
		internal string am = "am";

		private const int DayHeaderHeight = 25;

		internal bool allowAllDayEvents = true;

		private WebDayView view;

		// Multi-Day Event Banner
		internal int maxNumberOfAllDayEventsInDay = 1;

		private WebDayViewRenderer renderer;

		// Multi-Day Event Banner
		private int heightOfHeaders	= 80;

		private int timeSlots;

		private int labelSlots;

		private int startHour;
		private int endHour;
		private int startWorkingSlot;
		private int endWorkingSlot;
		private int childSlots;
			
		private TimeSlotLabelType labelTypes;

		private bool isTable			= true;
		private bool isOverflowDiv;

		private bool isFullHeight;			
			
		private SmartDate[] visibleDays;

		private AppointmentsSubsetCollection[] subsets;

		private Style controlStyle;

		/// <summary>
		/// For each visible day, one code per appointment, parallel by index to that day's subset;
		/// see EventType.
		/// </summary>
		internal int[][] appTypes;

		/// <summary>
		/// The kinds of the entries of a day in appTypes.
		/// </summary>
		internal static class EventType
		{
			internal const int All_Day_Event = 1;
			internal const int Proper = 2;
		}

		internal string dayTextFormat;

		/// <summary>
		/// True when the work day ends before it starts; TimeSlotUie then treats the computed
		/// working range as the non-working one.
		/// </summary>
		internal bool swapTimeSlots;

		// Multi-Day Event Banner
		private const int MrcHeight = 25;
		private const int AllDayEventSpacing = 3;
		private const int AllDayEventHeight = 25;
	}

	/// <summary>
	/// Base for the day view's UI elements, carrying the shared render context alongside the target
	/// passed to UIElement.
	/// </summary>
	internal abstract class DayViewUieBase : Infragistics.WebUI.Shared.Render.UIElement
	{
		private DayViewRenderContext context;

		protected DayViewUieBase( DayViewRenderContext context, object target, 
										  out IUIHierarchyNode node )
			: base( target, out node )
		{
			this.context = context;
		}

		public DayViewRenderContext Context { get { return context; } }
	}
}
