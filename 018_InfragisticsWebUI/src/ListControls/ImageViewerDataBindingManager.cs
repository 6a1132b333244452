using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// A class that implements databinding for the <see cref="WebImageViewer"/> control.
	/// </summary>
	public class ImageViewerDataBindingManager : DataBindingManager
	{
		/// <summary>
		/// Null when the control passed in is not a WebImageViewer. Every override below then
		/// throws on first use.
		/// </summary>
		private WebImageViewer _imageViewer;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageViewerDataBindingManager"/> class.
		/// </summary>
		/// <param name="control">The control.</param>
		public ImageViewerDataBindingManager(WebControl control)
			: base(control)
		{
			_imageViewer = control as WebImageViewer;
		}

		#endregion

		#region Base class overrides

		/// <summary>
		/// Returns a collection object related to a webObject.
		/// </summary>
		/// <param name="parent">The parent IDataObject that will hold the afforementioned collection.</param>
		/// <returns>A IList collection object that is to be referenced by some other object.</returns>
		protected internal override IList CreateCollection(IDataObject parent)
		{
			// The parent is ignored because the items form a single flat list with no nesting.
			return _imageViewer.Items;
		}

		/// <summary>
		/// Returns an <see cref="IDataObject"/> object that shall be the basis to a new item that is to be added to a collection of some kind.
		/// </summary>
		/// <param name="collection">The collection that the new object will be added to.</param>
		/// <returns>An IDataObject object that will be added to a collection.</returns>
		protected internal override IDataObject CreateWebObject(IList collection)
		{
			ImageItemCollection items = collection as ImageItemCollection;
			// Creation goes through the control so any item-creation customization it performs
			// also applies to bound items.
			CollectionUIObject item = _imageViewer.CallCreateItem();
			// The item is added to the collection before binding fills its values. The caller only
			// receives it for population.
			items.Add(item as ImageItem);
			return item;
		}

		/// <summary>
		/// An event that is fired after the <see cref="IDataObject"/> has been bound with some value.
		/// </summary>
		/// <param name="dataObject">The <see cref="IDataObject"/> that was bound to a value.</param>
		protected internal override void OnItemBound(IDataObject dataObject)
		{
			// Raised once per item after its values are bound, so handlers see the final item.
			_imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
		}

		/// <summary>
		/// Returns the default <see cref="DataBinding"/> object that represents the databinding of the WebImageViewer control.
		/// </summary>
		/// <returns>The default DataBinding for the control.</returns>
		public override DataBinding GetDefaultBinding()
		{
			// Supplies the field mappings the base manager uses when no other binding is chosen.
			return _imageViewer.ImageItemBinding;
		}

		#endregion
	}
}
