using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Web.UI.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebSchedule.Design
{
	/// <summary>
	/// Summary description for DayOrientedScheduleViewDesigner.
	/// </summary>
	public class DayOrientedScheduleViewDesigner : SmartControlDesigner
	{
		private WebScheduleViewBase dayorientedscheduleview;
				
		#region Constructor/Destructors
		public DayOrientedScheduleViewDesigner() : base ()
		{
			// Caches the component as it is at construction time. CreateQuickDesigner reads
			// base.Component again when the dialog is built.
			this.dayorientedscheduleview = ((WebScheduleViewBase) base.Component );
		}
		#endregion

		protected override SmartControlDesignerForm CreateQuickDesigner()
		{
			// The caption is fixed, and the same component is passed to the feature picker page.
			return new DayOrientedScheduleViewDesignerForm( ( WebScheduleViewBase ) base.Component, this, "DayOrientedScheduleView" );
		}


		public override void OnComponentChanged(object sender, ComponentChangedEventArgs e)
		{
			base.OnComponentChanged (sender, e);

			// Here you can react to the component change events.
		}

		/// <summary>
		/// Returning false turns off the smart preview renderer for this control at design time.
		/// </summary>
		protected override bool UsePreviewControl
		{
			get
			{
				// Provide false if you don't want to use smart preview renderer.
				return false;
			}
		}
	}
}
