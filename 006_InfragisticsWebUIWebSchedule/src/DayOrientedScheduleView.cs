/*
 * Serves as the abstract base for schedule views that lay out days. It supplies ten lazily created
 * Style sub-objects, day header and time label format strings, and a multi-resource caption flag.
 * Each style lives in the base class's sub-object store under a string id. Its getter creates and
 * initializes it on first read, CreateSubObject maps the same ids back to those getters, and the
 * ShouldSerialize/Reset pairs let a designer decide what to persist. Scalar settings go through
 * GetValue/SetValue with their own ids, and drawing is delegated to the renderer made in
 * CreateRenderer and used by RenderContents.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Resources;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Derived views supply PreferredSize and any further styles. Every style property added here
	/// needs an id constant, a branch in CreateSubObject and, for design-time defaults, a line in
	/// InitializeStyles.
	/// </summary>
	public abstract class DayOrientedScheduleView : WebScheduleViewBase
	{
		/// <summary>
		/// Protected and empty, so instances only come from derived views, and all setup happens
		/// lazily in property getters and the style hooks.
		/// </summary>
		protected DayOrientedScheduleView()
		{
		}

		#region WebControlBase implementation
		/// <summary>
		/// Builds the outer frame style by sizing it from PreferredSize and then applying defaults
		/// under an id built from the runtime type name.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			Style myStyle = new Style(IsTrackingViewState);

			Size preferredSize = this.PreferredSize;

			// A zero or negative dimension means no preferred size in that direction, so the
			// default Size.Empty leaves both height and width unset.
			if (preferredSize.Height > 0)
			{
				myStyle.Height = Unit.Pixel(preferredSize.Height);
			}

			if (preferredSize.Width > 0)
			{
				myStyle.Width = Unit.Pixel(preferredSize.Width);
			}

			// The id is the concrete type's name with every "Web" removed, plus "Frame". For a
			// derived type named WebMonthView this gives "MonthView" + "Frame" = "MonthViewFrame",
			// so renaming a derived class changes which defaults it receives.
			this.InitializeStyle(this.GetType().Name.Replace("Web", "") + "Frame", myStyle);

			return myStyle;
		}

		/// <summary>
		/// Re-applies defaults to the frame and all ten sub-styles only when app styling is not
		/// resolved and the control is in design mode. On every other path nothing happens here
		/// before the base call.
		/// </summary>
		protected override void InitializeStyles ()
		{
            if (!this.WebAgent.EnableAppStylingResolved)
            {
			    if (this.WebAgent.IsDesignMode)
			    {
				    // The cast yields null if ControlStyle is not the shared Style type, and that
				    // null is what InitializeStyle then receives.
				    this.InitializeStyle(this.GetType().Name.Replace("Web", "") + "Frame", this.ControlStyle as Style);
				    this.InitializeStyle(DayOrientedScheduleView.CaptionHeaderStyleId, this.CaptionHeaderStyle);
				    this.InitializeStyle(DayOrientedScheduleView.DayHeaderStyleId, this.DayHeaderStyle);
				    this.InitializeStyle(DayOrientedScheduleView.TodayHeaderStyleId, this.TodayHeaderStyle);
				    this.InitializeStyle(DayOrientedScheduleView.ActiveDayHeaderStyleId, this.ActiveDayHeaderStyle);
				    this.InitializeStyle(DayOrientedScheduleView.DayStyleId, this.DayStyle);
				    this.InitializeStyle(DayOrientedScheduleView.ActiveDayStyleId, this.ActiveDayStyle);
				    this.InitializeStyle(DayOrientedScheduleView.AllDayEventStyleId, this.AllDayEventStyle);
				    this.InitializeStyle(DayOrientedScheduleView.MultiDayEventArrowLeftStyleId, this.MultiDayEventArrowLeftStyle);
				    this.InitializeStyle(DayOrientedScheduleView.MultiDayEventArrowRightStyleId, this.MultiDayEventArrowRightStyle);
				    this.InitializeStyle(DayOrientedScheduleView.TodayStyleId, this.TodayStyle);
			    }
            }

			// Runs on every path, after any design-time pass above.
			base.InitializeStyles();
		}
		#endregion

		#region IStateManager member overrides
		/// <summary>
		/// Maps a sub-object id to its style property. Reading the property creates and stores the
		/// style when absent, so the instance returned is the one later reads of that property also
		/// get. Ids not matched here fall through to the base class, so a style added without a
		/// branch here is not returned by this method.
		/// </summary>
		protected override IStateManager CreateSubObject(string id)
		{
			if (id == DayOrientedScheduleView.ActiveDayStyleId)
				return this.ActiveDayStyle;

			if (id == DayOrientedScheduleView.ActiveDayHeaderStyleId)
				return this.ActiveDayHeaderStyle;

			if (id == DayOrientedScheduleView.CaptionHeaderStyleId)
				return this.CaptionHeaderStyle;

			if (id == DayOrientedScheduleView.DayStyleId)
				return this.DayStyle;

			if (id == DayOrientedScheduleView.DayHeaderStyleId)
				return this.DayHeaderStyle;

			if (id == DayOrientedScheduleView.AllDayEventStyleId)
				return this.AllDayEventStyle;

			if (id == DayOrientedScheduleView.TodayStyleId)
				return this.TodayStyle;

			if (id == DayOrientedScheduleView.TodayHeaderStyleId)
				return this.TodayHeaderStyle;

			if (id == DayOrientedScheduleView.MultiDayEventArrowLeftStyleId)
				return this.MultiDayEventArrowLeftStyle;

			if (id == DayOrientedScheduleView.MultiDayEventArrowRightStyleId)
				return this.MultiDayEventArrowRightStyle;

			return base.CreateSubObject(id);
		}
		#endregion

		/// <summary>
		/// Key for the day header format string in the GetValue/SetValue store.
		/// </summary>
		private const string DayHeaderFormatStringId = "DayHeaderFormatString";

		/// <summary>
		/// Derived views override this to give the frame a fixed pixel size. The default Size.Empty
		/// has 0 for both dimensions, so CreateControlStyle sets neither.
		/// </summary>
		protected virtual System.Drawing.Size PreferredSize
		{
			get
			{
				return System.Drawing.Size.Empty;
			}
		}

		/// <summary>
		/// Each view gets a DayOrientedScheduleViewRenderer bound to this view and its WebAgent,
		/// and RenderContents writes through the renderer field.
		/// </summary>
		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			return new DayOrientedScheduleViewRenderer(this, this.WebAgent);
		}

		/// <summary>
		/// Writes nothing when the renderer field is null. The base RenderContents is not called,
		/// so all content comes from the renderer.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (this.renderer != null)
				this.renderer.RenderContents(writer);
		}

		#region Public Properties (State Var based...)
		[
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_DayOrientedScheduleView_P_DayHeaderFormatString"),
			PersistenceMode(PersistenceMode.Attribute),
			System.ComponentModel.DefaultValue("")
		]
		public string DayHeaderFormatString
		{
			get
			{
				// An unset value reads as an empty string rather than null, so callers can test
				// Length without a null check.
				return this.GetValue(DayOrientedScheduleView.DayHeaderFormatStringId, string.Empty);
			}
			
			set
			{
				this.SetValue(DayOrientedScheduleView.DayHeaderFormatStringId, value);
			}
		}

		/// <summary>
		/// Kept in a plain field rather than in the GetValue/SetValue store the other properties
		/// use, and hidden from the property grid.
		/// </summary>
		private object _tag;
		[System.ComponentModel.Browsable(false)]
		public object Tag
		{
			get { return this._tag; }
			set	{ this._tag = value; }
		}

		#endregion Public Properties (State Var based...)

		#region Sub objects

		#region TimeLabelFormatString

		/// <summary>
		/// Key for the time label format; an empty value, the default, is the unset case.
		/// </summary>
		private const string TimeLabelFormatStringId = "TimeLabelFormatString";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_WebScheduleViewBase_P_TimeLabelFormatString"),
		PersistenceMode(PersistenceMode.Attribute),
		System.ComponentModel.DefaultValue("")
		]
		public string TimeLabelFormatString
		{
			get
			{
				return this.GetValue(DayOrientedScheduleView.TimeLabelFormatStringId, string.Empty);
			}

			set
			{
				this.SetValue(DayOrientedScheduleView.TimeLabelFormatStringId, value);
			}
		}

		#endregion

		/// <summary>
		/// The key string differs from the property name. Stored values are looked up under this
		/// exact string, so values saved under an earlier string would no longer be found if it
		/// changed.
		/// </summary>
		private const string EnableMultiResourceCaptionId = "EMRCDOSV9.2";

		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_DayOrientedView_P_EnableMultiResourceCaption"),
		System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always),
		System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)
		]
		public bool EnableMultiResourceCaption
		{
			get
			{
				// With no stored value the view follows
				// WebScheduleInfo.EnableMultiResourceCaption. The default argument is evaluated
				// before GetValue runs, so WebScheduleInfo must be set even when a value has been
				// stored.
				return this.GetValue(DayOrientedScheduleView.EnableMultiResourceCaptionId, this.WebScheduleInfo.EnableMultiResourceCaption);
			}

			set
			{
				this.SetValue(DayOrientedScheduleView.EnableMultiResourceCaptionId, value);
			}
		}

		#region ActiveDayStyle

		/// <summary>
		/// Serves both as the sub-object key and as the id whose defaults InitializeStyle applies.
		/// </summary>
		private const string ActiveDayStyleId = "ActiveDayStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_ActiveDayStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style ActiveDayStyle
		{
			// On first read the style is created, given the defaults for its id and stored as a
			// sub-object. Every later read returns that same stored instance, so edits made to it
			// stick; the other style properties below follow this pattern.
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.ActiveDayStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					// Defaults are applied before the style is stored, so the stored instance
					// already carries them.
					this.InitializeStyle(DayOrientedScheduleView.ActiveDayStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.ActiveDayStyleId, style);
				}

				return style;
			}
		}


		/// <summary>
		/// Designers find ShouldSerialize and Reset methods by name. This one reads the store
		/// directly rather than through the property, so the getter's create-and-store step does
		/// not run; the style is written out only when HasData reports settings.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeActiveDayStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.ActiveDayStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		/// <summary>
		/// Does nothing when no style has been stored. Otherwise it resets the existing instance,
		/// so holders of the reference see the change, then passes the id to UpdateDesigner.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetActiveDayStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.ActiveDayStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.ActiveDayStyleId );
			}
		}

		#endregion //ActiveDayStyle

		#region ActiveDayHeaderStyle

		/// <summary>
		/// Key for the active day's header style, also used to select its defaults.
		/// </summary>
		private const string ActiveDayHeaderStyleId = "ActiveDayHeaderStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_ActiveDayHeaderStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style ActiveDayHeaderStyle
		{
			get 
			{
				// Uses the same lazy create, initialize and store sequence as ActiveDayStyle,
				// keyed by ActiveDayHeaderStyleId.
				Style style = this.GetSubObject(DayOrientedScheduleView.ActiveDayHeaderStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.ActiveDayHeaderStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.ActiveDayHeaderStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeActiveDayHeaderStyle()
		{
			// Reads the store directly so this check does not go through the creating getter.
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.ActiveDayHeaderStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetActiveDayHeaderStyle()
		{
			// Resets in place only if the style exists, then signals the designer.
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.ActiveDayHeaderStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.ActiveDayHeaderStyleId );
			}
		}

		#endregion //ActiveDayHeaderStyle

		#region AllDayEventStyle

		/// <summary>
		/// Key for the all-day event style.
		/// </summary>
		private const string AllDayEventStyleId = "AllDayEventStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_AllDayEventStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style AllDayEventStyle
		{
			get 
			{
				// The first read creates and stores the style, and afterwards the same instance is
				// returned.
				Style style = this.GetSubObject(DayOrientedScheduleView.AllDayEventStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.AllDayEventStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.AllDayEventStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeAllDayEventStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.AllDayEventStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetAllDayEventStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.AllDayEventStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.AllDayEventStyleId );
			}
		}

		#endregion //AllDayEventStyle

		#region CaptionHeaderStyle

		/// <summary>
		/// Key for the caption header style, the first sub-style initialized after the frame in
		/// InitializeStyles.
		/// </summary>
		private const string CaptionHeaderStyleId = "CaptionHeaderStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_CaptionHeaderStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style CaptionHeaderStyle
		{
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.CaptionHeaderStyleId) as Style;

				// The null check makes creation happen once. Without SetSubObject, a new default
				// style would be built on every read and edits to it would be lost.
				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.CaptionHeaderStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.CaptionHeaderStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeCaptionHeaderStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.CaptionHeaderStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetCaptionHeaderStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.CaptionHeaderStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.CaptionHeaderStyleId );
			}
		}

		#endregion //CaptionHeaderStyle

		#region DayStyle

		/// <summary>
		/// Key for the general day style.
		/// </summary>
		private const string DayStyleId = "DayStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_DayStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style DayStyle
		{
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.DayStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.DayStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.DayStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeDayStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.DayStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetDayStyle()
		{
			// Reading the store directly keeps Reset from creating a style just to clear it.
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.DayStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.DayStyleId );
			}
		}

		#endregion //DayStyle

		#region DayHeaderStyle

		/// <summary>
		/// Key for the day header style.
		/// </summary>
		private const string DayHeaderStyleId = "DayHeaderStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_DayHeaderStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style DayHeaderStyle
		{
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.DayHeaderStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.DayHeaderStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.DayHeaderStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeDayHeaderStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.DayHeaderStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetDayHeaderStyle()
		{
			// Only an existing style is reset, and UpdateDesigner gets the same id that keys the
			// store.
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.DayHeaderStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.DayHeaderStyleId );
			}
		}

		#endregion //DayHeaderStyle

		#region TodayStyle

		/// <summary>
		/// Key for today's style; it is paired with TodayHeaderStyleId below.
		/// </summary>
		private const string TodayStyleId = "TodayStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_TodayStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style TodayStyle
		{
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.TodayStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.TodayStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.TodayStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeTodayStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.TodayStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetTodayStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.TodayStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.TodayStyleId );
			}
		}

		#endregion //TodayStyle

		#region TodayHeaderStyle

		/// <summary>
		/// Key for the header style shown for today.
		/// </summary>
		private const string TodayHeaderStyleId = "TodayHeaderStyle";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_DayOrientedScheduleView_P_TodayHeaderStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style TodayHeaderStyle
		{
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.TodayHeaderStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.TodayHeaderStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.TodayHeaderStyleId, style);
				}

				return style;
			}
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeTodayHeaderStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.TodayHeaderStyleId) as Style;

			return Infragistics.WebUI.Shared.Style.HasData(tmpStyle);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetTodayHeaderStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.TodayHeaderStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.TodayHeaderStyleId );
			}
		}

		#endregion //TodayHeaderStyle

		#region MultiDayEventArrowLeftStyle
		/// <summary>
		/// Unlike the other ids, this value has no "Style" suffix. It keys both defaults and
		/// storage, so changing it changes where the style is found.
		/// </summary>
		private const string MultiDayEventArrowLeftStyleId = "MultiDayEventArrowLeft";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_WebMonthView_P_MultiDayEventArrowLeftStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style MultiDayEventArrowLeftStyle
		{
			get
			{
				// Follows the same lazy pattern as the other style getters.
				Style style = this.GetSubObject(DayOrientedScheduleView.MultiDayEventArrowLeftStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.MultiDayEventArrowLeftStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.MultiDayEventArrowLeftStyleId, style);
				}

				return style;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeMultiDayEventArrowLeftStyle()
		{
			// Performs the same check as the other ShouldSerialize methods, written as one
			// expression.
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(DayOrientedScheduleView.MultiDayEventArrowLeftStyleId) as Style);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetMultiDayEventArrowLeftStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.MultiDayEventArrowLeftStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.MultiDayEventArrowLeftStyleId );
			}
		}
		#endregion //MultiDayEventArrowLeftStyle

		#region MultiDayEventArrowRightStyle
		/// <summary>
		/// Also lacks the "Style" suffix and shares its shape with the left arrow style.
		/// </summary>
		private const string MultiDayEventArrowRightStyleId = "MultiDayEventArrowRight";

		[
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_WebMonthView_P_MultiDayEventArrowRightStyle"),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style MultiDayEventArrowRightStyle
		{
			get 
			{
				Style style = this.GetSubObject(DayOrientedScheduleView.MultiDayEventArrowRightStyleId) as Style;

				if (style == null)
				{
					style = new Style();
					this.InitializeStyle(DayOrientedScheduleView.MultiDayEventArrowRightStyleId, style);
					this.SetSubObject(DayOrientedScheduleView.MultiDayEventArrowRightStyleId, style);
				}

				return style;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		protected bool ShouldSerializeMultiDayEventArrowRightStyle()
		{
			// One-expression form of the serialization check.
			return Infragistics.WebUI.Shared.Style.HasData(this.GetSubObject(DayOrientedScheduleView.MultiDayEventArrowRightStyleId) as Style);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]/*IGNORE THIS - FOR INTERNAL USE*/
		public void ResetMultiDayEventArrowRightStyle()
		{
			Style tmpStyle = this.GetSubObject(DayOrientedScheduleView.MultiDayEventArrowRightStyleId) as Style;

			if (tmpStyle != null)
			{
				tmpStyle.Reset();
				// Update the designer to indicate the change.
				// 
				this.UpdateDesigner( DayOrientedScheduleView.MultiDayEventArrowRightStyleId );
			}
		}
		#endregion //MultiDayEventArrowRightStyle

		#endregion //Sub objects

		/// <summary>
		/// Only forwards to the base property. The attributes hide AccessKey from the property grid
		/// and from IntelliSense without changing its behavior.
		/// </summary>
		[System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override string AccessKey
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}

		/// <summary>
		/// Forwarding override like AccessKey, hidden in the same way. Enabled still reads and
		/// writes the base value.
		/// </summary>
		[System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override bool Enabled 
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

	}
}
