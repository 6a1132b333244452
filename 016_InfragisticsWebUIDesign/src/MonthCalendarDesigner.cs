/*
 * Supplies the smart-tag panel for a WebMonthCalendar. Initialize accepts only a WebMonthCalendar
 * and keeps it in _calendar. ActionLists then builds one MonthCalendarDesignerActionList on first
 * use, and that list reads the calendar through its back reference to the designer. The action
 * list declares which of its own properties appear on the panel and in what order, and each
 * property reads the calendar and writes back through TypeDescriptor property descriptors rather
 * than plain assignment. AutoPostBack is the one setting stored on a nested object, so after
 * writing it the list rewrites ReadOnly on the calendar itself.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Reflection;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebDataInput;
using Infragistics.WebUI.Shared.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.Design.EditorPickers;
using Microsoft.Win32;
using Infragistics.Web.UI.EditorControls;


namespace Infragistics.Web.UI.Design
{
		#region Table of Contents

		/* 
			 * 
			 * MonthCalendarDesigner Class:
			 * 
			 *		1. Properties
			 *			
			 *			* _Calendar
			 *			* ActionLists
			 *			
			 *		2. Methods
			 *			
			 *			* Initialize()
			 * 
			 *	
			 * 
			 * MonthCalendarDesignerActionList Class:
			 * 
			 *		1. Properties
			 *			
			 *			* _Designer
			 *			
			 *		
			 *		2. Methods
			 *			
			 *			* GetSortedActionItems()
			 *			* AutoPostBack
			 *			* FirstDayOfWeek
			 *			* NextPrevFormat
			 *			* DayNameFormat
			 *			* VisibleDayNames
			 *			* SelectionType
			 *			* ReadOnly
			 *			* ShowHeader
			 *			* ShowFooter
			 *			* ShowNextPrevMonth
			 *			* ChangeMonthToDateClicked
			 *			* HideOtherMonthDays
			 *			* EnableWeekNumbers
			 *			* ForceSerialization()
			 *			* ShowAboutBox()
			 * 
			 * 
		 * 
		 */

		#endregion //Table of Contents

	public class MonthCalendarDesigner : DesignerBase
	{

		#region Constructors

		/// <summary>
		/// Instantiates a new instance of the <see cref="MonthCalendarDesigner"/> class.
		/// </summary>
		public MonthCalendarDesigner()
			: base()
		{

		}

		#endregion //Constructors


		#region Base Class Overrides

		#region Initialize

		/// <summary>
		/// Initializes the designer.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			// Validate that the associated control (component) is a WebMonthCalendar. No other controls are
			// supported by this designer.
			//
			this._calendar = component as WebMonthCalendar;

			// The field is assigned before the check, so a failed cast leaves _calendar null and
			// the exception keeps base.Initialize from running for any other component type.
			if (this._calendar == null)
			{
				throw new ArgumentException(SR.GetString("LS_MonthCalendarDesigner_InitializeException"), "component");
			}

			// Initalize the base class.
			//
			base.Initialize(component);
		}

		#endregion //Initialize


		#region ActionLists

		/// <summary>
		/// Returns a collection of designer action lists that are available for the control.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built on first access and cached, so every later read returns the same
				// collection holding the same single action list.
				if (this._ActionLists == null)
				{
					this._ActionLists = new DesignerActionListCollection();

					this._ActionLists.Add( new MonthCalendarDesignerActionList( this ) );
				}

				return this._ActionLists;
			}
		}

		#endregion //ActionLists

		#endregion //Base Class Overrides


		#region Private Members

		/// <summary>
		/// Set by Initialize; the action list reads it directly through its _designer reference,
		/// and its enum-typed getters fall back to fixed defaults when it is null.
		/// </summary>
		private WebMonthCalendar _calendar;

		/// <summary>
		/// Null until ActionLists is first read.
		/// </summary>
		private DesignerActionListCollection _ActionLists;

		#endregion //Private Members


		#region MonthCalendarDesignerActionList Class

		/// <summary>
		/// Each public property here is matched by name from a DesignerActionPropertyItem in
		/// GetSortedActionItems, so a property and the string naming it must be renamed together.
		/// </summary>
		internal class MonthCalendarDesignerActionList : System.ComponentModel.Design.DesignerActionList
		{

			#region Constructors

			/// <summary>
			/// base(designer.Component) makes this.Component the component the designer was given,
			/// which the bool properties use, while the enum properties go through
			/// _designer._calendar; after a successful Initialize both are the same calendar.
			/// </summary>
			public MonthCalendarDesignerActionList( MonthCalendarDesigner designer )
				: base( designer.Component )
			{
				this._designer = designer;
			}

			#endregion //Constructors


			#region Base Class Overrides

			#region GetSortedActionItems

			/// <summary>
			/// Items are added in panel order: every property item shares one category string, and
			/// the About link comes last.
			/// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				WebMonthCalendar calendar = this._designer._calendar;

				DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

				string displayName;
				displayName = SR.GetString("LD_MonthCalendarDesigner_AutoPostBack");
				// Fetched once and reused for every property item below, which keeps them in the
				// same category group.
				string category = SR.GetString( "LD_MonthCalendarDesigner_Properties" );
				string description = SR.GetString("LD_MonthCalendarDesigner_AutoPostBackDescription");
				// The first argument names a member of this action list, not of the calendar; it
				// must match one of the public properties below.
				actionItems.Add( new DesignerActionPropertyItem( "AutoPostBack", displayName, category, description ) );

				displayName = SR.GetString( "LD_MonthCalendarDesigner_ReadOnly" );
				description = SR.GetString("LD_MonthCalendarDesigner_ReadOnlyDescription");
				actionItems.Add( new DesignerActionPropertyItem( "ReadOnly", displayName, category, description ) );			

				displayName = SR.GetString("LD_MonthCalendarDesigner_ShowHeader");
				description = SR.GetString("LD_MonthCalendarDesigner_ShowHeaderDescription");
				actionItems.Add( new DesignerActionPropertyItem( "ShowHeader", displayName, category, description ) );
				
				displayName = SR.GetString("LD_MonthCalendarDesigner_ShowFooter");
				description = SR.GetString("LD_MonthCalendarDesigner_ShowFooterDescription");
                actionItems.Add(new DesignerActionPropertyItem("ShowFooter", displayName, category, description));
		
                displayName = SR.GetString("LD_MonthCalendarDesigner_HideOtherMonthDays");
                description = SR.GetString("LD_MonthCalendarDesigner_HideOtherMonthDaysDescription");
                actionItems.Add(new DesignerActionPropertyItem("HideOtherMonthDays", displayName, category, description));
				
				displayName = SR.GetString("LD_MonthCalendarDesigner_EnableWeekNumbers");
                description = SR.GetString("LD_MonthCalendarDesigner_EnableWeekNumbersDescription");
                actionItems.Add(new DesignerActionPropertyItem("EnableWeekNumbers", displayName, category, description));
				
				displayName = SR.GetString("LD_MonthCalendarDesigner_ShowNextPrevMonth");
                description = SR.GetString("LD_MonthCalendarDesigner_ShowNextPrevMonthDescription");
                actionItems.Add(new DesignerActionPropertyItem("ShowNextPrevMonth", displayName, category, description));

				displayName = SR.GetString("LD_MonthCalendarDesigner_ChangeMonthToDateClicked");
				// Only this entry has built-in English fallbacks: when SR.GetString yields null or
				// an empty string for the name or description key, the literal text is used, so
				// the item never shows a blank label.
				if (string.IsNullOrEmpty(displayName))
				{
					displayName = "Change Visible Month On Selection Change";
				}
				description = SR.GetString("LD_MonthCalendarDesigner_ChangeMonthToDateClickedDescription");
				if (string.IsNullOrEmpty(description))
				{
					description = "Change visible month in calendar when user selected a date in next or previous months";
				}
				actionItems.Add(new DesignerActionPropertyItem("ChangeMonthToDateClicked", displayName, category, description));

				displayName = SR.GetString("LD_MonthCalendarDesigner_FirstDayOfWeek");
                description = SR.GetString("LD_MonthCalendarDesigner_FirstDayOfWeekDescription");
                actionItems.Add(new DesignerActionPropertyItem("FirstDayOfWeek", displayName, category, description));
                
				displayName = SR.GetString("LD_MonthCalendarDesigner_DayNameFormat");
                description = SR.GetString("LD_MonthCalendarDesigner_DayNameFormatDescription");
                actionItems.Add(new DesignerActionPropertyItem("DayNameFormat", displayName, category, description));
                
				displayName = SR.GetString("LD_MonthCalendarDesigner_VisibleDayNames");
                description = SR.GetString("LD_MonthCalendarDesigner_VisibleDayNamesDescription");
                actionItems.Add(new DesignerActionPropertyItem("VisibleDayNames", displayName, category, description));
				
                displayName = SR.GetString("LD_MonthCalendarDesigner_NextPrevFormat");
                description = SR.GetString("LD_MonthCalendarDesigner_NextPrevFormatDescription");
                actionItems.Add(new DesignerActionPropertyItem("NextPrevFormat", displayName, category, description));
                                                
                displayName = SR.GetString("LD_MonthCalendarDesigner_SelectionType");
                description = SR.GetString("LD_MonthCalendarDesigner_SelectionTypeDescription");
                actionItems.Add(new DesignerActionPropertyItem("SelectionType", displayName, category, description));
                
				// Names the ShowAboutBox method of this action list, so that method must stay
				// public and keep this name.
				actionItems.Add( new DesignerActionMethodItem( this, "ShowAboutBox", Resources.DesignerStrings.SmartTag_About, "Description Text" ) );
				
				return actionItems;
			}
            #endregion //GetSortedActionItems

			#region AutoPostBack

			public bool AutoPostBack
			{
				get
				{
					// Returns true only when the SelectionChanged flag equals AutoPostBackFlag.On;
					// any other flag value, or a missing calendar, reads as false.
					return this._designer._calendar != null && this._designer._calendar.AutoPostBackFlags.SelectionChanged == AutoPostBackFlag.On;
				}
				set
				{
					if (null != this._designer && null != this._designer._calendar)
					{
						// The write goes through the descriptor of the AutoPostBackFlags object,
						// not of the calendar, so the calendar is not the component being written;
						// the ForceSerialization call that follows writes a calendar property
						// through the calendar's own descriptor to make up for that.
						object autoPostbackFlags = this._designer._calendar.AutoPostBackFlags;
						TypeDescriptor.GetProperties(autoPostbackFlags)["SelectionChanged"].SetValue(autoPostbackFlags, value ? AutoPostBackFlag.On : AutoPostBackFlag.Off);

						// Sync - otherwise it doesn't seem to save the setting.
						this.ForceSerialization();
					}
				}
			}

			#endregion //AutoPostBack

            #region FirstDayOfWeek

            public System.Web.UI.WebControls.FirstDayOfWeek FirstDayOfWeek
            {
                get
                {
                    // When _calendar is null this getter returns FirstDayOfWeek.Default instead of
                    // reading the control; the other enum getters below follow the same pattern
                    // with their own fixed defaults.
                    if (this._designer._calendar != null)
                    {
                        return this._designer._calendar.FirstDayOfWeek;
                    }

                    return System.Web.UI.WebControls.FirstDayOfWeek.Default;
                }
                set
                {
                    if (null != this._designer && null != this._designer._calendar)
                    {
                        // Writing through the calendar's PropertyDescriptor, rather than assigning
                        // the property, is the route by which a designer host learns of the
                        // change; with no calendar the value is dropped without error.
                        TypeDescriptor.GetProperties(this._designer._calendar)["FirstDayOfWeek"].SetValue(this._designer._calendar, value);
                    }
                }
            }
		
            #endregion //FirstDayOfWeek

            #region NextPrevFormat

            public System.Web.UI.WebControls.NextPrevFormat NextPrevFormat
            {
                get
                {
                    if (this._designer._calendar != null)
                    {
                        return this._designer._calendar.NextPrevFormat;
                    }

                    // Fixed fallback when there is no calendar: CustomText.
                    return System.Web.UI.WebControls.NextPrevFormat.CustomText;
                }
                set
                {
                    if (null != this._designer && null != this._designer._calendar)
                    {
                        TypeDescriptor.GetProperties(this._designer._calendar)["NextPrevFormat"].SetValue(this._designer._calendar, value);
                    }
                }
            }

            #endregion //NextPrevFormat

            #region DayNameFormat

            public System.Web.UI.WebControls.DayNameFormat DayNameFormat
            {
                get
                {
                    if(this._designer._calendar != null)
                    {
                        return this._designer._calendar.DayNameFormat;
                    }

                    // Fixed fallback when there is no calendar: Short.
                    return System.Web.UI.WebControls.DayNameFormat.Short;
                }
                set
                {
                    if (null != this._designer && null != this._designer._calendar)
                    {
                        TypeDescriptor.GetProperties(this._designer._calendar)["DayNameFormat"].SetValue(this._designer._calendar, value);
                    }
                }
            }

			#endregion //DayNameFormat

			#region VisibleDayNames

			public Infragistics.Web.UI.EditorControls.VisibleDays VisibleDayNames
            {
                get
                {
                    if (this._designer._calendar != null)
                    {
                        return this._designer._calendar.VisibleDayNames;
                    }

                    // Fixed fallback when there is no calendar: VisibleDays.None.
                    return Infragistics.Web.UI.EditorControls.VisibleDays.None;
                }
                set
                {
                    if (null != this._designer && null != this._designer._calendar)
                    {
                        TypeDescriptor.GetProperties(this._designer._calendar)["VisibleDayNames"].SetValue(this._designer._calendar, value );
                    }
                }
            }

			#endregion //VisibleDayNames

			#region SelectionType

			public Infragistics.Web.UI.EditorControls.CalendarSelectionType SelectionType
			{
				get
				{
					if(this._designer._calendar != null)
					{
						return this._designer._calendar.SelectionType;
					}

					// Fixed fallback when there is no calendar: CalendarSelectionType.None.
					return Infragistics.Web.UI.EditorControls.CalendarSelectionType.None;
				}
				set
				{
					if (null != this._designer && null != this._designer._calendar)
					{
						TypeDescriptor.GetProperties(this._designer._calendar)["SelectionType"].SetValue(this._designer._calendar, value);
					}
				}
			}

			#endregion //SelectionType

			#region ReadOnly

			/// <summary>
			/// Unlike the enum properties above, the bool properties look up their calendar
			/// property by name on this.Component with no null check and unbox the value to bool,
			/// so the string must match a bool property of the control.
			/// </summary>
			public bool ReadOnly
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["ReadOnly"].GetValue( this.Component );
				}
				set
				{
					// The write goes through the descriptor for the same reason as the enum
					// setters, so the change is seen by the designer host.
					TypeDescriptor.GetProperties( this.Component )["ReadOnly"].SetValue( this.Component, value );
				}
			}

			#endregion //ReadOnly

			#region ShowFooter

			public bool ShowFooter
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["ShowFooter"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["ShowFooter"].SetValue(this.Component, value);
				}
			}
			#endregion //ShowFooter

			#region ShowHeader

			public bool ShowHeader
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["ShowHeader"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["ShowHeader"].SetValue(this.Component, value);
				}
			}

			#endregion //ShowHeader

			#region ShowNextPrevMonth

			public bool ShowNextPrevMonth
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["ShowNextPrevMonth"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["ShowNextPrevMonth"].SetValue(this.Component, value);
				}
			}

			#endregion //ShowNextPrevMonth

			#region ChangeMonthToDateClicked

			public bool ChangeMonthToDateClicked
			{
				get
				{
					// Reads the calendar's ChangeMonthToDateClicked the same way; its panel label
					// is the one with fallback text in GetSortedActionItems.
					return (bool)TypeDescriptor.GetProperties(this.Component)["ChangeMonthToDateClicked"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["ChangeMonthToDateClicked"].SetValue(this.Component, value);
				}
			}

			#endregion //ChangeMonthToDateClicked
			
			#region HideOtherMonthDays

			public bool HideOtherMonthDays
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["HideOtherMonthDays"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["HideOtherMonthDays"].SetValue(this.Component, value);
				}
			}

			#endregion //HideOtherMonthDays

			#region EnableWeekNumbers

			public bool EnableWeekNumbers
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["EnableWeekNumbers"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["EnableWeekNumbers"].SetValue(this.Component, value);
				}
			}

			#endregion //EnableWeekNumbers


			#region ForceSerialization
			/// <summary>
			/// For the ReadOnly property only
			/// </summary>
			private void ForceSerialization()
			{
				// Reads ReadOnly and writes the same value back through the calendar's descriptor;
				// the value does not change, and what matters is the write on the calendar after
				// AutoPostBack changed only the nested flags object. The AutoPostBack setter is
				// the only caller.
				this.ReadOnly       = this.ReadOnly;
			}

			#endregion //ForceSerialization

			#region ShowAboutBox

			[ SuppressMessage( "Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Used via editor glyph and via designer verb. Using a member function is more suitable. Also, provide obvious access to the same functionality.")]
			public void ShowAboutBox()
			{
				// Forwards to the designer's ShowAboutBox, passing this action list and null.
				this._designer.ShowAboutBox( this, null );
			}
			#endregion //ShowAboutBox

			#endregion //Base Class Overrides


			#region Private Members

			#region _Designer

			/// <summary>
			/// Set by the constructor and used to reach _calendar and ShowAboutBox.
			/// </summary>
			private MonthCalendarDesigner _designer;

			#endregion //_Designer

			#endregion //Private Members
		}

		#endregion //MonthCalendarDesignerActionList Class
	}
}
