/*
 * Computes per-column footer summaries for a grid (average, count, min, max, sum and named custom
 * values), writes them into the footer's XSL template, and offers a header button plus dropdown
 * for picking summary types on the client. OnLoad enables data summarization on the grid, rebuilds
 * the button and subscribes to grid behavior events. During a request, DataSourceAssigning and
 * DataBinding configure the data adapter, and DataBound registers summary fields, checks column
 * types, fetches handler-supplied values and forces the footer on. PreRender stores formatted
 * values as fs_<Type><index> field attributes, which AfterFooterXslRender's XSL reads back.
 * OnAction edits ColumnSummaries from client actions, and view state and client state persist the
 * settings, summaries and button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Resources;
using System.Xml;
using System.Drawing;
using System.Globalization;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Editors.Mask;

using gsd = Infragistics.Web.UI.GridControls;
using int1 = Infragistics.JScript;
using ws = System.Web.Script.Serialization;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.CSSStyles;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Summary behavior.
	/// </summary>
	[LocalizedDisplayName("BHVR_FooterSummaries")]
	[LocalizedDescription("BHVRD_FooterSummaries")]
    public class SummaryRow : gsd.GridBehavior, gsd.IInheritableBehavior, gsd.IHierarchicalBehavior, IColumnSettings
	{
		#region Static Consts

		/// <summary>
		/// Default image file names for the summary button's normal, hovered and pressed states,
		/// passed to SetupDefaultImages in InitializeSummaryButton.
		/// </summary>
		private const string _buttonImageUrl = "igg_Sum.gif";
		private const string _buttonImageUrlHovered = "igg_SumHover.gif";
		private const string _buttonImageUrlPressed = "igg_SumPressed.gif";
		/// <summary>
		/// Default for EmptyFooterText, which is written into footer cells that have no summary at
		/// the current row index.
		/// </summary>
		private const string _emptyFooterText = "--";

		/// <summary>
		/// Keys under which property values are stored through GetValue and SetValue. Each property
		/// needs its own key, or two properties would overwrite each other's stored value.
		/// </summary>
		private const string ANIMATIONDURATIONMS = "P0";
		private const string ANIMATIONENABLED = "P1";
		private const string ANIMATIONTYPE = "P2";
		private const string ENABLE_INHERITANCE = "P3";
		private const string ENABLE_SUMMARIES_FILTER = "P4";
		private const string ENABLE_SHOW_SUMMARIES_BUTTON = "P5";
		private const string EMPTY_FOOTER_TEXT = "P6";
		private const string ENABLE_COMPACT_RENDERING = "P7";
		private const string SUMMARIES_CSS_CLASS = "P8";
		private const string FORMAT_STRING = "P9";

		#endregion //Static Consts

		#region Class Consts
		/// <summary>
		/// Returned by Name.
		/// </summary>
		internal const string BehaviorName = "SummaryRow";

		#endregion //Class Consts

		#region Members

		/// <summary>
		/// Created lazily by IColumnSettings.ColumnSettings. Null means the settings were never
		/// touched, and SaveViewState, TrackViewState, Clone and CopyTo test the field directly so
		/// they do not create an empty collection.
		/// </summary>
		private SummaryRowSettings _settings = null;
		/// <summary>
		/// Set in PreRender once any column qualifies for a summary button. AfterGridRender renders
		/// the shared dropdown only when it is true. In this class it only ever changes from false
		/// to true.
		/// </summary>
		private bool _drawDropDown = false;
		/// <summary>
		/// Footer visibility that DataBound saw just before it forced the footer on. DataBound uses
		/// it later to hide the footer again once no summaries remain. It stays null until the
		/// footer has been forced on at least once.
		/// </summary>
		private bool? _prevShowFooterInternal;
		/// <summary>
		/// Subscribed delegates are kept so that EnsureHandledEvents subscribes each handler only
		/// once and DisconnectEvents can remove the same instance. A null field means that handler
		/// is not subscribed.
		/// </summary>
		private GridBehaviorEvents.DataBoundHandler _dataBound;
		private GridBehaviorEvents.AfterGridRenderHandler _afterGridRender;
		private GridBehaviorEvents.PreRenderHandler _preRender;
		private GridBehaviorEvents.AfterFooterXslRenderHandler _afterFooterXslRender;
		private GridBehaviorEvents.DataBindingHandler _dataBinding;
		private GridBehaviorEvents.CaptionPostTextRenderedHandler _captionPostTextRenderedHandler;
		private GridBehaviorEvents.DataSourceAssigningHandler _dataSourceAssigningHandler;
		private GridBehaviorEvents.RenderingContentHandler _renderingContent;

		#endregion //Members

		#region Properties

		#region Public

		#region Summaries ClientEvents

		/// <summary>
		/// Gets the summary client-side event object.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]	
		[NotifyParentProperty(true)]
		public SummaryRowClientEvents SummaryRowClientEvents
		{
			get
			{
				// Yields null if ClientEvents is of another type. CreateClientEvents below is what
				// makes it a SummaryRowClientEvents.
				return this.ClientEvents as SummaryRowClientEvents;
			}
		}
		/// <summary>
		/// Creates/initializes client event wrapper object.
		/// </summary>
		/// <returns>Client event wrapper object.</returns>
		protected override ClientEventsBase CreateClientEvents()
		{
			// Passing the current tracking flag makes new client events record changes right away
			// when the behavior is already tracking view state.
			return new SummaryRowClientEvents(this.Grid, this, this.IsTrackingViewState);
		}

        /// <summary>
        /// Occurs when a specific summary needs to calculate a value and should use the "Custom" SummaryType.
        /// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_E_CalculateCustomSummary")]
		public event CalculateCustomSummaryHandler CalculateCustomSummary
		{ 
			add 
			{
				// Handlers are attached to the grid rather than to the behavior, so the grid's
				// event list is what HasCalculateCustomSummaryHandled and OnCalculateCustomSummary
				// consult.
				this.Grid.CalculateCustomSummary += value; 
			}
			remove
			{
                this.Grid.CalculateCustomSummary -= value; 
			}
		} 

		
		/// <summary>
		/// Gets whether the CalculateCustomSummary event has been handled.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCalculateCustomSummaryHandled
		{
			get
			{
				// True when any delegate is stored in the grid's event list under the
				// custom-summary id.
				return this.Grid.GridEvents[WebDataGrid.EventCalculateCustomSummaryID] != null;
			}
		}

		/// <summary>
		/// Used to raise the CalculateCustomSummary event.
		/// </summary>
		/// <param name="columnSummaryInfo">The ColumnSummaryInfo object for a specific column, which contains information about the headerText, columnKey, and the details about the singular or multiple summaries present in the column.</param>
		/// <param name="summary">Summary object to calculate value for.</param>
		/// <returns>The calculated value.</returns>
		protected object OnCalculateCustomSummary(ColumnSummaryInfo columnSummaryInfo, Summary summary)
		{
			// A Custom summary has no built-in calculation, so a missing handler is treated as an
			// error rather than an empty value. The exception carries the column key.
			if (this.HasCalculateCustomSummaryHandled)
			{
				CustomSummaryEventArgs calculateArgs = new CustomSummaryEventArgs(columnSummaryInfo, summary);
				// The handler's return value becomes the summary value, and DataBound assigns it
				// to summary.Value. With several delegates combined, a multicast invocation
				// returns the result of the last one.
				return ((CalculateCustomSummaryHandler)this.Grid.GridEvents[WebDataGrid.EventCalculateCustomSummaryID]).Invoke(this.Grid, calculateArgs);
			}
			else
			{
				// Raised while DataBound walks the summaries, so binding fails for any column that
				// has a Custom summary but no handler.
				throw new UnhandledCustomSummaryException(SR.GetString("WDG_FS_CalculateCustomSummaryNotHandled"),
					columnSummaryInfo.ColumnKey);
			}
		}


        /// <summary>
        /// Occurs when a summary needs to calculate a value.
        /// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_E_CalculatemSummary")]
		public event CalculateCustomSummaryHandler CalculateSummary
		{
			add
			{
				// Like CalculateCustomSummary, this stores handlers on the grid, and
				// HasCalculateNormalSummaryHandled checks the grid's list under
				// EventCalculateSummaryID.
				this.Grid.CalculateSummary += value;
			}
			remove
			{
				this.Grid.CalculateSummary -= value;
			}
		}

		/// <summary>
		/// Gets whether the CalculateSummary event has been handled.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCalculateNormalSummaryHandled
		{
			get
			{
				return this.Grid.GridEvents[WebDataGrid.EventCalculateSummaryID] != null;
			}
		}

		/// <summary>
		/// Used to raise the CalculateSummary event.
		/// </summary>
		/// <param name="columnSummaryInfo">Column summary info object to calculate value for.</param>
		/// <param name="summary">Summary object to calculate value for.</param>
		/// <returns>The calculated value.</returns>
		protected object OnCalculateNormalSummary(ColumnSummaryInfo columnSummaryInfo, Summary summary)
		{
			// DataBound calls this only when the grid uses custom binding, where the data adapter
			// does not compute non-custom values. A missing handler throws with the column key.
			if (this.HasCalculateNormalSummaryHandled)
			{
				CustomSummaryEventArgs calculateArgs = new CustomSummaryEventArgs(columnSummaryInfo, summary);
				return ((CalculateCustomSummaryHandler)this.Grid.GridEvents[WebDataGrid.EventCalculateSummaryID]).Invoke(this.Grid, calculateArgs);
			}
			else
			{
				throw new UnhandledCalculateSummaryException(SR.GetString("WDG_SR_CalculateNormalSummaryNotHandled"),
					columnSummaryInfo.ColumnKey);
			}
		}

		/// <summary>
		/// Occurs when a summary calculates a value.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_E_SummaryCalculated")]
		public event SummaryCalculatedHandler SummaryCalculated
		{
			add
			{
				// Unlike the two events above, this accessor writes straight into the grid's event
				// list under EventSummaryCalculatedID, the same id that
				// HasSummaryCalculatedHandled reads.
				this.Grid.GridEvents.AddHandler(WebDataGrid.EventSummaryCalculatedID, value);
			}
			remove
			{
				this.Grid.GridEvents.RemoveHandler(WebDataGrid.EventSummaryCalculatedID, value);
			}
		}

		/// <summary>
		/// Gets whether the SummaryCalculated event has been handled.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasSummaryCalculatedHandled
		{
			get
			{
				return this.Grid.GridEvents[WebDataGrid.EventSummaryCalculatedID] != null;
			}
		}

		/// <summary>
		/// Used to raise the SummmaryCalculated event.
		/// </summary>
		/// <param name="columnSummaryInfo">Column summary info object to calculate value for.</param>
		/// <param name="summary">Summary object for which value was calculated.</param>
		/// <param name="summaryValue">Calculated summary value.</param>
		protected void OnSummaryCalculated(ColumnSummaryInfo columnSummaryInfo, Summary summary, object summaryValue)
		{
			// Raising is optional, so with no handler the calculated value is used without notice.
			// GetSummaryValue calls this after computing each value.
			if (this.HasSummaryCalculatedHandled)
			{
				SummaryEventArgs summaryArgs = new SummaryEventArgs(columnSummaryInfo, summary, summaryValue);
				((SummaryCalculatedHandler)this.Grid.GridEvents[WebDataGrid.EventSummaryCalculatedID]).Invoke(this.Grid, summaryArgs);
			}
		}
		#endregion //Summaries ClientEvents
	

		#region EnableInheritance Property

		/// <summary>
		/// Specifies how ColumnSettings will be inherited after the band settings have be inherited from WebDataGrid header. 
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WHDG_HB_P_EnableInheritance")]
		public bool EnableInheritance
		{
			get
			{
				// Returns false when the value has never been set.
				return (bool)this.GetValue(ENABLE_INHERITANCE, false);
			}

			set
			{
				this.SetValue(ENABLE_INHERITANCE, value);
			}
		}
		#endregion //EnableInheritance Property

		#region EnableSummariesFilter
		/// <summary>
		/// When true, the total value(s) for each column that has summaries will be re-evaluated according to the results of column filtering. This option is enabled by default.
		/// </summary>
        [DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WHDG_HB_FS_EnableSummariesFilter")]
		public bool EnableSummariesFilter
		{
			get
			{
                // Defaults to true. At each DataBinding this value is copied to the data adapter's
                // EnableSummariesFilter.
                return this.GetValue(ENABLE_SUMMARIES_FILTER, true);
			}
			set
			{
                this.SetValue(ENABLE_SUMMARIES_FILTER, value);
			}
		}

		#endregion //EnableSummariesFilter

		#region SummariesCssClass

        /// <summary>
		/// A css class that will be applied to each summary cell.
		/// This css class can be used to apply specific alignment to each summary cell.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_HB_FS_SummariesCssClass")]
		[LocalizedCategory("LC_Appearance")]
		public string SummariesCssClass
		{
			get
			{
				// AfterFooterXslRender resolves this against role 0 and puts the result into every
				// footer summary cell's class attribute, including empty cells.
				return (string)this.GetValue(SUMMARIES_CSS_CLASS, string.Empty);
			}
			set
			{
				this.SetValue(SUMMARIES_CSS_CLASS, value);
			}
		}

		#endregion //SummariesCssClass

		#region ColumnSummaries

		/// <summary>
		/// Determines whether the ColumnSummaries property should be persisted declaratively.
		/// </summary>
		/// <returns>True if the ColumnSummaries property should be persisted declaratively, otherwise false.</returns>
		protected bool ShouldSerializeColumnSummaries()
		{
			// Always persisted, even when the collection is empty.
			return true;
		}

        /// <summary>
        /// Created lazily in the getter below. SaveViewState, TrackViewState, DataBound, OnAction,
        /// Clone and CopyTo read this field directly so that an empty collection is not created
        /// just to check it.
        /// </summary>
        private ColumnSummaryInfoCollection _columnSummaries = null;

		/// <summary>
		/// Gets or sets a ColumnSummaryInfoCollection object containing settings for column summaries. Each ColumnSummaryInfo object is tied to one 
		/// column (refer to the ColumnKey property), and defines what summary types are calculated in this column.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor("Infragistics.Web.UI.Design.ColumnSummaryItemCollectionTypeEditor," + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_P_ColumnSummaries")]
		public ColumnSummaryInfoCollection ColumnSummaries
		{
			get
			{
				if (this._columnSummaries == null)
				{
                    // The collection is bound to whatever Grid is current at creation, and OnLoad
                    // reassigns its Grid afterwards.
                    this._columnSummaries = new ColumnSummaryInfoCollection(this.Grid);
					// A collection created after tracking began would otherwise miss changes made
					// before the next view state save.
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._columnSummaries).TrackViewState();
					}
				}
				return this._columnSummaries;
			}
		}

		#endregion //ColumnSummaries


        #region ShowSummariesButtons

        /// <summary>
        /// Used to indicate if the summaries buttons should be rendered without having to specify each individual column that needs this functionality.
        /// Note that if you don't want a button for a specific column you can use the ColumnSettings and the ShowSummaryButtons property.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedDescription("LD_WDG_FS_ShowSummariesButtons")]
        [NotifyParentProperty(true)]
        public bool ShowSummariesButtons
        {
            get
            {
                // Defaults to true. It applies only to columns with no SummaryRowSetting, because
                // a column setting's ShowSummaryButton decides for its own column in
                // AddHeaderImgToCaption and PreRender.
                return this.GetValue(ENABLE_SHOW_SUMMARIES_BUTTON, true);
            }
            set
            {
                this.SetValue(ENABLE_SHOW_SUMMARIES_BUTTON, value);
            }
        }

        #endregion //ShowSummariesButtons

        #region Button Image Url

        /// <summary>
        /// Created lazily by the SummaryButton getter, and rebuilt by OnLoad through
        /// InitializeSummaryButton.
        /// </summary>
        private GridBehaviorsImageButton _summaryButton = null;

        /// <summary>
        /// Gets or sets an action button with image to be used on a header icon that can allow an end-user to specify which summary calculations he wants to see
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WDG_FS_P_FooterSummariesSummaryButton")]
		[NotifyParentProperty(true)]
        public GridBehaviorsImageButton SummaryButton
		{
			get
			{
				if (this._summaryButton == null)
				{
					this.InitializeSummaryButton();
				}

				return this._summaryButton;
			}
		}

		/// <summary>
		/// Without a grid it builds a button around a new RunBot made from the null Grid. With a
		/// grid it builds a button on the grid's RunBot and carries over the alt text and image
		/// URLs of any earlier button, so values set before OnLoad survive the rebuild.
		/// </summary>
		private void InitializeSummaryButton()
		{
			if (this.Grid == null)
			{
                this._summaryButton = new GridBehaviorsImageButton(new RunBot(this.Grid), "", SR.GetString("LD_WDG_Summaries_SumBtnToolTip"));
			}
			else
			{
                GridBehaviorsImageButton newButton = new GridBehaviorsImageButton(this.Grid.RunBot, "", SR.GetString("LD_WDG_Summaries_SumBtnToolTip"));

				//COPY THE PROPERTIES FROM THE OLD BUTTON TO THE NEWLY CREATED
				//THIS IS NECESSARY BECAUSE WE ARE CHANING THE DEFAULT IMAGES
                if (this._summaryButton != null)
				{
                    newButton.AltText = this._summaryButton.AltText;
                    newButton.ImageUrl = this._summaryButton.ImageUrl;
                    newButton.HoverImageUrl = this._summaryButton.HoverImageUrl;
                    newButton.PressedImageUrl = this._summaryButton.PressedImageUrl;
				}

				this._summaryButton = newButton;
			}
            // The default images are applied to the final button in both branches.
            this._summaryButton.SetupDefaultImages(SummaryRow._buttonImageUrl, SummaryRow._buttonImageUrlHovered, SummaryRow._buttonImageUrlPressed);
		}
		#endregion //Button Image Url

		#region SummaryDropdownZIndex
		/// <summary>
		/// Gets or sets the z-index for the summaries dropdown.
		/// </summary>
		[DefaultValue(100100)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_P_SummaryDropdownZIndex")]
		public int SummaryDropdownZIndex
		{
			get
			{
				// Returns 100100, matching the DefaultValue attribute, when nothing has been
				// stored.
				return this.GetValue(0, 100100);
			}
			set
			{
				this.SetValue(0, value);
			}
		}
		#endregion //SummaryDropdownZIndex

		#region AnimationType
        /// <summary>
        /// Determines the animation equation used for the animation that appears when first activating the Summaries Summary Row dropdown.
        /// Only valid when the Summaries Summary Row is in the unfixed state, and will appear below the button when first activating the behavior.
        /// </summary>
        [DefaultValue(AnimationEquationType.EaseInOut)]
        [LocalizedDescription("LD_P_FS_AnimationType")]
        public AnimationEquationType AnimationType
        {
            get
            {
                return (AnimationEquationType)this.GetValue(ANIMATIONTYPE, AnimationEquationType.EaseInOut);
            }
            set
            {
                this.SetValue(ANIMATIONTYPE, value);
            }
        }
		#endregion //AnimationType

		#region AnimationEnabled
        /// <summary>
        /// Determines if an Animation is used when usuing adding or modifying a summary type.
        /// The animation appears when activating the Summaries Summary Row dropdown. Only valid 
        /// when the Summaries Summary Row is in the unfixed state, and will appear below the button
        /// when first activating the behavior.
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_P_FS_AnimationEnabled")]
        public bool AnimationEnabled
        {
            get
            {
                return (bool)this.GetValue(ANIMATIONENABLED, false);
            }
            set
            {
                this.SetValue(ANIMATIONENABLED, value);
            }
        }		
		#endregion //AnimationEnabled

		#region AnimationDurationMs
        /// <summary>
        /// Determines the duration in milliseconds of the animation that appears when first activating the Summaries Summary Row dropdown.
        /// Only valid when the Summaries Summary Row is in the unfixed state, and will appear below the button when first activating the behavior.
        /// </summary>
        [DefaultValue(300)]
        [LocalizedDescription("LD_P_FS_AnimationDurationsMs")]
        public int AnimationDurationMs
        {
            get
            {
                // Defaults to 300 milliseconds. SaveClientProperties passes it to the client as
                // "srad".
                return (int)this.GetValue(ANIMATIONDURATIONMS, 300);
            }
            set
            {
                this.SetValue(ANIMATIONDURATIONMS, value);
            }
        }
		#endregion //AnimationDurationMs

		#region ColumnSettings

		/// <summary>
		/// Determines whether the ColumnSetting property should be persisted declaratively.
		/// </summary>
		/// <returns>True if the ColumnSetting property should be persisted declaratively, otherwise false.</returns>
		protected bool ShouldSerializeColumnSettings()
		{
			return true;
		}

		/// <summary>
		/// Gets a column setting object which contains information about individual column settings.
		/// </summary>
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor," + AssemblyRef.Design, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_P_FooterSummariesSettings")]		
		public SummaryRowSettings ColumnSettings
		{
			get
			{
				// Goes through the explicit interface implementation, which creates the collection
				// lazily. The cast yields null only if that collection were of another type.
				return ((gsd.IColumnSettings)this).ColumnSettings as SummaryRowSettings;
			}
		}
		#endregion //ColumnSettings

		#endregion //Public

		#region Behavior Members

        #region Name
        /// <summary>
		/// Gets the name of the behavior.
		/// </summary>
		public override string Name
		{
			get 
			{
                // Same string as the BehaviorName constant.
                return BehaviorName;
			}
		}
		#endregion //Name

		#region Enabled
		/// <summary>
		/// Determines whether the behaviors functionality is on.
		/// </summary>
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_WDG_B_P_Enabled" )] 
		public override bool Enabled
		{			
			get
			{
				return base.Enabled;
			}
			set
			{				
				// The base setter runs first, so the rebind requested below sees the new value.
				base.Enabled = value;

                if (this.Grid != null )
                {
                    // Turning the behavior on or off changes whether summaries are calculated, so
                    // the grid must bind its data again. Nothing happens without an attached grid.
                    this.Grid.RequireDataBinding(true);
                }				
			}						
		}		
		#endregion //Enabled

		#region EmptyFooterText

		/// <summary>
		/// Gets/Sets the text which is rendered in the cells that are empty and are not associated with any summaries.
		/// </summary>
		[DefaultValue( _emptyFooterText )]
		[NotifyParentProperty( true )]
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_WDG_B_P_EmptyFooterText" )] 
		public string EmptyFooterText
		{
			get
			{
				// Written raw into the footer XSL for each empty cell, so any markup in the text
				// is passed through as is.
				return ( string )this.GetValue( EMPTY_FOOTER_TEXT, _emptyFooterText );
			}
			set
			{				
				this.SetValue( EMPTY_FOOTER_TEXT, value );
			}
		}

		#endregion //EmptyFooterText

		#region CompactRendering

		/// <summary>
		/// Gets/Sets a flag indicating whether summaries are rendered in a compact mode. In this mode, for a given column there can be at most 1 row of summaries.
		/// If more than one summary is added for a column, then only the first one is rendered and the rest are hidden. The default value is Automatic which means
		/// that compact rendering will be enabled if there are no columns having more than one summary. Otherwise it will be disabled.
		/// </summary>
		[DefaultValue( Mode.Auto )]
		[NotifyParentProperty( true )]
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_WDG_B_P_CompactRendering" )] 
		public Mode CompactRendering
		{
			get
			{
				return ( Mode )GetValue( ENABLE_COMPACT_RENDERING, Mode.Auto );
			}
			set
			{				
				SetValue( ENABLE_COMPACT_RENDERING, value );
			}
		}

		/// <summary>
		/// Auto resolves from the configured summaries: compact mode is on only when no column has
		/// more than one summary. For example, columns with one and two summaries give a maximum of
		/// 2, so this is false. On and Off return fixed results.
		/// </summary>
		internal bool EnableCompactRenderingResolved
		{
			get
			{
				if ( this.CompactRendering == Mode.Auto )
				{                         
                    return this.ColumnSummaries.GetMaxSummaryCount() <= 1;
				}
				else
				{
					return this.CompactRendering == Mode.On;
				}
			}
		}

		#endregion //CompactRendering

		#region FormatString

		/// <summary>
		/// Gets/Sets the format string which is to be used when rendering a summary. The format string contains 2 parameters:
		/// First parameter is for the summary name: Min,Max,Sum,Average,Count or the custom summary name
		/// Second parameter is for the summary value
		/// </summary>
		[DefaultValue( "{0} = {1}" )]
		[NotifyParentProperty( true )]
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_WDG_B_P_FormatString" )] 
		public string FormatString
		{
			get
			{
				// Two placeholders are filled by GetSummaryValue: {0} is the summary's display
				// name and {1} is the value. With the default this renders as "<name> = 42". It
				// applies only when no summary-level or column-level format string is set.
				return ( string )this.GetValue( FORMAT_STRING, "{0} = {1}" );
			}
			set
			{				
				this.SetValue( FORMAT_STRING, value );
			}
		}

		#endregion //FormatString

		/// <summary>
		/// Initializes the behavior when it is loaded.
		/// </summary>
		protected override void OnLoad()
		{
            // The collection may have been created before a grid was attached, so its Grid is
            // refreshed first. The grid is then told to summarize data, the button is rebuilt on
            // the grid's RunBot, and events are subscribed last.
            ColumnSummaries.Grid = this.Grid;

            if (this.Grid != null)
			{
				this.Grid.EnableDataSummarization = true;
			}

            this.InitializeSummaryButton();
			this.EnsureHandledEvents();
		}

		private void EnsureHandledEvents()
		{
			// Subscribes only when a grid is attached, is initialized (or in design mode) and the
			// behavior is enabled. Otherwise it returns, and a later call can still subscribe.
			// Each null check keeps a repeated call from adding the same handler twice.
			if (this.Grid == null || (!this.Grid.IsInitialized && !this.Grid.RunBot.DesignMode) || !this.Enabled) return;
			
			if (this._dataBound == null)
			{
				this._dataBound = new GridBehaviorEvents.DataBoundHandler(BehaviorEvents_DataBound);
				this.Grid.BehaviorEvents.DataBound += this._dataBound;
            }
			if (this._afterGridRender == null)
			{
				this._afterGridRender = new GridBehaviorEvents.AfterGridRenderHandler(BehaviorEvents_AfterGridRender);
				this.Grid.BehaviorEvents.AfterGridRender += this._afterGridRender;
			}
			if (this._preRender == null)
			{
				this._preRender = new GridBehaviorEvents.PreRenderHandler(BehaviorEvents_PreRender);
				this.Grid.BehaviorEvents.PreRender += this._preRender;
			}
			if (this._afterFooterXslRender == null)
			{
				this._afterFooterXslRender = new GridBehaviorEvents.AfterFooterXslRenderHandler(BehaviorEvents_AfterFooterXslRender);
				this.Grid.BehaviorEvents.AfterFooterXslRender += this._afterFooterXslRender;
            }
			if (this._dataBinding == null)
			{
				this._dataBinding = new GridBehaviorEvents.DataBindingHandler(BehaviorEvents_DataBinding);
				this.Grid.BehaviorEvents.DataBinding += this._dataBinding;
			}
            if (this._captionPostTextRenderedHandler == null)
            {
                this._captionPostTextRenderedHandler = new GridBehaviorEvents.CaptionPostTextRenderedHandler(BehaviorEvents_CaptionPostTextRendered);
                this.Grid.BehaviorEvents.CaptionPostTextRendered += this._captionPostTextRenderedHandler;
            }
            if (this._dataSourceAssigningHandler == null)
            {
                this._dataSourceAssigningHandler = new GridBehaviorEvents.DataSourceAssigningHandler(BehaviorEvents_DataSourceAssigning);
                this.Grid.BehaviorEvents.DataSourceAssigning += this._dataSourceAssigningHandler;
            }
            if (this._renderingContent == null)
            {
                this._renderingContent = new GridBehaviorEvents.RenderingContentHandler(BehaviorEvents_RenderingContent);
                this.Grid.BehaviorEvents.RenderingContent += this._renderingContent;
            }
        }

		/// <summary>
		/// Disposes the behavior
		/// </summary>
		protected override void OnUnload()
		{
			// Detaches every grid event handler so the grid no longer calls into this behavior.
			this.DisconnectEvents();
		}

		/// <summary>
		/// Dereferences Grid without a check; handlers exist only when EnsureHandledEvents found a
		/// grid. Each field is reset to null so EnsureHandledEvents can subscribe again later.
		/// </summary>
		private void DisconnectEvents()
		{
			if (this._dataBound != null)
			{
                this.Grid.BehaviorEvents.DataBound -= this._dataBound;
				this._dataBound = null;
			}
			if (this._afterGridRender != null)
			{
				this.Grid.BehaviorEvents.AfterGridRender -= this._afterGridRender;
				this._afterGridRender = null;
			}
			if (this._preRender != null)
			{
				this.Grid.BehaviorEvents.PreRender -= this._preRender;
				this._preRender = null;
			}
			if (this._afterFooterXslRender != null)
			{
				this.Grid.BehaviorEvents.AfterFooterXslRender -= this._afterFooterXslRender;
				this._afterFooterXslRender = null;
			}
			if (this._dataBinding != null)
			{
				this.Grid.BehaviorEvents.DataBinding -= this._dataBinding;
				this._dataBinding = null;
			}
            if (this._captionPostTextRenderedHandler != null)
            {
                this.Grid.BehaviorEvents.CaptionPostTextRendered -= this._captionPostTextRenderedHandler;
                this._captionPostTextRenderedHandler = null;
            }
            if (this._dataSourceAssigningHandler != null)
            {
                this.Grid.BehaviorEvents.DataSourceAssigning -= this._dataSourceAssigningHandler;
                this._dataSourceAssigningHandler = null;
            }
            if (this._renderingContent != null)
            {
                this.Grid.BehaviorEvents.RenderingContent -= this._renderingContent;
                this._renderingContent = null;
            }
        }

		/// <summary>
		/// Overrides base OnCallbackCreated() to request full async render
		/// </summary>
		/// <param name="callbackObject">Callback Object</param>
		protected override void OnCallbackCreated(CallbackObject callbackObject)
		{
			// Summaries affect both header captions and footer rows, so callbacks from this
			// behavior ask the grid for a full async render.
			base.OnCallbackCreated(callbackObject);
			this.Grid.RequestFullAsyncRender();
		}

		/// <summary>
		/// Handling the RenderingContent Event
		/// </summary>
		/// <param name="sender">Sender of the event. In this case it will be null.</param>
        
		void BehaviorEvents_RenderingContent(object sender)
		{
			// Marks header captions for summary buttons. With a header layout it walks every
			// layout row and skips GroupField entries, so only real columns are marked. Without
			// one it walks the flat Fields list. Nothing is marked while the grid is in an error
			// state.
			if (!this.Grid.IsError)
			{
				if (this.Grid.HasHeaderLayout)
				{
					for (int i = 0; i < this.Grid.HeaderLayout.Count; i++)
					{
						foreach (GridField field in this.Grid.HeaderLayout[i])
						{
							if (!(field is GroupField))
							{
                                AddHeaderImgToCaption(field);
							}
						}
					}
				}
				else
				{

					if (this.Grid.Fields != null)
					{
						foreach (GridField field in this.Grid.Fields)
						{
                            AddHeaderImgToCaption(field);
						}
					}

				}


			}
		}

		void BehaviorEvents_DataSourceAssigning(object sender, DataSourceEventArgs e)
		{
			// Summary support is always requested. A sortable collection is requested only if the
			// grid decides it is needed, with RequireSortableCollectionValidator excluding columns
			// whose summary setting is disabled.
			e.RequireSummary = true;
			e.RequireSortableCollection = this.Grid.IsSortableCollectionRequired(this.Grid.Columns, new WebDataGrid.IsSortableCollectionRequiredSettingValidator(this.RequireSortableCollectionValidator));
		}

		/// <summary>
		/// Returns false only for a column whose SummaryRowSetting exists and is disabled. A column
		/// with no setting counts as enabled.
		/// </summary>
		internal bool RequireSortableCollectionValidator(ControlDataField field)
		{
			string key = field.Key;

			SummaryRowSetting setting = ColumnSettings[key];
			if (setting != null && !setting.Enabled)
				return false;

			return true;
		}

        /// <summary>
        /// Adds XSL to each header caption template: an xsl:if on the caption's sumButton attribute
        /// (set by AddHeaderImgToCaption), a span with the role 1 class, an attribute whose name is
        /// the RunBot's XAttribute and whose value is the caption's sumId, and the button's
        /// rendered HTML.
        /// </summary>
        void BehaviorEvents_CaptionPostTextRendered(object sender, RenderingXslEventArgs e)
        {
            e.Writer.WriteStartElement("if", "http://www.w3.org/1999/XSL/Transform");
            e.Writer.WriteAttributeString("test", "@sumButton = 'True'");
			// The span is opened and closed with raw writes around element writes. The writer does
			// not track raw text, so the opening and closing span must stay paired by hand.
			e.Writer.WriteRaw(String.Format(@"<span class=""{0}"" >", this.ResolveCssClass(null, 1)));
			e.Writer.WriteStartElement("attribute", "http://www.w3.org/1999/XSL/Transform");
			e.Writer.WriteAttributeString("name", this.Grid.RunBot.XAttribute);
			e.Writer.WriteStartElement("value-of", "http://www.w3.org/1999/XSL/Transform");
			e.Writer.WriteAttributeString("select", "@sumId");
			e.Writer.WriteEndElement(); // value-of
			e.Writer.WriteEndElement(); // attribute
			// SetupButton renders the button to an HTML string so it can be embedded raw in the
			// XSL.
			e.Writer.WriteRaw(this.SetupButton());
			e.Writer.WriteRaw("</span>");
			e.Writer.WriteEndElement(); // if
        }

		void BehaviorEvents_DataBinding(object sender, EventArgs e)
		{
            // Runs before each bind so the adapter applies the current EnableSummariesFilter when
            // it computes summaries.
            this.Grid.GetDataView().DataAdapter.EnableSummariesFilter = this.EnableSummariesFilter;
		}

		void BehaviorEvents_AfterFooterXslRender(object sender, RenderingXslEventArgs e)
		{
			// Builds the footer XSL: one tr per summary row index, leading filler cells for
			// grouped columns, child bands and row selectors, then one th per visible field. Under
			// column fixing those cells are wrapped in nested left-fixed, scrolling and
			// right-fixed tables. Nothing is written in design mode.
			if (this.Grid.IsDesignMode) return;

			XmlTextWriter writer = e.Writer;
			int colCount = this.Grid.Fields.Count;
            // Number of footer rows to emit, and in compact mode the number of them left visible.
            int maxsumrows = this.ColumnSummaries.GetMaxSummaryRows();
            int maxvisiblesum = this.ColumnSummaries.GetMaxSummaryNumberVisible();
			bool hasRowSelectors = this.Grid.Behaviors.RowSelectors != null && this.Grid.Behaviors.RowSelectors.Enabled;
			string rowSelFtCssClass = hasRowSelectors ? this.Grid.Behaviors.RowSelectors.FooterCssClass : "";

			string childBandCssClass = null;

			string groupsHeaderCssClass = null;
			bool hasChildBands = false;
			int groupedColsCount = 0;

			if (this.Grid is ContainerGrid)
			{
				ContainerGrid contGrid = (ContainerGrid)this.Grid;
				childBandCssClass = contGrid.MainGrid.RunBot.StyleBot.GetStyleClassString(ComponentRole.BackgroundRole_ColumnGroupHeader, "");
				// Reads the "hasChildBands" attribute of the fields as a bool. A missing attribute
				// or missing Fields means no child-band filler cell.
				hasChildBands = contGrid.Fields != null && contGrid.Fields.XmlAttributes.ContainsKey("hasChildBands") ? bool.Parse(contGrid.Fields.XmlAttributes["hasChildBands"].ToString()) : false;
				// Grouping adds one filler header cell per row, but only when the band resolves
				// column grouping as enabled.
				if (contGrid.Band != null && contGrid.Band.GroupingSettings.EnableColumnGroupingResolved)
				{
					groupedColsCount = contGrid.Band.GroupingSettings.GroupedColumns.Count;
					groupsHeaderCssClass = contGrid.MainGrid.RunBot.StyleBot.GetStyleClassString(ComponentRole.BackgroundRole_GroupedColsHeader, "");
				}
			}

			// Resolved once and reused for every row.
			bool enableCompactRendering = this.EnableCompactRenderingResolved;
			string customCssClass = this.ResolveCssClass(this.SummariesCssClass, 0);

			for (int i = 0; i < maxsumrows; i++)
			{
				string hiddenRowStyle = "";
				// In compact mode, rows at or beyond the visible count are hidden. For example, 3
				// rows with 1 visible hides rows 1 and 2. Outside compact mode,
				// ColumnSummaries.IsVisibleRow decides for each row.
				if (i >= maxvisiblesum && enableCompactRendering)
				{
					hiddenRowStyle = "style='display:none;'";
				}
				else if (!enableCompactRendering && !this.ColumnSummaries.IsVisibleRow(i))
				{
					hiddenRowStyle = "style='display:none;'";
				}

				// The marker footSumRow<i> (for example footSumRow0) names each row. Its class
				// comes from role 4.
				writer.WriteRaw(string.Format("<tr {0} class=\"{1}\" {2}>", this.Grid.RunBot.GetXAttributeString(new string[]{"mkr", "footSumRow"+i.ToString() }), this.ResolveCssClass(null, 4), hiddenRowStyle));
				if (groupedColsCount > 0)
				{
					writer.WriteRaw(string.Format("<th class=\"{0}\">", groupsHeaderCssClass));
					// Each filler cell is empty. Under IE an empty xsl:comment element is written
					// inside it.
					if (this.Grid.RunBot.UserAgent.IsIE)
					{
						writer.WriteStartElement("xsl:comment");
						writer.WriteEndElement();
					}
					writer.WriteRaw("</th>");
				}

				if (hasChildBands)
				{

					writer.WriteRaw(string.Format("<th class=\"{0}\">", childBandCssClass));
					if (this.Grid.RunBot.UserAgent.IsIE)
					{
						writer.WriteStartElement("xsl:comment");
						writer.WriteEndElement();
					}
					writer.WriteRaw("</th>");
				}

				if (hasRowSelectors)
				{
					writer.WriteRaw(string.Format("<th class=\"{0}\">", rowSelFtCssClass));
					if (this.Grid.RunBot.UserAgent.IsIE)
					{
						writer.WriteStartElement("xsl:comment");
						writer.WriteEndElement();
					}
					writer.WriteRaw("</th>");
				}

				// Only visible fields are enumerated, so hidden columns get no footer cell.
				VisibleItemsEnumerator fieldEnumerator = ((IVisibleItemsEnumerable)this.Grid.Fields).GetEnumerator();

				bool hasColFixing = this.Grid.Behaviors.ColumnFixing != null && this.Grid.Behaviors.ColumnFixing.Enabled;
				// Without column fixing, the left count equals all fields and the right and
				// unfixed counts are 0, so no wrapper branch below runs and cells are written
				// flat. With fixing, a header layout uses data-column counts, and otherwise
				// FixedColumns counts. Example: 6 fields with 2 left and 1 right fixed gives 3
				// unfixed.
				int leftFxdColCount = hasColFixing ? this.Grid.HasHeaderLayout ? this.Grid.Behaviors.ColumnFixing.FixedColumns.LeftFixedDataCols : this.Grid.Behaviors.ColumnFixing.FixedColumns.LeftFixedCount : this.Grid.Fields.Count;
				int rightFxdColCount = hasColFixing ? this.Grid.HasHeaderLayout ? this.Grid.Behaviors.ColumnFixing.FixedColumns.RightFixedDataCols : this.Grid.Behaviors.ColumnFixing.FixedColumns.RightFixedCount : 0;
				int unfixedColCount = hasColFixing ? this.Grid.Fields.Count - ( this.Grid.HasHeaderLayout ? leftFxdColCount + rightFxdColCount : this.Grid.Behaviors.ColumnFixing.FixedColumns.Count ) : 0;

				string stopperStyle = "", stopperCssClass = "", scrollDivMarker = "", scrollDivCssClass = "";
				if ( hasColFixing )
				{
					ColumnFixing cf = this.Grid.Behaviors.ColumnFixing;
					stopperStyle = cf.StopperStyle;
					stopperCssClass = cf.ThStopperCssClass;
					scrollDivMarker = cf.ScrollDivMarker;
					scrollDivCssClass = cf.ScrollDivCssClass;
				}

				// Counts cells written so far in this row. Comparing it with the fixed counts
				// decides where wrapper tables open and close.
				int fixedcount = 0;
				while (fieldEnumerator.MoveNext())
				{
					// Before the first cell, when multi-column footers and left-fixed columns
					// exist, a left-fixed th is opened with its own inner table and row.
					if ( fixedcount == 0 && unfixedColCount > 0 && this.Grid.HasMultiColFooters && leftFxdColCount > 0)
					{
						writer.WriteRaw( string.Format( "<th {0} colspan=\"{1}\">", this.Grid.RunBot.GetXAttributeString( new string[] { "mkr", "fxdCapThLeft" } ), this.Grid.Behaviors.ColumnFixing.FixedColumns.LeftFixedCount ) );
						string divStyle = ( this.Grid.RunBot.UserAgent.IsIE ? "" : "position: relative; " ) + "table-layout: fixed; width: 100%; height: 100%;";
						writer.WriteRaw( string.Format( "<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" {0} style=\"{1}\" {2}>", this.Grid.RunBot.GetXAttributeString( new string[] { "mkr", "fxdCaptnTbl" } ), divStyle, ( this.Grid.RunBot.UserAgent.IsIE7Compat ? " frame=\"box\" rules=\"all\"" : string.Empty ) ) );
						writer.WriteRaw( string.Format( "<tr class=\"{0}\">", this.ResolveCssClass( null, 4 ), hiddenRowStyle ) );
					}
					// When the cells written reach the left-fixed count, the left wrapper is
					// closed if it was opened, and the scrolling th, div and table for unfixed
					// columns are opened. With 2 left-fixed columns this happens just before the
					// third cell.
					if (fixedcount == leftFxdColCount && unfixedColCount > 0)
					{

						if ( this.Grid.HasMultiColFooters && leftFxdColCount > 0)
						{
							writer.WriteRaw( "</tr>" );
							writer.WriteRaw( "</table>" );
							writer.WriteRaw( "</th>" );
						}
						string unfxdMarker = "";
						if ( this.Grid.HasMultiColFooters )
						{
							unfxdMarker = this.Grid.RunBot.GetXAttributeString( new string[] { "mkr", "unfxdCapTh" } );
						}
						// The colspan equals the unfixed column count, computed the same way as
						// unfixedColCount. In design mode or App Stylist rendering the stopper is
						// applied as an inline style, and otherwise as its CSS class.
						writer.WriteRaw( string.Format( "<th colspan=\"{0}\" {1} {2} >", this.Grid.Fields.Count - ( this.Grid.HasHeaderLayout ? rightFxdColCount + leftFxdColCount : this.Grid.Behaviors.ColumnFixing.FixedColumns.Count ), this.Grid.RunBot.DesignMode || this.Grid.Behaviors.ColumnFixing.RederingForAppStylist ? "style=\"" + stopperStyle + "\"" : "class=\"" + stopperCssClass + "\"", unfxdMarker ) );
						string divStyle2 = ( this.Grid.RunBot.UserAgent.IsIE ? this.Grid.RunBot.UserAgent.IsIE6 ? "width: 100%; " : "" : "position: relative; " ) + "overflow: hidden;";
						writer.WriteRaw( string.Format( @"<div {0} style=""{1}"">", this.Grid.RunBot.GetXAttributeString( new string[] { "mkr", scrollDivMarker, "unq", "hr" } ), divStyle2 ) );
						string divStyle = ( this.Grid.RunBot.UserAgent.IsIE ? "" : "position: relative; " ) + "table-layout: fixed; width: 100%; height: 100%;";
						writer.WriteRaw( string.Format( "<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" style=\"{0}\" {1}>", divStyle, ( this.Grid.RunBot.UserAgent.IsIE7Compat ? " frame=\"box\" rules=\"all\"" : string.Empty ) ) );
						if ( !this.Grid.RunBot.UserAgent.IsIE )
						{
							// CSS classes cannot be set on a table within a div in FF, and must be done on the inner html of the div using xsl:attribute and xsl:value-of
							writer.WriteStartElement( "attribute", "http://www.w3.org/1999/XSL/Transform" );
							writer.WriteAttributeString( "name", "class" );
							writer.WriteStartElement( "value-of", "http://www.w3.org/1999/XSL/Transform" );
							writer.WriteAttributeString( "select", "'" + scrollDivCssClass + "'" );
							writer.WriteEndElement(); // value-of
							writer.WriteEndElement(); // attribute
							// end CSS classes set
						}
						// The inner row that holds the unfixed cells.
						writer.WriteRaw( "<tr>" );
					}

					// The enumerator yields GridField items, so the cast assumes every visible
					// field here is a ControlDataField.
					ControlDataField field = ( ControlDataField )fieldEnumerator.Current;
					string hiddenCssClass = field.HiddenCssClass;

					// Takes the field's summary for row i. Null means the column has fewer
					// summaries than the row index, so the cell gets EmptyFooterText instead.
					Summary summary = this.ColumnSummaries.GetSummaryByOrder(field.Key, i);

					// Classes are added in this order: the hidden class, the behavior's summary
					// class, the per-type setting's class, then the summary's own class, for
					// example "hid sum set own".
					string outCssClass = string.Format("{0}{1}{2}", hiddenCssClass, hiddenCssClass.Length > 0 ? " " : "", customCssClass);

					if (summary != null)
					{
						SummaryRowSetting setting = this.ColumnSettings[field.Key];
						
						// Custom summaries are matched to their setting by name and all others by
						// type. The result is null when the column has no setting.
						SummarySetting summarySetting = setting != null ? 
							summary.SummaryType == SummaryType.Custom ?
						    setting.SummarySettings.CustomSummaryByName(summary.CustomSummaryName) :
							setting.SummarySettings[summary.SummaryType] : null;

						if (summarySetting != null && !string.IsNullOrEmpty(summarySetting.CssClass))
						{
							outCssClass += " " + summarySetting.CssClass;
						}

						if (!string.IsNullOrEmpty(summary.CssClass))
						{
							outCssClass += " " + summary.CssClass;
						}

						// This name must match the one PreRender writes, fs_<Type><index>, where
						// the index is the summary's position in the column's list. For example, a
						// Sum at position 1 gives "fs_Sum1".
						string totalAttrName = string.Format("fs_{0}{1}", summary.SummaryType.ToString(), this.ColumnSummaries[field.Key].Summaries.IndexOf(summary));
						writer.WriteRaw(string.Format(@"<th class=""{0}"" {1}>", outCssClass, this.Grid.RunBot.GetXAttributeString(new string[]{"mkr",this.ColumnSummaries[field.Key].Summaries.IndexOf(summary).ToString()})));
						writer.WriteStartElement("value-of", "http://www.w3.org/1999/XSL/Transform");
                        // The XPath reads that attribute from the Field node at
                        // VisibleIndexResolved + 1, because XPath positions start at 1.
                        writer.WriteAttributeString("select", "../Fields/Field[" + (field.VisibleIndexResolved + 1) + "]/@" + totalAttrName);
						writer.WriteEndElement(); // xsl:value-of
					}
					else
					{
						writer.WriteRaw(string.Format(@"<th class=""{0}"">", outCssClass));
						writer.WriteRaw(this.EmptyFooterText);
					}
					writer.WriteRaw("</th>");
					// Counted after the cell is written, so the close check below sees the number
					// of completed cells.
					fixedcount++;
					// After the last unfixed cell, the scrolling table, div and th are closed. A
					// right-fixed td with its own table is then opened when multi-column footers
					// have right-fixed columns.
					if ( unfixedColCount > 0 && fixedcount == leftFxdColCount + unfixedColCount)
					{
						writer.WriteRaw( "</tr>" );
						writer.WriteRaw( "</table>" );
						writer.WriteRaw( "</div>" );
						writer.WriteRaw( "</th>" );

						if ( this.Grid.HasMultiColFooters && rightFxdColCount > 0)
						{
							writer.WriteRaw( string.Format( "<td {0} colspan=\"{1}\">", this.Grid.RunBot.GetXAttributeString( new string[] { "mkr", "fxdCapThRight" } ), this.Grid.Behaviors.ColumnFixing.FixedColumns.RightFixedCount ) );
							string divStyle = ( this.Grid.RunBot.UserAgent.IsIE ? "" : "position: relative; " ) + "table-layout: fixed; width: 100%; height: 100%;";
							writer.WriteRaw( string.Format( "<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" {0} style=\"{1}\" {2}>", this.Grid.RunBot.GetXAttributeString( new string[] { "mkr", "fxdCaptnTbl" } ), divStyle, ( this.Grid.RunBot.UserAgent.IsIE7Compat ? " frame=\"box\" rules=\"all\"" : string.Empty ) ) );
							writer.WriteRaw( string.Format( "<tr class=\"{0}\">", this.ResolveCssClass( null, 4 ), hiddenRowStyle ) );
						}
					}
				}

				// Closes the right-fixed wrapper opened inside the loop, before the row ends.
				if ( this.Grid.HasMultiColFooters && rightFxdColCount > 0)
				{
					writer.WriteRaw( "</tr>" );
					writer.WriteRaw( "</table>" );
					writer.WriteRaw( "</td>" );
				}
				writer.WriteRaw(string.Format("</tr>"));
			}
		}

		/// <summary>
		/// Runs after binding. It makes sure fields exist and does nothing more in design mode. For
		/// each column whose summary setting is not disabled it registers the data field name with
		/// the adapter, checks types, and obtains handler-supplied values. It then switches the
		/// footer on when summaries exist, or restores it when they are gone.
		/// </summary>
		void BehaviorEvents_DataBound(object sender, EventArgs e)
		{
			// Fields may still be empty at this point, and they are needed for the FromKey lookups
			// below.
			if ( this.Grid != null && this.Grid.Fields.Count == 0 )
				this.Grid.EnsureDataBoundInternal();
			
			if ( this.Grid.IsDesignMode )
				return;

			JsTypeResolver jsResolver = new JsTypeResolver();
            foreach (ColumnSummaryInfo columnSummaryInfo in this.ColumnSummaries)
			{
                SummaryRowSetting colSetting = this.ColumnSettings[columnSummaryInfo.ColumnKey];
                if (colSetting != null && !colSetting.Enabled) continue;

				GridField field = ( GridField )this.Grid.Fields.FromKey(columnSummaryInfo.ColumnKey);
				string fieldName = columnSummaryInfo.ColumnKey;
				if ( field != null )
				{
					fieldName = this.GetFieldName(field);
				}
                this.Grid.GetDataView().DataAdapter.AddSummaryField(fieldName);
				// A ColumnSummaryInfo whose key matches no field is not calculated further.
				if (field == null) continue;
				// Maps the CLR type to the client type id that CheckSumType compares against
				// "number" and "date".
				string columnType = jsResolver.ResolveTypeId(field.Type);

				foreach (Summary summary in columnSummaryInfo.Summaries)
				{
					SummaryType sumType = summary.SummaryType;
					// Custom values come only from the CalculateCustomSummary handler and skip the
					// type check.
					if (sumType == SummaryType.Custom)
					{
						// Get value from OnCalculateCustomSummary
						summary.Value = this.OnCalculateCustomSummary(columnSummaryInfo,summary);
						continue;
					}
					// Throws InvalidOperationException for a type that does not fit the column,
					// for example Sum on a date column.
					CheckSumType(sumType, fieldName, field.Type, columnType);
					// Under custom binding, built-in types also get their value from the
					// CalculateSummary handler. Otherwise the adapter computes them later in
					// PreRender.
					if (Grid.CustomBinding)
					{
						summary.Value = this.OnCalculateNormalSummary(columnSummaryInfo,summary);
					}
				}
			}
			// Reading the field first avoids creating an empty collection.
			int maxSumCount = this._columnSummaries == null ? 0 : this.ColumnSummaries.GetMaxSummaryCount();
			// The footer is forced on when there are summaries and the grid would hide it, and the
			// previous false is remembered. The return skips the restore branch below.
			if (maxSumCount > 0 && ! this.Grid.ShowFooterInternal)
            {
                this._prevShowFooterInternal = this.Grid.ShowFooterInternal;
				this.Grid.ShowFooterInternal = true;
				return;
			}
			// The footer is hidden again only if this behavior had forced it on and no summaries
			// remain. Example: footer off, a summary added (forced on, saved false), then all
			// summaries removed, so the footer is set off.
			if (this._prevShowFooterInternal.HasValue && !this._prevShowFooterInternal.Value && maxSumCount == 0 )
				this.Grid.ShowFooterInternal = false;

		}

		void BehaviorEvents_AfterGridRender(object sender, RenderEventArgs e)
		{
			// The dropdown is shared by all columns and written once after the grid markup, only
			// outside design mode and only when PreRender found a column that needs a button.
			if (!this.Grid.RunBot.DesignMode && this._drawDropDown)
			{
				this.RenderSummaryDropDown(e.Writer);
			}
		}

		/// <summary>
		/// For each field whose summary setting is not disabled, it computes each summary's display
		/// string and stores it in the field's XML attributes under fs_&lt;Type&gt;&lt;index&gt;,
		/// which the footer XSL reads. It also decides whether the dropdown is needed. Nothing runs
		/// without fields, in an error state, or in design mode.
		/// </summary>
		private void BehaviorEvents_PreRender(object sender)
		{
			if (this.Grid.Fields != null && !this.Grid.IsError)
			{
				foreach (GridField field in this.Grid.Fields)
				{
					if (!this.Grid.IsDesignMode)
					{
						SummaryRowSetting setting = this.ColumnSettings[field.Key];
                        if (setting == null || setting.Enabled)
						{
                            ColumnSummaryInfo columnSummaryInfo = this.ColumnSummaries[field.Key];
                            if (columnSummaryInfo != null)
                            {
                                foreach (Summary summary in columnSummaryInfo.Summaries)
                                {
                                    string totalAttrName = string.Format("fs_{0}{1}", summary.SummaryType.ToString(), columnSummaryInfo.Summaries.IndexOf(summary));
                                    // Passing true lets GetSummaryValue raise SummaryCalculated,
                                    // unless the grid uses custom binding.
                                    field.XmlAttributes[totalAttrName] = this.GetSummaryValue(field, summary, columnSummaryInfo, setting, true);
                                }
                            }
						}
						if (!this._drawDropDown)
						{
							// The dropdown is needed when the global flag is on for a column
							// without a setting, or when a column's setting asks for a button.
							if ((this.ShowSummariesButtons && setting == null) || (setting != null && setting.ShowSummaryButton))
								this._drawDropDown = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers scripts for the behavior.
		/// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);

			// Adds the summary-row client script and the shared animation and dropdown scripts the
			// client behavior needs.
			scriptReferences.Add(ControlRunBot.ResolveScriptReference(this, "Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridSummaryRow.js"));
			scriptReferences.Add( ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.SharedScripts","Infragistics.Web.UI.SharedScripts_obf", "igAnimation.js"));
			scriptReferences.Add( ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.SharedScripts","Infragistics.Web.UI.SharedScripts_obf", "igDropDown.js"));
		}

        /// <summary>
        /// The order fixes the role indices used with ResolveCssClass in this class: 0 summary
        /// cells, 1 header button span, 2 dropdown container, 3 dropdown item, 4 footer row.
        /// </summary>
        private RoleInfo[] _roleInfos = 
            {
                new RoleInfo("Summary", -1, null, ComponentRole.BackgroundRole_Default),
                new RoleInfo("SummaryButton", -1, null, ComponentRole.BackgroundRole_Default),
                new RoleInfo("SummaryDropDown", -1, null, ComponentRole.BackgroundRole_Default),
                new RoleInfo("SummaryDropDownItem", -1, null, ComponentRole.BackgroundRole_Default),
                new RoleInfo("SummaryRow", -1, null, ComponentRole.BackgroundRole_Default),
            };

        protected override int GetRoleCount()
        {
            // Must equal the length of _roleInfos, because GetRoleInfo uses it as the upper bound.
            return 5;
        }

        protected override RoleInfo GetRoleInfo(int index)
        {
            // An index out of range returns null instead of throwing.
            if (index < 0 || index >= this.GetRoleCount())
            {
                return null;
            }

            return this._roleInfos[index];
        }

        protected override bool RequiresDataBinding
		{
			get
			{
				// Summaries are computed from bound data, so the behavior always asks for binding.
				return true;
			}
		}
		#endregion //Behavior Members

		#endregion //Properties

		#region Methods

		#region Private

		private string SetupButton()
		{
			// The button is rendered into a string so CaptionPostTextRendered can write it raw
			// into the XSL template.
			System.IO.StringWriter stringWriter = new System.IO.StringWriter();
			System.Web.UI.HtmlTextWriter writer = new HtmlTextWriter( stringWriter );
			
			
			SummaryButton.Render(writer);

			return stringWriter.ToString();
		}
		
		/// <summary>
		/// Average and Sum require a "number" column. Min and Max accept "number" or "date". Count
		/// and Custom are not checked. A mismatch throws InvalidOperationException naming the
		/// summary type, the field name and the CLR type.
		/// </summary>
		private void CheckSumType( SummaryType sumType, string fieldName, Type fieldType, string columnType )
        {
        	bool showException = false;
			switch (sumType)
			{
				case SummaryType.Average:
				{
					if ( columnType != "number" )
						showException = true;
					break;
				}
				case SummaryType.Max:
				{	
					if ( columnType != "number" && columnType != "date")
						showException = true;
					break;
				}
				case SummaryType.Min:
				{	
					if ( columnType != "number" && columnType != "date" )
						showException = true;
					break;
				}
				case SummaryType.Sum:
				{	
					if ( columnType != "number" )
						showException = true;
					break;
				}
				
			}
			if (showException)
			{
				throw new InvalidOperationException(string.Format(SR.GetString("WDG_FS_WrongTypeForColumn"),
					sumType, fieldName, fieldType));
			}
		}

		private string GetFieldName(GridField field)
		{
			string name = field.Key;
			if ( field is BoundDataField )
			{
				name = ( ( BoundDataField )field ).DataFieldName;
			}
			else if ( field is AutoGeneratedDataField )
			{
				name = ( ( AutoGeneratedDataField )field ).DataFieldName;
			}
			return name;
		}

		/// <summary>
		/// Gets the raw value from the data adapter, or from summary.Value under custom binding or
		/// for Custom summaries. It can raise SummaryCalculated, then formats the value and returns
		/// it inserted into the resolved format string.
		/// </summary>
		internal string GetSummaryValue(GridField field, Summary summary, ColumnSummaryInfo colSumInfo, SummaryRowSetting sumRowSetting, bool raiseEvnt)
		{
			SummaryType sumType = summary.SummaryType;
			string fieldName = this.GetFieldName( field );
			object value = null;
			Type dataType = field.Type;

			// The per-type setting. The Custom and custom-binding paths replace it with a lookup
			// by custom name.
			SummarySetting setting = sumRowSetting != null ? sumRowSetting.SummarySettings[sumType] : null;
			bool raiseSummaryCalcEvent = raiseEvnt && !this.Grid.CustomBinding;
			// Formatting is on when the column has no setting.
			bool enableFormatting = sumRowSetting != null ? sumRowSetting.EnableFormatting : true;
			
            // Records counted for the field. Under custom binding it is -1, so the "no records"
            // test below never blanks the value.
            int sumCount = this.Grid.CustomBinding ? -1 : this.Grid.GetDataView().DataAdapter.Records.GetCount(fieldName);
			
			
			if (this.Grid.CustomBinding)
			{
				// Under custom binding the value was already set in DataBound by a handler.
				value = summary.Value;
				setting = sumRowSetting != null ? sumRowSetting.SummarySettings.CustomSummaryByName(summary.CustomSummaryName) : null;
			}
			else
			{
				switch (sumType)
				{
					case SummaryType.Average :
					{
						// An average is formatted only for double, float or decimal columns, so an
						// average over an integer column is shown unformatted.
						enableFormatting = enableFormatting && this.AllowAverageSumFormatting(dataType);
						value = this.Grid.GetDataView().DataAdapter.Records.GetAverage(fieldName);
						break;
					}
					case SummaryType.Count:
					{
						// A count is never passed through the field's formatter.
						enableFormatting = false;
						value = this.Grid.GetDataView().DataAdapter.Records.GetCount(fieldName);
						break;
					}
					case SummaryType.Custom:
					{
						// The value came from CalculateCustomSummary in DataBound, so
						// SummaryCalculated is not raised for it.
						raiseSummaryCalcEvent = false;
						value = summary.Value;
						setting = sumRowSetting != null ? sumRowSetting.SummarySettings.CustomSummaryByName(summary.CustomSummaryName) : null;
						break;
					}
					case SummaryType.Max :
					{
						// DateTime columns use a DateTime maximum. All other columns are computed
						// as double and converted back to the column type.
						if ( dataType == typeof( DateTime ) || dataType == typeof( DateTime? ) )
						{
							value = this.Grid.GetDataView().DataAdapter.Records.GetMax<DateTime>(fieldName);
						}
						else
						{
							value = ConvertToTrueNumericType(dataType, this.Grid.GetDataView().DataAdapter.Records.GetMax<double>(fieldName));
						}
						break;
					}
					case SummaryType.Min:
					{
						if ( dataType == typeof( DateTime ) || dataType == typeof( DateTime? ) )
						{
							value = this.Grid.GetDataView().DataAdapter.Records.GetMin<DateTime>(fieldName);
						}
						else
						{
							value = ConvertToTrueNumericType(dataType, this.Grid.GetDataView().DataAdapter.Records.GetMin<double>(fieldName));
						}
						break;
					}
					case SummaryType.Sum:
					{
						value = ConvertToTrueNumericType(dataType,this.Grid.GetDataView().DataAdapter.Records.GetSum<double>(fieldName));
						break;
					}
				}
			}
			//RaiseSummaryCalculated event
			if (raiseSummaryCalcEvent)
			{
				// The value is stored on the summary before raising, so handlers see it both on
				// the summary and in the event arguments.
				summary.Value = value;
				this.OnSummaryCalculated(colSumInfo, summary, value);
			}
            // Yields an empty string when the value is null, or when no records were counted for
            // types other than Count and Custom. For example, Sum over zero records gives "".
            // Otherwise it yields the field-formatted value or the raw value.
            object valueToReturn = ( value != null && ( sumCount != 0 || sumType == SummaryType.Count || sumType == SummaryType.Custom ) ) ? ( enableFormatting ? field.FormatValue( value, false ) : value ) : "";
            
			// Reaching here means FormatValue returned null, because the other branches produce a
			// non-null result. Dates then use the current culture's short date pattern, and other
			// values are used raw.
			if (valueToReturn == null)
			{
				if (dataType == typeof(DateTime) || dataType == typeof(DateTime?))
				{
					valueToReturn = ((DateTime)value).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
				}
				else
				{
					valueToReturn = value;
				}
			}
			// Format string precedence: the per-type or custom setting first, then the column
			// setting, then this behavior's FormatString. The result is stored on the summary.
			summary.FormatString = setting == null ? (sumRowSetting == null ? this.FormatString : sumRowSetting.FormatString) : setting.FormatString;

			try
			{
				// {0} receives the custom name or the localized type name and {1} the value, for
				// example "<name> = 42" with the default format.
				return string.Format(summary.FormatString,
				GetCultureInvariantSummaryString(sumType, summary.CustomSummaryName),
				valueToReturn);
			}
			catch (FormatException)
			{
				// A format string that does not fit is reported with both the value and the format
				// string in the message.
				throw new FormatException(string.Format(SR.GetString("WDG_FS_FormattingValue"),
				valueToReturn, summary.FormatString));
			}

		}

		private bool AllowAverageSumFormatting(Type type)
		{
			// Only these floating and decimal types allow formatting of an average.
			return type == typeof(double) || type == typeof(float) || type == typeof(Decimal);
		}

		/// <summary>
		/// The adapter works in double, so values are cast back to the column's CLR type, matched
		/// by FullName, before formatting. Integer casts truncate toward zero, so 2.9 becomes 2 for
		/// Int32. Any other type name, including a nullable type's FullName, keeps the double.
		/// </summary>
		private object ConvertToTrueNumericType(Type dataType, double value)
		{
			switch (dataType.FullName)
			{
				case "System.SByte":
					return (sbyte) value;
				case "System.Int16":
					return (Int16) value;
				case "System.Int32":
					return (Int32) value;
				case "System.Int64":
					return (Int64) value;
				case "System.Byte":
					return (byte) value;
				case "System.UInt16":
					return (UInt16) value;
				case "System.UInt32":
					return (UInt32) value;
				case "System.UInt64":
					return (UInt64) value;
				case "System.Single":
					return (Single) value;
				case "System.Decimal":
					return (Decimal) value;
				default:
					return value;
			}
		}

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the test reads as (global flag and no setting) or
        /// (setting enabled and showing a button). The two attributes written here drive the xsl:if
        /// and the marker written in CaptionPostTextRendered.
        /// </summary>
        private void AddHeaderImgToCaption(GridField column)
        {
            SummaryRowSetting columnSetting = this.ColumnSettings[column.Key];

            if (this.ShowSummariesButtons && columnSetting == null || ( columnSetting != null && columnSetting.Enabled && columnSetting.ShowSummaryButton ))
            {
                column.HeaderCaption.XmlAttributes["sumButton"] = "True";
                // The marker value "sumBtn" lets the rendered button span be identified by its mkr
                // attribute.
                column.HeaderCaption.XmlAttributes["sumId"] = ControlRunBot.GetXAttributeValue(new string[] { "mkr", "sumBtn" });
            }
        }
		
		/// <summary>
		/// Writes a hidden div holding a list with one item per summary type except Custom, each
		/// with a checkbox and its display name. After the list come one checked checkbox and OK
		/// and Cancel buttons. Element ids are built from the grid's ClientID.
		/// </summary>
		private void RenderSummaryDropDown(HtmlTextWriter writer)
		{
			// Role 2 styles the container and role 3 each item. SaveClientProperties sends the
			// role 3 class to the client as "srri".
			string dropDownOuterClass = this.ResolveCssClass("", 2);
			string dropDownInnerClass = this.ResolveCssClass("", 3);

			// draw the container <div>
			ImageCheckBox checkbox = new ImageCheckBox( this, this.Grid.RunBot, "check", "" ); // for checkbox rendering interface
			// Rendered hidden with both display:none and visibility:hidden.
			writer.Write( "<div id=\"" + this.Grid.ClientID + "_SummaryDropDown\" class=\"" + dropDownOuterClass + "\" style=\"display:none; visibility: hidden; overflow:auto; text-align:left;\" >" );
			writer.Write( "<ul id=\"" + this.Grid.ClientID + "_SummaryDropDown_UL\" style=\"margin: 0pt; padding: 0pt; margin-left:0px; list-style-type: none; list-style-image: none; list-style-position: outside; overflow:hidden; \">" );
			// draw the container <ul>

			foreach (SummaryType summary in Enum.GetValues(typeof(SummaryType)))
			{
				if (summary != SummaryType.Custom)
				{
					// draw each line
					string summaryStr = GetCultureInvariantSummaryString(summary, string.Empty);
					// Each item carries the enum name plus "_item" as its marker, the enum's
					// integer value as "val", and the display text as "txt".
					string liAttrs = this.Grid.RunBot.GetXAttributeString(new string[]{
						"mkr", Enum.GetName( typeof( SummaryType ), summary ) + "_item",
						"val", ( (int )summary).ToString(),
						"txt", summaryStr } );
					writer.Write( string.Format( "<li {0} class=\"{1}\">", liAttrs, dropDownInnerClass ) );

					checkbox.AltText = summaryStr + " " + SR.GetString( "LS_Summary_Unchecked_Alt" );
					checkbox.ToolTip = checkbox.AltText;
					checkbox.Render( writer );
					writer.Write( summaryStr );
					writer.Write( "</li>" );// draw </li>
				}
			}

			writer.Write( "</ul>" ); // draw </ul>
			// buttons
			checkbox.State = CheckBoxState.Checked;
			checkbox.AltText = "";
			checkbox.ToolTip = "";
			checkbox.Render( writer );
			string okText = SR.GetString( "LS_Summary_OkText" );
			string cancelText = SR.GetString( "LS_Summary_CancelText" );

            writer.Write( "<input type=\"button\" id=\"" + this.Grid.ClientID + "_SummaryDropDown_okBtn\" value=\"" + okText + "\" />" );
            writer.Write( "<input type=\"button\" id=\"" + this.Grid.ClientID + "_SummaryDropDown_cancelBtn\" value=\"" + cancelText + "\" />" );

			writer.Write("</div>"); // draw </div>
		}

		/// <summary>
		/// A nonempty custom name wins. Otherwise the text comes from the resource
		/// "LS_SummaryType_" plus the enum name, for example "LS_SummaryType_Average".
		/// </summary>
		internal string GetCultureInvariantSummaryString(SummaryType summary, string customName)
		{
			string str = customName;
			if ( String.IsNullOrEmpty(str) )
				str = SR.GetString( "LS_SummaryType_" + System.Enum.GetName( typeof( SummaryType ), summary ) );
			return str;
		}
		#endregion //Private

		#region Base Class Overrides

		// PROPERTIES PERSISTENCE
		protected override int PropCount
		{
			get 
			{
				return 1;
			}
		}

		/// <summary>
		/// Order matters: base objects, then each ColumnSummaryInfo, then the summary button.
		/// LoadClientObjects reads them back in this order.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects( propertyObjectList );

			foreach (ColumnSummaryInfo info in this.ColumnSummaries)
				propertyObjectList.Add(info);

			propertyObjectList.Add(this.SummaryButton);
		} 

		protected override void LoadClientObjectsTransactionList()
		{
			base.LoadClientObjectsTransactionList();

			// Loads each summary info's pending transaction list, passing false.
			foreach (object o in this.ColumnSummaries)
			{
				((IClientState)(ColumnSummaryInfo)o).LoadTransationList(false);
			}
		}

		protected override int LoadClientObjects(object[] objects)
		{
			// Summary infos are read from position index onward, one for each entry in the current
			// collection, so the collection must already have the saved count. The return also
			// skips the button's entry. Example: base returns 3 with 2 infos, so the infos are at
			// 3 and 4, the button at 5, and the method returns 6.
			int index = base.LoadClientObjects(objects);

			for (int i = 0; i < this.ColumnSummaries.Count; i++)
			{
				((IClientState)this.ColumnSummaries[i]).LoadClientState(objects[index + i] as object[]);
			}

			return index + this.ColumnSummaries.Count + 1;
		}

		protected override object SaveViewState()
		{
			// Slot layout is 0 base, 1 button, 2 column settings, 3 summaries. Settings and
			// summaries are saved as null when never created, so LoadViewState skips them. The
			// button getter creates the button if needed.
			return new ArrayList()
			{
				base.SaveViewState(),
				((IStateManager)this.SummaryButton).SaveViewState(),
				this._settings == null ? null : ((IStateManager)this.ColumnSettings).SaveViewState(),
				this._columnSummaries == null ? null : ((IStateManager)this._columnSummaries).SaveViewState()
			};
		}

		protected override void LoadViewState(object savedState)
		{
			// The slot indices must match SaveViewState's layout. A null slot is skipped, so any
			// object that was never saved keeps its current state.
			ArrayList loadedData = (ArrayList)savedState;

			base.LoadViewState(loadedData[0]);

			if (loadedData[1] != null)
			{
				((IStateManager)this.SummaryButton).LoadViewState(loadedData[1]);
			}
			if (loadedData[2] != null)
			{
				((IStateManager)this.ColumnSettings).LoadViewState(loadedData[2]);
			}
			if (loadedData[3] != null)
			{
				((IStateManager)this.ColumnSummaries).LoadViewState(loadedData[3]);
			}
		}

		// TRACKING VIEWSTATE
		protected override void TrackViewState()
		{
			// Only child objects that already exist are told to track here. Ones created later
			// start tracking in their own getters.
			base.TrackViewState();

			if (this.IsTrackingViewState)
			{				
				if (this._settings != null)
				{
					((IStateManager)this._settings).TrackViewState();
				}
				if (this._columnSummaries != null)
				{
					((IStateManager)this._columnSummaries).TrackViewState();
				}
				if ( this._summaryButton != null )
				{
					( ( IStateManager )this._summaryButton ).TrackViewState();
				}
			}
		}

		// CLIENT PROPERTIES
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			// Sends the client the checkbox images, the checked and unchecked alt suffixes, the
			// dropdown item class, animation settings, the summary count, the button flag and the
			// pipe-separated summary names.
			this.WriteClientOnlyProperty("srcc", "ig_checkbox_on.gif");
			this.WriteClientOnlyProperty("srcu", "ig_checkbox_off.gif");
			this.WriteClientOnlyProperty("srct", " " + SR.GetString( "LS_Summary_Checked_Alt" ));
			this.WriteClientOnlyProperty("srut", " " + SR.GetString( "LS_Summary_Unchecked_Alt" ));
			this.WriteClientOnlyProperty("srri", this.ResolveCssClass("", 3));
			this.WriteClientOnlyProperty("srae", this.AnimationEnabled);
			this.WriteClientOnlyProperty("srat", this.AnimationType);
			this.WriteClientOnlyProperty("srad", this.AnimationDurationMs );
			this.WriteClientOnlyProperty("srsc", this.ColumnSummaries.Count);
			this.WriteClientOnlyProperty("srsb", this.ShowSummariesButtons);
			this.WriteClientOnlyProperty("srsn", this.SumNames );


            // The record count is sent only when summaries exist. FirstEnabledColSumInfo returns
            // null if every summarized column is disabled or matches no field.
            if (this.ColumnSummaries.GetMaxSummaryCount() > 0 && this.Grid != null && !this.Grid.IsDesignMode && this.Grid.Fields != null && this.Grid.Fields.Count > 0 && this.FirstEnabledColSumInfo() != null)
            {
                // Under custom binding the grid's row count is sent. Otherwise the adapter's
                // record count for the first enabled summarized field is used.
                this.WriteClientOnlyProperty("srrecnum", this.Grid.CustomBinding ? this.Grid.Rows.Count : this.Grid.GetDataView().DataAdapter.Records.GetCount(GetFieldName(this.Grid.Fields.FromKey( this.FirstEnabledColSumInfo().ColumnKey) as GridField)));
            }
			// The number of footer summary rows, the same count used for the rows
			// AfterFooterXslRender writes.
			this.WriteClientOnlyProperty("srmaxsumc", this.ColumnSummaries.GetMaxSummaryRows());
		}

		/// <summary>
		/// Returns the first info, in collection order, whose column setting is absent or enabled
		/// and whose key matches a field.
		/// </summary>
		private ColumnSummaryInfo FirstEnabledColSumInfo()
		{
			foreach (ColumnSummaryInfo info in this.ColumnSummaries)
			{
				SummaryRowSetting setting = this.ColumnSettings[info.ColumnKey];
				if ((setting == null || setting.Enabled) && this.Grid.Fields.FromKey(info.ColumnKey) != null)
				{
					return info;
				}
			}
			return null;
		}

		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);

			// Column settings go to the client as one collection. LoadClientCollections reads it
			// back as data[0].
			collectionList.Add(this.ColumnSettings);
		}

		protected override void LoadClientCollections(object[] data)
		{
			// Each entry's key is a column key. A setting missing on the server is created and
			// added so the client's values for that column are kept.
			foreach ( KeyValuePair<string, object> kvp in data[0] as Dictionary<string, object> )
			{
				SummaryRowSetting setting = this.ColumnSettings[kvp.Key];
				if ( setting == null )
				{
					setting = new SummaryRowSetting();
					setting.ColumnKey = kvp.Key;
					this.ColumnSettings.Add( setting );
				}
				if ( setting != null )
				{
					((IClientState)setting).LoadClientProperties( kvp.Value as object[] );
				}
			}
		}

        /// <summary>
        /// Each behavior class controls the actions that it handles.
        /// </summary>
        /// <param name="actionType">Value specifying a certain action/atomic change.</param>
        /// <param name="id">Id of the (inner) object / collection item, e.g. Column.Key.</param>
        /// <param name="value">Value specific to the modification.</param>
        /// <param name="tag">Array of additional parameters.</param>
		protected override void OnAction(string actionType, object id, object value, object tag)
		{
			// AddSum and RemoveSum take a column key in value and the summary items in tag.
			// AddRange takes an array of keys and a parallel array of item lists.
			// ClearColumnSummaries empties all. Actions with a null value are ignored.
			if (actionType == "AddSum")
			{
				if (value != null)
				{
					AddColumnSummaries(value.ToString(), tag);
				}
			}
			else if (actionType == "RemoveSum")
			{
				if (value != null)
				{
					RemoveColumnSummaries(value.ToString(), tag);
				}
			}
			else if (actionType == "AddRange")
			{
				if (value != null)
				{
					AddColumnSummaryRange(value, tag);
				}
			}
			else if ( actionType == "ClearColumnSummaries" )
			{
				this.ColumnSummaries.Clear();
			}

			// When a data source is set, the grid binds again after any action so the summaries
			// are recalculated.
			if ( this.Grid.DataSource != null )
			{
				this.Grid.RequireDataBinding(true);
			}

            if (this.Grid.EnableDataViewState)
            {
                // When the grid keeps data in view state, the footer is hidden as soon as no
                // summaries are left.
                int count = this._columnSummaries == null ? 0 : this.ColumnSummaries.GetMaxSummaryCount();
                if (count == 0)
                {
                    this.Grid.ShowFooterInternal = false;
                }
            }
		}

		/// <summary>
		/// Keys and item lists are paired by position, so key i gets item list i. The value array
		/// must be at least as long as the key array.
		/// </summary>
		private void AddColumnSummaryRange(object keys, object value)
		{
			object[] keysArray = keys as object[];
			object[] objectList = value as object[];
			int index=0;
				foreach (object objKey in keysArray)
				{
					AddColumnSummaries(objKey.ToString(), objectList[index]);
					index++;
				}
		}

		/// <summary>
		/// Finds or creates the column's info. The value may be an array of items or a single item,
		/// and each is a dictionary with "val" (the type) and "name" (the custom name). Every item
		/// is appended, duplicates included, and the column key is registered with the data adapter
		/// when one exists.
		/// </summary>
		private void AddColumnSummaries(string columnKey, object value)
		{
			ColumnSummaryInfo info = this.ColumnSummaries[columnKey];
			if ( info == null )
			{
				info = new ColumnSummaryInfo();
				info.ColumnKey = columnKey;
				this.ColumnSummaries.Add( info );
			}
			object[] objList = value as object[];
			if (objList == null)
			{
				objList = new object[] { value };
			}

			foreach (object val in objList)
			{
				Dictionary<string, object> sumListItem = val as Dictionary<string, object>;
				Summary summary = new Summary();
				// The unboxing cast requires "val" to hold a SummaryType or its underlying integer
				// type, and "name" to hold a string or null.
				summary.SummaryType = (SummaryType)sumListItem["val"];
				summary.CustomSummaryName = (string)sumListItem["name"];
				info.Summaries.Add(summary);

				if (this.Grid != null)
				{
                    Infragistics.Web.UI.Framework.Data.DataSourceObjectView dataView = this.Grid.GetDataView();
                    if (dataView != null && dataView.DataAdapter != null)
                    {
                        dataView.DataAdapter.AddSummaryField(columnKey);
                    }
				}
			}
		}


		/// <summary>
		/// Custom items are matched by name and others by type. Items that match nothing are
		/// ignored, and a column that ends up empty is removed. An unknown column key does nothing.
		/// </summary>
		private void RemoveColumnSummaries(string columnKey, object value)
		{
			ColumnSummaryInfo info = this.ColumnSummaries[columnKey];

			if (info != null)
			{
				object[] objList = value as object[];
				if (objList == null)
				{
					objList = new object[] { value };
				}
				foreach (object val in objList)
				{
					Dictionary<string, object> sumListItem = val as Dictionary<string, object>;
					Summary summary = null;
					SummaryType type = (SummaryType)sumListItem["val"];
					if ( type == SummaryType.Custom )
					{
						string name = (string)sumListItem["name"];
						summary = info.Summaries.CustomSummaryByName(name);
					}
					else
					{
						summary = info.Summaries[type];
					}

					if (summary != null)
						info.Summaries.Remove(summary);
				}

				// if there are no more summaries for that column, than remove it from config
				if (info.Summaries.Count <= 0)
					this.ColumnSummaries.Remove(info);
			}
		}

		private string SumNames
		{
			get
			{
				// Builds the non-Custom display names joined by "|" and then drops the trailing
				// pipe, giving a form like "A|B|C". This relies on at least one non-Custom type
				// existing, or Substring would get -1.
				string str = "";
				foreach (SummaryType summary in Enum.GetValues(typeof(SummaryType)))
				{
					if (summary != SummaryType.Custom)
						str += GetCultureInvariantSummaryString( summary, string.Empty ) + "|";
				}
				str = str.Substring(0, str.Length - 1);
				return str;
			}
		}

		#endregion //Base Class Overrides

		#region IColumnSettings implementation

		/// <summary>
		/// Created lazily on the current grid, and it starts tracking if the behavior is already
		/// tracking view state, as ColumnSummaries does.
		/// </summary>
		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get
			{
				if (this._settings == null)
				{
					this._settings = new SummaryRowSettings(this.Grid);
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._settings).TrackViewState();
					}
				}
				return this._settings;
			}
		}

		string IColumnSettings.ItemName
		{
			get
			{
                return SR.GetString("FooterSummariesColumnSettingName");
			}
		}
		#endregion //IColumnSettings implementation
		#endregion //Methods

		#region ICloneable Members

		/// <summary>
		/// Column settings and summaries are cloned item by item into the copy, and checking the
		/// fields first avoids creating empty collections. The summary button is shared by
		/// reference, not cloned.
		/// </summary>
		public override object Clone()
		{
			//PARENT OBJECT FACTORY PROPERTIES ARE NOT CLONED BY DEFAULT
			//TO CLONE THEM THE CODE BELOW HAS TO BE USED

			SummaryRow newBehavior = ( SummaryRow )base.Clone();

			if (this._settings != null && this.ColumnSettings.Count > 0)
			{
				for (int i = 0, count = this.ColumnSettings.Count; i < count; i++)
				{
					( ( ColumnSettingCollection )newBehavior.ColumnSettings ).Add( ( ColumnSetting )this.ColumnSettings[i].Clone() );
				}
			}

			if (this._columnSummaries != null && this._columnSummaries.Count > 0)
			{
				for (int i = 0, count = this._columnSummaries.Count; i < count; i++)
				{
					newBehavior.ColumnSummaries.Add( ( ColumnSummaryInfo )this.ColumnSummaries[i].Clone() );
				}
			}

			newBehavior._summaryButton = this.SummaryButton;
			return newBehavior;
		}

		#endregion //ICloneable Members

        #region ICopy members

        /// <summary>
        /// Collections are copied only for a deep copy, as clones of each item. The button is
        /// always shared by reference. When both behaviors have grids, the CalculateCustomSummary
        /// and SummaryCalculated handlers are added to the target grid's event list.
        /// </summary>
        public override void CopyTo(ObjectBase obj, bool deep)
        {
            base.CopyTo(obj, deep);

            //COPY THE PROPERTIES THAT ARE PARENT OBJECT FACTORY PROPERTIES
            //PARENT OBJECT FACTORY PROPERTIES ARE NOT COPIED BY DEFAULT
            //TO COPY/CLONE THEM THE CODE BELOW HAS TO BE USED
            SummaryRow target = (SummaryRow)obj;

            if (deep)
            {
                if (this._settings != null && this.ColumnSettings.Count > 0)
                {
                    for (int i = 0, count = this.ColumnSettings.Count; i < count; i++)
                        ((ColumnSettingCollection)target.ColumnSettings).Add((ColumnSetting)this.ColumnSettings[i].Clone());
                }

                if (this._columnSummaries != null && this._columnSummaries.Count > 0)
                {
                    for (int i = 0, count = this._columnSummaries.Count; i < count; i++)
                    {
                        target.ColumnSummaries.Add((ColumnSummaryInfo)this.ColumnSummaries[i].Clone());
                    }
                }
            }

            target._summaryButton = this.SummaryButton;

            if (target.Grid != null && this.Grid != null)
            {
                if (this.HasCalculateCustomSummaryHandled)
                    target.Grid.GridEvents.AddHandler(WebDataGrid.EventCalculateCustomSummaryID, this.Grid.GridEvents[WebDataGrid.EventCalculateCustomSummaryID]);
                if (this.HasSummaryCalculatedHandled)
                    target.Grid.GridEvents.AddHandler(WebDataGrid.EventSummaryCalculatedID, this.Grid.GridEvents[WebDataGrid.EventSummaryCalculatedID]);
            }
        }

        #region IInheritableBehavior Members

        /// <summary>
        /// Pulls the three summary event handlers from a Band's behavior events, or from a
        /// hierarchical grid's GridView events, into this grid's event list. Band ids are mapped to
        /// the WebDataGrid ids. It does nothing without a grid or for other band types.
        /// </summary>
        void IInheritableBehavior.CopyBandEvents(IBand band)
        {
            if (this.Grid != null)
            {
                if (band is Band)
                {
                    EventHandlerList events = ((Band)band).BehaviorEvents;

                    if (events[Band.EventCalculateCustomSummaryID] != null)
                        this.Grid.GridEvents.AddHandler(WebDataGrid.EventCalculateCustomSummaryID, events[Band.EventCalculateCustomSummaryID]);

                    if (events[Band.EventCalculateSummaryID] != null)
                        this.Grid.GridEvents.AddHandler(WebDataGrid.EventCalculateSummaryID, events[Band.EventCalculateSummaryID]);

                    if (events[Band.EventSummaryCalculatedID] != null)
                        this.Grid.GridEvents.AddHandler(WebDataGrid.EventSummaryCalculatedID, events[Band.EventSummaryCalculatedID]);
                }
                else if (band is WebHierarchicalDataGrid)
                {
                    EventHandlerList events = ((WebHierarchicalDataGrid)band).GridView.GridEvents;

                    if (events[WebDataGrid.EventCalculateCustomSummaryID] != null)
                        this.Grid.GridEvents.AddHandler(WebDataGrid.EventCalculateCustomSummaryID, events[WebDataGrid.EventCalculateCustomSummaryID]);

                    if (events[WebDataGrid.EventCalculateSummaryID] != null)
                        this.Grid.GridEvents.AddHandler(WebDataGrid.EventCalculateSummaryID, events[WebDataGrid.EventCalculateSummaryID]);

                    if (events[WebDataGrid.EventSummaryCalculatedID] != null)
                        this.Grid.GridEvents.AddHandler(WebDataGrid.EventSummaryCalculatedID, events[WebDataGrid.EventSummaryCalculatedID]);
                }
            }
        }

        #endregion

        #endregion ICopy members
    }
}
