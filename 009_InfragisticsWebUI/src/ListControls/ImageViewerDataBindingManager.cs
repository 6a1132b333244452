using System.Collections.Generic;
using System.Collections;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// A data binding manager for the <see cref="Infragistics.Web.UI.ListControls.WebImageViewer"/>.
    /// </summary>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        #region Members

        private WebImageViewer _imageViewer;

        #endregion
        
        #region Constructor

        /// <summary>
        /// Creates a new instance of a data binding manager for the specified control.
        /// </summary>
        /// <param name="control">The control to which the manager will bind.</param>
        public ImageViewerDataBindingManager(WebControl control)
            : base(control)
        {
            // The 'as' cast yields null for any control that is not a WebImageViewer; every
            // override below then dereferences _imageViewer and would throw.
            _imageViewer = control as WebImageViewer;
            
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns the collection (again, IList) that the control uses to create new collection items from bound items.
        /// </summary>
        /// <param name="parent">The parent to which the collection belongs.</param>
        /// <returns>An object implementing IList.</returns>
        protected internal override IList CreateCollection(IDataObject parent)
        {
            // Bound items are created straight into the viewer's live Items collection rather than
            // a separate list.
            return _imageViewer.Items;
        }

        /// <summary>
        /// Creates a new web object that is for the specified collection.
        /// </summary>
        /// <param name="collection">The collection for which a web object will be created.</param>
        /// <returns>A new web object.</returns>
        protected internal override IDataObject CreateWebObject(IList collection)
        {
            ImageItemCollection c = collection as ImageItemCollection;

            // The viewer creates the item so it gets the viewer's own item type and setup. It is
            // then appended to the passed collection, which is expected to be an
            // ImageItemCollection; any other list makes 'c' null.
            CollectionUIObject m = this._imageViewer.CallCreateItem();
            c.Add(m as ImageItem);
            return m;
        }

        /// <summary>
        /// Called when an item is bound.
        /// </summary>
        /// <param name="dataObject">The object that was bound.</param>
        protected internal override void OnItemBound(IDataObject dataObject)
        {
            // Raised once per bound record, after its values are applied, so server handlers see
            // the item populated.
            this._imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }

        /// <summary>
        /// Returns the default binding for the current item type of the bound control.
        /// </summary>
        /// <returns>The default binding for the current item type.</returns>
        public override DataBinding GetDefaultBinding()
        {
            // The viewer's ImageItemBinding decides which record fields feed each image item's
            // properties.
            return this._imageViewer.ImageItemBinding;
        }

        #endregion
    }
}
