/*
 * Adapts a WebRating's custom image collection to IProvideCollectionInfo, so that a generic item
 * editor can list, label, add, remove and check RatingImageItem entries.
 * WebRatingDesigner.InstantiateEditor and the custom-images type editor both build it from three
 * things: the rating, its CustomImages and the rating designer. Every edit goes straight into that
 * live collection. The designer is used only to redraw the design surface after a removal, and
 * Validate can return false to keep the editor from closing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.Design
{
    public class CutomImagesCollectionDesignerInfo : IProvideCollectionInfo
    {
        #region Members
        private WebRatingImageCollection _images;
        private WebRating _rating;
        private WebRatingDesigner _designer;

        #endregion //Members

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CutomImagesCollectionDesignerInfo class.
        /// </summary>
        /// <param name="sources"></param>
        public CutomImagesCollectionDesignerInfo(WebRating rating, WebRatingImageCollection sources, WebRatingDesigner designer)
        {
            this._images = sources;

            // Only an unset owner is filled in, so a collection that already has a ControlMain
            // keeps it.
            if (this._images.ControlMain == null)
                this._images.ControlMain = rating;

            this._rating = rating;

            this._designer = designer;
        }


        #endregion //Constructor

        #region IProvideCollectionInfo Members

        public System.Collections.IEnumerable GetRootItems()
        {
            return this._images;
        }

        public string GetItemText(object item)
        {
            RatingImageItem button = item as RatingImageItem;
            int i = this._images.IndexOf(button);

            // Labels come from position, not from the item. The item at index 2 shows the
            // RatingImage resource string followed by " 2", and later labels shift down by one
            // when an earlier item is removed.
            return SR.GetString("RatingImage") + " " + i;
        }

        public void SetItemText(object item, string text)
        {
        }

        public object AddItem(object items)
        {
            RatingImageItem newItem = new RatingImageItem();
            this._images.Add(newItem);
            return newItem;
        }

        public void RemoveItem(object item)
        {
            RatingImageItem button = item as RatingImageItem;
            if (null != button)
            {
                this._images.Remove(button);
            }

            // The design surface is redrawn whether or not anything was removed.
            this._designer.UpdateDesignTimeHtml();
        }

        public int GetCollectionCount()
        {
            return 1;
        }

        public System.Collections.ArrayList GetCollections()
        {
            ArrayList list = new ArrayList(1);

            // The single entry matches GetCollectionCount returning 1, and it is the live
            // collection returned by GetRootItems.
            list.Add(((IProvideCollectionInfo)this).GetRootItems());

            return list;
        }

        bool IProvideCollectionInfo.Validate()
        {
            int countNaN = 0;
            foreach (RatingImageItem item in this._images)
            {
                if (Double.IsNaN(item.Value))
                    countNaN++;
            }
            // The NaN check takes priority over the ordering check. With values 1, NaN, 3,
            // countNaN is 1, the user is asked Yes/No/Cancel, and the ordering check below is
            // never reached. Cancel returns false, Yes recalculates the values before accepting,
            // and No accepts them as they are.
            if (countNaN > 0)
            {
                DialogResult result = MessageBox.Show(string.Format(SR.GetString("OneOrMoreNaNValues", new object[] { countNaN }), new object[] { }), null, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel)
                    return false;

                if (result == DialogResult.Yes)
                    this._images.RecalculateValues();

                return true;
            }

            // This is reached only when no value is NaN. Answering No to the out-of-order warning
            // returns false, while Yes accepts the values unchanged.
            if (!this._images.IsMonoIncreasing)
            {
                if (MessageBox.Show(string.Format(SR.GetString("NotMonoIncreasing", new object[] { countNaN }), new object[] { }), null, MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                return true;
            }

            return true;
        }

        string IProvideCollectionInfo.GetTextLabelProperty()
        {
            return SR.GetString("RatingImage");
        }
        #endregion
    }
}
