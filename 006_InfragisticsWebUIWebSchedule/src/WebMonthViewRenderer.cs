/*
 * Renders a WebMonthView as one outer div holding a month frame, and gathers the view's property
 * values for smart rendering. InitializeStyles runs once per rendering cycle: it resets the style
 * context, sets up the view's styles through the WebAgent, registers two sized structure styles,
 * calls the base and then maps UI element types to view styles. RenderContents builds a
 * MonthRenderContext and picks a frame element by document type. It then writes size, user
 * attributes, tooltip and ids onto the div and renders the frame inside it. GetControlProps puts
 * UniqueID and ClientID first, adds the values from RenderControlProperties and returns the buffer
 * with its last comma removed.
 */
namespace Infragistics.WebUI.WebSchedule
{
    #region Using directives

    using System;
    using System.Text;
    using System.Collections;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Shared.Render;
    using Infragistics.WebUI.WebSchedule;

    #endregion //Using directives

    /// <summary>
    /// Summary description for WebMonthViewRenderer.
    /// </summary>
    internal class WebMonthViewRenderer : DayOrientedScheduleViewRenderer
    {
        #region Private Members

        /// <summary>
        /// Pixel sizes RenderContents uses when the control's Width or Height is empty.
        /// </summary>
        private const int DefaultHeight = 500;
        private const int DefaultWidth = 500;

        /// <summary>
        /// Uses an "as" cast, so it is null when the view field is not a WebMonthView;
        /// InitializeStyles reads it without a check.
        /// </summary>
        private WebMonthView View { get { return view as WebMonthView; } }

        #endregion //Private Members

        #region Constructor

        /// <summary>
		/// Initializes a new instance of the <see cref="WebMonthViewRenderer"/> class.
        /// </summary>
        /// <param name="view">The ScheduleView being rendered.</param>
        /// <param name="webAgent"></param>
        public WebMonthViewRenderer(WebMonthView view, WebAgent webAgent)
            : base(view, webAgent)
        {
            // Stores the given view only when the base constructor left the field null, so View
            // and the casts in the render methods have a target.
            if (this.view == null)
            {
                this.view = view;
            }
        }
        #endregion //Constructor

        #region Base Class Overrides

        #region InitializeStyles

        /// <summary>
		/// Initializes the Structures styles of the ScheduleControlBase <see cref="StructureUIElement"/> based elements to default values.
        /// This method is called once per rendering cycle from the <see cref="RenderContents"/>
        /// to initialize the default styles. Supplemental initialization to be preformed by the 
        /// derived class can be done by overriding the method and calling the base classes
        /// <see cref="InitializeStyles"/> method as part of the process.
        /// </summary>
        /// <param name="webAgent"><see cref="WebAgent"/> object from which to retrieve the default styles.</param>
        protected internal override void InitializeStyles(WebAgent webAgent)
        {
            // Clearing first means the AddStyle calls at the end of this method start from an
            // empty context each time it runs, including calls made through initStyles.
            this.styleContext.Clear();

            // With app styling, each style is bound to a ScheduleStyleRole; otherwise styles get
            // fixed numbers. Only the app-styling branch sets up the faded appointment, resource
            // button and unassigned resource styles.
            if (webAgent.EnableAppStylingResolved)
            {
                webAgent.InitializeStyleRole(View.MonthStyle, (int)ScheduleStyleRole.Month);
                webAgent.InitializeStyleRole(View.MonthDayOfWeekHeaderStyle, (int)ScheduleStyleRole.DayOfWeekHeader);
                webAgent.InitializeStyleRole(View.WeekNumberStyle, (int)ScheduleStyleRole.WeekNumber);
                webAgent.InitializeStyleRole(View.OtherMonthDayHeaderStyle, (int)ScheduleStyleRole.OtherMonthDayHeader);
                webAgent.InitializeStyleRole(View.OtherMonthDayStyle, (int)ScheduleStyleRole.OtherMonthDay);
                webAgent.InitializeStyleRole(View.FadedAppointmentStyle, (int)ScheduleStyleRole.FadedAppointment);
                webAgent.InitializeStyleRole(View.ResourceButtonStyle, (int)ScheduleStyleRole.ResourceButton);
                webAgent.InitializeStyleRole(View.ResourceButtonActiveStyle, (int)ScheduleStyleRole.ResourceButtonActive);
                webAgent.InitializeStyleRole(View.WebScheduleInfo.VisibleResources.UnassignedResource.Style, (int)ScheduleStyleRole.UnassignedResource);
                webAgent.InitializeStyleRole(View.CompressedDayStyle, (int)ScheduleStyleRole.CompressedDay);
                webAgent.InitializeStyleRole(View.OtherCompressedDayStyle, (int)ScheduleStyleRole.OtherCompressedDay);
            }
            else
            {
                webAgent.InitializeStyle(View.MonthStyle, 0);
                webAgent.InitializeStyle(View.MonthDayOfWeekHeaderStyle, 0);
                webAgent.InitializeStyle(View.WeekNumberStyle, 0);
                webAgent.InitializeStyle(View.OtherMonthDayHeaderStyle, 0);
                webAgent.InitializeStyle(View.OtherMonthDayStyle, 10);
                webAgent.InitializeStyle(View.CompressedDayStyle, 10);
                webAgent.InitializeStyle(View.OtherCompressedDayStyle, 10);
            }

            // Two structure styles: MonthCItem is 16% by 16% and MonthFItem is 14% wide by 16%
            // high. Both are initialized with the same id.
            Infragistics.WebUI.Shared.Style monthCItemStyle = new Infragistics.WebUI.Shared.Style(false);
            monthCItemStyle.Width = Unit.Percentage(16);
            monthCItemStyle.Height = Unit.Percentage(16);

            Infragistics.WebUI.Shared.Style monthFItemStyle = new Infragistics.WebUI.Shared.Style(false);
            monthFItemStyle.Width = Unit.Percentage(14);
            monthFItemStyle.Height = Unit.Percentage(16);

            int monthDefaultStyleID = 999;
            webAgent.InitializeStyle(monthCItemStyle, monthDefaultStyleID);
            webAgent.InitializeStyle(monthFItemStyle, monthDefaultStyleID);

            // Cleared before adding so the two names are registered fresh on every cycle.
            this.Structures.Clear();
            this.Structures.Add("MonthCItem", monthCItemStyle);
            this.Structures.Add("MonthFItem", monthFItemStyle);

            base.InitializeStyles(webAgent);

            // DayFrameUIElement is mapped to the other-month day style here, while the other
            // element types get their matching view styles.
            this.styleContext.AddStyle(typeof(DayFrameUIElement), "OtherMonthDay", View.OtherMonthDayStyle);
            this.styleContext.AddStyle(typeof(MonthFrameUIElement), "Month", View.MonthStyle);
            this.styleContext.AddStyle(typeof(DayOfWeekHeadersUIElement), "MonthDayOfWeekHeader", View.MonthDayOfWeekHeaderStyle);
            this.styleContext.AddStyle(typeof(MonthHeaderCaptionUIElement), "CaptionHeader", View.CaptionHeaderStyle);
            this.styleContext.AddStyle(typeof(DayHeadingUIElement), "OtherMonthDayHeader", View.OtherMonthDayHeaderStyle);
            this.styleContext.AddStyle(typeof(WeekNumberUIElement), "WeekNumber", View.WeekNumberStyle);
        }

