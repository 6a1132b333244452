using System;
using System.Web.UI;
using System.Runtime.CompilerServices;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.Web.Shared;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Represents the client-side events exposed by the WebImageViewer control.
	/// </summary>
	public class ImageViewerClientEvents :ClientEventsBase
	{
		#region Constants

		/// <summary>
		/// Each ID is the slot index passed to GetProperty and SetProperty. Values must stay
		/// contiguous and in the same order as _namesLocal.
		/// </summary>
		private const int ImageMouseOverID = 3;
		private const int ImageMouseOutID = 4;
		private const int ImageClickID = 5;
		private const int NextButtonClickedID = 6;
		private const int PrevButtonClickedID = 7;
		/// <summary>
		/// Also checked in PostBackAction to decide whether selection posts back.
		/// </summary>
		private const int ImageSelectedId = 8;
		private const int ImageItemAddedID= 9;
		private const int ImageItemRemovedID = 10;
		private const int ImageItemInsertedID = 11;

		/// <summary>
		/// Nine local events with IDs 3 through 11, so the count is the last ID minus 2. Adding an
		/// event after ImageItemInserted requires updating this subtraction, the ID list and
		/// _namesLocal together.
		/// </summary>
		private const int NumberOfPropertiesLocal = ImageItemInsertedID - 2;
		/// <summary>
		/// The 3 accounts for the IDs 0 to 2 that precede the local ones, giving 12 slots in all
		/// for types deriving from this class.
		/// </summary>
		protected const int NumberOfProperties = 3 + NumberOfPropertiesLocal;

		/// <summary>
		/// Resolved by type name only when the designer opens the editor, so the assembly reference
		/// must match exactly or the editor cannot load.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		
		#endregion // Constants

		#region Fields

		/// <summary>
		/// Order must match the ID constants. Entry 0 is ImageMouseOver for ID 3, so each name sits
		/// at its ID minus 3. Reordering or inserting here without shifting the IDs makes
		/// properties read and write the wrong event slot.
		/// </summary>
		private static string[] _namesLocal =
			new string[NumberOfPropertiesLocal]
				{
					"ImageMouseOver"
					, "ImageMouseOut"
					, "ImageClick"
					, "NextButtonClicked"
					, "PrevButtonClicked"
					, "ImageSelected"
					, "ImageItemAdded"
					, "ImageItemRemoved"
					, "ImageItemInserted"
				};

		#endregion // Fields
		
		#region Constructor

		internal protected ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
			: base(owner, trackViewState) 
		{
			// Appends the local names after the three occupying IDs 0 to 2, which is what lets
			// ImageMouseOverID be 3.
			this.AddNames(_namesLocal);
		}

		#endregion // Constructor

		#region Properties
        #region imageMouseOver
        /// <summary>
        /// Returns/sets the name of the function that will be called when the image is moused over.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.</p> 
        /// <p class="code">function mouseOverHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageMouseOver")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string ImageMouseOver
		{
			// The stored value is only a client function name, and the base class keeps it under
			// this ID.
			get { return base.GetProperty(ImageMouseOverID); }
			set { base.SetProperty(ImageMouseOverID, value); }
		}
        #endregion //imageMouseOver

        #region imageMouseOut
        /// <summary>
        /// Returns/sets the name of the function that will be called when the image is moused out.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.</p> 
        /// <p class="code">function mouseOutHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageMouseOut")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string ImageMouseOut
		{
			get { return base.GetProperty(ImageMouseOutID);	}
			set { base.SetProperty(ImageMouseOutID, value);	}
		}
        #endregion //imageMouseOut

        #region imageClick
        /// <summary>
        /// Returns/sets the name of the function that will be called when the image is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerEventArgs.</p> 
        /// <p class="code">function imageClickHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageClick")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string ImageClick
		{
			get { return base.GetProperty(ImageClickID); }
			set { base.SetProperty(ImageClickID, value); }
		}
        #endregion //imageClick

        #region nextButtonClicked
        /// <summary>
        /// Returns/sets the name of the function that will be called when the next button is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerButtonEventArgs.</p> 
        /// <p class="code">function nextButtonClickedHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_NextButtonClicked")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string NextButtonClicked
		{
			get { return base.GetProperty(NextButtonClickedID); }
			set { base.SetProperty(NextButtonClickedID, value); }
		}
        #endregion //nextButtonClicked

        #region prevButtonClicked
        /// <summary>
        /// Returns/sets the name of the function that will be called when the previous button is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerButtonEventArgs.</p> 
        /// <p class="code">function prevButtonClickedHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_PrevButtonClicked")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string PrevButtonClicked
		{
			get { return base.GetProperty(PrevButtonClickedID); }
			set { base.SetProperty(PrevButtonClickedID, value); }
		}
        #endregion //prevButtonClicked

        #region imageSelected
        /// <summary>
        /// Returns/sets the name of the function that will be called when an image is selected.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerEventArgs.</p> 
        /// <p class="code">function imageSelectedHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageSelected")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string ImageSelected
		{
			get { return base.GetProperty(ImageSelectedId); }
			set { base.SetProperty(ImageSelectedId, value); }
		}
        #endregion //imageSelected
                         
        #region ImageItemAdded
        /// <summary>
        /// Returns/sets the name of the function that will be called when an image item is added.
        /// </summary>
        /// <remarks>
        /// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerEventArgs.</p> 
        /// <p class="code">function imageItemAddedHandler(sender, eventArgs) { }</p> 
        /// </remarks>
        [Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageItemAdded")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        public string ImageItemAdded
		{
			get { return base.GetProperty(ImageItemAddedID); }
			set { base.SetProperty(ImageItemAddedID, value); }
		}
		#endregion //ImageItemAdded

		#region ImageItemRemoved
		/// <summary>
		/// Returns/sets the name of the function that will be called when an image item is removed.
		/// </summary>
		/// <remarks>
		/// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerEventArgs.</p> 
		/// <p class="code">function imageItemRemovedHandler(sender, eventArgs) { }</p> 
		/// </remarks>
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageItemRemoved")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string ImageItemRemoved
		{
			get { return base.GetProperty(ImageItemRemovedID); }
			set { base.SetProperty(ImageItemRemovedID, value); }
		}
		#endregion //ImageItemRemoved

		#region ImageItemInserted
		/// <summary>
		/// Returns/sets the name of the function that will be called when an image item is inserted.
		/// </summary>
		/// <remarks>
		/// <p class="body">A function with this signature will be called.  The 'eventArgs' argument will be an ImageViewerEventArgs.</p> 
		/// <p class="code">function imageItemInsertedHandler(sender, eventArgs) { }</p> 
		/// </remarks>
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ImageItemInserted")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string ImageItemInserted
		{
			get { return base.GetProperty(ImageItemInsertedID); }
			set { base.SetProperty(ImageItemInsertedID, value); }
		}
		#endregion //ImageItemInserted

		
		#endregion // Properties

		#region Base Class Overrides

		/// <summary>
		/// Determines which AutoPostBackFlag to use for the indexOfClientEventName client event.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the client event in the NamesCollection.</param>
		/// <returns>An AutoPostBackFlag value.</returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Selection forces a postback only when the owner reports a server-side selected-index
			// handler. Every other event, and ImageSelected without that handler, falls back to
			// the base rule.
			if (indexOfClientEventName == ImageSelectedId &&
				((WebImageViewer)this.Owner).HasSelectedIndexChanged)
				return AutoPostBackFlag.On;

			return base.PostBackAction(indexOfClientEventName);
		}
		#endregion //Base Class Overrides	
	}
}
