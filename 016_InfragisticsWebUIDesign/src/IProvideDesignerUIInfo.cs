/*
 * Describes an editor window by key, size, location and caption, and creates its editor control
 * for a command.
 */
using System.Drawing;

namespace Infragistics.Web.UI.Design
{
    public interface IProvideDesignerUIInfo
    {
        string Key {get;}
        Size Size { get; }
        Point Location { get; }
        string Caption { get; }
        string ComponentName { get; }


        DesignerUserControlBase InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command);
    }
}
