/*
 * Opens, as a modal dialog, the bands editor of the designer for the component being edited.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Infragistics.Web.UI.GridControls;


namespace Infragistics.Web.UI.Design
{
    public class BandTypeEditor : UITypeEditor
    {
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // The host comes from the property grid's context services rather than from the
            // component's site.
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));

            IComponent comp = (IComponent)context.Instance;

            // Any designer that implements IDesignerBase is accepted; null is returned when the
            // component's designer does not.
            IDesignerBase d = host.GetDesigner(comp) as IDesignerBase;
            if (d != null)
            {
                return d.InvokeDesignerEditor(ComponentEditorCommand.EditBands, null);
            }
            return null;
        }
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
