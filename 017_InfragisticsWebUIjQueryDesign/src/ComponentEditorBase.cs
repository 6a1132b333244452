/*
 * Component editor that, when asked to edit a control, finds that control's designer through the
 * designer host on the control's site and passes it the stored command with no extra data.
 */
namespace Infragistics.Web.UI.jQuery.Design
{
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.ComponentModel.Design;
    using System.ComponentModel;

    internal class ComponentEditorBase : System.ComponentModel.ComponentEditor
    {
        private ComponentEditorCommand _command;
        public ComponentEditorBase(ComponentEditorCommand command)
        {
            _command = command;
        }

        public override bool EditComponent(ITypeDescriptorContext context, object component)
        {
            Control control = component as Control;
            IDesignerBase designer = (IDesignerBase)((IDesignerHost)control.Site.GetService(typeof(IDesignerHost))).GetDesigner(control);
            // The designer's result becomes the result of the edit.
            return designer.InvokeDesignerEditor(_command, null);
        }
    }

}
