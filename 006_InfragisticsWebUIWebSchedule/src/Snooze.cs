/*
 * Stores the snooze data of an activity's reminder: the last snooze time, the snooze interval and
 * the key of the activity. Each of the three properties is kept in the WebDataObject state table
 * through GetValue and SetValue, under the string keys declared below. A property that was never
 * set reads back its default: a zero-length TimeSpan for either time, or an empty string for the
 * key.
 */
#region Using directives

using System;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Data;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Infragistics.WebUI.Shared;

#endregion

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Object that holds the snooze information of an activity's reminder.
    /// </summary>
    public sealed class Snooze : WebDataObject
    {
        #region State Management

        // Used to hash into the state management table for each property
        private const string LastSnoozeId = "LastSnooze";
        /// <summary>
        /// Each key must stay distinct, since two properties sharing one key would read and
        /// overwrite the same stored value.
        /// </summary>
        private const string IntervalId = "Interval";
        private const string ActivityKeyId = "ActivityKey";

        #endregion State Management

        #region Constructor

        // Constructs the object with default values
        public Snooze()
        {
        }

        #endregion Constructor

        #region Property: LastSnooze

        [
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Snooze_P_TimeStamp")
        ]
        public TimeSpan LastSnooze
        {
            // When no value is stored under LastSnoozeId, this returns defaultLastSnooze, a zero
            // TimeSpan.
            get { return this.GetValue(LastSnoozeId, defaultLastSnooze); }
            set { this.SetValue(LastSnoozeId, value); }
        }

        #endregion Property: LastSnooze

        #region Property: Interval

        [
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Snooze_P_Interval")
        ]
        public TimeSpan Interval
        {
            get { return this.GetValue(IntervalId, defaultInterval); }
            set { this.SetValue(IntervalId, value); }
        }

        #endregion Property: Interval

        #region Property: ActivityKey

        [
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Snooze_P_ActivityKey")
        ]
        public string ActivityKey
        {
            get { return this.GetValue(ActivityKeyId, String.Empty); }
            set { this.SetValue(ActivityKeyId, value); }
        }

        #endregion Property: ActivityKey

        #region Defaults

        /// <summary>
        /// These static readonly fields are set when the type initializes, before any getter above
        /// can run, so their later position does not matter.
        /// </summary>
        private readonly static TimeSpan defaultLastSnooze = new TimeSpan(0,0,0,0,0);
        private readonly static TimeSpan defaultInterval   = new TimeSpan(0,0,0,0,0);

        #endregion Defaults
	}
}
