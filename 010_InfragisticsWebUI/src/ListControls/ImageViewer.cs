/*
 * Provides two pieces of the image viewer's server-side plumbing. ImageViewerClientEvents adds
 * nine named slots for JavaScript handlers, each stored under an integer ID through the base
 * GetProperty and SetProperty. It forces a postback for the selection event when the owner's
 * HasSelectedIndexChanged is true. ImageViewerDataBindingManager adapts the generic data binding
 * manager to the viewer. It points the base at the viewer's Items, creates and appends each new
 * item through the viewer, reports each bound item back to the viewer, and offers the viewer's
 * ImageItemBinding as the default mapping.
 */
using System;
using System.Collections.Generic;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Web.UI.ListControls;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Collections;
using Infragistics.Web.UI.Framework.ExportEngines;
using Infragistics.Documents.Excel.Serialization;
using Infragistics.Shared;
using Infragistics.Web.UI.Framework.Data;
using System.Web.Security;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Defines the client events for <see cref="WebImageViewer"/> control.
    /// </summary>
    public class ImageViewerClientEvents : ClientEventsBase
    {
        #region Members and Constants

        /// <summary>
        /// Event IDs run without gaps from 3 to 11. NumberOfPropertiesLocal is computed from the
        /// first and last of these, so an event added after ImageItemInserted must also replace it
        /// as the upper bound in that expression.
        /// </summary>
        private const int ImageMouseOverID = 3;
        private const int ImageMouseOutID = 4;
        private const int ImageClickID = 5;
        private const int NextButtonClickedID = 6;
        private const int PrevButtonClickedID = 7;
        /// <summary>
        /// This is the only ID that PostBackAction handles specially.
        /// </summary>
        private const int ImageSelectedId = 8;
        private const int ImageItemAddedID = 9;
        private const int ImageItemRemovedID = 10;
        private const int ImageItemInsertedID = 11;

        /// <summary>
        /// The names are listed in the same order as the ID constants, from ImageMouseOver for 3 to
        /// ImageItemInserted for 11. A new event therefore needs both its name appended here and
        /// the next ID.
        /// </summary>
        private static string[] _namesLocal = new string[] { "ImageMouseOver", "ImageMouseOut", "ImageClick", "NextButtonClicked", "PrevButtonClicked", "ImageSelected", "ImageItemAdded", "ImageItemRemoved", "ImageItemInserted" };

        /// <summary>
        /// The count is inclusive of both ends: 11 minus 3 plus 1. The protected total below adds
        /// this local count to the base class count.
        /// </summary>
        private const int NumberOfPropertiesLocal = ImageItemInsertedID - ImageMouseOverID + 1; // 9
        /// <summary>
        /// Defines the total number of properties.
        /// </summary>
        protected const int NumberOfProperties = ClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;

        #endregion //Members and Constants

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ImageViewerClientEvents class.
        /// </summary>
        /// <param name="owner">The <see cref="WebImageViewer"/> for which the client events are being created.</param>
        /// <param name="trackViewState">Enable or disable view state tracking.</param>
        protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState) : base(owner, trackViewState) { 
            // Runs after the base constructor has finished, so the nine local names are registered
            // on an initialized base.
            this.AddNames(_namesLocal); 
        }
        #endregion //Constructor

        #region Properties

        #region ImageMouseOver

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when a Description is mouse-overed. .
        /// </summary>
		[DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOver")]		
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        public string ImageMouseOver
        {
            // All nine properties follow this pattern, reading and writing the handler text by ID.
            // DefaultValue marks the empty string as the value that means no handler is set.
            get { return this.GetProperty(ImageMouseOverID); }
            set { this.SetProperty(ImageMouseOverID, value); }
        }
        #endregion // ImageMouseOver

        #region ImageMouseOut

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when a Description is mouse-outed. .
        /// </summary>
		[DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOut")]		
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        public string ImageMouseOut
        {
            // Like ImageMouseOver, this handler receives plain EventArgs on the client, according
            // to its ClientSideEventArguments attribute.
            get { return this.GetProperty(ImageMouseOutID); }
            set { this.SetProperty(ImageMouseOutID, value); }
        }
        #endregion // ImageMouseOut

        #region ImageClick

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when Description is clicked. 
        /// </summary>
		[DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageClick")]		
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageClick
        {
            // Unlike mouse over and out, the click handler receives ImageViewerEventArgs, as
            // declared in the attribute above.
            get { return this.GetProperty(ImageClickID); }
            set { this.SetProperty(ImageClickID, value); }
        }
        #endregion // ImageClick

        #region NextButtonClicked

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when next button is clicked.
        /// </summary>
		[DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_NextButtonClicked")]		
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        public string NextButtonClicked
        {
            // The next and previous button handlers both receive ImageViewerButtonEventArgs rather
            // than the image event arguments.
            get { return this.GetProperty(NextButtonClickedID); }
            set { this.SetProperty(NextButtonClickedID, value); }
        }
        #endregion // NextButtonClicked

        #region PrevButtonClicked

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when prev button is clicked.
        /// </summary>
		[DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_PrevButtonClicked")]		
		[System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        public string PrevButtonClicked
        {
            get { return this.GetProperty(PrevButtonClickedID); }
            set { this.SetProperty(PrevButtonClickedID, value); }
        }
        #endregion // PrevButtonClicked

        #region ImageSelected

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when Image is Selected.
        /// </summary>
        [DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageSelected")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageSelected
        {
            // The ImageSelected handler is the only one whose postback behaviour this class
            // overrides, in PostBackAction.
            get { return this.GetProperty(ImageSelectedId); }
            set { this.SetProperty(ImageSelectedId, value); }
        }
        #endregion // ImageSelected

        #region ImageItemAdded

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when Image item is added.
        /// </summary>
        [DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemAdded")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemAdded
        {
            get { return this.GetProperty(ImageItemAddedID); }
            set { this.SetProperty(ImageItemAddedID, value); }
        }
        #endregion // ImageItemAdded

        #region ImageItemRemoved

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when Image item is removed.
        /// </summary>
        [DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemRemoved")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemRemoved
        {
            get { return this.GetProperty(ImageItemRemovedID); }
            set { this.SetProperty(ImageItemRemovedID, value); }
        }
        #endregion // ImageItemRemoved

        #region ImageItemInserted

        /// <summary>
        /// Returns/sets a JavaScript function to be invoked on the client when Image item is inserted.
        /// </summary>
        [DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemInserted")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemInserted
        {
            get { return this.GetProperty(ImageItemInsertedID); }
            set { this.SetProperty(ImageItemInsertedID, value); }
        }
        #endregion // ImageItemInserted

        #endregion // Properties

        #region Overrides

        /// <summary>
        /// Indicate the autopostback state of the client event. 
        /// </summary>
        /// <param name="indexOfClientEventName"></param>
        /// <returns></returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The cast of Owner is evaluated only when the index is ImageSelectedId, because of
            // short-circuit evaluation. For example, a call with index 8 while
            // HasSelectedIndexChanged is true returns On, whatever the base would have decided.
            if (indexOfClientEventName == ImageSelectedId && ((WebImageViewer)this.Owner).HasSelectedIndexChanged)
            {
                return AutoPostBackFlag.On;
            }
            // Every other event, and ImageSelected when HasSelectedIndexChanged is false, uses the
            // base class's postback decision.
            return base.PostBackAction( indexOfClientEventName);
        }

        #endregion // Overrides

    }
}

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Supplies the viewer-specific steps of the generic binding process: the target list, how a
    /// new item is created and stored, the notice after an item is bound, and the default field
    /// binding.
    /// </summary>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        /// <summary>
        /// Set once in the constructor. Every override below dereferences this field without a null
        /// check.
        /// </summary>
        WebImageViewer _imageViewer;

        public ImageViewerDataBindingManager( WebControl control ) : base( control )
        {
            // The control must be a WebImageViewer. With any other control the 'as' cast leaves
            // the field null, and each override then throws when it uses it.
            _imageViewer = control as WebImageViewer;
        }
		/// <summary>
		/// The parent argument is ignored, so every call returns the same Items collection of the
		/// viewer.
		/// </summary>
		protected internal override IList CreateCollection(IDataObject parent)
        {
            return _imageViewer.Items;
        }

        protected internal override IDataObject CreateWebObject(IList collection)
        {
            // The collection passed in is expected to be the ImageItemCollection returned by
            // CreateCollection. If it were any other list, this cast would give null and the Add
            // call below would throw.
            ImageItemCollection dataObjectCollection = collection as ImageItemCollection;

            // Item creation goes through the viewer's CallCreateItem, so the item comes from the
            // viewer rather than being constructed here.
            CollectionUIObject dataObject = _imageViewer.CallCreateItem();

            // The new item is appended to the viewer's collection before it is handed back to the
            // base manager.
            dataObjectCollection.Add(dataObject as ImageItem);

            // The base manager receives the same object that now sits in the collection.
            return dataObject;
        }

        protected internal override void OnItemBound(IDataObject dataObject)
        {
            // Wraps each bound item in ImageItemEventArgs and passes it to the viewer's
            // CallOnItemBound, once per bound item.
            _imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }

        public override Infragistics.Web.UI.Framework.Data.DataBinding GetDefaultBinding()
        {
            // The default binding is the viewer's own ImageItemBinding object, so settings made on
            // that property apply to binding that relies on the default.
            return _imageViewer.ImageItemBinding;
        }
    }
}
