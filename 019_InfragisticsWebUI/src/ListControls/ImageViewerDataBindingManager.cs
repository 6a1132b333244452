using System.Collections;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Internal class.
	/// </summary>
	public class ImageViewerDataBindingManager : DataBindingManager
	{
        /// <summary>
        /// Set from the control passed to the constructor; it is null when that control is not a
        /// WebImageViewer.
        /// </summary>
        private WebImageViewer _imageViewer;

        /// <summary>
        /// Constructor for ImageViewerDataBindingManager.
        /// </summary>
        /// <param name="control">WebControl.</param>
		public ImageViewerDataBindingManager(WebControl control) : base(control)
		{
            // Uses "as", so a control of another type leaves the field null, and the later members
            // then fail when they use it.
            _imageViewer = control as WebImageViewer;
        }
        /// <summary>
        /// Creates a collection.
        /// </summary>
        /// <param name="parent">IDataObject.</param>
		protected internal override IList CreateCollection(IDataObject parent)
		{
            // Bound items go straight into the viewer's own Items collection rather than a new
            // list; the parent argument is not used.
            return _imageViewer.Items;
		}
        /// <summary>
        /// Creates a web object.
        /// </summary>
        /// <param name="collection">IList.</param>
		protected internal override IDataObject CreateWebObject(IList collection)
		{
			// Expects the list returned by CreateCollection to be an ImageItemCollection.
			ImageItemCollection imageItemCollection = collection as ImageItemCollection;
			// The viewer builds each item so it is created the same way as items made outside data
			// binding; the item is added to the collection before its data is bound.
			CollectionUIObject listItem = this._imageViewer.CallCreateItem();
			imageItemCollection.Add(listItem as ImageItem);
			return listItem;
		}
        /// <summary>
        /// Method called when an item is bound.
        /// </summary>
		protected internal override void OnItemBound(IDataObject dataObject)
		{
			// Raises the viewer's item-bound event once per data record, after the item is already
			// part of the collection.
			this._imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
		}
        /// <summary>
        /// Returns the default ImageItemBinding data binding.
        /// </summary>
		public override DataBinding GetDefaultBinding()
		{
			// The viewer's ImageItemBinding supplies the field mappings used when no other binding
			// is given.
			return this._imageViewer.ImageItemBinding;
		}
	}
}
