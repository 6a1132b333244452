/*
 * Declares what an editor needs from a collection: its root items, each item's text to read or
 * set, adding, removing, counting, nested collections and validation.
 */
using System.Collections;

namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Provides access to an editable collection of items.
    /// </summary>
    public interface IProvideCollectionInfo
    {
        IEnumerable GetRootItems();

        string GetItemText(object item);

        void SetItemText(object item, string text);

        object AddItem(object items);

        void RemoveItem(object item);

        int GetCollectionCount();

        ArrayList GetCollections();

        string GetTextLabelProperty();

        bool Validate();
    }
}
