/*
 * Feature-picker page hosted in the data provider's quick designer. It implements the
 * SmartFeaturePicker hooks without editing anything: initializing and cancelling do nothing, and
 * applying calls OnEditValues, which reports true. The WebScheduleInfo property casts the hosted
 * control and yields null when that control is not a WebScheduleInfo.
 */
namespace Infragistics.WebUI.WebScheduleDataProvider.Design
{
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using Infragistics.Shared;
	using Infragistics.WebUI.WebControls;
    using Infragistics.WebUI.Design;
	using Infragistics.WebUI.WebSchedule;


    public class WebScheduleInfoFeaturePicker : Infragistics.WebUI.Design.SmartFeaturePicker
	{
		#region Private members (controls)

        System.Windows.Forms.CheckBox AllowRecurringAppointments;
		System.Windows.Forms.CheckBox AllowAllDayEvents;
		System.Windows.Forms.Label FirstDayOfWeekLabel;
        System.Windows.Forms.ComboBox FirstDayOfWeek;
		
		#endregion //Private members

		/// <summary>
		/// Container released in Dispose; nothing here assigns it, so it stays null unless set
		/// elsewhere.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public WebScheduleInfoFeaturePicker(SmartControlDesignerForm smartControlDesignerForm, SmartWebControl smartWebControl)
            : base(smartControlDesignerForm, smartWebControl)
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed parts are released only when disposing is true, meaning an explicit Dispose
			// call rather than finalization.
			if( disposing )
			{
				if( this.components != null )
					this.components.Dispose();				
			}
			base.Dispose( disposing );
		}

        public WebSchedule.WebScheduleInfo WebScheduleInfo
        {
            get
            {
                // The as-cast returns null instead of throwing when the hosted control is another
                // type, such as a data provider.
                return this.SmartWebControl as WebSchedule.WebScheduleInfo;
            }
        }

        #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AllowRecurringAppointments = new System.Windows.Forms.CheckBox();
            this.AllowAllDayEvents = new System.Windows.Forms.CheckBox();
            this.FirstDayOfWeekLabel = new System.Windows.Forms.Label();
            this.FirstDayOfWeek = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // SmartFeaturePicker
            // 
            this.Name = "SmartFeaturePicker";
            this.Size = new System.Drawing.Size(456, 376);
            this.ResumeLayout(false);

        }
		#endregion //Component Designer generated code


		#region Abstract methods implementation

		protected override void OnInitializeValues()
		{
        }
        
		
		protected override void OnCancelChanges()
		{
        }
        
		
		protected override void OnApplyChanges()
		{
            // Applying reuses OnEditValues and discards its result.
            this.OnEditValues();
        }
        
		
		protected override bool OnEditValues()
		{
            // Always reports success, so applying never stops here.
            return true;
        }
        #endregion
    }
}
