namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Represents a designer that can invoke collection editors and apply changes.
    /// </summary>
    public interface IDesignerBase
    {
        /// <summary>
        /// Returns whether the editor ran; ApplyChanges commits the result afterward.
        /// </summary>
        bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info);

        void ApplyChanges();
    }
}
