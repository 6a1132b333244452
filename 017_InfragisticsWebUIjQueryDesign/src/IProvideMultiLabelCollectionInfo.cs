using System.Collections.Generic;

namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Provides access to an editable collection whose items have several labels.
    /// </summary>
    public interface IProvideMultiLabelCollectionInfo : IProvideCollectionInfo
    {
        /// <summary>
        /// Lists every label property, while GetItemLabel reads one item's label.
        /// </summary>
        List<string> GetListTextLabelProperty();

        string GetItemLabel(object item);
    }
}
