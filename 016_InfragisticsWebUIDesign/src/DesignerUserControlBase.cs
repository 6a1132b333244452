using System.Windows.Forms;
using System.Web.UI.Design;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// The DesignerUserControlBase class provides the basic functionality of the user control to display in DesignerFormBase.
	/// </summary>
	public class DesignerUserControlBase : UserControl
	{
		#region Properties

		/// <summary>
		/// Gets the DesignerFormBase.
		/// </summary>
		public DesignerFormBase DesignerForm
		{
			get
			{
				// Walks up the parent chain, because the control may be nested in panels inside
				// the form.
				Control control = this.Parent;
				while (control != null)
				{
					DesignerFormBase frm = control as DesignerFormBase;
					if (frm != null)
						return frm;
					control = control.Parent;
				}
				return null;
			}
		}

		/// <summary>
		/// Gets the ControlDesigner.
		/// </summary>
		public ControlDesigner Designer
		{
			get
			{
				// Throws NullReferenceException when the control is not hosted in a
				// DesignerFormBase.
				return this.DesignerForm.Designer;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The EnableApplyButton enables the apply button if the user control was changed.
		/// </summary>
		public void EnableApplyButton()
		{
            if (this.DesignerForm != null)
            {
                this.DesignerForm.EnableApply();
            }
		}

		/// <summary>
		/// The IsFormValid method tests if the form has all the required information defined.
		/// </summary>
		/// <returns></returns>
		public virtual bool IsFormValid()
		{
			// Returns true by default; editors override this to block saving.
			return true;
		}

		/// <summary>
		/// The ApplyChanges method applies all the changes from the user control to the controled component instance.
		/// </summary>
		public virtual void ApplyChanges()
		{
		}
		#endregion
	}
}
