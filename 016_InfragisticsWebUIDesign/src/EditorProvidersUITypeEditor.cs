using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Modal editor for the grid's editor providers. The work is handed to the component's
    /// designer, and this class keeps no state between calls.
    /// </summary>
    internal class EditorProvidersUITypeEditor : UITypeEditor
    {
        private ConfigWebSettings _webSettings;
        private WebDataGrid _control;
        private IDesignerHost _designerHost;

        #region Public Propeties

        /// <summary>
        /// Gets the object that is being edited by the UI Editor.
        /// </summary>
        protected WebDataGrid Control
        {
            get
            {
                return _control;
            }
        }

        protected IDesignerHost DesignerHost
        {
            get
            {
                return _designerHost;
            }
        }

        #endregion // Public Properties

        /// <summary>
        /// Invokes the UI editor associated with the given component.
        /// </summary>
        /// <param name="context">Context from which to obtain the editor.</param>
        /// <param name="value">The value being edited.</param>
        /// <returns>
        /// The new value of the object, typically if changes have been made.
        /// </returns>
        public override object EditValue(
        ITypeDescriptorContext context,
        IServiceProvider provider,
        object value)
        {
            // The host and the instance are cast directly, so a context that has no designer host
            // or an instance that is not a component makes this throw.
            IDesignerHost designerHost = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            IComponent component = (IComponent)context.Instance;

            // A designer that does not implement IDesignerBase means no dialog is shown, and null
            // is returned in place of the original value.
            IDesignerBase designer = designerHost.GetDesigner(component) as IDesignerBase;
            if (designer != null)
            {
                object val = designer.InvokeDesignerEditor(ComponentEditorCommand.EditEditorProviders, null);
                // Refreshing makes the property grid read the properties again, so it shows what
                // the dialog changed on the instance.
                TypeDescriptor.Refresh(context.Instance);

                // call our virtual OnOK method.
                this.OnOK();
                // return the new value that was saved.
                return val;
            }
            return null;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Virtual method that gets called when OK is pressed the editor is destroyed.
        /// </summary>
        protected virtual void OnOK()
        {

        }
    }
}
