namespace Infragistics.Web.UI.Design
{
    using System.ComponentModel;
    using System.ComponentModel.Design;

    using Infragistics.Web.UI.Framework;
    using System.Web.UI;

	/// <summary>
	/// This API supports the Infragistics infrastructure and is not intended to be used directly from your code.
	/// </summary>
    internal class ComponentEditorBase : ComponentEditor
    {
		public ComponentEditorBase(ComponentEditorCommand command)
		{
			_command = command;
		}

		/// <summary>
		/// This API supports the Infragistics infrastructure and is not intended to be used directly from your code.
		/// </summary>
        public override bool EditComponent(ITypeDescriptorContext context, object component)
		{
			// The component must be a sited Control; otherwise comp or comp.Site is null and this
			// throws.
			Control comp = component as Control;
            IDesignerBase designer = (IDesignerBase)((IDesignerHost)comp.Site.GetService(typeof(IDesignerHost))).GetDesigner(comp);

			// The static ClientSideEventEditor.behaviorsDesigner field is set before the designer
			// dialog opens, so that editor sees the designer being edited.
			ClientSideEventEditor.behaviorsDesigner = designer as System.Web.UI.Design.ControlDesigner;

			return designer.InvokeDesignerEditor(_command, null);
		}

		ComponentEditorCommand _command;
    }
}
