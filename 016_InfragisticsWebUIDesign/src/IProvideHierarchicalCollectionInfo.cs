/*
 * Extends collection info with listing child items, adding a child under an item, and moving items
 * up or down.
 */
using System.Collections;

namespace Infragistics.Web.UI.Design
{
    public interface IProvideHierarchicalCollectionInfo : IProvideCollectionInfo
    {
        IEnumerable GetChildItems(object item);
        object AddChildItem(object item);

        void MoveUp(object item);
        void MoveDown(object item);
    }
}
