namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Identifies the collection a component editor is asked to edit.
    /// </summary>
    public enum ComponentEditorCommand
    {
        /// <summary>
        /// These values may be stored or compared as integers, so keep existing numbers unchanged.
        /// </summary>
        EditItemCollection = 0,
        EditHierarchicalItemCollection = 1,
        EditExtensionsCollection = 2,
        EditExtensionIconsCollection = 3,
        EditSourcesCollection = 4,
        EditBookmarksCollection = 5,
        EditBannersCollection = 6,
        EditRelatedVideosCollection = 7,
        EditEmbeddedCommercialsCollection = 8,
        EditLinkedSourcesCollection = 9,
    }
}
