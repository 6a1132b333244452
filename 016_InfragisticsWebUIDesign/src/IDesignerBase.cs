using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Base interface for designers
    /// </summary>
    public interface IDesignerBase
    {
        /// <summary>
        /// Invokes the designer editors.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="info">The info.</param>
        bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info);

        /// <summary>
        /// Applies the changes.
        /// </summary>
        void ApplyChanges();
    }
}
