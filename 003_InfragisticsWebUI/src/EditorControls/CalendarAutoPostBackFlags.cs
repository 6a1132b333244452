using System.Web;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{
 /// <summary>
 /// A class which represents client-side events, when checked with ASP.NET
 /// framework trigger postbacks automatically.
 /// </summary>
	
	
	public class CalendarAutoPostBackFlags : ObjectBase
	{
		/// <summary>
		/// Keys under which each flag is stored in state; changing one leaves values saved under
		/// the old key unread.
		/// </summary>
		private const string SelectionChangedID = "A";
		private const string VisibleMonthChangedID = "B";
		public CalendarAutoPostBackFlags(bool trackViewState) : base(trackViewState) { }
		[
		LocalizedDescription("LD_CalendarAutoPostBackFlags_SelectionChanged"),
		DefaultValue(AutoPostBackFlag.Off),
		NotifyParentProperty(true),
		]
		public AutoPostBackFlag SelectionChanged
		{
			get
			{
				// Stored as an int; a missing entry reads as Off, matching the DefaultValue
				// attribute.
				return (AutoPostBackFlag)this.GetValue(SelectionChangedID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				this.SetValue(SelectionChangedID, (int)value);
			}
		}
		[
		DefaultValue(AutoPostBackFlag.Off),
		NotifyParentProperty(true),
		LocalizedDescription("LD_CalendarAutoPostBackFlags_VisibleMonthChanged"),
		]
		public AutoPostBackFlag VisibleMonthChanged
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue(VisibleMonthChangedID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				this.SetValue(VisibleMonthChangedID, (int)value);
			}
		}

		/// <summary>
		/// Specifies whether no option is enabled in this instance.
		/// </summary>
		
		public override bool IsEmpty
		{
			get
			{
				// Every flag must be checked here, or a flag that is on would still make ToString
				// report nothing.
				return this.SelectionChanged == AutoPostBackFlag.Off &&
					this.VisibleMonthChanged == AutoPostBackFlag.Off;
			}
		}

    

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>A string, representing this object.</returns>
		
		public override string ToString()
		{
			// Designers show an empty string when all flags are Off, otherwise a localized
			// has-data marker.
			if(this.IsEmpty) return string.Empty;
			string ss = SR.GetString("LD_HasData");
			return ss;
		}

		
	}

	
}
