namespace Infragistics.Web.UI.ListControls
{
    using System.Collections;
    using Infragistics.Web.UI.Framework.Data;
    using System.Web.UI.WebControls;

    /// <exclude/>
    /// <internalonly/>
    ///<summary>
    /// Provides custom data binding implementation for the image viewer control.
    ///</summary>
    public class ImageViewerDataBindingManager
        : DataBindingManager
    {
        #region Members
        /// <summary>
        /// Null when the control passed in is not a WebImageViewer; every override below
        /// dereferences it.
        /// </summary>
        private WebImageViewer _imageViewer;
        #endregion

        #region Constructor
        ///<summary>
        /// Creates a new instance of the ImageViewerDataBindingManager.
        ///</summary>
        ///<param name="control">The web control the bindings are applied to.</param>
        public ImageViewerDataBindingManager(WebControl control)
            : base(control)
        {
            // The control must be a WebImageViewer; any other WebControl leaves _imageViewer null,
            // and the first binding call then throws NullReferenceException.
            this._imageViewer = control as WebImageViewer;
        }
        #endregion

        /// <exclude/>
        /// <internalonly/>
        protected internal override IList CreateCollection(IDataObject parent)
        {
            // Bound rows go straight into the viewer's own Items collection rather than a new
            // list, so binding adds to whatever items it already holds.
            return _imageViewer.Items;
        }

        /// <exclude/>
        /// <internalonly/>
        protected internal override IDataObject CreateWebObject(IList collection)
        {
            // Null if the base class passes a list other than ImageItemCollection, which would
            // make the Add below throw.
            ImageItemCollection imageCollection = collection as ImageItemCollection;
            // The viewer creates the item so any item type it overrides is used for bound rows.
            Infragistics.Web.UI.Framework.CollectionUIObject ret = _imageViewer.CallCreateItem();
            // Added before it is returned, so the item is already in the collection when the base
            // class applies the row's values to it.
            imageCollection.Add(ret as ImageItem);

            return ret;
        }

        /// <exclude/>
        /// <internalonly/>
        protected internal override void OnItemBound(IDataObject dataObject)
        {
            // Raised once per bound item, after its values are applied, so handlers see the
            // filled-in ImageItem.
            _imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }

        /// <exclude/>
        /// <internalonly/>
        public override DataBinding GetDefaultBinding()
        {
            // Supplies the viewer's ImageItemBinding as the mapping to use when no other binding
            // is given.
            return _imageViewer.ImageItemBinding;
        }
    }
}
