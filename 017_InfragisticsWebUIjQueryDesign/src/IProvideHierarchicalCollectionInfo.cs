using System.Collections;

namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Provides access to an editable collection whose items have children.
    /// </summary>
    public interface IProvideHierarchicalCollectionInfo : IProvideCollectionInfo
    {
        IEnumerable GetChildItems(object item);

        /// <summary>
        /// Adds a new child under the given item and returns it.
        /// </summary>
        object AddChildItem(object item);

        /// <summary>
        /// These move an item among its siblings.
        /// </summary>
        void MoveUp(object item);

        void MoveDown(object item);
    }
}
