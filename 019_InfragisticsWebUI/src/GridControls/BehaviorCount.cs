using Infragistics.Web.UI.Framework;

#region Infragistics Source Cleanup Region

#if !INVISIBLE
using System.Drawing.Design;
using Infragistics.Shared;
#endif

#endregion // Infragistics Source Cleanup Region


namespace Infragistics.Web.UI.GridControls
{
	internal class BehaviorCount : ObjectBase
	{
		public BehaviorCount(int count)
		{
			this.Count = count;
		}

		#region Props
		public int Count
		{
			get
			{
				return GetValue<int>( 0, 0 );
			}
			set
			{
				SetValue( 0, value );
			}
		}
		#endregion // Props
	
		#region Overrides
		protected override int PropCount
		{
			get { return 1; }
		}
		#endregion //Overrides
	}
}
