namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// A tab separator is used to separate tabs into groups.
	/// </summary>
	public class TabSeparator : TabItem
	{
		/// <summary>
		/// Does not start tracking view state.
		/// </summary>
		public TabSeparator()
		{}

		/// <summary>
		/// Called when the TabItem is initialized.
		/// </summary>
		public TabSeparator( string text )
			: base( text, true )
		{
		}

		/// <summary>
		/// Passing false lets text be set without tracking being started.
		/// </summary>
		internal TabSeparator(string text, bool isTrack)
			: base( text, isTrack )
		{	
		}
	}
}
