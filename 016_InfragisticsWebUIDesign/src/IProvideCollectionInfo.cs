/*
 * Contract through which an editor reads and changes a component's item collection: enumerate,
 * label, add, remove, count and validate items.
 */
using System.Collections;

namespace Infragistics.Web.UI.Design
{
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
