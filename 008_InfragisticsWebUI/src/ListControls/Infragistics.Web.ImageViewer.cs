namespace Infragistics.Web.UI.ListControls
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI;

    #region ImageViewerClientEvents Class

    /// <summary>
    /// Represents the class containing the client-side events for the WebImageViewer control.
    /// </summary>
    /// <seealso cref="ClientEventsBase"/>
    public class ImageViewerClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
    {
        #region Private Members

        /// <summary>
        /// Event IDs start at 3 and run through 11, one per entry of _namesLocal in the same order;
        /// ID minus 3 gives the array index, so ImageSelectedId 8 maps to "ImageSelected" at index
        /// 5.
        /// </summary>
        private const int ImageMouseOverID = 3;
        private const int ImageMouseOutID = 4;
        private const int ImageClickID = 5;
        private const int NextButtonClickedID = 6;
        private const int PrevButtonClickedID = 7;
        private const int ImageSelectedId = 8;
        private const int ImageItemAddedID = 9;
        private const int ImageItemRemovedID = 10;
        private const int ImageItemInsertedID = 11;

        /// <summary>
        /// Order here must match the ID constants above; inserting or reordering a name without
        /// renumbering the IDs pairs a property with the wrong event name.
        /// </summary>
        private static string[] _namesLocal = new string[] {"ImageMouseOver",
														   "ImageMouseOut", 
														   "ImageClick",
														   "NextButtonClicked",
														   "PrevButtonClicked",
															"ImageSelected",
                                                            "ImageItemAdded",
															"ImageItemRemoved",
															"ImageItemInserted"};

        /// <summary>
        /// Number of events this class adds, equal to the length of _namesLocal; keep the two in
        /// step when adding an event.
        /// </summary>
        private const int NumberOfPropertiesLocal = 9;
        /// <summary>
        /// Total slots including the ones the base class uses, 12 = 3 + 9, which is why the local
        /// IDs begin at 3. A subclass adding events would number its own from this value.
        /// </summary>
        protected const int NumberOfProperties = 12;

        #endregion Private Members

        #region Constructor
        /// <exclude/>
        protected internal ImageViewerClientEvents(WebImageViewer owner, Boolean trackViewState)
            : base(owner, trackViewState)
        {
            // The local names are registered here, after the base constructor has run, so the IDs
            // 3 to 11 above assume they come after the base class's own names.
            this.AddNames(_namesLocal);
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when the mouse points to an image that belongs to the image collection.
        /// </summary>
        /// <value>A string containing the name of the client-side script function that is called when the mouse points to the image.</value>
        /// <remarks>
        /// The function that is specified for the ImageMouseOver client event is called when the mouse points to an image that belongs to the image collection.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [LocalizedDescription("LD_CV_ImageMouseOver")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageMouseOver
        {
            get
            {
                // Returns the stored function name, or the empty default when none has been set.
                return base.GetProperty(ImageMouseOverID);
            }

            set
            {
                // Stored under the shared ID so it takes part in the base class's state tracking
                // when trackViewState is on.
                base.SetProperty(ImageMouseOverID, value);
            }
        }

        /// <summary>
        /// Gets or sets value indicating the name of the client-side script function that 
        /// is called when the mouse is no longer pointing to an image that belongs to the image collection.
        /// </summary>
        /// <value>A string value defining the name of the function.</value>
        /// <remarks>
        /// The function that is specified for the ImageMouseOut client event is called when the mouse is no longer 
        /// pointing to an image that belongs to the image collection.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [LocalizedDescription("LD_CV_ImageMouseOut")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageMouseOut
        {
            get
            {
                return base.GetProperty(ImageMouseOutID);
            }

            set
            {
                base.SetProperty(ImageMouseOutID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when the image is clicked.
        /// </summary>
        /// <value>A string containing the name of the client-side script function that is called when the image is clicked.</value>
        /// <remarks>
        /// The function that is specified for the ImageClick client event is called when the image is clicked.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
        [LocalizedDescription("LD_CV_ImageClick")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageClick
        {
            get
            {
                // Arguments are ImageViewerEventArgs, unlike the mouse events, which get plain
                // EventArgs.
                return base.GetProperty(ImageClickID);
            }

            set
            {
                base.SetProperty(ImageClickID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when the next button of the viewer is clicked.
        /// </summary>
        /// <value>A string value specifying the name of the client-side script function that is called when the next button of the viewer is clicked.</value>
        /// <remarks>
        /// The function that is specified for the NextButtonClicked client event is called when the next button of the viewer is clicked.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs" })]
        [LocalizedDescription("LD_CV_NextButtonClicked")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String NextButtonClicked
        {
            get
            {
                // Both paging buttons pass ImageViewerButtonEventArgs to the script function.
                return base.GetProperty(NextButtonClickedID);
            }

            set
            {
                base.SetProperty(NextButtonClickedID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when the previous button of the viewer is clicked.
        /// </summary>
        /// <value>A string value specifying the name of the client-side script function that is called when the previous button of the viewer is clicked.</value>
        /// <remarks>
        /// The function that is specified for the PrevButtonClicked client event is called when the previous button of the viewer is clicked.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs" })]
        [LocalizedDescription("LD_CV_PrevButtonClicked")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String PrevButtonClicked
        {
            get
            {
                return base.GetProperty(PrevButtonClickedID);
            }

            set
            {
                base.SetProperty(PrevButtonClickedID, value);
            }
        }

		/// <summary>
        /// Gets or sets the name of the client-side script function that is called when an image has been set as the selected item in the control.
        /// </summary>
        /// <value>A string value specifying the name of the client-side script function that is called when an image has been set as the selected item in the control.</value>
        /// <remarks>
        /// The function that is specified for the <b>ImageSelected</b> client event is called when an image has been set as the selected item in the control.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
        [LocalizedDescription("LD_CV_ImageSelected")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageSelected
        {
            get
            {
                // This is the only event whose postback behaviour is changed below.
                return base.GetProperty(ImageSelectedId);
            }

            set
            {
                base.SetProperty(ImageSelectedId, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when an item is added to the control.
        /// </summary>
        /// <value>A string value specifying the name of the client-side script function that is called when an item is added to the control.</value>
        /// <remarks>
        /// The function that is specified for the <b>ImageItemAdded</b> client event is called when an item is added to the control.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
        [LocalizedDescription("LD_CV_ImageItemAdded")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageItemAdded
        {
            get
            {
                return base.GetProperty(ImageItemAddedID);
            }

            set
            {
                base.SetProperty(ImageItemAddedID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when an item is removed from the control.
        /// </summary>
        /// <value>A string value specifying the name of the client-side script function that is called when an item is removed from the control.</value>
        /// <remarks>
        /// The function that is specified for the <b>ImageItemRemoved</b> client event is called when an item is removed from the control.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
        [LocalizedDescription("LD_CV_ImageItemRemoved")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageItemRemoved
        {
            get
            {
                return base.GetProperty(ImageItemRemovedID);
            }

            set
            {
                base.SetProperty(ImageItemRemovedID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the client-side script function that is called when an item is inserted to the control.
        /// </summary>
        /// <value>A string value specifying the name of the client-side script function that is called when an item is inserted to the control.</value>
        /// <remarks>
        /// The function that is specified for the <b>ImageItemInserted</b> client event is called when an item is inserted to the control.
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs" })]
        [LocalizedDescription("LD_CV_ImageItemInserted")]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v15.1, Version=15.1.20151.2123, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageItemInserted
        {
            get
            {
                return base.GetProperty(ImageItemInsertedID);
            }

            set
            {
                base.SetProperty(ImageItemInsertedID, value);
            }
        }

        #endregion Properties

        #region Base class overrides
        /// <summary>
        /// Determines whether the postback action is enabled.
        /// </summary>
        /// <param name="indexOfClientEventName">The index of the client-side event member name.</param>
        /// <returns>An <see cref="AutoPostBackFlag"/> value defining whether the postback action is enabled.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
			// The cast assumes the owner is a WebImageViewer, which the constructor's parameter
			// type ensures. When the viewer reports HasSelectedIndexChanged, selecting an image
			// always posts back, whatever the base class would decide.
			if (indexOfClientEventName == ImageSelectedId &&
				((WebImageViewer)this.Owner).HasSelectedIndexChanged)
			{
				return AutoPostBackFlag.On;
			}

			// Every other event, and ImageSelected without HasSelectedIndexChanged, keeps the base
			// class's postback rule.
			return base.PostBackAction(indexOfClientEventName);
        }
        #endregion //Base class overrides
    }
    #endregion ImageViewerClientEvents Class

}
