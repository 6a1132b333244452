using System;
using System.Windows.Forms;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// A page of a <see cref="SmartControlDesignerForm"/> that picks features of its control: it
	/// takes the control's values when it loads, and applies or cancels them with the form.
	/// </summary>
	public abstract class SmartFeaturePicker : UserControl
	{
		protected SmartFeaturePicker(SmartControlDesignerForm smartControlDesignerForm, SmartWebControl smartWebControl)
		{
			this.SmartWebControl = smartWebControl;
		}

		/// <summary>
		/// The control whose features the page picks.
		/// </summary>
		public SmartWebControl SmartWebControl { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.OnInitializeValues();
		}

		internal void ApplyChanges()
		{
			this.OnApplyChanges();
		}

		internal void CancelChanges()
		{
			this.OnCancelChanges();
		}

		protected abstract void OnInitializeValues();

		protected abstract void OnCancelChanges();

		protected abstract void OnApplyChanges();

		/// <summary>
		/// Writes the page's values to the control; false when they could not be taken.
		/// </summary>
		protected abstract bool OnEditValues();
	}
}
