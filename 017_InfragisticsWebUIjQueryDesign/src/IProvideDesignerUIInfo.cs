using System.Drawing;

namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Provides layout information and an editor for a designer view.
    /// </summary>
    public interface IProvideDesignerUIInfo
    {
        string Key { get; }

        Size Size { get; }

        Point Location { get; }

        string Caption { get; }

        string ComponentName { get; }

        /// <summary>
        /// Key, Size and Location give the layout; the command selects which collection editor is
        /// created.
        /// </summary>
        DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command);
    }
}
