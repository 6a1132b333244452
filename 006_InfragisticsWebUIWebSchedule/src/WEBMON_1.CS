using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Design;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;
using Infragistics.WebUI.WebSchedule;

using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{	
	#region MonthHeaderCaptionUIElement

	internal class MonthHeaderCaptionUIElement : UIElement
	{
		private bool	isAlternateMonth;
		private bool	needsEndCaps;
		private int		colSpan;
		private StyleContext sc;
		private MonthRenderContext rc;

		public MonthHeaderCaptionUIElement( MonthRenderContext rc, int monthNumber, out IUIHierarchyNode node ) : base( monthNumber, out node )
		{
			IUIHierarchyBuilder hierarchyBuilder = Implementation.GetHierarchyBuilder();
			this.sc = rc.StyleContext;

			this.rc = rc;

			needsEndCaps = !rc.ShowNavButtons;

			IUIHierarchyNode node1;
			Style navBtnStyle = rc.NavigationButtonStyle;
			string txt = null;

			if ( rc.ShowNavButtons )
			{
				txt = SR.GetString("LD_WebMonthView_D_PrevMonth");
				ButtonUIElement child = new ButtonUIElement( (WebMonthView)rc.View, "PREV", txt, HorizontalAlign.Left, navBtnStyle, out node1 );
				hierarchyBuilder.AppendChild( node, node1 );
			}

			DateTime firstDateOnNextMonth = rc.FirstVisibleDay.AddMonths( 1 );
			DateTime firstDateOfNextMonth = new DateTime(firstDateOnNextMonth.Year, firstDateOnNextMonth.Month, 1 );

			MonthCaptionUIElement caption = new MonthCaptionUIElement( rc, out node1 );
			hierarchyBuilder.AppendChild( node, node1 );

			if ( rc.ShowNavButtons )
			{
				txt = SR.GetString("LD_WebMonthView_D_NextMonth");
				ButtonUIElement child = new ButtonUIElement( (WebMonthView)rc.View, "NEXT", txt, HorizontalAlign.Right, navBtnStyle, out node1 );
				hierarchyBuilder.AppendChild( node, node1 );
			}

			this.isAlternateMonth = rc.IsAlternate;
			MonthWeekRenderContext weekRenderContext = rc.GetMonthWeekRenderContext(1);
			this.colSpan = weekRenderContext.DaysPerWeek;
			if (weekRenderContext.HasWeekNumbers)
				this.colSpan++;
		}
		public bool IsAlternateMonth
		{
			get{ return this.isAlternateMonth; }
			set{ this.isAlternateMonth = value;}
		}

		public override void Render( HtmlTextWriter sink )
		{
			needsEndCaps = !((WebScheduleViewBase)this.rc.View).NavigationButtonsVisible;

			sink.AddStyleAttribute( HtmlTextWriterStyle.Height, "1%" );
			sink.RenderBeginTag( HtmlTextWriterTag.Tr );

			Infragistics.WebUI.Shared.Style style = this.sc.GetStyle( typeof(MonthHeaderCaptionUIElement), (string)"CaptionHeader" );

			sink.AddAttribute( HtmlTextWriterAttribute.Colspan, this.colSpan.ToString() );
			sink.RenderBeginTag( HtmlTextWriterTag.Td );

			sink.AddAttribute( "border", "0" );
			sink.AddAttribute( "cellpadding", "0" );
			sink.AddAttribute( "cellspacing", "0" );
			sink.AddAttribute( "width", "100%" );
			this.RenderStyle( sink, style );
			sink.RenderBeginTag( HtmlTextWriterTag.Table );
			sink.RenderBeginTag( HtmlTextWriterTag.Tr );

			if ( this.needsEndCaps )
			{
				sink.RenderBeginTag( HtmlTextWriterTag.Td );
				sink.Write( "&nbsp;" );
				sink.RenderEndTag();
			}
				
			base.Render( sink );

			if ( this.needsEndCaps )
			{
				sink.RenderBeginTag( HtmlTextWriterTag.Td );
				sink.Write( "&nbsp;" );
				sink.RenderEndTag();
			}

			sink.RenderEndTag();
			sink.RenderEndTag();
			sink.RenderEndTag();
			sink.RenderEndTag();
		}
	}
	#endregion

	#region WebMonthViewCaption

	internal class WebMonthViewCaption : UIElement
	{
		MonthRenderContext rc = null;

		internal WebMonthViewCaption( MonthRenderContext context, object target ) : base(target)
		{
			this.rc = context;
		}

		public override void Render	( HtmlTextWriter sink )
		{
			WebMonthView wsmv = (WebMonthView)rc.View;
			string format = wsmv.CaptionFormatString;
			string formatSaved = format; // written as is when formatting fails
			if (format.Length == 0)
				format = WebScheduleInfo.FullMonthYearNoComma(wsmv.CultureInfoResolved);

			DateTime d = wsmv.CurrentMonth.Value;
			d = new DateTime( d.Year, d.Month, 1 );

			try
			{
				formatSaved = d.ToString(format, wsmv.CultureInfoResolved );
			}
			catch ( FormatException )
			{
			}
			sink.Write( WebScheduleInfo.ToInnerText(formatSaved, false) );
		}
	}
	#endregion WebMonthViewCaption

	#region WebMonthViewCaptionHeader

	internal class WebMonthViewCaptionHeader : UIElement
	{
		private WebMonthViewNavigationButtons prevBtn;
		private WebMonthViewNavigationButtons nextBtn;
		private MonthRenderContext rc = null;

		internal WebMonthViewCaptionHeader( MonthRenderContext context, object target ) : base(target)
		{
			this.rc = context;

			WebMonthViewCaption caption = new WebMonthViewCaption(context,target);
			Children.Add( caption);		
		}

		internal WebMonthViewNavigationButtons PrevBtn
		{
			get { return prevBtn; }
			set { prevBtn = value; }
		}

		internal WebMonthViewNavigationButtons NextBtn
		{
			get { return nextBtn; }
			set { nextBtn = value; }
		}
		
		public override void Render( HtmlTextWriter sink )
		{
			WebMonthView monthView = (WebMonthView)rc.View;
			Infragistics.WebUI.Shared.Style style = monthView.CaptionHeaderStyle;

			monthView.WriteEmbeddedBackImage(sink, style, ImageCssTypes.MonthHeader);

			RenderStyle( sink, style );
			sink.RenderBeginTag( HtmlTextWriterTag.Tr );

			sink.AddAttribute( HtmlTextWriterAttribute.Align, "left" );
			sink.AddAttribute( HtmlTextWriterAttribute.Valign, "middle" );

			if (monthView.WeekNumbersVisible)
			{
				if (monthView.IsDesignMode)
				{
					Style tempStyle = AppendStyle(monthView.CaptionHeaderStyle, monthView.WeekNumberStyle);
					string styleSetName = monthView.StyleSetName;
					if(styleSetName == null || styleSetName == "Default")
						styleSetName = "";

					tempStyle.CssClass = string.Format("tr!igmv_{0}CaptionHeader|td!igmv_{0}WeekNumber", 
						styleSetName);

					RenderStyle( sink, tempStyle );
				}
				else
				{
					RenderStyle( sink, monthView.WeekNumberStyle );
				}
			}
			
			//PrevButton
			sink.RenderBeginTag( HtmlTextWriterTag.Td );
			this.nextBtn.Render( sink );
			sink.RenderEndTag();

			//Week Number
			if (monthView.WeekNumbersVisible)
			{	// Blank where WeekNumber will show up later
				sink.RenderBeginTag( HtmlTextWriterTag.Td );
				sink.Write( "&nbsp;" );
				sink.RenderEndTag();
			}

			//Caption
			if (monthView.WeekendDisplayFormat == WeekendDisplayFormat.Compressed)
			{
				sink.AddAttribute( HtmlTextWriterAttribute.Colspan, "4" );
			}
			else
			{
				sink.AddAttribute( HtmlTextWriterAttribute.Colspan, "5" );
			}

			sink.AddAttribute( HtmlTextWriterAttribute.Align, "center" );
			sink.AddStyleAttribute( HtmlTextWriterStyle.WhiteSpace, "nowrap");
			sink.RenderBeginTag( HtmlTextWriterTag.Td );
			this.Children[0].Render( sink );
			sink.RenderEndTag();

			//NextButton
			sink.AddStyleAttribute( HtmlTextWriterStyle.TextAlign, "right" );
			sink.RenderBeginTag( HtmlTextWriterTag.Td );
			this.prevBtn.Render( sink );
			sink.RenderEndTag();

			sink.RenderEndTag();
		}
	}
	#endregion WebMonthViewCaptionHeader

	#region WebMonthViewCompressedDay

	internal class WebMonthViewCompressedDay : UIElement
	{
		private MonthDayRenderContext rc;
		private bool isEmpty;

		internal WebMonthViewCompressedDay( MonthDayRenderContext context, object target ) : base(target)
		{
			this.rc = context;

			AppointmentUIElement ae;
			IUIHierarchyBuilder hb = Implementation.GetHierarchyBuilder();

			IUIHierarchyNode node;
			int cnt = 0;
			for ( int itemCount=rc.Count; cnt<itemCount; cnt++ )
			{
				ActivityProxy app = rc[cnt];

				if ( app.AllDayEvent || app.Start.Date != app.End.Date )
					ae = new AllDayUIElement( rc, app, out node );
				else
					ae = new AppointmentUIElement( rc, app, out node );
				Children.Add( ae );

			}

			this.isEmpty = ( cnt == 0 );
		}
		
		public override void Render( HtmlTextWriter sink )
		{
			this.RenderBegin( sink, false );

			if ( this.isEmpty )
			{
				sink.Write( "&nbsp;" );
			}
			else
			{
				UIElement child;

				if ( this.container != null )
				{
					IUIHierarchyNode node = this.container;

					if ( node.HasChildNodes )
					{
						foreach( IUIHierarchyNode childNode in node.ChildNodes )
						{
							child = childNode.Node;

							if ( this.ShouldRenderChild(child) )
							{
								child.Render( sink );
								PostRenderChild( sink, child );
							}
						}
					}
				}
			}

			this.RenderEnd( sink );
		}

		public void RenderBegin( HtmlTextWriter sink, bool forAllDayEventBanner )
		{
			WebMonthView monthview = (WebMonthView)this.rc.View;
			Style style = null;

			if ( this.rc.IsActiveMonth )
				style = monthview.CompressedDayStyle;
			else
				style = monthview.OtherCompressedDayStyle;

			if ( ! forAllDayEventBanner )
			{
				if ( this.rc.IsToday )
					style = this.AppendStyle( style, monthview.TodayStyle );

				if ( this.rc.IsDayActive(this.rc.Date) )
					style = this.AppendStyle( style, monthview.ActiveDayStyle );
			}

			this.RenderStyle( sink, style );
		
			if ( this.rc.Date.DayOfWeek == DayOfWeek.Sunday)
			{
				sink.AddAttribute("uie","COMPDAY");
			}
			else
			{
				sink.AddAttribute("uie","DAY");
			}

			if ( forAllDayEventBanner )
			{
				sink.AddAttribute( "style", "height:auto; border-top-width:0px; border-top-style:none; border-bottom-width:0px; border-bottom-style:none;" );
			}	
				

			sink.RenderBeginTag( "td" );

			sink.AddAttribute( "style", "width:100%; white-space:nowrap; overflow:auto; overflow-x:hidden;" );
			sink.AddAttribute ("uie", "APPTAREA");
			sink.RenderBeginTag( "div" );
		}

		public void RenderEnd( HtmlTextWriter sink )
		{
			sink.RenderEndTag(); // div
			sink.RenderEndTag(); // td
		}

		// on sunday show every child; otherwise don't show allday events if were doing a multi day appointment banner
		protected override bool ShouldRenderChild(UIElement child)
		{
			if ( child == null )
				return false;

			if ( this.rc.Date.DayOfWeek == DayOfWeek.Sunday)
				return true;

			return !( child is AllDayUIElement ) || rc.ScheduleInfo.EnableMultiDayEventBanner == false;


		}
	}

	#endregion WebMonthViewCompressedDay

	#region WebMonthViewDayArea

	internal class WebMonthViewDayArea : UIElement
	{
		private MonthDayRenderContext rc;
		private bool		isEmpty;

		internal WebMonthViewDayArea( MonthDayRenderContext context, object target ) : base(target)
		{
			this.rc = context;

			AppointmentUIElement ae;
			IUIHierarchyBuilder hb = Implementation.GetHierarchyBuilder();

			IUIHierarchyNode node;
			int cnt = 0;
			for ( int itemCount=rc.Count; cnt<itemCount; cnt++ )
			{
				ActivityProxy app = rc[cnt];

				if ( app.AllDayEvent || app.Start.Date != app.End.Date )
					ae = new AllDayUIElement( rc, app, out node );
				else
					ae = new AppointmentUIElement( rc, app, out node );
				Children.Add( ae );

			}

			this.isEmpty = ( cnt == 0 );
		}
		
		public override void Render( HtmlTextWriter sink )
		{
			this.RenderBegin( sink, false );

			if ( this.isEmpty )
			{
				sink.Write( "&nbsp;" );
			}
			else
			{
				UIElement child;

				if ( this.container != null )
				{
					IUIHierarchyNode node = this.container;

					if ( node.HasChildNodes )
					{
						foreach( IUIHierarchyNode childNode in node.ChildNodes )
						{
							child = childNode.Node;

							if ( this.ShouldRenderChild(child) )
							{
								child.Render( sink );
								PostRenderChild( sink, child );
							}
						}
					}
				}
			}

			this.RenderEnd( sink );
		}

		public void RenderBegin( HtmlTextWriter sink, bool forAllDayEventBanner )
		{
			WebMonthView monthview = (WebMonthView)this.rc.View;
			Style style = null;

			if ( this.rc.IsActiveMonth )
				style = monthview.DayStyle;
			else
				style = monthview.OtherMonthDayStyle;

			if ( ! forAllDayEventBanner )
			{
				if ( this.rc.IsToday )
					style = this.AppendStyle( style, monthview.TodayStyle );

				if ( this.rc.IsDayActive(this.rc.Date) )
					style = this.AppendStyle( style, monthview.ActiveDayStyle );
			}

			this.RenderStyle( sink, style );

			if ( forAllDayEventBanner == false )
			{
				sink.AddAttribute( HtmlTextWriterAttribute.Rowspan, "3" );
				
				// when we have the multi-day banner there is a seem where the weeks line up
				// remove the top and bottom border of the day cell to make it look nicer
				if ( rc.ScheduleInfo.EnableMultiDayEventBanner == true )
					sink.AddAttribute( HtmlTextWriterAttribute.Style, "border-top-width:0px; border-top-style:none;" );

			}
			else
			{
				if (rc.IsChrome)
					sink.AddAttribute( HtmlTextWriterAttribute.Style, "height:auto; border-top-width:0px; border-top-style:none; border-bottom-width:0px; border-bottom-style:none; vertical-align: baseline;" );
				else
					sink.AddAttribute( HtmlTextWriterAttribute.Style, "height:auto; border-top-width:0px; border-top-style:none; border-bottom-width:0px; border-bottom-style:none;" );
			}		

			sink.AddAttribute("uie","DAY");
			sink.RenderBeginTag( "td" );

			sink.AddAttribute( "style", "width:100%; white-space:nowrap; overflow:auto; overflow-x:hidden;" );
			sink.AddAttribute ("uie", "APPTAREA");
			sink.RenderBeginTag( "div" );
		}

		public void RenderEnd( HtmlTextWriter sink )
		{
			sink.RenderEndTag(); // div
			sink.RenderEndTag(); // td
		}

		// don't show allday events if were doing a multi day appointment banner
		protected override bool ShouldRenderChild(UIElement child)
		{
			if (child == null)
				return false;
			return !( child is AllDayUIElement ) || rc.ScheduleInfo.EnableMultiDayEventBanner == false;
		}
	}

	#endregion WebMonthViewDayArea

	#region WebMonthViewDayHeader

	internal class WebMonthViewDayHeader : UIElement
	{
		public MonthDayRenderContext rc;

		internal WebMonthViewDayHeader( MonthDayRenderContext context, object target ) : base(target)
		{
			this.rc = context;
		}

		public override void Render( HtmlTextWriter output )
		{
			WebMonthView monthview = (WebMonthView)this.rc.View;

			Style s =  (rc.IsActiveMonth)
				? monthview.DayHeaderStyle
				: monthview.OtherMonthDayHeaderStyle;

			// this should be the TimeZoneToday
			//
			if (monthview.WebScheduleInfo.TimeZoneToday.Value == this.rc.Date)
			{
				s = this.AppendStyle( s, monthview.TodayHeaderStyle );
				monthview.WriteEmbeddedBackImage(output, s, ImageCssTypes.TodayHeader);
			}

			if (this.rc.ActiveDate  == this.rc.Date)
			{
				s = this.AppendStyle(s, monthview.ActiveDayHeaderStyle);
				output.AddAttribute(HtmlTextWriterAttribute.Id, monthview.ClientID + "_ActiveDay");
			}

			DateTime dt = this.rc.Date;

			this.RenderStyle( output, s );

			if ( this.rc.IsWeekendCompressed && this.rc.Date.DayOfWeek == DayOfWeek.Sunday)
			{
				output.AddAttribute( "uie", "COMPDAYHEADER" );
			}
			else
			{
				output.AddAttribute( "uie", "DAYHEADER" );
			}

			// date attribute for the client side
			output.AddAttribute( "date", dt.Year + "," + (dt.Month-1)+ "," +  dt.Day);

			output.RenderBeginTag( HtmlTextWriterTag.Td );
			output.Write(this.rc.DayNumber);
			output.RenderEndTag();

		}
	}
	#endregion WebMonthViewDayHeader

	#region WebMonthViewDaysofWeek

	internal class WebMonthViewDaysofWeek : UIElement
	{
		private MonthRenderContext rc = null;

		internal WebMonthViewDaysofWeek( MonthRenderContext context, object target ) : base(target)
		{
			this.rc = context;
		}

		public override void Render(HtmlTextWriter output)
		{
			WebMonthView monthview = (WebMonthView)this.rc.View;
			// Get the day of week context
			DowRenderContext dayRenderContext = this.rc.GetDayOfWeekRenderContext();

			int numOfDaysToDisplay = 7;
			if (dayRenderContext.IsCompressedWeekend)
				numOfDaysToDisplay--;

			// The rendering of the week number column is under the
			// control of the day of week render context
			//
			output.RenderBeginTag(HtmlTextWriterTag.Tr);
			if(dayRenderContext.HasWeekNumbers )
			{
				this.RenderStyle(output, AppendStyle(monthview.MonthDayOfWeekHeaderStyle, monthview.WeekNumberStyle));
				output.RenderBeginTag(HtmlTextWriterTag.Td);
				output.Write("&nbsp;");
				output.RenderEndTag();
			}
			
			int index = 0;
			
			for (int dayCtr = 0; dayCtr < numOfDaysToDisplay; dayCtr++)
			{
				string dowString = dayRenderContext.GetDayName((DayOfWeek)(((int)dayRenderContext.FirstDayOfWeek + dayCtr + index) % 7));

				if ( dowString == string.Empty)
				{
					index++;
					dowString = dayRenderContext.GetDayName((DayOfWeek)(((int) dayRenderContext.FirstDayOfWeek + dayCtr + index) % 7));
				}

				this.RenderStyle(output, monthview.MonthDayOfWeekHeaderStyle);
				
				if (dayRenderContext.Section508Compliant)
					output.AddAttribute("scope","col");
				output.RenderBeginTag(HtmlTextWriterTag.Td);

				output.Write(dowString);
				
				output.RenderEndTag();
			}

			output.RenderEndTag();
		}
	}
	#endregion WebMonthViewDaysofWeek

	#region WebMonthViewFrame

	internal class WebMonthViewFrame : UIElement
	{
		private MonthRenderContext rc = null;

		internal WebMonthViewFrame( MonthRenderContext context, object target ) : base(target)
		{
			this.rc = context;
			WebMonthViewNavigationButtons prevButton = new WebMonthViewNavigationButtons( context, "Prev" );
			Children.Add( prevButton );

			WebMonthViewNavigationButtons nextButton = new WebMonthViewNavigationButtons( context, "Next" );
			Children.Add( nextButton );
			

			WebMonthViewCaptionHeader captionHeader = new WebMonthViewCaptionHeader( context, target );
			captionHeader.NextBtn = prevButton;
			captionHeader.PrevBtn = nextButton;
			Children.Add( captionHeader );

			WebMonthViewDaysofWeek daysOfWeek = new WebMonthViewDaysofWeek( context, target );
			Children.Add( daysOfWeek );

			WebMonthViewWeeks weeks = new WebMonthViewWeeks( context, target );
			Children.Add( weeks );
			
			IUIHierarchyNode node;
			MultiResourceViewCaption mrvCaption = new MultiResourceViewCaption( context, out node );
			Children.Add( mrvCaption );

			InitializeRenderer( context.Renderer );
		}

		public override void Render	( HtmlTextWriter sink )
		{
			bool prvEnableMultiResourceCaption = ((WebMonthView)this.rc.View).WebScheduleInfo.EnableMultiResourceCaption;
			bool enableMultiResourceCaption = ((WebMonthView)this.rc.View).EnableMultiResourceCaption;
			bool enableMRC = (((WebMonthView)this.rc.View).WebScheduleInfo.EnableMultiResourceView && (prvEnableMultiResourceCaption && enableMultiResourceCaption || ! prvEnableMultiResourceCaption && enableMultiResourceCaption));

			// Write out a table for the month view
			sink.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0");
			sink.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0");

			// set the height and width as percents to ensure proper layout in different browsers
			sink.AddStyleAttribute("table-layout", "fixed");
			sink.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			sink.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");

			if (((WebMonthView)this.rc.View).DocType == DocType.HTML)
				RenderStyle( sink, ((WebMonthView)this.rc.View).MonthStyle );

			sink.RenderBeginTag( HtmlTextWriterTag.Table );
			//Adding <tbody>
			sink.RenderBeginTag(HtmlTextWriterTag.Tbody);

			if (enableMRC)
			{
				//If enableMRC is true, then we make set a row to disappear.
				//This row is to serve as the 'hidden row' where we can retrieve the cell info.
				MonthWeekRenderContext weekRenderContext = rc.GetMonthWeekRenderContext(1);
				int colCount = weekRenderContext.DaysPerWeek;
				if (((WebMonthView)this.rc.View).WeekNumbersVisible)
					colCount++;
				sink.AddStyleAttribute(HtmlTextWriterStyle.Display,"none");
				sink.RenderBeginTag(HtmlTextWriterTag.Tr);
				for (int i=0;i<colCount;i++)
				{					
					sink.RenderBeginTag( HtmlTextWriterTag.Td );
					sink.RenderEndTag();
				}
				sink.RenderEndTag();

				//Add another row which contains the MRV caption.
				//This cell will span all the cols relevent to that month
				sink.AddAttribute(HtmlTextWriterAttribute.Height,"1.1%");
				sink.RenderBeginTag( HtmlTextWriterTag.Tr );			
				sink.AddAttribute(HtmlTextWriterAttribute.Colspan,colCount.ToString());
				sink.RenderBeginTag( HtmlTextWriterTag.Td );
				Children[5].Render(sink);			
				sink.RenderEndTag();
				sink.RenderEndTag();
			}

			if ( ((WebMonthView)this.rc.View).CaptionHeaderVisible)
			{				
				Children[2].Render( sink );
			}

			if (((WebMonthView)this.rc.View).DayOfWeekHeadersVisible)
			{
				Children[3].Render( sink );
			}

			Children[4].Render( sink);

			
			sink.RenderEndTag();
		
			sink.RenderEndTag();
		}
	}
	#endregion WebMonthViewFrame

	#region WebMonthViewNavigationButtons

	internal class WebMonthViewNavigationButtons : UIElement
	{
		private MonthRenderContext rc = null;
		private string type ="";

		internal WebMonthViewNavigationButtons( MonthRenderContext context, object target ) : base(target)
		{
			this.rc = context;
			type = (string)target;
		}

		public override void Render( HtmlTextWriter output )
		{
			WebMonthView view = (WebMonthView)this.rc.View;
			Infragistics.WebUI.Shared.Style navButtonStyle = ((WebMonthView)this.rc.View).NavigationButtonStyle;
			Infragistics.WebUI.Shared.Style navPrevAddtlStyle = view.NavigationButtonPrevStyle;
			Infragistics.WebUI.Shared.Style navNextAddtlStyle = view.NavigationButtonNextStyle;

			if ((!view.NavigationButtonsVisible) || (!view.CaptionHeaderVisible))
			{
				if (view.IsDesignMode)
					return;
				else
					output.AddStyleAttribute("display", "none");
			}

			

			if (type == "Prev")
			{
				RenderStyle(output, this.AppendStyle(navButtonStyle, navPrevAddtlStyle));
			}
			else
			{
				RenderStyle(output, this.AppendStyle(navButtonStyle, navNextAddtlStyle));
			}


			if ( view.EnableKeyboardNavigation || view.Section508Compliant)
			{
				output.AddAttribute( HtmlTextWriterAttribute.Tabindex, view.TabIndex.ToString() );
			}
			else
			{
				output.AddAttribute( "hidefocus", "true");
				output.AddAttribute( HtmlTextWriterAttribute.Tabindex, "-1" );
			}

			if (type == "Prev")
			{
				output.AddAttribute( "uie", "PREV" );
			}
			else
			{
				output.AddAttribute( "uie", "NEXT" );
			}
			output.AddAttribute( HtmlTextWriterAttribute.Type, "button" );
			output.RenderBeginTag( HtmlTextWriterTag.Button );
			
			output.AddAttribute( "align", "middle" );
			view.WriteImage(output,(this.type == "Prev" ? ImageTypes.NavigationPrev : ImageTypes.NavigationNext));

			output.RenderEndTag();


		}
	}
	#endregion WebMonthViewNavigationButtons
}
