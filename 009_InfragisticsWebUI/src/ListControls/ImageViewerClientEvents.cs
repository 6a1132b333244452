using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Represents the client-side events for a ImageViewer.
    /// </summary>
    public class ImageViewerClientEvents : ClientEventsBase
    {

        #region Members

        /// <summary>
        /// Event slots 3 to 11 follow the base class's own properties (12 total minus 9 local
        /// leaves slots 0 to 2 for the base). Each ID must equal the position of its name in
        /// _namesLocal plus 3, or a handler is stored under the wrong event.
        /// </summary>
        private const int ImageMouseOverID = 3;
        private const int ImageMouseOutID = 4;
        private const int ImageClickID = 5;
        private const int NextButtonClickedID = 6;
        private const int PrevButtonClickedID = 7;
        /// <summary>
        /// ImageSelected is the only event that can force a postback; PostBackAction compares
        /// against this ID, so renumbering it silently turns that postback off.
        /// </summary>
        private const int ImageSelectedId = 8;
        private const int ImageItemAddedID = 9;
        private const int ImageItemRemovedID = 10;
        private const int ImageItemInsertedID = 11;


        // the following will need to be the total number of properties of the direct derived class (for _propChanges arrays and others)
        private const int NumberOfPropertiesLocal = 9;
        // a constant specifying the number of properties defined for this class and its base
        protected const int NumberOfProperties = 12;

        #endregion // Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageViewerClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="trackViewState">if set to <c>true</c> track view state.</param>
        protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Registers the nine local event names after the base names, so the name at index 0 of
            // _namesLocal maps to property slot 3, and so on in order.
            this.AddNames(ImageViewerClientEvents._namesLocal);
        }

        #endregion // Constructor

        #region BoundNames

        /// <summary>
        /// Order is significant: it must match the ID constants above. For example, "ImageSelected"
        /// sits at index 5, and 5 + 3 gives ImageSelectedId = 8. Adding an event means appending
        /// here, adding an ID, and raising both property counts.
        /// </summary>
        static string[] _namesLocal = new string[]
        {
            "ImageMouseOver", "ImageMouseOut", "ImageClick", "NextButtonClicked", "PrevButtonClicked", "ImageSelected", "ImageItemAdded", "ImageItemRemoved", "ImageItemInserted"
        };
       
        #endregion // BoundNames

        #region Properties

        #region ImageMouseOver

        /// <summary>
        /// Occurs when the mouse cursor hovers over an image.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em> 
        /// <br/>2. <strong>eventArgs</strong>: <em>Infragistics.Web.UI.EventArgs</em></p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        public string ImageMouseOver
        {
            get
            {
                // The literal 3 is the same slot as ImageMouseOverID; changing one without the
                // other splits the getter from the registered name.
                return this.GetProperty(3);
            }
            set
            {
                this.SetProperty(3, value);
            }
        }

        #endregion // ImageMouseOver

        #region ImageMouseOut

        /// <summary>
        /// Occurs when the mouse cursor moves away from an image.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em> 
        /// <br/>2. <strong>eventArgs</strong>: <em>Infragistics.Web.UI.EventArgs</em></p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        public string ImageMouseOut
        {
            get
            {
                // Slot 4, matching ImageMouseOutID.
                return this.GetProperty(4);
            }
            set
            {
                this.SetProperty(4, value);
            }
        }

        #endregion // ImageMouseOut

        #region ImageClick

        /// <summary>
        /// Occurs when an image is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em>
        /// <br/>2. <strong>eventArgs</strong>: <em>Infragistics.Web.UI.ImageViewerEventArgs</em></p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageClick
        {
            get
            {
                // Slot 5, matching ImageClickID.
                return this.GetProperty(5);
            }
            set
            {
                this.SetProperty(5, value);
            }
        }

        #endregion // ImageClick

        #region NextButtonClicked

        /// <summary>
        /// Occurs when the next button is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em>
        /// <br/>2. <strong>eventArgs</strong>: <em> Infragistics.Web.UI.ImageViewerButtonEventArgs</em></p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_NextButtonClicked")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        public string NextButtonClicked
        {
            get
            {
                // Slot 6, matching NextButtonClickedID.
                return this.GetProperty(6);
            }
            set
            {
                this.SetProperty(6, value);
            }
        }

        #endregion // NextButtonClicked

        #region PrevButtonClicked

        /// <summary>
        /// Occurs when the previous button is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em>
        /// <br/>2. <strong>eventArgs</strong>: <em> Infragistics.Web.UI.ImageViewerButtonEventArgs</em></p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_PrevButtonClicked")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [SwitchToDesignView(true)]
        public string PrevButtonClicked
        {
            get
            {
                // Slot 7, matching PrevButtonClickedID.
                return this.GetProperty(7);
            }
            set
            {
                this.SetProperty(7, value);
            }
        }

        #endregion // PrevButtonClicked

        #region ImageSelected

        /// <summary>
        /// Occurs when an image item is selected, e.g. when a thumbnail is selected.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em> 
        /// <br/>2. <strong>eventArgs</strong>: <em>Infragistics.Web.UI.ImageViewerEventArgs</em></p>
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageSelected")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageSelected
        {
            get
            {
                // Slot 8, matching ImageSelectedId, which PostBackAction uses to decide the
                // postback.
                return this.GetProperty(8);
            }
            set
            {
                this.SetProperty(8, value);
            }
        }

        #endregion // ImageSelected

        #region ImageItemAdded

        /// <summary>
        /// Occurs when an image item has been programmatically added, e.g. by using the addItem API's of WebImageViewer.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em> 
        /// <br/>2. <strong>eventArgs</strong>: <em>Infragistics.Web.UI.ImageViewerEventArgs</em></p>
        /// </remarks>
        /// <seealso cref="ImageViewerClientEvents.ImageItemInserted"/>
        /// <seealso cref="ImageViewerClientEvents.ImageItemRemoved"/>
        /// <seealso cref="WebImageViewer.Items"/>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemAdded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemAdded
        {
            get
            {
                // Slot 9, matching ImageItemAddedID.
                return this.GetProperty(9);
            }
            set
            {
                this.SetProperty(9, value);
            }
        }

        #endregion // ImageItemAdded

        #region ImageItemRemoved

        /// <summary>
        /// Occurs when an item has been programmatically removed, e.g. using the removeItem API's of WebImageViewer.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em>
        /// <br/>2. <strong>eventArgs</strong>: <em>Infragistics.Web.UI.ImageViewerEventArgs</em></p>
        /// </remarks>
        /// <seealso cref="ImageViewerClientEvents.ImageItemInserted"/>
        /// <seealso cref="ImageViewerClientEvents.ImageItemAdded"/>
        /// <seealso cref="WebImageViewer.Items"/>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemRemoved")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemRemoved
        {
            get
            {
                return this.GetProperty(ImageItemRemovedID);
            }
            set
            {
                this.SetProperty(ImageItemRemovedID, value);
            }
        }

        #endregion // ImageItemRemoved

        #region ImageItemInserted

        /// <summary>
        /// Occurs when an image item has been programmatically inserted, e.g. using the insertItem API of WebImageViewer.
        /// </summary>
        /// <remarks>
        /// <p class="body">The event exposes the following arguments to the event handler. 
        /// <br/>1. <strong>sender</strong>: <em>Infragistics.Web.UI.WebImageViewer</em> 
        /// <br/>2. <strong>eventArgs</strong>: <em> Infragistics.Web.UI.ImageViewerEventArgs</em></p>
        /// </remarks>
        /// <seealso cref="ImageViewerClientEvents.ImageItemAdded"/>
        /// <seealso cref="ImageViewerClientEvents.ImageItemRemoved"/>
        /// <seealso cref="WebImageViewer.Items"/>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemInserted")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [SwitchToDesignView(true)]
        public string ImageItemInserted
        {
            get
            {
                return this.GetProperty(ImageItemInsertedID);
            }
            set
            {
                this.SetProperty(ImageItemInsertedID, value);
            }
        }

        #endregion // ImageItemInserted

        #endregion // Properties

        #region Internal methods

        /// <summary>
        /// Returns the action to take for the <it>ImageSelected</it> event if it is assigned and <see cref="WebImageViewer.HasSelectedIndexChanged"/> returns <b>true</b>.
        /// </summary>
        protected override Infragistics.Web.UI.Framework.AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The postback is forced only when the selection event is asked about and the owner
            // reports a selected-index change. The cast assumes the owner passed to the
            // constructor is always a WebImageViewer. Every other event, and ImageSelected without
            // that change, keeps the base class's decision.
            if (indexOfClientEventName == ImageSelectedId && ((WebImageViewer)this.Owner).HasSelectedIndexChanged)
                return Infragistics.Web.UI.Framework.AutoPostBackFlag.On;
            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion //Internal methods
    }
}
