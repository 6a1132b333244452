/*
 * Provides design-time support for WebRating: a smart-tag panel of rating properties, an About
 * link, and an editor for the CustomImages collection. Initialize checks that the component is a
 * WebRating and caches it in _webRating. The Edit Custom Images link goes through the designer's
 * OnEditItemsClick handler. InstantiateEditor answers the EditItemCollection command with an
 * ItemCollectionEditor over a CutomImagesCollectionDesignerInfo, and sets the Caption at the same
 * time. The designer also implements IProvideCollectionInfo directly over the same collection,
 * with the same labels, the same add and remove behaviour and the same close-time checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design;
using System.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.ListControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Design.Resources;
using System.Windows.Forms;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Its collection methods mirror CutomImagesCollectionDesignerInfo, but they work on
    /// _webRating.CustomImages and redraw through this designer itself.
    /// </summary>
    public class WebRatingDesigner : DesignerBase, IProvideCollectionInfo, IProvideDesignerUIInfo
    {
        #region Members

        /// <summary>
        /// Set by Initialize, and reassigned from Component by RemoveItem and GetRootItems before
        /// they use it.
        /// </summary>
        private WebRating _webRating;
        /// <summary>
        /// Stays null until InstantiateEditor handles EditItemCollection; Caption returns whatever
        /// it holds.
        /// </summary>
        private string _captionText;

        #endregion //Members

        #region Overrides

        #region Initialize
        public override void Initialize(IComponent component)
        {
            this._webRating = component as WebRating;

            if (this._webRating == null)
            {
                // The resource text is used only if it contains a {0} slot; otherwise the built-in
                // sentence is formatted with the control name.
                string error = SR.GetString("LS_Designer_ComponentException");
                if (null == error || error.IndexOf("{0}") < 0)
                    error = "Initialize designer: component must be an instance of {0} control";
                error = string.Format(CultureInfo.InvariantCulture, error, "WebRating");
                throw new ArgumentException(error, "component");
            }

            // Runs only after the component has passed the WebRating check.
            base.Initialize(component);
        }
        #endregion //Initialize

        #endregion //Overrides

        #region Actions

        #region ActionLists
        /// <summary>
        /// Gets the smart tag action list.
        /// </summary>
        /// <value></value>
        /// <returns> A <see cref="T:System.ComponentModel.Design.DesignerActionListCollection"></see> containing the <see cref="T:System.ComponentModel.Design.DesignerActionList"></see> objects.</returns>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection coll = new DesignerActionListCollection();

                // Rows inherited from the base designer come before the rating panel, and a new
                // collection is assembled on each get.
                coll.AddRange(base.ActionLists);

                coll.Add(new WebRatingDesignerActionList(this));
                return coll;
            }
        }
        #endregion //ActionLists

        #region WebRatingDesignerActionList

        /// <summary>
        /// Class for the WebRating smart tag. Contains the actions and the properties displayed.
        /// </summary>
        internal class WebRatingDesignerActionList : DesignerActionList
        {
            #region Members

            /// <summary>
            /// Used only to forward the two link methods; property rows reach the control through
            /// the inherited Component.
            /// </summary>
            private WebRatingDesigner _designer;

            #endregion //Members

            #region Constructor
            public WebRatingDesignerActionList(WebRatingDesigner designer) : base(designer.Component)
            {
                this._designer = designer;                
            }
            #endregion //Constructor

            #region GetSortedActionItems
            /// <summary>
            /// Returns the <see cref="T:System.ComponentModel.Design.DesignerActionItemCollection"></see>.
            /// </summary>
            /// <returns>Returns the <see cref="T:System.ComponentModel.Design.DesignerActionItemCollection"></see>.</returns>
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // The order of the Add calls below is the order shown in the smart tag.
                DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

                string categoryName = SR.GetString("SmartTag_Category_Properties");
                
                // Each first argument must equal a public property name on this list. The labels
                // use rating-specific resource keys such as RatingOrientation, rather than the
                // plain keys used by the progress bar panel.
                actionItems.Add(new DesignerActionPropertyItem("Orientation", SR.GetString("RatingOrientation"), categoryName, SR.GetString("SmartTag_RatingOrientation_Description")));
                actionItems.Add(new DesignerActionPropertyItem("ItemCount", SR.GetString("ItemCount"), categoryName, SR.GetString("SmartTag_ItemCount_Description")));
                actionItems.Add(new DesignerActionPropertyItem("FillDirection", SR.GetString("RatingFillDirection"), categoryName, SR.GetString("SmartTag_RatingFillDirection_Description")));
                actionItems.Add(new DesignerActionPropertyItem("ImageWidth", SR.GetString("ImageWidth"), categoryName, SR.GetString("SmartTag_ImageWidth_Description")));
                actionItems.Add(new DesignerActionPropertyItem("ImageHeight", SR.GetString("ImageHeight"), categoryName, SR.GetString("SmartTag_ImageHeight_Description")));
                actionItems.Add(new DesignerActionPropertyItem("Value", SR.GetString("RatingValue"), categoryName, SR.GetString("SmartTag_RatingValue_Description")));

                // The fifth argument places this link in a category of its own, apart from the
                // property rows above. "OnEditItemsClick" must name a public method of this list.
                actionItems.Add(new DesignerActionMethodItem(this, "OnEditItemsClick", SR.GetString("EditCustomImages"), "Description Text", SR.GetString("Rating_EditCustomImages_Category")));
                // The About link is given no category, so the smart tag places it with its default
                // grouping.
                actionItems.Add(new DesignerActionMethodItem(this, "ShowAboutBox", DesignerStrings.SmartTag_About, "Description Text"));
                return actionItems;
            }
            #endregion //GetSortedActionItems

            #region Properties

            #region Orientation
            public System.Web.UI.WebControls.Orientation Orientation
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Orientation"];
                    // The return type is written with its full namespace. The unboxing throws if
                    // the control's Orientation property is of another type.
                    return (System.Web.UI.WebControls.Orientation)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Orientation"];
                    // Going through the PropertyDescriptor makes the host raise component-change
                    // notifications, so the edit can be undone and is saved to the page markup.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //Orientation

            #region FillDirection
            public RatingFillDirection FillDirection
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["FillDirection"];
                    // Unboxed to RatingFillDirection; this enum is distinct from the progress
                    // bar's fill direction type.
                    return (RatingFillDirection)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["FillDirection"];
                    // Written through the descriptor for the same change-notification reason as
                    // Orientation.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //FillDirection

            #region Value
            public double Value
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Value"];
                    // The control's Value must be a double for this cast to succeed.
                    return (double)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Value"];
                    // Passed through unchecked; whether the value is limited by ItemCount is left
                    // to the control's own setter.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //Value

            #region ItemCount
            public int ItemCount
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["ItemCount"];
                    // The count is read as an int.
                    return (int)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["ItemCount"];
                    // Written unchecked, so any limit on zero or negative counts is enforced, if
                    // at all, by the control's property.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //ItemCount

            #region ImageHeight
            public int ImageHeight
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["ImageHeight"];
                    // Height and width are separate int rows, and each is written on its own.
                    return (int)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["ImageHeight"];
                    // Written through its descriptor, like the other rows.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //ImageHeight

            #region ImageWidth
            public int ImageWidth
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["ImageWidth"];
                    // Read the same way as ImageHeight.
                    return (int)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["ImageWidth"];
                    // Written through its descriptor, like ImageHeight.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //ImageWidth

            #endregion //Properties


            #region Methods

            #region Code to invoke our Editors is called from these methods

            public void ShowAboutBox()
            {
                // Forwards with this list as the sender and null event arguments.
                this._designer.ShowAboutBox(this, null);
            }

            public void OnEditItemsClick()
            {
                // Hands control to the designer's handler of the same name, again with this list
                // as the sender and null event arguments.
                this._designer.OnEditItemsClick(this, null);
            }
            #endregion //Code to invoke our Editors is called from these methods

            #endregion //Methods
        }
        #endregion //WebRatingDesignerActionList
        #endregion //Actions

        #region IProvideCollectionInfo implementation

        #region UI methods

        #region GetItemText
        /// <summary>
        /// Returns a text to be displayed
        /// </summary>
        /// <param name="item">Item</param>
        /// <returns>Text</returns>
        string IProvideCollectionInfo.GetItemText(object item)
        {
            RatingImageItem button = item as RatingImageItem;
            // Labels are built from the item's index, so the item at index 0 reads as the
            // RatingImage resource string followed by " 0".
            int i = this._webRating.CustomImages.IndexOf(button);

            return SR.GetString("RatingImage") + " " + i;
        }
        #endregion // GetItemText

        #region AddItem
        object IProvideCollectionInfo.AddItem(object items)
        {
            RatingImageItem newItem = new RatingImageItem();
            // The new item is created with default settings and added to the live collection, then
            // returned to the caller.
            this._webRating.CustomImages.Add(newItem);
            return newItem;
        }
        #endregion // AddItem

        #region RemoveItem
        void IProvideCollectionInfo.RemoveItem(object item)
        {
            // Re-reads the component instead of relying on the cached field, so the removal acts
            // on the component the designer currently wraps.
            this._webRating = this.Component as WebRating;

            RatingImageItem button = item as RatingImageItem;
            if (null != button)
            {
                this._webRating.CustomImages.Remove(button);
            }

            // Redraws the design surface whether or not an item was actually removed.
            this.UpdateDesignTimeHtml();
        }
        #endregion // RemoveItem

        #region SetItemText
        /// <summary>
        /// Renames are ignored; GetItemText always builds labels from the item's index.
        /// </summary>
        void IProvideCollectionInfo.SetItemText(object item, string text)
        {
        }
        #endregion // SetItemText

        #region Validate
        /// <summary>
        /// Notify the designer on the close of Editor window.
        /// </summary>
        /// <returns>false to cancel closing and true to close the  editor window</returns>
        bool IProvideCollectionInfo.Validate()
        {
            int countNaN = 0;
            // Every value is counted before any prompt appears. With values NaN, NaN, 5, countNaN
            // is 2, and that count is passed to the OneOrMoreNaNValues resource lookup.
            foreach (RatingImageItem item in this._webRating.CustomImages)
            {
                if (Double.IsNaN(item.Value))
                    countNaN++;
            }
            if (countNaN > 0)
            {
                DialogResult result = MessageBox.Show(string.Format(SR.GetString("OneOrMoreNaNValues", new object[] { countNaN }), new object[] { }), null, MessageBoxButtons.YesNoCancel);
                // Returning false keeps the editor open, as the summary above describes.
                if (result == DialogResult.Cancel)
                    return false;

                // Yes makes the collection recalculate its values before accepting; No accepts
                // them unchanged.
                if(result == DialogResult.Yes)
                    this._webRating.CustomImages.RecalculateValues();

                // Once NaN values have been reported, the ordering check below is skipped.
                return true;
            }

            // Reached only when no value is NaN. Answering No to the out-of-order warning keeps
            // the editor open.
            if (!this._webRating.CustomImages.IsMonoIncreasing)
            {
                if (MessageBox.Show(string.Format(SR.GetString("NotMonoIncreasing", new object[] { countNaN }), new object[] { }), null, MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                return true;
            }

            return true;
        }
        #endregion // Validate

        #region GetTextLabelProperty
        /// <summary>
        /// Gets localizable string for the rating image label
        /// </summary>
        /// <returns></returns>
        string IProvideCollectionInfo.GetTextLabelProperty()
        {
            return SR.GetString("RatingImage");
        }
        #endregion // GetTextLabelProperty
        #endregion //UI methods

        #region Children management methods

        #region GetCollectionCount
        /// <summary>
        /// Gets a number of collections to be managed in UI
        /// </summary>
        /// <returns></returns>
        int IProvideCollectionInfo.GetCollectionCount()
        {
            // One collection, which matches the single entry GetCollections returns.
            return 1;
        }
        #endregion // GetCollectionCount

        #region GetCollections
        /// <summary>
        /// Gets an array of collections to be managed by the UI
        /// </summary>
        /// <returns></returns>
        ArrayList IProvideCollectionInfo.GetCollections()
        {
            ArrayList list = new ArrayList(1);

            // Goes through the interface call, so GetRootItems refreshes _webRating before the
            // collection is added to the list.
            list.Add(((IProvideCollectionInfo)this).GetRootItems());

            return list;
        }
        #endregion // GetCollections

        #region GetRootItems
        System.Collections.IEnumerable IProvideCollectionInfo.GetRootItems()
        {
            // Refreshes the cached control from Component, then hands out the live CustomImages
            // collection, which callers edit directly.
            this._webRating = this.Component as WebRating;

            int count = this._webRating.CustomImages.Count;
            return this._webRating.CustomImages;
        }
        #endregion // GetRootItems
        #endregion //Children management methods

        #endregion // IProvideCollectionInfo implementation

        #region IProvideDesignerUIInfo implementation

        #region Properties

        #region Key
        public string Key
        {
            get
            {
                //we are interested only in the root DesignerControlElement which doesnt have a key
                return "";
            }
        }
        #endregion // Key

        #region Size
        public System.Drawing.Size Size
        {
            get
            {
                // An empty size; no dimensions are supplied.
                return System.Drawing.Size.Empty;
            }
        }
        #endregion // Size

        #region Location
        public System.Drawing.Point Location
        {
            get
            {
                // An empty point; no location is supplied.
                return System.Drawing.Point.Empty;
            }
        }
        #endregion // Location

        #region Caption
        public string Caption
        {
            // Returns the resource text only after InstantiateEditor has run, and null before
            // that.
            get { return this._captionText; }
        }
        #endregion //Caption
        #endregion // Properties

        #region Methods

        #region ComponentName
        /// <summary>
        /// Gets the component name.
        /// </summary>
        /// <value></value>
        /// <returns>The component name.</returns>
        string IProvideDesignerUIInfo.ComponentName
        {
            get
            {
                // A fixed name that does not depend on the component's ID.
                return "WebRating";
            }
        }
        #endregion //ComponentName

        #region InstantiateEditor
        DesignerUserControlBase IProvideDesignerUIInfo.InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
        {
            // Only EditItemCollection is handled; every other command returns null. This is the
            // same command the custom-images type editor passes to InvokeDesignerEditor.
            if (command == ComponentEditorCommand.EditItemCollection)
            {
                // The editor receives a separate info object over the same CustomImages rather
                // than this designer. Passing this designer to it lets that object redraw the
                // design surface after a removal.
                ItemCollectionEditor itemCollectionEditor = new ItemCollectionEditor((IProvideCollectionInfo)new CutomImagesCollectionDesignerInfo(this._webRating, this._webRating.CustomImages, this));
                itemCollectionEditor.TextLabelProperty = "Rating Image";
                // Caption is filled only when this command is handled, and it keeps that value for
                // later reads.
                this._captionText = SR.GetString("RatingImage");
                return itemCollectionEditor;
            }
            return null;
        }
        #endregion //InstantiateEditor
        #endregion // Methods

        #endregion // IProvideDesignerUIInfo implementation
    }
}
