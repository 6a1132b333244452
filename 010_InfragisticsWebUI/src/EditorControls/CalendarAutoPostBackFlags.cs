namespace Infragistics.Web.UI.EditorControls
{
	using System.Text;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.Web.UI.Framework;

	/// <summary>
	/// A class that specifies the client-side events that will trigger a postback to the server.
	/// </summary>
	public class CalendarAutoPostBackFlags : ObjectBase
	{
		/// <summary>
		/// These one-letter keys identify each value in the stored state; changing one stops values
		/// saved under the old key from being read back.
		/// </summary>
		private const string SelectionChangedID = "A";
		private const string VisibleMonthChangedID = "B";

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="trackViewState">If true, the property values will be persisted between postbacks.</param>
		public CalendarAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion //Constructor

		#region Public properties

		/// <summary>
		/// Gets/sets if the SelectionChanged client event will trigger postback.
		/// </summary>
		[LocalizedDescription("LD_CalendarAutoPostBackFlags_SelectionChanged")]
		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag SelectionChanged
		{
			// The value is stored as an int, and Off is returned when nothing has been set, which
			// matches the DefaultValue attribute.
			get { return (AutoPostBackFlag)this.GetValue(CalendarAutoPostBackFlags.SelectionChangedID, (int)AutoPostBackFlag.Off); }
			set { this.SetValue(CalendarAutoPostBackFlags.SelectionChangedID, (int)value); }
		}

		/// <summary>
		/// Gets/sets if the VisibleMonthChanged client event will trigger postback.
		/// </summary>
		[LocalizedDescription("LD_CalendarAutoPostBackFlags_VisibleMonthChanged")]
		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag VisibleMonthChanged
		{
			get { return (AutoPostBackFlag)this.GetValue(CalendarAutoPostBackFlags.VisibleMonthChangedID, (int)AutoPostBackFlag.Off); }
			set { this.SetValue(CalendarAutoPostBackFlags.VisibleMonthChangedID, (int)value); }
		}

		/// <summary>
		/// Gets a value indicating if the property has the default value.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// Any event set to something other than Off makes the object non-empty, so both
				// events must be checked.
				return this.SelectionChanged == AutoPostBackFlag.Off &&
						this.VisibleMonthChanged == AutoPostBackFlag.Off;
			}
		}

		#endregion //Public properties

		#region ObjectBase Overrides

		/// <summary>
		/// Returns empty string if the property has the default value.
		/// </summary>
		/// <returns>Empty string, or a localized text indicating that data is set.</returns>
		public override string ToString()
		{
			// Empty settings show nothing, while any setting produces a localized marker text
			// instead of listing the values.
			if (this.IsEmpty)
				return string.Empty;

			return SR.GetString("LD_HasData");
		}

		#endregion //ObjectBase Overrides
	}
}
