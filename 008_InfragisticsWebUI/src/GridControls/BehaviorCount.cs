namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Limited ObjectBase implementation of a integer value.  Properties exposed on the object model are observable,
	/// but their values are not tracked for save/restore in viewstate/controstate.
	/// </summary>
	class BehaviorCount : Framework.ObjectBase
	{
		public BehaviorCount(int count)
		{
			Count = count;
		}

		
		/// <summary>
		/// Stored in slot 0 and reads as 0 until set. PropCount returns 1 so that slot 0 exists.
		/// </summary>
		public int Count 
		{
			get { return GetValue(0, 0); }
			set { SetValue(0, value); }
		}

		protected override int PropCount
		{
			get { return 1; }
		}
	}
}