        #endregion //InitializeStyles

        #region RenderContents

        /// <summary>
        /// Render property data of dependent properties for smartrendering
        /// </summary>
        /// <param name="propertyList">List to add property data to</param>
        protected override void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
        {
            // Values are appended in a fixed order, so adding, removing or reordering an entry
            // shifts the position of every entry after it.
            WebMonthView view = (WebMonthView)this.view;
            DocType dt = view.ResolveDocType();

            propertyList.Add(((WebMonthView)this.smartWebControl).DayOfWeekHeaderFormat);
            propertyList.Add(((WebMonthView)this.smartWebControl).DayOfWeekHeadersVisible);
            propertyList.Add(((WebMonthView)this.smartWebControl).WeekNumbersVisible);
            propertyList.Add(((WebMonthView)this.smartWebControl).CaptionHeaderVisible);
            propertyList.Add(((WebMonthView)this.smartWebControl).EnableAutoActivityDialog);
            propertyList.Add(((WebMonthView)this.smartWebControl).WebScheduleInfo.ClientID);
            propertyList.Add(((WebMonthView)this.smartWebControl).FirstVisibleDay.Value);
            propertyList.Add(((WebMonthView)this.smartWebControl).CurrentMonth.Value);
            
            propertyList.Add(((WebMonthView)this.smartWebControl).WeekNumbersVisible);
            propertyList.Add(((WebMonthView)this.smartWebControl).MonthDayOfWeekHeaderStyle);
            propertyList.Add(((WebMonthView)this.smartWebControl).CaptionHeaderStyle);

            propertyList.Add(((WebMonthView)this.smartWebControl).MonthStyle);
            propertyList.Add(((WebMonthView)this.smartWebControl).OtherMonthDayHeaderStyle);
            propertyList.Add(((WebMonthView)this.smartWebControl).OtherMonthDayStyle);

            // Only XHTML sends the two compressed-day styles; other document types add two empty
            // strings, so the entries after them stay at the same positions.
            if (dt == DocType.XHTML)
			{
                propertyList.Add(((WebMonthView)this.smartWebControl).CompressedDayStyle);
                propertyList.Add(((WebMonthView)this.smartWebControl).OtherCompressedDayStyle);
			}
			else
			{
                propertyList.Add(string.Empty);
                propertyList.Add(string.Empty);
			}

            // The document type is sent as its integer value in string form, and
            // NavigationAnimation as a plain int.
            propertyList.Add(((int)dt).ToString());
            propertyList.Add((int)((WebMonthView)this.smartWebControl).NavigationAnimation);
            propertyList.Add(((WebMonthView)this.smartWebControl).Section508Compliant);
            propertyList.Add(((WebMonthView)this.smartWebControl).EnableKeyboardNavigation);

            // Base class values are appended after all month-specific entries.
            base.RenderControlProperties( propertyList, buffer );
        }

