/*
 * Per-column summary row settings: flags for the row, its button and the column options, a format
 * string, and a lazily created SummarySettings collection. Simple values go through GetValue and
 * SetValue under keys P0 to P5. The collection's view state is saved and loaded as the second slot
 * of a two-item ArrayList, next to the base state. For the client, the collection is flattened
 * into pipe-separated strings of type numbers, custom names and dropdown flags, written with its
 * count under short keys. Clone copies the collection item by item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    public class SummaryRowSetting : ColumnSetting
    {
        #region Private Members
        private const string ENABLE = "P0";
        private const string SHOWSUMBUTTON = "P1";
        private const string ENABLE_COLUMN_SUMMARY_OPTIONS = "P2";
        private const string CUSTOM_SUMMARY_OPTIONS = "P3";
        private const string FORMAT_STRING = "P4";
        private const string ENABLE_FORMATTING = "P5";

        /// <summary>
        /// Null until SummarySettings is first read; SaveViewState, TrackViewState and Clone test
        /// this field rather than the property, so they never create the collection themselves.
        /// </summary>
        private SummarySettings _summarySettings;
        #endregion //Private Members

        #region Constructor
        public SummaryRowSetting(WebDataGrid grid) : base(grid)
        {
        }

        /// <summary>
        /// Only this overload sets ColumnKey; the other constructors leave it at the base default.
        /// </summary>
        public SummaryRowSetting(WebDataGrid grid, string columnKey) : base(grid)
        {
            ColumnKey = columnKey;
        }

        public SummaryRowSetting()
        {
        }
        #endregion //Constructor

        #region Public Properties

        [DefaultValue(true)]
        [LocalizedDescription("LD_P_FSS_Enabled")]
        public bool Enabled
        {
            get { return (bool)GetValue(ENABLE, true); }
            set { SetValue(ENABLE, value); }
        }

        [DefaultValue(true)]
        [LocalizedDescription("LD_P_FSS_ShowSummaryButton")]
        public bool ShowSummaryButton
        {
            get { return (bool)GetValue(SHOWSUMBUTTON, true); }
            set { SetValue(SHOWSUMBUTTON, value); }
        }

        [DefaultValue(true)]
        [LocalizedDescription("LD_P_FSS_EnableColumnSummaryOptions")]
        public bool EnableColumnSummaryOptions
        {
            get { return (bool)GetValue(ENABLE_COLUMN_SUMMARY_OPTIONS, true); }
            set { SetValue(ENABLE_COLUMN_SUMMARY_OPTIONS, value); }
        }

        [DefaultValue("{0} = {1}")]
        [LocalizedDescription("LD_P_FSS_FormatString")]
        public string FormatString
        {
            // The default "{0} = {1}" is written here as a literal with the same text as
            // SummarySetting.DefaultFormatString.
            get { return (string)GetValue(FORMAT_STRING, "{0} = {1}"); }
            set { SetValue(FORMAT_STRING, value); }
        }

        /// <summary>
        /// Always returns true, so the designer serializes the collection even when it is empty.
        /// </summary>
        protected bool ShouldSerializeSummarySettings()
        {
            return true;
        }

        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("Infragistics.Web.UI.Design.SummarySettingItemCollectionTypeEditor," + AssemblyRef.Design, typeof(UITypeEditor))]
        [LocalizedDescription("LD_P_SummarySettings")]
        public SummarySettings SummarySettings
        {
            get
            {
                // Created on first read; if this setting already tracks view state, the new
                // collection starts tracking at once, so later changes to it are recorded.
                if (_summarySettings == null)
                {
                    _summarySettings = new SummarySettings();
                    if (((IStateManager)this).IsTrackingViewState)
                        ((IStateManager)_summarySettings).TrackViewState();
                }
                return _summarySettings;
            }
        }

        [DefaultValue(true)]
        [LocalizedDescription("LD_P_SRS_EnableFormatting")]
        public bool EnableFormatting
        {
            get { return (bool)GetValue(ENABLE_FORMATTING, true); }
            set { SetValue(ENABLE_FORMATTING, value); }
        }

        #endregion //Public Properties

        #region Protected Properties

        protected override int PropCount
        {
            get { return base.PropCount; }
        }

        #endregion //Protected Properties

        #region Private Properties

        private string SummaryVals
        {
            get
            {
                // For three settings whose types cast to 1, 4 and 7, this returns "1|4|7"; an
                // empty collection gives "".
                string values = "";
                for (int i = 0; i < this.SummarySettings.Count; i++)
                {
                    if (i > 0)
                        values += "|";
                    values += (int)this.SummarySettings[i].SummaryType;
                }
                return values;
            }
        }

        private string SummaryShowVals
        {
            get
            {
                string values = "";
                for (int i = 0; i < this.SummarySettings.Count; i++)
                {
                    // Puts the separator after each entry except the last: settings that are
                    // shown, hidden and shown give "1|0|1".
                    values += this.SummarySettings[i].ShowOptionInDropDown ? "1" : "0";
                    if (i < this.SummarySettings.Count - 1)
                        values += "|";
                }
                return values;
            }
        }

        private string SummaryNames
        {
            get
            {
                string names = "";
                for (int i = 0; i < this.SummarySettings.Count; i++)
                {
                    if (i > 0)
                        names += "|";
                    // A setting with no custom name still takes a slot, so three settings with
                    // only the middle one named "Total" give "|Total|".
                    names += this.SummarySettings[i].CustomSummaryName;
                }
                return names;
            }
        }

        #endregion //Private Properties

        #region Overrides

        protected override void SaveClientProperties()
        {
            WriteClientOnlyProperty("srse", this.Enabled);
            WriteClientOnlyProperty("srsssb", this.ShowSummaryButton);
            WriteClientOnlyProperty("srsecso", this.EnableColumnSummaryOptions);
            // The count is sent alongside the three pipe strings; for a non-empty collection each
            // string holds exactly Count fields, in the same order.
            WriteClientOnlyProperty("srcc", this.SummarySettings.Count);
            WriteClientOnlyProperty("srsv", this.SummaryVals);
            WriteClientOnlyProperty("srsn", this.SummaryNames);
            WriteClientOnlyProperty("srss", this.SummaryShowVals);
            base.SaveClientProperties();
        }

        /// <summary>
        /// Slot 0 holds the base state, and slot 1 holds the collection's state, or null when the
        /// collection was never created; LoadViewState reads the same two slots.
        /// </summary>
        protected override object SaveViewState()
        {
            return new ArrayList()
            {
                base.SaveViewState(),
                _summarySettings == null ? null : ((IStateManager)this.SummarySettings).SaveViewState()
            };
        }

        protected override void LoadViewState(object savedState)
        {
            // Expects the two-item list built by SaveViewState; a null second slot leaves the
            // collection alone, so it is not created on load.
            ArrayList state = (ArrayList)savedState;
            base.LoadViewState(state[0]);
            if (state[1] != null)
                ((IStateManager)this.SummarySettings).LoadViewState(state[1]);
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            // Runs after the base starts tracking: an existing collection also starts tracking,
            // all its items are marked dirty, and a tracking journal is written when it has items.
            if (((IStateManager)this).IsTrackingViewState && _summarySettings != null)
            {
                ((IStateManager)_summarySettings).TrackViewState();
                _summarySettings.SetDirty();
                if (_summarySettings.Count > 0)
                    _summarySettings.WriteTrackingJournal();
            }
        }

        public override object Clone()
        {
            SummaryRowSetting clone = (SummaryRowSetting)base.Clone();
            // Each item is cloned into the clone's collection, which the clone's own getter
            // creates; a never-created or empty collection is skipped.
            if (_summarySettings != null && this.SummarySettings.Count > 0)
            {
                int count = this.SummarySettings.Count;
                for (int i = 0; i < count; i++)
                    clone.SummarySettings.Add((SummarySetting)this.SummarySettings[i].Clone());
            }
            return clone;
        }

        #endregion //Overrides
    }
}
