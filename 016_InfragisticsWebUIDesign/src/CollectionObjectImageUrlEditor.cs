namespace Infragistics.Web.UI.Design
{
    using System;
    using System.ComponentModel;
    using System.Web.UI.Design;
    using System.Drawing.Design;
    using System.Windows.Forms;

    using Infragistics.Web.UI.Framework;

    /// <devdoc>
    /// This API supports the Infragistics infrastructure and is not intended to be used directly from your code.
    /// </devdoc>
    public class CollectionObjectImageUrlEditor : ImageUrlEditor
    {
        /// <devdoc>
        /// This API supports the Infragistics infrastructure and is not intended to be used directly from your code.
        /// </devdoc>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The provider must be a property grid item whose grandparent holds the collection
            // object; otherwise this throws.
            GridItem item = provider as GridItem;
            CollectionUIObject cObj = null;
            CollectionControlObject ccObj = null;
            object obj = item.Parent.Parent.Value;

            if (obj is CollectionUIObject)
                cObj = obj as CollectionUIObject;
            else if (obj is CollectionControlObject)
                ccObj = obj as CollectionControlObject;

            // If the object is neither collection type, ccObj is null and this throws.
            ObjectCollection oc = cObj != null ? cObj.Owner as ObjectCollection : ccObj.Owner as ObjectCollection;

            // The main control's Site is passed as the service provider for the URL dialog.
            IServiceProvider p = oc.ControlMain.Site;

            return UrlBuilder.BuildUrl(p, null, (string)value, Caption, Filter, Options);
        }
    }
}
