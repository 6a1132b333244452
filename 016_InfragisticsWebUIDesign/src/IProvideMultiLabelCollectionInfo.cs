using System;using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Used where an item's label is built from more than one property, so a single text label
    /// property is not enough.
    /// </summary>
    public interface IProvideMultiLabelCollectionInfo : IProvideCollectionInfo
    {
        /// <summary>
        /// ie. if display member is Address.City and Address.Street, return Address.Street and Address.City
        /// </summary>
        /// <returns>a list of binding properties</returns>
         List<string> GetListTextLabelProperty();

        /// <summary>
         /// for listing items that can specify more than one property
        /// </summary>
        /// <param name="item">the object being labeled</param>
        /// <returns>a string representing the labeling information</returns>
        string GetItemLabel(object item);
    }

}
