/*
 * Holds the settings and child objects of one band in a hierarchical grid and stores them through
 * view state and the client object model. Simple values go into the base state bag under short
 * keys, while style and layout getters fall back to the owning WebHierarchicalDataGrid when the
 * band has no value of its own. Child bands, columns, behaviors, grouping settings, buttons and
 * postback flags are created lazily and start tracking view state if the band already tracks.
 * Joining a BandCollection lets the band find its grid, which rebuilds any buttons already
 * created. The save and load methods for view state and client objects must keep their positional
 * layouts in step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.DesignSupport;
using Infragistics.Script.Serialization;

namespace Infragistics.Web.UI.GridControls
{
	public class Band : ObjectBase, IBand, ICollectionObject
	{
		/// <summary>
		/// Each property reads and writes its value in the base state bag under one of these keys,
		/// so every key must stay distinct and keep naming the same property.
		/// </summary>
		private const string KEY_KEY = "B0";
		private const string ALT_ITEM_CSS_KEY = "B1";
		private const string FOOTER_CAPTION_CSS_KEY = "B2";
		private const string HEADER_CAPTION_CSS_KEY = "B3";
		private const string ITEM_CSS_KEY = "B4";
		private const string CELL_SPACING_KEY = "B5";
		private const string SHOW_FOOTER_KEY = "B6";
		private const string SHOW_HEADER_KEY = "B7";
		private const string DATA_MEMBER_KEY = "B8";
		private const string EXPANDABLE_AREA_CSS_KEY = "B9";
		private const string WIDTH_KEY = "B10";
		private const string EXPANSION_COLUMN_CSS_KEY = "B11";
		private const string DEFAULT_COLUMN_WIDTH_KEY = "B12";
		private const string DATA_KEY_FIELDS_KEY = "B13";
		private const string HEIGHT_KEY = "B14";
		private const string AUTOGENERATECOLUMNS_KEY = "B15";

		/// <summary>
		/// Set by OnAddedToCollection and cleared by OnRemovedFromCollection; Index,
		/// BandIndexAddress and the lazy resolution of the owner grid all rely on it.
		/// </summary>
		private BandCollection _ownerCollection;
		private BandCollection _bands;		
		private BandBehaviors _behaviors;
		private GridFieldCollection _columnsCollection;

		/// <summary>
		/// Filled lazily from the owner collection, or through OwnerInternal's setter, the first
		/// time the band learns its grid.
		/// </summary>
		private WebHierarchicalDataGrid _owner;
		private GridBehaviorsImageButton _expandButton;
		private GridBehaviorsImageButton _collapseButton;

		/// <summary>
		/// A plain field, not stored in the state bag, so SaveViewState does not carry it across
		/// postbacks.
		/// </summary>
		private bool _isSelfReference;
		private GroupingSettings _groupingSettings;
        private DataGridAutoPostBackFlags _autoPostBackFlags;

		/// <summary>
		/// Each static object is a unique key into the per-band EventHandlerList, compared by
		/// reference, so every event gets its own slot.
		/// </summary>
		internal static readonly Object EventColumnMovedID = new Object();
		internal static readonly Object EventColumnResizedID = new Object();
		internal static readonly Object EventRowUpdatingID = new Object();
		internal static readonly Object EventRowUpdatedID = new Object();
		internal static readonly Object EventRowDeletingID = new Object();
		internal static readonly Object EventRowDeletedID = new Object();
		internal static readonly Object EventRowAddingID = new Object();
		internal static readonly Object EventRowAddedID = new Object();
		internal static readonly Object EventCalculateCustomSummaryID = new Object();
		internal static readonly Object EventCalculateSummaryID = new Object();
		internal static readonly Object EventSummaryCalculatedID = new Object();
		internal static readonly Object EventDataFilteringID = new Object();
		internal static readonly Object EventDataFilteredID = new Object();
		internal static readonly Object EventPopulateUniqueFilterValuesID = new Object();
		internal static readonly Object EventPageChangedID = new Object();
		internal static readonly Object EventColumnSortedID = new Object();
		/// <summary>
		/// Created on first use by BehaviorEvents; every event accessor below adds or removes
		/// handlers here rather than in compiler-generated fields.
		/// </summary>
		private System.ComponentModel.EventHandlerList _events;

		/// <summary>
		/// Kept so OnUnload can detach exactly the delegate OnLoad attached, and so OnLoad does not
		/// subscribe twice.
		/// </summary>
		private GridBehaviorEvents.RegisterScriptsHandler _registerScripts;

		/// <summary>
		/// Occurs when a column has been moved.
		/// </summary>
		[GridBehaviorAttribute(typeof(ColumnMoving))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnMoved")]
		[System.ComponentModel.DisplayName("ColumnMoving.ColumnMoved")]
		public event ColumnMovedEventHandler ColumnMoved
		{
			add
			{
				// The handler is stored in this band's list under its own key; grid behaviors look
				// it up there when they raise ColumnMoved for this band.
				this.BehaviorEvents.AddHandler(EventColumnMovedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventColumnMovedID, value);
			}
		}

		/// <summary>
		/// Occurs when a column has been resized.
		/// </summary>
		[GridBehaviorAttribute(typeof(ColumnResizing))]
		[System.ComponentModel.DisplayName("ColumnResizing.ColumnResized")]
		[LocalizedDescription("LD_WDG_E_ColumnResized")]
		[LocalizedCategory("LC_Behavior")]
		public event ColumnResizedEventHandler ColumnResized
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventColumnResizedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventColumnResizedID, value);
			}
		}

		/// <summary>
		/// Occurs when a row is being updated.
		/// </summary>
		[GridBehaviorAttribute(typeof(EditingCore))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Updating_E_RowUpdating")]
		[System.ComponentModel.DisplayName("EditingCore.RowUpdating")]
		public event RowUpdatingHandler RowUpdating
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowUpdatingID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowUpdatingID, value);
			}
		}

		/// <summary>
		/// Occurs when a row has been updated.
		/// </summary>
		[GridBehaviorAttribute(typeof(EditingCore))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Updating_E_RowUpdated")]
		[System.ComponentModel.DisplayName("EditingCore.RowUpdated")]
		public event RowUpdatedHandler RowUpdated
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowUpdatedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowUpdatedID, value);
			}
		}

		/// <summary>
		/// Occurs when a row is about to be deleted.
		/// </summary>
		[GridBehaviorAttribute(typeof(EditingCore))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Deleting_E_RowDeleting")]
		[System.ComponentModel.DisplayName("EditingCore.RowsDeleting")]
		public event RowDeletingHandler RowsDeleting
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowDeletingID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowDeletingID, value);
			}
		}

		/// <summary>
		/// Occurs when a row has been deleted.
		/// </summary>
		[GridBehaviorAttribute(typeof(EditingCore))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_Deleting_E_RowDeleted")]
		[System.ComponentModel.DisplayName("EditingCore.RowDeleted")]
		public event RowDeletedHandler RowDeleted
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowDeletedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowDeletedID, value);
			}
		}

		/// <summary>
		/// Occurs when a new row is about to be added.
		/// </summary>
		[GridBehaviorAttribute(typeof(EditingCore))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_AddNewRow_E_RowAdding")]
		[System.ComponentModel.DisplayName("EditingCore.RowAdding")]
		public event RowAddingHandler RowAdding
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowAddingID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowAddingID, value);
			}
		}

		/// <summary>
		/// Occurs when a new row has been added.
		/// </summary>
		[GridBehaviorAttribute(typeof(EditingCore))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_AddNewRow_E_RowAdded")]
		[System.ComponentModel.DisplayName("EditingCore.RowAdded")]
		public event RowAddedHandler RowAdded
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventRowAddedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventRowAddedID, value);
			}
		}

		/// <summary>
		/// Occurs when a custom summary calculation is needed.
		/// </summary>
		[GridBehaviorAttribute(typeof(SummaryRow))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CalculateCustomSummary")]
		[System.ComponentModel.DisplayName("SummaryRow.CalculateCustomSummary")]
		public event CalculateCustomSummaryHandler CalculateCustomSummary
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventCalculateCustomSummaryID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventCalculateCustomSummaryID, value);
			}
		}

		/// <summary>
		/// Occurs when a summary calculation is needed.
		/// </summary>
		[GridBehaviorAttribute(typeof(SummaryRow))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_CalculateSummary")]
		[System.ComponentModel.DisplayName("SummaryRow.CalculateSummary")]
		public event CalculateCustomSummaryHandler CalculateSummary
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventCalculateSummaryID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventCalculateSummaryID, value);
			}
		}

		/// <summary>
		/// Occurs when a summary has been calculated.
		/// </summary>
		[GridBehaviorAttribute(typeof(SummaryRow))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_SummaryCalculated")]
		[System.ComponentModel.DisplayName("SummaryRow.SummaryCalculated")]
		public event SummaryCalculatedHandler SummaryCalculated
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventSummaryCalculatedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventSummaryCalculatedID, value);
			}
		}

		/// <summary>
		/// Occurs before the filtering on the grid data is applied.
		/// </summary>
		[GridBehaviorAttribute(typeof(Filtering))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_DataFiltering")]
		[System.ComponentModel.DisplayName("Filtering.DataFiltering")]
		public event DataFilteringHandler DataFiltering
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventDataFilteringID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventDataFilteringID, value);
			}
		}

		/// <summary>
		/// Occurs after the filtering on the grid data has been applied.
		/// </summary>
		[GridBehaviorAttribute(typeof(Filtering))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_DataFiltered")]
		[System.ComponentModel.DisplayName("Filtering.DataFiltered")]
		public event DataFilteredHandler DataFiltered
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventDataFilteredID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventDataFilteredID, value);
			}
		}

		/// <summary>
		/// Occurs when a drop down is opened so the data to be populated with unique values.
		/// </summary>
		[GridBehaviorAttribute(typeof(Filtering))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_E_PopulateUniqueFilterValues")]
		[System.ComponentModel.DisplayName("Filtering.PopulateUniqueFilterValues")]
		public event PopulateUniqueFilterValuesHandler PopulateUniqueFilterValues
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventPopulateUniqueFilterValuesID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventPopulateUniqueFilterValuesID, value);
			}
		}

		/// <summary>
		/// Occurs when the current page is changed.
		/// </summary>
		[GridBehaviorAttribute(typeof(Paging))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_PageIndexChanged")]
		[System.ComponentModel.DisplayName("Paging.PageIndexChanged")]
		public event PageIndexChangedHandler PageIndexChanged
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventPageChangedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventPageChangedID, value);
			}
		}

		/// <summary>
		/// Occurs after a column is sorted.
		/// </summary>
		[GridBehaviorAttribute(typeof(Sorting))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WDG_E_ColumnSorted")]
		[System.ComponentModel.DisplayName("Sorting.ColumnSorted")]
		public event ColumnSortedHandler ColumnSorted
		{
			add
			{
				this.BehaviorEvents.AddHandler(EventColumnSortedID, value);
			}
			remove
			{
				this.BehaviorEvents.RemoveHandler(EventColumnSortedID, value);
			}
		}

		/// <summary>
		/// Read-only view of the grid; all resolution and side effects live in OwnerInternal.
		/// </summary>
		internal WebHierarchicalDataGrid Owner
		{
			get
			{
				return this.OwnerInternal;
			}
		}

		private WebHierarchicalDataGrid OwnerInternal
		{
			get
			{
				// When the grid is unknown but the band sits in a collection, the collection's
				// main control is used; if it is not a WebHierarchicalDataGrid the field stays
				// null and the lookup runs again on the next read.
				if (this._owner == null && this._ownerCollection != null)
				{
					this._owner = this._ownerCollection.ControlMain as WebHierarchicalDataGrid;
				}
				return this._owner;
			}
			set
			{
				bool initBehaviorButtons = false;
				// Button rebuilding happens only on the first change from no grid to a grid, not
				// when one grid replaces another or the grid is cleared.
				if (this._owner == null && value != null)
				{
					initBehaviorButtons = true;
				}

				this._owner = value;
				if (initBehaviorButtons)
				{
					// Bands already created before the grid was known got a null grid in
					// InitializeReferences, so their collection is pointed at the grid now; _bands
					// is checked first so this does not create an empty collection.
					if (this._bands != null && this.Bands.ControlMain == null)
					{
						this.Bands.ControlMain = this.Owner;
					}
					// Buttons built while the grid was unknown used a RunBot made from a null
					// owner; rebuilding them now gives them the grid's RunBot.
					this.ReInitializeBehaviorButtons();
				}
			}
		}

		internal void ReInitializeBehaviorButtons()
		{
			// Only buttons that already exist are rebuilt, so an untouched button stays null and
			// is created later by its getter with the grid in place.
			if (this._expandButton != null)
			{
				this.InitializeExpandButton();
			}
			if (this._collapseButton != null)
			{
				this.InitializeCollapseButton();
			}
			// Reading GroupingSettings creates the settings object if it does not exist yet.
			if (this.GroupingSettings.HasRemoveButton)
			{
				this.GroupingSettings.InitializeRemoveButton();
			}
		}

		/// <summary>
		/// The key value used to uniquely identify the band.
		/// </summary>
		/// <remarks>
		/// The value is used to connect the bands in the code behind.
		/// You can set the Key value on a Band and have it transfered to the server.
		/// </remarks>
		[LocalizedDescription("LD_WHDG_P_Key")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string Key
		{
			get
			{
				// Returns an empty string until a key has been set; nothing here checks that keys
				// are unique among sibling bands.
				return this.GetValue(KEY_KEY, string.Empty);
			}
			set
			{
				this.SetValue(KEY_KEY, value);
			}
		}

		/// <summary>
		/// The name of the database table that holds the data for this band.
		/// </summary>
		[LocalizedDescription("LD_HDBCM_P_DataMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string DataMember
		{
			get
			{
				return this.GetValue(DATA_MEMBER_KEY, string.Empty);
			}
			set
			{
				this.SetValue(DATA_MEMBER_KEY, value);
			}
		}

		/// <summary>
		/// A string value of comma separated members that make a primary key for the band.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_DataKeyFields")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.BandSchemaDropDownUITypeEditor,Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public virtual string DataKeyFields
		{
			get
			{
				return this.GetValue(DATA_KEY_FIELDS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(DATA_KEY_FIELDS_KEY, value);
			}
		}

		/// <summary>
		/// A value indicating whether the band is self referential.
		/// </summary>
        [LocalizedDescription("LD_WHDG_P_IsSelfReference")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(false)]
		public virtual bool IsSelfReference
		{
			get
			{
				return this._isSelfReference;
			}
			set
			{
				this._isSelfReference = value;
			}
		}

		/// <summary>
		/// Whether to automatically generate a column for each data field in the database table at runtime.
		/// </summary>
        [LocalizedDescription("LD_WDG_P_AutoGenerateColumns")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public virtual bool AutoGenerateColumns
		{
			get
			{
				// Defaults to true when the state bag has no entry, which matches the DefaultValue
				// attribute so the designer does not persist the default.
				return this.GetValue(AUTOGENERATECOLUMNS_KEY, true);
			}
			set
			{
				this.SetValue(AUTOGENERATECOLUMNS_KEY, value);
			}
		}

		/// <summary>
		/// Returns the owning <see cref="BandCollection"/>
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public BandCollection OwnerCollection
		{
			get
			{
				return this._ownerCollection;
			}
		}

		/// <summary>
		/// The collection of bands for the component.
		/// </summary>
		/// <remarks>
		/// Each band will function as a row island. 
		/// </remarks>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
		public BandCollection Bands
		{
			get
			{
				// The collection is made on first read, gets this band as its parent and the
				// current grid, and starts tracking at once if this band already tracks, so later
				// edits end up in view state.
				if (this._bands == null)
				{
					this._bands = new BandCollection();
					this._bands.InitializeReferences(this.Owner, this);
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._bands).TrackViewState();
					}
				}

				return this._bands;
			}
		}

		/// <summary>
		/// Gets whether there are any Bands assocaiated with this Band
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasBands
		{
			get
			{
				// Becomes true as soon as Bands has been read once, even if the collection is
				// still empty.
				return (this._bands != null);
			}
		}



		/// <summary>
		/// Properties of the "Expand" clickable button of each band.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_WHDG_P_ExpandButton")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public GridBehaviorsImageButton ExpandButton
		{
			get
			{
				// Created on first read; InitializeExpandButton picks the RunBot and any inherited
				// images.
				if (this._expandButton == null)
				{
					this.InitializeExpandButton();
				}

				return this._expandButton;
			}
		}

		private void InitializeExpandButton()
		{
			// Without a grid the button gets a RunBot made from a null owner;
			// ReInitializeBehaviorButtons replaces it once the grid is assigned.
			if (this.Owner == null)
			{
				this._expandButton = new GridBehaviorsImageButton(new RunBot(this.Owner), "", SR.GetString("LD_WHDG_ExpandBtnToolTip"));
			}
			else
			{
				GridBehaviorsImageButton newButton = new GridBehaviorsImageButton(this.Owner.RunBot, "", SR.GetString("LD_WHDG_ExpandBtnToolTip"));
				// When the button is rebuilt, the alt text and the three image URLs set on the old
				// instance carry over; no other property of the old button is copied.
				if (this._expandButton != null)
				{
					newButton.AltText = this._expandButton.AltText;
					newButton.ImageUrl = this._expandButton.ImageUrl;
					newButton.HoverImageUrl = this._expandButton.HoverImageUrl;
					newButton.PressedImageUrl = this._expandButton.PressedImageUrl;
				}
				else if (this.Owner.HasExpandButton)
				{
					newButton.AltText = this.Owner.ExpandButton.AltText;
					newButton.ImageUrl = this.Owner.ExpandButton.ImageUrl;
					newButton.HoverImageUrl = this.Owner.ExpandButton.HoverImageUrl;
					newButton.PressedImageUrl = this.Owner.ExpandButton.PressedImageUrl;
				}

				this._expandButton = newButton;
			}

			// Called after the copies so that SetupDefaultImages gets the final button and can
			// fill in default images.
			this._expandButton.SetupDefaultImages("ighg_Expand.gif", "ighg_ExpandHover.gif", "ighg_ExpandPressed.gif");
		}

		/// <summary>
		/// Properties of the "Collapse" clickable button of each band.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_WHDG_P_CollapseButton")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public GridBehaviorsImageButton CollapseButton
		{
			get
			{
				if (this._collapseButton == null)
				{
					this.InitializeCollapseButton();
				}

				return this._collapseButton;
			}
		}

		/// <summary>
		/// Works the same way as InitializeExpandButton, for the collapse button: rebuilds with the
		/// grid's RunBot, copies alt text and three image URLs from the old button or else from the
		/// grid's collapse button, then applies the collapse defaults.
		/// </summary>
		private void InitializeCollapseButton()
		{
			if (this.Owner == null)
			{
				this._collapseButton = new GridBehaviorsImageButton(new RunBot(this.Owner), "", SR.GetString("LD_WHDG_CollapseBtnToolTip"));
			}
			else
			{
				GridBehaviorsImageButton newButton = new GridBehaviorsImageButton(this.Owner.RunBot, "", SR.GetString("LD_WHDG_CollapseBtnToolTip"));
				if (this._collapseButton != null)
				{
					newButton.AltText = this._collapseButton.AltText;
					newButton.ImageUrl = this._collapseButton.ImageUrl;
					newButton.HoverImageUrl = this._collapseButton.HoverImageUrl;
					newButton.PressedImageUrl = this._collapseButton.PressedImageUrl;
				}
				else if (this.Owner.HasCollapseButton)
				{
					newButton.AltText = this.Owner.CollapseButton.AltText;
					newButton.ImageUrl = this.Owner.CollapseButton.ImageUrl;
					newButton.HoverImageUrl = this.Owner.CollapseButton.HoverImageUrl;
					newButton.PressedImageUrl = this.Owner.CollapseButton.PressedImageUrl;
				}

				this._collapseButton = newButton;
			}

			this._collapseButton.SetupDefaultImages("ighg_Collapse.gif", "ighg_CollapseHover.gif", "ighg_CollapsePressed.gif");
		}

		/// <summary>
		/// Gets the collection of behaviors for the band.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[MergableProperty(false)]
		[DefaultValue(null)]
		[LocalizedDescription("LD_P_Behaviors")]
		[Editor("Infragistics.Web.UI.Design.BandBehaviorsTypeEditor,Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
		[LocalizedCategory("LC_Behavior")]
		[NotifyParentProperty(true)]
		public Behaviors Behaviors
		{
			get
			{
				if (this._behaviors == null)
				{
					// The property is typed as Behaviors but always holds a BandBehaviors whose
					// Owner is this band; it starts tracking at once if the band already tracks.
					this._behaviors = new BandBehaviors();
					this._behaviors.Owner = this;
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._behaviors).TrackViewState();
					}
				}

				return this._behaviors;
			}
		}

		/// <summary>
		/// Returns true if there are any behaviors specified on the band.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BandHasBehaviors
        {
            get
            {
                // True once Behaviors has been read, even if no behavior was added; OnUnload reads
                // Behaviors and so always makes this true.
                return (this._behaviors != null);
            }
        }

        /// <summary>
        /// Indicates whether the <see cref="AutoPostBackFlags"/> property should be persisted during design time.
        /// </summary>
        /// <returns>true if initialized properties should be persisted; otherwise, false.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
            // Design-time serialization hook found by naming convention; flags are persisted only
            // if created and not empty.
            return (this._autoPostBackFlags != null && !this._autoPostBackFlags.IsEmpty);
		}

		/// <summary>
		/// Gets the object that exposes all the auto postback options.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_P_ColumnResizingAutoPostBackFlags")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
		public DataGridAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (this._autoPostBackFlags == null)
                    this._autoPostBackFlags = new DataGridAutoPostBackFlags(this.IsTrackingViewState);
				return this._autoPostBackFlags;
			}
		}

		/// <summary>
		/// This property returns the behavior event collection for the owner grid.
		/// </summary>
		internal System.ComponentModel.EventHandlerList BehaviorEvents
		{
			get
			{
				if (this._events == null)
				{
					this._events = new System.ComponentModel.EventHandlerList();
				}
				
				return this._events;
			}
		}

		#region IBand

        /// <summary>
        /// The explicit interface member exposes the same collection as OwnerCollection, typed as
        /// IList.
        /// </summary>
        IList IBand.OwnerCollection
        {
            get { return this._ownerCollection; }
        }

		string IBand.BandIndexAddress
		{
			get
			{
				// Builds the address by recursion up the hierarchy: the parent's address, an
				// underscore, then this band's index in its collection, so a band at index 2 under
				// a parent whose address is "0" gets "0_2". The collection's owner must implement
				// IBand.
				return ((IBand)this.OwnerCollection.Owner).BandIndexAddress + "_" + this.Index;
			}
		}

		/// <summary>
		/// Gives the raw three-state value, where null means not yet resolved, without triggering
		/// resolution.
		/// </summary>
		internal bool? EnableEmptyRowIslandsInternal
		{
			get
			{
				return this._enableEmptyRowIslands;
			}
		}
		
		bool IBand.EnableEmptyRowIslands
		{
			get
			{
				// When unresolved, the grid is asked to work out the value for this band, which
				// may set it through the setter below; the _owner field is used directly, not the
				// lazy Owner property.
				if (!this._enableEmptyRowIslands.HasValue)
				{
					this._owner.ResolveEnableEmptyRowIslands(this);
				}

				// A value that stays null after resolution counts as false.
				return this._enableEmptyRowIslands == true && this._enableEmptyRowIslands.HasValue;
			}
			set
			{
				this._enableEmptyRowIslands = value;
			}
		}

		bool IBand.EnableChildlessRowsPopulation
		{
			// An unset value counts as false; the grid is not consulted here.
			get { return this._enableChildlessRowsPopulation == true; }
			set { this._enableChildlessRowsPopulation = value; }
		}

		private bool? _enableChildlessRowsPopulation = null;

	    bool IBand.HasEmptyRowIslandBands
	    {
            get
	        {
	            // Reading Bands creates the child collection if it is missing; only direct child
	            // bands are checked, each of which may resolve its own value through the grid.
	            foreach (IBand band in this.Bands)
	            {
	                if(band.EnableEmptyRowIslands)
	                    return true;
	            }

	            // self reference bands will not be in the hierarchy
	            if (this.IsSelfReference)
	            {
	                if(((IBand)this).EnableEmptyRowIslands)
                        return true;
	            }

	            return false;
	        }
	    }

        private bool? _enableEmptyRowIslands = null;

		void IBand.OnLoad()
		{
			// The interface members forward to the virtual OnLoad and OnUnload so subclasses can
			// override the lifecycle hooks.
			this.OnLoad();
		}

		void IBand.OnUnLoad()
		{
			this.OnUnload();
		}

		#endregion IBand

		#region ICollectionObject Members

		public string GetObjectType()
		{
			// Returns the runtime type name, so a subclass reports its own name rather than Band.
			return this.GetType().Name;
		}

		void ICollectionObject.OnRemovedFromCollection(Infragistics.Web.UI.Framework.ObjectCollection owner)
		{
			// Only the collection link is cleared; the cached grid in _owner is kept.
			this._ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(Infragistics.Web.UI.Framework.ObjectCollection owner)
		{
			// The collection link is set first so the owner lookup below can use it; going through
			// OwnerInternal's setter rebuilds existing buttons if this is the first grid the band
			// learns.
			this._ownerCollection = owner as BandCollection;
			this.OwnerInternal = this._ownerCollection.ControlMain as WebHierarchicalDataGrid;
		}

		void ICollectionObject.SetDirty()
		{
			// Marks every key already in the state bag dirty, so all current values are written
			// out in the next view-state save, not only the ones changed since tracking began.
			ICollection c = this.ViewState.Keys;

			foreach (string key in c)
			{
				this.ViewState.SetItemDirty(key, true);
			}
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Gets or sets the css class for alternate rows.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_AltItemCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string AltItemCssClass
		{
			get
			{
				// HasValue tells an unset value from one explicitly set to an empty string: with
				// no local value and a grid, the grid's class is returned; a band set to ""
				// returns "", which overrides the grid.
				if (!this.HasValue(ALT_ITEM_CSS_KEY) && this.Owner != null )
				{
					return this.Owner.AltItemCssClass;
				}

				return this.GetValue(ALT_ITEM_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(ALT_ITEM_CSS_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets the css class for the footer.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_FooterCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string FooterCaptionCssClass
		{
			get
			{
				if (!this.HasValue(FOOTER_CAPTION_CSS_KEY) && this.Owner != null)
				{
					return this.Owner.FooterCaptionCssClass;
				}

				return this.GetValue(FOOTER_CAPTION_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(FOOTER_CAPTION_CSS_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets the css class for the header.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_HeaderCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string HeaderCaptionCssClass
		{
			get
			{
				if (!this.HasValue(HEADER_CAPTION_CSS_KEY) && this.Owner != null)
				{
					return this.Owner.HeaderCaptionCssClass;
				}

				return this.GetValue(HEADER_CAPTION_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(HEADER_CAPTION_CSS_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets the css class for the items.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_ItemCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string ItemCssClass
		{
			get
			{
				if (!this.HasValue(ITEM_CSS_KEY) && this.Owner != null)
				{
					return this.Owner.ItemCssClass;
				}

				return this.GetValue(ITEM_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(ITEM_CSS_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets the css class for the expandable area.
		/// </summary>
		[LocalizedDescription("LD_WHDG_P_ExpandableAreaCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string ExpandableAreaCssClass
		{
			get
			{
				if (!this.HasValue(EXPANDABLE_AREA_CSS_KEY) && this.Owner != null)
				{
					return this.Owner.ExpandableAreaCssClass;
				}

				return this.GetValue(EXPANDABLE_AREA_CSS_KEY, string.Empty);

			}
			set
			{
				this.SetValue(EXPANDABLE_AREA_CSS_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets the css class for the band's expansion column
		/// </summary>
		[LocalizedDescription("LD_WHDG_P_ExpansionColumnCss")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string ExpansionColumnCss
		{
			get
			{
				if (!this.HasValue(EXPANSION_COLUMN_CSS_KEY) && this.Owner != null)
				{
					return this.Owner.ExpansionColumnCss;
				}

				return this.GetValue(EXPANSION_COLUMN_CSS_KEY, string.Empty);
			}
			set
			{
				this.SetValue(EXPANSION_COLUMN_CSS_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets the cell spacing for content.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_CellSpacing")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		public int CellSpacing
		{
			get
			{
				// Same fallback as the CSS properties: a band with no own spacing shows the grid's
				// CellSpacing, and 0 is used only when there is no grid either.
				if (!this.HasValue(CELL_SPACING_KEY) && this.Owner != null)
				{
					return this.Owner.CellSpacing;
				}

				return this.GetValue(CELL_SPACING_KEY, 0);
			}
			set
			{
				this.SetValue(CELL_SPACING_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the band has a footer.
		/// </summary>
		[LocalizedDescription("LD_Band_P_ShowFooter")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool ShowFooter
		{
			get
			{
				// Falls back to the grid's ShowFooter when unset locally; false applies only when
				// there is no grid.
				if (!this.HasValue(SHOW_FOOTER_KEY) && this.Owner != null)
				{
					return this.Owner.ShowFooter;
				}

				return this.GetValue(SHOW_FOOTER_KEY, false);
			}
			set
			{
				// After storing the value the grid's behavior events are told, so listeners can
				// react to this band's footer change; without a grid the value is only stored.
				this.SetValue(SHOW_FOOTER_KEY, value);
				if (this.Owner != null)
				{
					this.Owner.BehaviorEvents.OnShowFooterChanged(this);
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the band has a header.
		/// </summary>
		[LocalizedDescription("LD_Band_P_ShowHeader")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowHeader
		{
			get
			{
				if (!this.HasValue(SHOW_HEADER_KEY) && this.Owner != null)
				{
					return this.Owner.ShowHeader;
				}

				return this.GetValue(SHOW_HEADER_KEY, true);
			}
			set
			{
				// As with ShowFooter, the new value is stored first and then the grid's behavior
				// events are notified.
				this.SetValue(SHOW_HEADER_KEY, value);
				if (this.Owner != null)
				{
					this.Owner.BehaviorEvents.OnShowHeaderChanged(this);
				}
			}
		}

		/// <summary>
		/// Gets or sets the height of the band.
		/// </summary>
		[LocalizedDescription("LD_Band_P_Height")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		public Unit Height
		{
			get
			{
				// Height and Width have no grid fallback; they return Unit.Empty until set.
				return this.GetValue(HEIGHT_KEY, Unit.Empty);
			}
			set
			{
				this.SetValue(HEIGHT_KEY, value);
			}
		}


		/// <summary>
		/// Gets or sets the width of the band.
		/// </summary>
		[LocalizedDescription("LD_Band_P_Width")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		public Unit Width
		{
			get
			{
				return this.GetValue(WIDTH_KEY, Unit.Empty);
			}
			set
			{
				this.SetValue(WIDTH_KEY, value);
			}
		}

		/// <summary>
		/// Gets or sets default grid columns width, if not defined for particular column.
		/// </summary>
		[LocalizedDescription("LD_WDG_P_DefaultColumnWidth")]
		[DefaultValue(typeof(Unit), "")]
        [NotifyParentProperty(true)]
		public Unit DefaultColumnWidth
		{
			get
			{
				return this.GetValue(DEFAULT_COLUMN_WIDTH_KEY, Unit.Empty);
			}
			set
			{
				// Negative widths are rejected with an exception and the stored value stays as
				// before; zero is accepted, and Unit.Empty has a Value of 0.
				if (value.Value < 0)
				{
					throw new System.Exception(SR.GetString("WDG_DefaultColumnWidth_Exception"));
				}
				else
				{
					this.SetValue(DEFAULT_COLUMN_WIDTH_KEY, value);
				}
			}
		}

		/// <summary>
		/// Indicates whether there are any fields configured for the band
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasColumns
		{
			get
			{
				// True once Columns has been read, even if no field was added.
				return !(this._columnsCollection == null);
			}
		}


		/// <summary>
		/// Indicates whether the <see cref="Columns"/> property should be persisted during design time.
		/// </summary>
		/// <returns>true if initialized properties should be persisted; otherwise, false.</returns>
		protected bool ShouldSerializeColumns()
		{
			// Columns are always persisted by the designer, whether or not they were changed.
			return true;
		}


		/// <summary>
		/// Gets an object representing the collection of <see cref="GridField"/> objects for the <see cref="Band"/>.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[MergableProperty(false)]
		[LocalizedDescription("LD_WDG_P_Columns")]
		[LocalizedCategory("LC_Layout")]
		[Editor("Infragistics.Web.UI.Design.BandColumnsTypeEditor,Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public GridFieldCollection Columns
		{
			get
			{
				if (this._columnsCollection == null)
				{
					// The collection is tied to this band and starts tracking at once if the band
					// already tracks view state.
					this._columnsCollection = new GridFieldCollection();
					this._columnsCollection.Band = this;
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._columnsCollection).TrackViewState();
					}
				}

				return this._columnsCollection;
			}
		}

		/// <summary>
		/// Gets or sets the properties used for configuring the grouping.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		public GroupingSettings GroupingSettings
		{
			get
			{
				if (this._groupingSettings == null)
				{
					// Built with this band as its parent and tracking at once if the band already
					// tracks; ReInitializeBehaviorButtons and LoadClientObjects both create it
					// through this getter.
					this._groupingSettings = new GroupingSettings(this);
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._groupingSettings).TrackViewState();
					}
				}
				return this._groupingSettings;
			}
		}

		#endregion

		/// <summary>
		/// Gets the index of the band within the <see cref="BandCollection"/>
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int Index
		{
			get
			{
				// A band outside any collection reports -1; otherwise its position is found by
				// searching the owner collection.
				if (this.OwnerCollection == null)
					return -1;
				return this.OwnerCollection.IndexOf(this);
			}
		}

		/// <summary>
		/// Saves the current view state using a tree structure.
		/// </summary>
		protected override object SaveViewState()
		{
			// The state is a list of eight slots in fixed order: base state, columns, expand
			// button, collapse button, child bands, behaviors, grouping settings, postback flags.
			// A child never created saves null, so loading skips it.
			ArrayList state = new ArrayList();
			state.Add(base.SaveViewState());
			state.Add(this._columnsCollection != null ? ((IStateManager)this.Columns).SaveViewState() : null);
			state.Add(this._expandButton != null ? ((IStateManager)this.ExpandButton).SaveViewState() : null);
			state.Add(this._collapseButton != null ? ((IStateManager)this.CollapseButton).SaveViewState() : null);
			state.Add(this._bands != null ? ((IStateManager)this.Bands).SaveViewState() : null);
			state.Add(this._behaviors != null ? ((IStateManager)this.Behaviors).SaveViewState() : null);
			state.Add(this._groupingSettings != null ? ((IStateManager)this.GroupingSettings).SaveViewState() : null);
			state.Add(this._autoPostBackFlags != null ? ((IStateManager)this.AutoPostBackFlags).SaveViewState() : null);

			return state;
		}



		/// <summary>
		/// Loads view state.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			ArrayList state = (ArrayList)savedState;
			// Slots are read by position, matching SaveViewState; each non-null slot goes through
			// the lazy getter, which creates the child and lets it load its state.
			base.LoadViewState(state[0]);
			if (state[1] != null)
			{
				((IStateManager)this.Columns).LoadViewState(state[1]);
			}
			if (state[2] != null)
			{
				((IStateManager)this.ExpandButton).LoadViewState(state[2]);
			}
			if (state[3] != null)
			{
				((IStateManager)this.CollapseButton).LoadViewState(state[3]);
			}
			if (state[4] != null)
			{
				((IStateManager)this.Bands).LoadViewState(state[4]);
			}
			if (state[5] != null)
			{
				((IStateManager)this.Behaviors).LoadViewState(state[5]);
			}
			if (state[6] != null)
			{
				((IStateManager)this.GroupingSettings).LoadViewState(state[6]);
			}
			// The count check accepts a seven-slot list without postback flags, since reading
			// state[7] from it would throw.
			if (state.Count > 7 && state[7] != null)
			{
				((IStateManager)this.AutoPostBackFlags).LoadViewState(state[7]);
			}
		}

		/// <summary>
		/// Starts tracking view state.
		/// </summary>
		protected override void TrackViewState()
		{
			// Children that already exist start tracking here; children created later begin
			// tracking in their own getters by checking IsTrackingViewState.
			base.TrackViewState();

			if (((IStateManager)this).IsTrackingViewState)
			{
				if (this._columnsCollection != null)
				{
					((IStateManager)this._columnsCollection).TrackViewState();
				}
				if (this._expandButton != null)
				{
					((IStateManager)this._expandButton).TrackViewState();
				}
				if (this._collapseButton != null)
				{
					((IStateManager)this._collapseButton).TrackViewState();
				}
				if (this._bands != null)
				{
					((IStateManager)this._bands).TrackViewState();
				}
				if (this._behaviors != null)
				{
					((IStateManager)this._behaviors).TrackViewState();
				}
				if (this._groupingSettings != null)
				{
					((IStateManager)this._groupingSettings).TrackViewState();
				}
				if (this._autoPostBackFlags != null)
				{
					((IStateManager)this._autoPostBackFlags).TrackViewState();
				}
			}
		}

		protected internal virtual void OnLoad()
		{
			// Subscribes only once, only when a grid exists and its InitialDataBindDepth is zero
			// or more, and keeps the delegate in _registerScripts for OnUnload.
			if (this.Owner != null && this.Owner.InitialDataBindDepth >= 0 && this._registerScripts == null)
			{
				this._registerScripts = new GridBehaviorEvents.RegisterScriptsHandler(BehaviorEvents_RegisterScripts);
				this.Owner.GridView.BehaviorEvents.RegisterScripts += this._registerScripts;
			}
		}

		private void BehaviorEvents_RegisterScripts(object sender, RegisterScriptsEventArgs e)
		{
			// register band behaviors
			foreach (IGridBehavior behavior in this.Behaviors)
			{
				// Each behavior of this band adds its script references to the list the grid
				// passes in through the event arguments.
				behavior.RegisterScripts(e.ScriptReferences);
			}
		}

		protected internal virtual void OnUnload()
		{
			// The stored delegate is removed so the grid view no longer calls into this band after
			// unload, and clearing it lets a later OnLoad subscribe again.
			if (this._registerScripts != null)
			{
				this.Owner.GridView.BehaviorEvents.RegisterScripts -= this._registerScripts;
				this._registerScripts = null;
			}
			// Reading Behaviors creates an empty collection if none existed before UnloadBehaviors
			// is called.
			this.Behaviors.UnloadBehaviors();
		}

		/// <summary>
		/// Saves the client data
		/// </summary>
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("dataMem", this.DataMember);
			this.WriteClientOnlyProperty("key", this.Key);
			// The client receives this band's hierarchical index address and its column count,
			// which is 0 when no Columns collection was created.
			this.WriteClientOnlyProperty("idxAdr", ((IBand)this).BandIndexAddress);
			this.WriteClientOnlyProperty("colNum", this.HasColumns ? this.Columns.Count : 0);

            base.SaveClientProperties();
		}

		/// <summary>
		/// Allows for saving objects to the client object model
		/// </summary>
		/// <param name="propertyObjectList"></param>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			// The object list has a fixed order that LoadClientObjects relies on: base objects,
			// grouping settings, a count entry, each column, then each child band.
			base.SaveClientObjects(propertyObjectList);

			propertyObjectList.Add(this.GroupingSettings);

			BehaviorCount itemCount = new BehaviorCount(!this.HasColumns ? 0 : Columns.Count);
			propertyObjectList.Add(itemCount);
			if (HasColumns)
			{
				foreach (GridField column in this.Columns)
				{
					propertyObjectList.Add(column);
				}
			}

			// Reading Bands creates an empty child collection if none exists, so the loop simply
			// adds nothing.
			foreach (Band band in Bands)
			{
				propertyObjectList.Add(band);
			}
		}

		/// <summary>
		/// Loads the client state
		/// </summary>
		/// <param name="objects"></param>
		protected override int LoadClientObjects(object[] objects)
		{
			// The base call returns the position of the next unread entry, and l moves forward
			// through the array in the order SaveClientObjects wrote it.
			int l = base.LoadClientObjects(objects);

			((IClientState)this.GroupingSettings).LoadClientState(objects[l++] as object[]);

			BehaviorCount behaviorCount = new BehaviorCount(0);
			((IClientState)behaviorCount).LoadClientState(objects[l++] as object[]);
			// Column entries are skipped over here rather than loaded. For example, with base
			// returning 2, three columns and two child bands: grouping is read at 2, the count at
			// 3, columns fill 4 to 6, bands load from 7 and 8, and 9 is returned.
			l += behaviorCount.Count;

			// The child bands present on the server must match, in count and order, those whose
			// client state was sent, since each reads from the next position in turn.
			for (int i = 0; i < Bands.Count; i++)
			{
				((IClientState)this.Bands[i]).LoadClientState(objects[l + i] as object[]);
			}

			return l + Bands.Count;
		}
        
	}
}
