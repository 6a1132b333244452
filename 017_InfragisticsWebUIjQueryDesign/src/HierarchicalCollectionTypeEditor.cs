namespace Infragistics.Web.UI.jQuery.Design
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Design;

    using System.Windows.Forms;
    using System.Web.UI.Design;


    /// <summary>
    /// The type editor for the HierarhiclItemCollection property of WebDataTree
    /// </summary>
    public class HierarchicalCollectionTypeEditor : UITypeEditor
    {
        /// <summary>
        /// Overridden. Called when the property value is to be edited in the property grid
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Needs an IDesignerHost from the context; there is no site fallback here, so a null
            // host throws.
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            IComponent component = (IComponent)context.Instance;

            // Only designers implementing IDesignerBase can open the dialog; with any other
            // designer the method returns null.
            IDesignerBase designer = (host.GetDesigner(component) as IDesignerBase);
            if (designer != null)
            {
                designer.InvokeDesignerEditor(ComponentEditorCommand.EditHierarchicalItemCollection, null);
                return value;
            }
            return null;
        }

        /// <summary>
        /// Overridden. Returns that this type editor should edit the value modally.
        /// </summary>
        /// <param name="context">ignored</param>
        /// <returns>UITypeEditorEditStyle.Modal</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the grid show a button that opens a dialog rather than a
            // drop-down.
            return UITypeEditorEditStyle.Modal;
        }
    }

}
