/*
 * Renders the week view's HTML and prepares its styles and client-side property list.
 * InitializeStyles rebuilds the style context on every call. It picks app-styling roles or plain
 * styles, then registers the caption header and day area styles after the base styles.
 * RenderContents sizes the outer element from the view's Width and Height, splits a pixel height
 * into three rows once caption bars are subtracted, and hands the drawing to a WebWeekViewFrame.
 * WebWeekView.Render calls initStyles before RenderContents when it builds a callback response.
 */
using System;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using System.Web.UI.WebControls;

using System.Collections;
using System.Text;


namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Renders the week view.
	/// </summary>
	internal class WebWeekViewRenderer : DayOrientedScheduleViewRenderer
	{
        /// <summary>
        /// Pixel sizes used when the view's Width or Height is empty.
        /// </summary>
        private const int	DefaultHeight = 350;
        private const int	DefaultWidth = 550;
		internal const int	DefaultCaptionHeight = 26;
		internal const int	DefaultHeaderHeight = 18;

		private WebWeekView View
		{
			get{ return this.view as WebWeekView; }
		}


		public WebWeekViewRenderer( WebWeekView view, WebAgent webAgent ) 
			: base( view, webAgent )
		{   
			// Falls back to the constructor argument if the view field is still null after base
			// construction.
			if (this.view == null)
				this.view = view;
		}

		protected internal override void InitializeStyles( WebAgent webAgent )
		{
			// Clearing first lets this run repeatedly, as it does through initStyles, without
			// piling up entries. Close ends registration after the two week-view styles are added.
			styleContext.Clear();

			if( webAgent.EnableAppStylingResolved )
			{
				webAgent.InitializeStyleRole( this.View.WeekViewDayAreaStyle, DefaultHeaderHeight );				
				webAgent.InitializeStyleRole( this.View.FadedAppointmentStyle, (int)WebScheduleAppStyleRole.Faded );
				webAgent.InitializeStyleRole( this.View.ResourceButtonStyle, (int)WebScheduleAppStyleRole.ResourceButton );
				webAgent.InitializeStyleRole( this.View.ResourceButtonActiveStyle, (int)WebScheduleAppStyleRole.ResourceButtonActive );
			}
			else
			{
				webAgent.InitializeStyle( this.View.WeekViewDayAreaStyle, 0 );
			}

			base.InitializeStyles( webAgent );
			styleContext.AddStyle( typeof(WebWeekViewCaptionHeader), "WeekCaptionHeader", this.View.CaptionHeaderStyle );
			styleContext.AddStyle( typeof(WebWeekViewDayArea), "DayArea", this.View.WeekViewDayAreaStyle );
			styleContext.Close();
		}
		
		
		protected override void RenderControlProperties(System.Collections.ArrayList propertyList, System.Text.StringBuilder buffer)
		{
			// Adds nine values in a fixed order before the base class appends its own. The list is
			// positional, so reordering or inserting an entry shifts every later one.
			propertyList.Add(((WebWeekView)this.smartWebControl).CaptionHeaderVisible);
			propertyList.Add(((WebWeekView)this.smartWebControl).EnableAutoActivityDialogResolved);
			propertyList.Add(((WebWeekView)this.smartWebControl).WebScheduleInfo.ClientID);
			propertyList.Add(((WebWeekView)this.smartWebControl).ControlStyle);
			propertyList.Add(((WebWeekView)this.smartWebControl).CaptionHeaderStyle);
			propertyList.Add(((WebWeekView)this.smartWebControl).WeekViewDayAreaStyle);
			propertyList.Add((int)((WebWeekView)this.smartWebControl).NavigationAnimation);
			propertyList.Add(((WebWeekView)this.smartWebControl).Section508Compliant);
			propertyList.Add(((WebWeekView)this.smartWebControl).EnableKeyboardNavigation);
			
			base.RenderControlProperties(propertyList, buffer);
		}

        /// <summary>
		/// Produces the HTML for the designated web control.
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderContents( HtmlTextWriter writer )
		{
			WeekViewRenderContext context = new WeekViewRenderContext(this.View, this);
            
			WebWeekViewFrame frame = new WebWeekViewFrame( context, null );
			Unit unit = this.View.Width;
			if( unit.IsEmpty )
				unit = Unit.Pixel( DefaultWidth );

			writer.AddStyleAttribute( HtmlTextWriterStyle.Width, unit.ToString() );
            unit = this.View.Height;
			if( unit.IsEmpty )
				unit = Unit.Pixel( DefaultHeight );
			// Only pixel heights drive row sizing. Any other unit leaves rowHeight at 0, which
			// skips the block below.
			context.rowHeight = unit.Type.Equals( UnitType.Pixel ) ? (int)unit.Value : 0;

			// Since the second clause is true whenever the view's own flag is set, this is true
			// only when multi-resource view is enabled and the view's EnableMultiResourceCaption
			// is true.
			bool isMultiResourceCaptionVisible = this.View.WebScheduleInfo.EnableMultiResourceView && 
				( ( this.View.WebScheduleInfo.EnableMultiResourceCaption && this.View.EnableMultiResourceCaption ) ||
				this.View.EnableMultiResourceCaption );

            //By Default, CaptionheaderVisible property is True
            //So provide a height for this header if is not of smart height
            if (context.rowHeight > 0)
            {
                if (View.CaptionHeaderVisible)
                    context.rowHeight -= DefaultCaptionHeight;

                if (isMultiResourceCaptionVisible)
                    context.rowHeight -= 27;

                // Example: the default 350px with the caption visible gives (350 - 26) / 3 = 108.
                // A height of 150px gives 124 / 3 = 41, which is raised to 44.
                context.rowHeight = context.rowHeight / 3;
                //Bad case scenario.
                //Provide a minHeight to visualize - Week View frame Properly.
                int rowHeight = 44;
                if (context.rowHeight < rowHeight)
                {
                    context.rowHeight = rowHeight;
                    // The outer height grows to 44 * 3 + 26 = 158px. The 27px multi-resource
                    // caption is not added back here.
                    unit = Unit.Pixel(rowHeight * 3 + (View.CaptionHeaderVisible ? DefaultCaptionHeight : 0));
                }
            }

			writer.AddStyleAttribute( HtmlTextWriterStyle.Height, unit.ToString() );

			// First render the applicable style attributes
			RenderStyle( writer, this.View.ControlStyle as Infragistics.WebUI.Shared.Style );

			frame.Render( writer );
		}

        /// <summary>
        /// Internal entry point so WebWeekView.Render can rebuild styles before rendering partial
        /// markup for a callback.
        /// </summary>
        internal void initStyles(WebAgent webAgent)
        {
            this.InitializeStyles(webAgent);
        }

	}
}
