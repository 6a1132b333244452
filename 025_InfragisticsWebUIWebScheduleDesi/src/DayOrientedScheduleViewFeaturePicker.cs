/*
 * Provides the feature-picker page that the designer form places on its "FeaturePicker" tab. It
 * sets only its own name and size, and exposes the edited control typed as
 * DayOrientedScheduleView. Its initialize and cancel hooks are empty. Applying changes calls
 * OnEditValues, which reports true.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebSchedule.Design
{
	/// <summary>
	/// Summary description for DayOrientedScheduleViewFeaturePicker.
	/// </summary>
	public class DayOrientedScheduleViewFeaturePicker : SmartFeaturePicker
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public DayOrientedScheduleViewFeaturePicker( SmartControlDesignerForm smartControlDesignerForm, WebScheduleViewBase dayorientedscheduleview ) : base ( smartControlDesignerForm, dayorientedscheduleview )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Webcontrol property

		public DayOrientedScheduleView DayOrientedScheduleView
		{
			get
			{
				// Returns null when the control is a WebScheduleViewBase of some other type.
				return base.SmartWebControl as DayOrientedScheduleView;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // SmartFeaturePicker
            // 
            this.Name = "SmartFeaturePicker";
            this.Size = new System.Drawing.Size(456, 376);
            this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods

		protected override void OnInitializeValues()
		{
		}

		protected override void OnCancelChanges()
		{
		}

		protected override void OnApplyChanges()
		{
            // The boolean result of OnEditValues is discarded here.
            OnEditValues();
		}

		protected override bool OnEditValues()
		{
			return true;
		}

	    #endregion
	}
}