        /// <summary>
        /// Renders the specified <see cref="WebMonthView"/>.
        /// </summary>
        /// <param name="writer">The <see cref="HtmlTextWriter"/> that renders the HTML.</param>
        public override void RenderContents(HtmlTextWriter writer)
        {
            WebMonthView webMonthView = (WebMonthView)this.view;
            DocType docType = webMonthView.ResolveDocType();

            IUIHierarchyNode monthFrameUIHN = null;
            // The context bundles the view, its WebScheduleInfo, this renderer and the style
            // context set up by InitializeStyles, so InitializeStyles must run first.
            MonthRenderContext renderContext =
                new MonthRenderContext(this.view as WebMonthView, (this.view as WebMonthView).WebScheduleInfo, this, this.styleContext);

			UIElement frame = null;

			// HTML builds a MonthFrameUIElement starting at FirstVisibleDay, and XHTML builds a
			// WebMonthViewFrame. No other document type gets a frame.
			if (docType == DocType.HTML)
			{
				frame = new MonthFrameUIElement(renderContext, (this.view as WebMonthView).FirstVisibleDay, out monthFrameUIHN);
			}
			else if (docType == DocType.XHTML)
			{
				frame = new WebMonthViewFrame(renderContext, null);
			}

            // An unset width becomes 500px. An explicit Width such as 80% is written unchanged.
            Unit w = ((WebControl)View).Width;
            if (w.IsEmpty)
            {
                w = Unit.Pixel(DefaultWidth);
            }
            writer.AddStyleAttribute("width", w.ToString());

            Unit h = ((WebControl)View).Height;
            if (h.IsEmpty)
            {
                h = Unit.Pixel(DefaultHeight);
            }
            writer.AddStyleAttribute("height", h.ToString());

            // Add whatever attributes they specified to the main div.
            AttributeCollection attributes = ((WebControl)View).Attributes;
            // CSS style entries are added one by one, and then every other attribute except one
            // named "style" in any letter case. Because the style attribute is not written whole,
            // its values do not override the width and height added above.
            if (attributes != null)
            {
                // First render the styles of the CSS. We need to do this in order
                // to prevent the values from being overridden by the Attributes value.
                if (attributes.CssStyle != null)
                {
                    foreach (string s in attributes.CssStyle.Keys)
                    {
                        writer.AddStyleAttribute(s, attributes.CssStyle[s]);
                    }
                }

                foreach (string s in attributes.Keys)
                {
                    if (!s.ToUpper().Equals("STYLE"))
                    {
                        writer.AddAttribute(s, attributes[s]);
                    }
                }
            }

            string toolTip = ((WebControl)View).ToolTip;
            // An empty tooltip is skipped, so no empty title attribute is written.
            if (toolTip.Length > 0) // prevent setting an empty title
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
            }

            // In XHTML the month style is written onto the outer div itself.
            if (docType == DocType.XHTML)
			{
                this.RenderStyle(writer, ((WebMonthView)this.smartWebControl).MonthStyle);
                writer.AddAttribute("ig_mark", ((Control)this.smartWebControl).ClientID);
			}
            
            writer.AddAttribute("ig_mark", ((WebMonthView)this.smartWebControl).ClientID);
			// The div id is the ClientID with "_main" appended; for example, "MonthView1" becomes
			// "MonthView1_main".
			writer.AddAttribute(HtmlTextWriterAttribute.Id, string.Format("{0}_main", ((WebMonthView)this.smartWebControl).ClientID));

            // A tabindex is written only when keyboard navigation or Section 508 compliance is
            // enabled.
            if (webMonthView.EnableKeyboardNavigation || webMonthView.Section508Compliant)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, webMonthView.TabIndex.ToString());
            }
            
            if (webMonthView.CssClass.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, webMonthView.CssClass);
            }
            
            // Every attribute queued above goes onto this opening div tag. The frame renders
            // inside it, and the closing tag follows.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            frame.Render(writer);
            writer.RenderEndTag();
        }

        #endregion

        #endregion // Base Class Overrides

        #region Public Internal Methods
        /// <summary>
        /// Lets internal callers run the protected InitializeStyles.
        /// </summary>
        internal void initStyles(WebAgent webAgent)
        {
            this.InitializeStyles(webAgent);
        }

        /// <summary>
        /// The list starts with UniqueID and ClientID, ahead of everything RenderControlProperties
        /// adds.
        /// </summary>
        internal string GetControlProps()
        {
            ArrayList propertyList = new ArrayList();
            StringBuilder buffer = new StringBuilder();
            propertyList.Add(this.UniqueID);
            propertyList.Add(this.ClientID);

            this.RenderControlProperties(propertyList, buffer);

            // Removes the last comma in the buffer; for example, "a,b,c," becomes "a,b,c". The
            // buffer must contain at least one comma, because LastIndexOf returns -1 otherwise and
            // Remove rejects it.
            buffer.Remove(buffer.ToString().LastIndexOf(","), 1);
            return buffer.ToString();
        }
        #endregion //Public Internal Methods
    }
}
