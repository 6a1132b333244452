using System;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// The client event class for the WebImageViewer control.
    /// </summary>
    public class ImageViewerClientEvents : ClientEventsBase
    {
        #region Constructors

        #region Internal
        /// <summary>
        /// Initializes a new instance of the ListControls.ImageViewerClientEvents class.
        /// </summary>
        /// <param name="owner">The owner of the ImageViewerClientEvents instance.</param>
        /// <param name="trackViewState">Whether or not view state will be tracked.</param>
        protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Appends this control's nine event names to those the base class already registered,
            // so each name's position in the combined list lines up with the ID constants below.
            this.AddNames(_namesLocal);
        }
        #endregion Internal

        #endregion Constructors

        #region Private constants
        /// <summary>
        /// IDs continue the numbering after the base class's entries and must match the position of
        /// the matching name in _namesLocal; an inserted or reordered name shifts every later event
        /// onto the wrong handler slot.
        /// </summary>
        private const int ImageMouseOverID = 3;
        private const int ImageMouseOutID = 4;

        private const int ImageClickID = 5;

        private const int NextButtonClickedID = 6;
        private const int PrevButtonClickedID = 7;

        /// <summary>
        /// The only ID checked in PostBackAction, so renumbering it changes which client event can
        /// force a postback.
        /// </summary>
        private const int ImageSelectedId = 8;

        private const int ImageItemAddedID = 9;
        private const int ImageItemRemovedID = 10;
        private const int ImageItemInsertedID = 11;


        /// <summary>
        /// Must equal the length of _namesLocal (nine names, IDs 3 through 11).
        /// </summary>
        private const int NumberOfPropertiesLocal = 9;

        /// <summary>
        /// Represents the number of properties defined by the WebImageViewer
        /// </summary>
        protected const int NumberOfProperties = 12;
        #endregion Private constants

        #region Private variables

        /// <summary>
        /// Order matters: index i here is paired with ID 3 + i, so "ImageMouseOver" is 3 and
        /// "ImageItemInserted" is 11.
        /// </summary>
        private static string[] _namesLocal = new string[] {
			"ImageMouseOver",
			"ImageMouseOut",
            "ImageClick",
            "NextButtonClicked",
            "PrevButtonClicked",
            "ImageSelected",
            "ImageItemAdded",
            "ImageItemRemoved",
            "ImageItemInserted"
        };
        #endregion Private variables

        #region Public Properties

        /// <summary>
        /// The name of the client-side event to invoke when the mouse pointer hovers over an image.
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept a two parameters: sender and an event object generated from the Infragistics.Web.UI.EventArgs class.
        /// </p>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOver")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageMouseOver
        {
			// Each accessor reads and writes through the base class by numeric ID rather than a
			// backing field, so the ID alone decides which event slot is used.
			get 
			{
				return this.GetProperty(ImageMouseOverID); 
			}
			set 
			{
				this.SetProperty(ImageMouseOverID, value ); 
			}
		}

        /// <summary>
        /// The name of the client-side event to invoke when the mouse pointer is no longer hovering over an image.
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept a two parameters: sender and an event object generated from the Infragistics.Web.UI.EventArgs class.
        /// </p>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageMouseOut")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageMouseOut
        {
			get 
			{
				return this.GetProperty(ImageMouseOutID); 
			}
			set 
			{
				this.SetProperty(ImageMouseOutID, value ); 
			}
		}

        /// <summary>
        /// The name of the client-side event to invoke when the image is clicked
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept two parameters: sender and an event object generated from the Infragistics.Web.UI.ImageViewerEventArgs class.
        /// </p>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageClick")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageClick
        {
			get 
			{
				return this.GetProperty(ImageClickID); 
			}
			set 
			{
				this.SetProperty(ImageClickID, value ); 
			}
		}

        /// <summary>
        /// The name of the client-side event to invoke when the next button is clicked
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept two parameters: sender and an event object generated from the Infragistics.Web.UI.ImageViewerButtonEventArgs class.
        /// </p>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_NextButtonClicked")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string NextButtonClicked
        {
			get 
			{
				return this.GetProperty(NextButtonClickedID); 
			}
			set 
			{
				this.SetProperty(NextButtonClickedID, value ); 
			}
		}

        /// <summary>
        /// The name of the client-side event to invoke when the prev button is clicked
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept two parameters: sender and an event object generated from the Infragistics.Web.UI.ImageViewerButtonEventArgs class.
        /// </p>
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_PrevButtonClicked")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string PrevButtonClicked
        {
			get 
			{
				return this.GetProperty(PrevButtonClickedID); 
			}
			set 
			{
				this.SetProperty(PrevButtonClickedID, value ); 
			}
		}
        /// <summary>
        /// The name of the client-side event that occurs when the selected item is changed
        /// </summary>
        [LocalizedDescription("LD_CV_ImageSelected")]
        [Framework.SwitchToDesignView(true)]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string ImageSelected
        {
            // The value is the name of a browser-side handler; whether choosing an image also
            // posts back is decided separately in PostBackAction.
            get 
            {
                return this.GetProperty(ImageSelectedId); 
            }
            set 
            {
                this.SetProperty(ImageSelectedId, value); 
            }
        }

		/// <summary>
        /// The name of the client-side event to invoke when an item in the collection has been added.
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept a two parameters: sender and an event object generated from the Infragistics.Web.UI.ImageViewerEventArgs class.
        /// </p>
        [LocalizedDescription("LD_CV_ImageItemAdded")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        public string ImageItemAdded
        {
			get 
			{
				return this.GetProperty(ImageItemAddedID); 
			}
			set 
			{
				this.SetProperty(ImageItemAddedID, value ); 
			}
		}

        /// <summary>
        /// The name of the client-side event to invoke when an item in the collection has been removed.
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept a two parameters: sender and an event object generated from the Infragistics.Web.UI.ImageViewerEventArgs class.
        /// </p>
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.NotifyParentProperty(true)]
        [LocalizedDescription("LD_CV_ImageItemRemoved")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        public string ImageItemRemoved
        {
			get 
			{
				return this.GetProperty(ImageItemRemovedID); 
			}
			set 
			{
				this.SetProperty(ImageItemRemovedID, value ); 
			}
		}

        /// <summary>
        /// The name of the client-side event to invoke when an item in the collection has been inserted.
        /// </summary>
        /// <p class="body">
        ///  The event handler needs to accept a two parameters: sender and an event object generated from the Infragistics.Web.UI.ImageViewerEventArgs class.
        /// </p>
        [Framework.SwitchToDesignView(true)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [LocalizedDescription("LD_CV_ImageItemInserted")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [System.ComponentModel.DefaultValue("")]
        public string ImageItemInserted
        {
			get 
			{
				return this.GetProperty(ImageItemInsertedID); 
			}
			set 
			{
				this.SetProperty(ImageItemInsertedID, value ); 
			}
		}
        #endregion Public Properties

        /// <summary>
        /// Forces a postback for the ImageSelected client event only when the owning viewer reports
        /// HasSelectedIndexChanged, so the server-side change can run; every other event, and
        /// ImageSelected otherwise, falls back to the base behavior.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The cast assumes Owner is always the WebImageViewer passed to the constructor.
            if(indexOfClientEventName == ImageSelectedId && ((WebImageViewer)Owner).HasSelectedIndexChanged)
            {
                return AutoPostBackFlag.On; 
            }
            return base.PostBackAction(indexOfClientEventName);
        }
    }
}
