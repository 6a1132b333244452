namespace Infragistics.Web.UI.Design
{
    using System;
    using System.ComponentModel;
    using System.Web.UI.Design;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Infragistics.Web.UI.Framework;

    /// <devdoc>
    /// This API supports the product infrastructure and is not intended to be used directly from your code.
    /// </devdoc>
    public class CollectionObjectUrlEditor : UrlEditor
    {

        #region Public methods

        /// <devdoc>
        /// This API supports the product infrastructure and is not intended to be used directly from your code.
        /// </devdoc>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Works only inside a property grid, where the grandparent item holds the collection
            // object.
            GridItem item = provider as GridItem;
            ObjectCollection oc = null;
            object obj = item.Parent.Parent.Value;

            if (obj is CollectionUIObject)
                oc = ((CollectionUIObject)obj).Owner as ObjectCollection;
            else if (obj is CollectionControlObject)
                oc = ((CollectionControlObject)obj).Owner as ObjectCollection;
            
            // If no collection is found, wco is null and the next line throws.
            System.Web.UI.WebControls.WebControl wco = oc == null ? null : oc.ControlMain;

            // Without a site the URL dialog cannot be shown, so null is returned.
            if (wco.Site == null) return null;

            return UrlBuilder.BuildUrl(wco.Site, null, (string)value, Caption, Filter, Options);
        }

        #endregion //Public methods

    }
}
