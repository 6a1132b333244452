/*
 * Holds the per-render state for one schedule view: the view, renderer, style context, schedule
 * info, an active date and title bar settings, all fixed at construction. The constructor sets the
 * active date from the info's active UTC day, converted to its time zone. In design mode it uses a
 * fixed mid-month day instead. It also picks a title bar helper from the view's caption and
 * navigation flags. The title bar properties forward to that helper, and IsDayActive tests dates
 * against the stored day.
 */
using System;
using System.Globalization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Convenience class to hold everything about how/where/what to render during a given RenderView operation.
	/// </summary>
	internal class WebScheduleViewRenderContext : RenderContextBase
	{
		private WebScheduleInfo info;
		private StyleContext styleContext;

		private TitleBarRenderHelper titleBarRC;

		private DateTime activeDate;

		protected WebScheduleViewRenderContext(WebScheduleViewBase view, WebScheduleInfo info, SmartRenderer renderer, StyleContext ctxt)
		{
			View = view;
			Renderer = renderer;
			this.styleContext = ctxt;
			this.info = info;

			if (!view.IsDesignMode)
			{
				// Only the date part is kept, so later comparisons ignore time of day. Null info
				// yields DateTime.MinValue.
				this.activeDate = (info == null) ? DateTime.MinValue : info.ConvertUtcToTimeZoneTime(info.ActiveDayUtc).Value.Date;
			}
			else    // we are in design mode and want to force a day to appear as being active
			{
				DateTime today = DateTime.Today;
				// Uses the 15th, or the 8th when today is the 15th, so the active day is never
				// today; on March 15 it is March 8.
				this.activeDate = new DateTime(today.Year, today.Month, (today.Day == 15 ? 8 : 15));
			}
			
			// A caption with nav buttons passes the view's style. A caption alone passes null,
			// which turns nav buttons off. No caption uses the shared Empty helper.
			if (view.CaptionHeaderVisible && view.NavigationButtonsVisible)
			{
				titleBarRC = new TitleBarRenderHelper(view.NavigationButtonStyle);
			}
			else if ( view.CaptionHeaderVisible )
			{
				titleBarRC = new TitleBarRenderHelper((Style)null);
			}
			else
			{
				titleBarRC = TitleBarRenderHelper.Empty;
			}
		}
		
		internal bool ShowCaptionHeader
		{
			get { return titleBarRC.ShowCaptionHeader; }
		}

		internal bool ShowNavButtons
		{
			get { return titleBarRC.ShowNavButtons; }
		}
		
		internal bool HasNavigationButtonStyle
		{
			get { return titleBarRC.HasNavigationButtonStyle; }
		}

		internal Style NavigationButtonStyle
		{
			get { return titleBarRC.NavigationButtonStyle; }
		}

		/// <summary>
		/// Retrieves the StyleContext used for this render operation.
		/// </summary>
		public StyleContext StyleContext
		{
			get { return styleContext; }
		}


		internal WebScheduleInfo ScheduleInfo
		{
			get { return info; }
		}

		protected CultureInfo CultureInfo
		{
			get { return this.info.CultureInfoResolved; }
		}

		public bool IsDayActive(DateTime yourDate)
		{
			// Time of day is dropped before comparing, so any time on the active date matches.
			return yourDate.Date == this.activeDate;
		}
		
		private class TitleBarRenderHelper
		{
			private bool isCaptionHeaderVisible;
			private bool areNavigationButtonsVisible;
			private Style navigationButtonsStyle;
			
			/// <summary>
			/// Built by the private constructor, so both flags are false and the style is null.
			/// </summary>
			public static TitleBarRenderHelper Empty = new TitleBarRenderHelper();
			
			private TitleBarRenderHelper()
			{
			}

			internal TitleBarRenderHelper(Style navButtonStyle)
			{
				// A non-null but empty style still shows the buttons, while
				// HasNavigationButtonStyle then reports false.
				this.areNavigationButtonsVisible = navButtonStyle != null;
				this.isCaptionHeaderVisible = true;
				this.navigationButtonsStyle = navButtonStyle;
			}
			
			public bool ShowCaptionHeader
			{
				get { return this.isCaptionHeaderVisible; }
			}

			public bool ShowNavButtons
			{
				get { return this.areNavigationButtonsVisible; }
			}

			public bool HasNavigationButtonStyle
			{
				get { return this.navigationButtonsStyle != null && !this.navigationButtonsStyle.IsEmpty(); }
			}

			public Style NavigationButtonStyle
			{
				get { return this.navigationButtonsStyle; }
			}
		}
	}
}
