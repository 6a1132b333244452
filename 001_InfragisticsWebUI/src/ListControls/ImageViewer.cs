using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Security.Permissions;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data.Filtering;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.ListControls;
using Controls = Infragistics.Web.UI.Framework.Controls;
using Infragistics.Collections;

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Class that contains the client event names for the <see cref="WebImageViewer"/> component.
    /// </summary>
    /// <remarks>
    ///  This class contains properties that represent the names of WebImageViewer events to which you can bind client-side event handlers via the <see cref="Controls.ClientEvents"/> that belongs to an instance of <see cref="WebImageViewer"/>.
    /// </remarks>
    public class ImageViewerClientEvents : ClientEventsBase
    {
		#region Private
		/// <summary>
		/// The order of these names matters: each entry's position plus 3 is its ID, so
		/// "ImageMouseOver" at position 0 is ID 3 and "ImageItemInserted" at position 8 is ID 11.
		/// The three lower IDs are the base class's share of NumberOfProperties (12 total minus 9
		/// local). Inserting or reordering a name here without renumbering the constants below
		/// makes every property after that point read and write another event's handler.
		/// </summary>
		private static string[] _namesLocal = {
			"ImageMouseOver",						// 3
			"ImageMouseOut",						// 4
			"ImageClick",							// 5
			"NextButtonClicked",					// 6
			"PrevButtonClicked",					// 7
			"ImageSelected",						// 8
			"ImageItemAdded",						// 9
			"ImageItemRemoved",						//10
			"ImageItemInserted"						//11
		};

		#endregion //Private

		#region Constants

		/// <summary>
		/// Each ID must equal the matching name's position in _namesLocal plus 3. The getters, the
		/// setters and PostBackAction all index by these values, so a mismatch silently binds a
		/// handler to the wrong client event.
		/// </summary>
		const int ImageMouseOverID = 3;
		const int ImageMouseOutID = 4;
		const int ImageClickID = 5;
		const int NextButtonClickedID = 6;
		const int PrevButtonClickedID = 7;
		/// <summary>
		/// Besides indexing the handler name, this ID is what PostBackAction checks to decide
		/// whether selection forces a postback.
		/// </summary>
		const int ImageSelectedId = 8;
		const int ImageItemAddedID = 9;
		const int ImageItemRemovedID = 10;
		const int ImageItemInsertedID = 11;

		/// <summary>
		/// Must equal _namesLocal.Length (9). NumberOfProperties must then stay at the base count
		/// plus this value: 3 + 9 = 12.
		/// </summary>
		private const int NumberOfPropertiesLocal = 9;

		/// <summary>
		/// The sum total of properties and events defined on this class and its base classes
		/// </summary>
		protected const int NumberOfProperties = 12;

    	#endregion //Constants 

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageViewerClientEvents"/> class.
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="trackViewState"></param>
		protected internal ImageViewerClientEvents(WebImageViewer owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The constants assume these names come after the base class's three entries. This
			// call therefore runs once per instance, after the base constructor has run.
			AddNames(_namesLocal);
		}

    	#endregion //Constructor

		#region Bindable Properties
		/// <summary>
		/// Gets/sets the name of the JavaScript event handler 
		/// to invoke when an image in the WebImageViewer is moused over.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageMouseOver</b> is an event that allows the user to provide a handler to be executed when an image is moused over in the WebImageViewer.</para>
		/// <para>A client function that handles ImageMouseOver has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The WebImageViewerEventArgs</description>
		///	</list>
		/// </remarks>
		/// <seealso cref="ImageViewerClientEvents.ImageClick"/>
		/// <seealso cref="ImageViewerClientEvents.ImageMouseOut"/>
		[LocalizedDescription("LD_CV_ImageMouseOver")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageMouseOver
		{
			// The handler name lives in the slot given by the ID rather than in a field, so the ID
			// constant alone ties this property to "ImageMouseOver".
			get { return GetProperty(ImageMouseOverID); }
			set { SetProperty(ImageMouseOverID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when an images in the WebImageViewer is moused out.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageMouseOut</b> is an event that allows the user to provide a handler to be executed when an image is moused off in the WebImageViewer.</para>
		/// <para>A client function that handles ImageMouseOut has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The WebImageViewerEventArgs</description>
		///	</list>
		/// </remarks>
		/// <seealso cref="ImageViewerClientEvents.ImageMouseOver"/>
		/// <seealso cref="ImageViewerClientEvents.ImageClick"/>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[LocalizedDescription("LD_CV_ImageMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageMouseOut
		{
			get { return GetProperty(ImageMouseOutID); }
			set { SetProperty(ImageMouseOutID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when an image in the WebImageViewer is clicked.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageClick</b> is an event that allows the user to provide a handler to be executed when an image is clicked in the WebImageViewer.</para>
		/// <para>A client function that handles ImageClick has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The WebImageViewerEventArgs</description>
		///	</list>
		/// </remarks>
		/// <seealso cref="ImageViewerClientEvents.ImageMouseOver"/>
		/// <seealso cref="ImageViewerClientEvents.ImageMouseOut"/>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[LocalizedDescription("LD_CV_ImageClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageClick
		{
			get { return GetProperty(ImageClickID); }
			set { SetProperty(ImageClickID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function that handles when the NextButton is clicked on the WebImageViewer.
		/// </summary>
		/// <remarks>
		/// <para><b>NextButtonClicked</b> is an event that allows the user to provide a handler to be executed when the NextButton is clicked in the WebImageViewer.</para>
		/// <para>A client function that handles NextButtonClicked has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The WebImageViewerEventArgs</description>
		///	</list>
		/// </remarks>
		/// <seealso cref="ImageClick"/>
		/// <seealso cref="ImageViewerClientEvents.PrevButtonClicked"/>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
		[LocalizedDescription("LD_CV_NextButtonClicked")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string NextButtonClicked
		{
			get { return GetProperty(NextButtonClickedID); }
			set { SetProperty(NextButtonClickedID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when the PrevButton in the WebImageViewer is clicked.
		/// </summary>
		/// <remarks>
		/// <para><b>PrevButtonClicked</b> is an event that allows the user to provide a handler to be executed when the  PrevButton is clicked in the WebImageViewer.</para>
		/// <para>A client function that handles PrevButtonClicked has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The WebImageViewerEventArgs</description>
		///	</list>
		/// </remarks>
		/// <seealso cref="ImageViewerClientEvents.ImageClick"/>
		/// <seealso cref="ImageViewerClientEvents.NextButtonClicked"/>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerButtonEventArgs")]
		[LocalizedDescription("LD_CV_PrevButtonClicked")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string PrevButtonClicked
		{
			get { return GetProperty(PrevButtonClickedID); }
			set { SetProperty(PrevButtonClickedID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when the an image of the WebImageViewer is selected.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageSelected</b> is an event that allows the user to provide a handler to be executed when the WebImageViewer is selected.</para>
		/// <para>A client function that handles ImageSelected has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The WebImageViewerEventArgs</description>
		///	</list>
		/// </remarks>
		/// <seealso cref="ImageClick"/>
		/// <seealso cref="ImageViewerClientEvents.PrevButtonClicked"/>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[LocalizedDescription("LD_CV_ImageSelected")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageSelected
		{
			get { return GetProperty(ImageSelectedId); }
			set { SetProperty(ImageSelectedId, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when the an image of the WebImageViewer is added.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageItemAdded</b> is an event that allows the user to provide a handler to be executed when an Image item is added to the WebImageViewer.ImageItems collection.</para>
		/// <para>A client function that handles ImageItemAdded has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The ImageItemEventArgs</description>
		///	</list>
		///	<seealso cref="ImageItemAdded"/>
		///	<seealso cref="ImageItemRemoved"/>
		///	<seealso cref="ImageItemInserted"/>
		/// </remarks>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[LocalizedDescription("LD_CV_ImageItemAdded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageItemAdded
		{
			get { return GetProperty(ImageItemAddedID); }
			set { SetProperty(ImageItemAddedID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when an Image item of the WebImageViewer is removed.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageItemRemoved</b> is an event that allows the user to provide a handler to be executed when an Image item is removed from the WebImageViewer.ImageItems collection.</para>
		/// <para>A client function that handles ImageItemRemoved has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The ImageItemEventArgs</description>
		///	</list>
		///	<seealso cref="ImageItemAdded"/>
		///	<seealso cref="ImageItemRemoved"/>
		///	<seealso cref="ImageItemInserted"/>
		/// </remarks>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[LocalizedDescription("LD_CV_ImageItemRemoved")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageItemRemoved
		{
			get { return GetProperty(ImageItemRemovedID); }
			set { SetProperty(ImageItemRemovedID, (string)value); }
		}

		/// <summary>
		/// Gets/sets the name of the JavaScript function to call when an Image item of the WebImageViewer is inserted.
		/// </summary>
		/// <remarks>
		/// <para><b>ImageItemInserted</b> is an event that allows the user to provide a handler to be executed when an Image item is inserted to the WebImageViewer.ImageItems collection.</para>
		/// <para>A client function that handles ImageItemInserted has the following signature:</para>
		/// <para>function functionName(sender, eventArgs)</para>
		/// <list type="definition" >
		///		<term>sender</term>
		///		<description>The WebImageViewer sending the event</description>
		///	</list>
		///	<list type="definition" >
		///		<term>eventArgs</term>
		///		<description>The ImageItemEventArgs</description>
		///	</list>
		///	<seealso cref="ImageItemAdded"/>
		///	<seealso cref="ImageItemRemoved"/>
		///	<seealso cref="ImageItemInserted"/>
		/// </remarks>
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebImageViewer", "eventArgs", "Infragistics.Web.UI.ImageViewerEventArgs")]
		[LocalizedDescription("LD_CV_ImageItemInserted")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ImageItemInserted
		{
			get { return GetProperty(ImageItemInsertedID); }
			set { SetProperty(ImageItemInsertedID, (string)value); }
		}

		#endregion // Bindable Properties

		#region Base class overrides

		/// <summary>
		/// Returns whether this property/event should generate postback when it is hooked on the client.
		/// Auto - the flag either On or Off based on the object settings.
		/// On - generate an autopostback when this property/event is hooked on the client
		/// Off - do not generate post back when this property/event is hooked on the client
		/// </summary>
		/// <param name="indexOfClientEventName">Index of the property to check if it generates autopostback.</param>
		/// <returns></returns>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Selection is the only event whose postback depends on the server side. When the
			// owning viewer reports HasSelectedIndexChanged, hooking ImageSelected on the client
			// always posts back, whatever the base class would decide. The && short-circuits, so
			// Owner is only cast for the selection ID. The cast relies on Owner being the
			// WebImageViewer passed to the constructor.
			if (indexOfClientEventName == ImageSelectedId && ((WebImageViewer)Owner).HasSelectedIndexChanged)
			{
				return AutoPostBackFlag.On;
			}
			else
			{
				// Every other event, and ImageSelected when the viewer has no server-side
				// selection handling, keeps the base behaviour.
				return base.PostBackAction(indexOfClientEventName);
			}
		}

		#endregion //Base class overrides
    }

    /// <summary>
    /// Defines how the <see cref="WebImageViewer"/> binds to a data source.
    /// </summary>
    public class ImageViewerDataBindingManager : DataBindingManager
    {
        #region Members

        /// <summary>
        /// Set once in the constructor. Every override below reaches the viewer through this field.
        /// </summary>
        WebImageViewer _imageViewer;

        #endregion // Members

        #region Constructor

        /// <summary>
        /// Construct a new <see cref="ImageViewerDataBindingManager"/>
        /// </summary>
        /// <param name="control">The parent <see cref="WebControl"/> that posseses the binding manager.</param>
        public ImageViewerDataBindingManager(WebControl control)
            : base(control) {
            // The control is expected to be a WebImageViewer. With any other WebControl, "as"
            // leaves this field null, and each override below then throws NullReferenceException
            // on first use.
            _imageViewer = control as WebImageViewer;
        }

        #endregion // Constructor

        #region Base class overrides

        /// <summary>
        /// Creates a <see cref="IList"/> object that will hold instances of the <see cref="IDataObject"/> created via a call to <see cref="DataBindingManager.CreateWebObject"/>.
        /// </summary>
        /// <param name="parent">An InitializeAtLoad parent <see cref="IDataObject"/>.</param>
        /// <returns>An <see cref="ImageItemCollection"/> implementation.</returns>
        protected internal override IList CreateCollection(IDataObject parent) {
            // No new list is built: bound items go straight into the viewer's own Items
            // collection, and the parent argument is not used. Whatever that collection already
            // holds stays in it as far as this method is concerned.
            return _imageViewer.Items;
        }

        /// <summary>
        /// Creates an instance of the <see cref="IDataObject"/> (<see cref="ImageItem"/>) className to hold information about the data to be bound to it.
        /// </summary>
        /// <param name="collection">Target collection object (read ImageItemCollection).</param>
        /// <returns>An <see cref="ImageItem"/> object.</returns>
        protected internal override IDataObject CreateWebObject(IList collection) {
            // The collection passed in is expected to be the ImageItemCollection returned by
            // CreateCollection. For any other IList, "as" yields null and the Add below throws
            // NullReferenceException.
            ImageItemCollection itmCollection = collection as ImageItemCollection;
            // The viewer builds the item itself, so any item type it chooses to create is used for
            // bound rows as well.
            CollectionUIObject item = _imageViewer.CallCreateItem();
            // The item joins the collection here, before it is returned. The caller therefore gets
            // back an object that is already part of the viewer's list, and one item is added for
            // each call.
            itmCollection.Add(item as ImageItem);
            // The same instance that was added is returned. Data applied to it later is visible
            // through the viewer's Items collection without copying.
            return item;
        }

        /// <summary>
        /// Raise the ItemBound event on the <see cref="WebImageViewer"/> class.
        /// </summary>
        /// <param name="dataObject"></param>
        protected internal override void OnItemBound(IDataObject dataObject) {
            // The bound object is passed to the viewer's ItemBound event as an ImageItem. An
            // object of any other type reaches the handlers as a null item inside the event args.
            _imageViewer.CallOnItemBound(new ImageItemEventArgs(dataObject as ImageItem));
        }

        /// <summary>
        /// Returns the default bindings part of the component that is also part of a <see cref="DataBindingManager"/> implementation in the framework.
        /// </summary>
        /// <returns>An <see cref="ImageItemBinding"/> instance that is the root of the binding implementation.</returns>
        public override DataBinding GetDefaultBinding() {
            // The viewer's ImageItemBinding is the root binding, so field mappings set on that
            // property drive every item this manager creates.
            return _imageViewer.ImageItemBinding;
        }

        #endregion // Base class overrides
    }
}
