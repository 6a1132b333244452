/*
 * Base for editor panels placed inside DesignerFormBase. It finds the hosting form by walking up
 * its parent chain, reaches the designer through that form, and lets the form validate and apply
 * through the overridable IsFormValid and ApplyChanges.
 */
using System.Windows.Forms;
using System.Web.UI.Design;

namespace Infragistics.Web.UI.jQuery.Design
{
    public class DesignerUserControlBase : UserControl
    {
        public DesignerFormBase DesignerForm
        {
            get
            {
                // Walking the whole chain lets the control sit inside nested panels. The result is
                // null until the control is added to a form.
                for (Control parent = this.Parent; parent != null; parent = parent.Parent)
                    if (parent is DesignerFormBase)
                        return (parent as DesignerFormBase);
                return null;
            }
        }

        public ControlDesigner Designer
        {
            get
            {
                // Only usable once the control is inside a DesignerFormBase, because DesignerForm
                // is null before that.
                return this.DesignerForm.Designer;
            }
        }

        /// <summary>
        /// Notifies the containing form that custom settings have been made.
        /// </summary>
        public void EnableApplyButton()
        {
            if (DesignerForm != null)
            {
                DesignerForm.EnableApply();
            }
        }

        public virtual bool IsFormValid()
        {
            // The OK and Apply buttons consult this before applying. The default accepts any
            // input.
            return true;
        }

        public virtual void ApplyChanges()
        {
        }
    }
}
