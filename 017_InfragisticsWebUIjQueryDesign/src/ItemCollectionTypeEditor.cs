/*
 * Property-grid editor that opens the item collection editor as a modal dialog. It finds the
 * edited component's designer through the designer host and asks it to run the item collection
 * command.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web.UI.Design;   //UrlEditor

namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Classed used to start the rendering of the Item Collection editor dialog
    /// </summary>
    public class ItemCollectionTypeEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            IComponent item = (IComponent)context.Instance;
            ISite site = item.Site;

            // If the designer does not implement IDesignerBase, the result is null rather than the
            // original value.
            IDesignerBase designer = (host.GetDesigner(item) as IDesignerBase);
            if (designer != null)
            {
                return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, null);
            }
            return null;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

    }
}
