/*
 * Stores the names of client-side script handlers for a WebDropDown as string properties. Each
 * property is read and written through the base class's GetProperty and SetProperty under a fixed
 * integer ID. The IDs run from 3 to 32, and the constructor hands the matching list of 30 event
 * names to AddNames; each name's array position plus 3 equals its ID. The constructor also keeps
 * the owning WebDropDown, which PostBackAction reads to decide whether a client event triggers a
 * postback. Only ValueChanged and SelectionChanged can yield anything other than
 * AutoPostBackFlag.Off, and ValueChanged is forced on whenever the owner's AutoPostBack is true.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;
namespace Infragistics.Web.UI.ListControls
{
    #region DropDownClientEvents
    /// <summary>
    /// Contains properties of client-side events for <see cref="Infragistics.Web.UI.ListControls.WebDropDown" />
    /// </summary>
    public class DropDownClientEvents : ClientEventsBase
    {
        /// <summary>
        /// The event IDs start at 3 and rise by one, with no gaps, up to ItemRenderedID at 32. Each
        /// constant therefore equals the position of its name in _namesLocal plus 3; ItemMouseDown
        /// sits at position 0 and has ID 3.
        /// </summary>
        private const int ItemMouseDownID = 3;
        private const int ItemMouseOutID = 4;
        private const int ItemMouseOverID = 5;
        /// <summary>
        /// ValueChanging is the "before" event for the text field. PostBackAction never checks ID
        /// 6, so it always gets AutoPostBackFlag.Off there.
        /// </summary>
        private const int ValueChangingID = 6;
        /// <summary>
        /// This is one of the two IDs that PostBackAction compares its argument against. It is the
        /// only one that the owner's AutoPostBack switch can force on.
        /// </summary>
        private const int ValueChangedID = 7;
        private const int FocusID = 8;
        private const int BlurID = 9;
        private const int SelectionChangingID = 10;
        /// <summary>
        /// This is the second ID that PostBackAction maps to a per-event flag on the owner.
        /// SelectionChangingID, just above, is not mapped.
        /// </summary>
        private const int SelectionChangedID = 11;
        private const int DropDownClosingID = 12;
        private const int DropDownOpeningID = 13;
        private const int ItemsRequestedID = 14;
        /// <summary>
        /// AutoFilterStarted is numbered before AutoFilterStarting, and _namesLocal lists them in
        /// that same order, so the position-plus-3 match still holds for 15 and 16.
        /// </summary>
        private const int AutoFilterStartedID = 15;
        private const int AutoFilterStartingID = 16;
        private const int DropDownClosedID = 17;
        private const int DropDownOpenedID = 18;
        /// <summary>
        /// The input mouse IDs go Down, Out, Over (19, 20, 21), while the properties below are
        /// declared Down, Over, Out. Only the ID passed to GetProperty and SetProperty links a
        /// property to its name, not the order of declaration.
        /// </summary>
        private const int InputMouseDownID = 19;
        private const int InputMouseOutID = 20;
        private const int InputMouseOverID = 21;
        private const int InputKeyDownID = 22;
        private const int InputKeyUpID = 23;
        private const int ItemAddedID = 24;
        private const int ItemRemovedID = 25;
        private const int ItemInsertedID = 26;
        private const int ActivationChangingID = 27;
        private const int ActivationChangedID = 28;
        private const int DataBindingID = 29;
        private const int DataBoundID = 30;
        private const int ItemRenderingID = 31;
        private const int ItemRenderedID = 32;
        /// <summary>
        /// Counts the entries of _namesLocal: IDs 3 through 32 give 32 - 3 + 1 = 30 names.
        /// </summary>
        private const int NumberOfPropertiesLocal = 30;
        /// <summary>
        /// Names in ID order; position i belongs to ID i + 3. For example, ValueChanged at position
        /// 4 has ValueChangedID 7, and DataBound at position 27 has DataBoundID 30. Inserting,
        /// removing or reordering an entry without renumbering the constants would break the
        /// position-plus-3 match for every later name.
        /// </summary>
        private static string[] _namesLocal = new string[]{"ItemMouseDown", "ItemMouseOut", "ItemMouseOver", "ValueChanging", "ValueChanged", "Focus", "Blur", "SelectionChanging", "SelectionChanged", "DropDownClosing", "DropDownOpening", "ItemsRequested", "AutoFilterStarted", "AutoFilterStarting", "DropDownClosed", "DropDownOpened", "InputMouseDown", "InputMouseOut", "InputMouseOver", "InputKeyDown", "InputKeyUp", "ItemAdded", "ItemRemoved", "ItemInserted", "ActivationChanging", "ActivationChanged", "DataBinding", "DataBound", "ItemRendering", "ItemRendered"};

        

        /// <summary>
        /// The number of client events for WebDropDown.
        /// </summary>
        protected const int NumberOfProperties = 33; 
        

		#region Constructor
		/// <summary>
		/// Contructor initializes a new instance of the class.
		/// </summary>
		/// <param name="owner">The instance of <see cref="WebDropDown" /> control this object belongs to.</param>
		/// <param name="trackViewState">Indicates whether the view state should be kept.</param>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState)
            : base(owner, trackViewState)
		{ 
			// Appends the 30 local names through the base class. This is done in the constructor,
			// so the list is set before any event property can be read or written on the new
			// instance.
			AddNames( _namesLocal );
            // Assigned only after the base constructor has returned. PostBackAction reads
            // _dropDown directly, so it depends on this assignment having taken place.
            _dropDown = owner;
		}

		#endregion //Constructor

        #region Client Event Properties


        /// <summary>
        /// Fires when the item is mouse downed.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemMouseDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemMouseDown
        {
            get
            {
                // Reads slot 3. The stored string is the client script handler for item mouse
                // down, and DefaultValue("") marks an empty string as the designer default.
                return GetProperty( ItemMouseDownID );
            }
            set
            {
                // Writes under ItemMouseDownID, the same key the getter reads.
                SetProperty( ItemMouseDownID, value );
            }
        }

        /// <summary>
        /// Fires when the mouse moves outside an item.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemMouseOut")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemMouseOut
        {
            get
            {
                // Reads ID 4, position 1 in _namesLocal.
                return GetProperty( ItemMouseOutID );
            }
            set
            {
                // Writes under the same ID 4 that the getter uses.
                SetProperty( ItemMouseOutID, value );
            }
        }

        /// <summary>
        /// Fires when the mouse moves over an item.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemMouseOver")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemMouseOver
        {
            get
            {
                // Reads ID 5, position 2 in _namesLocal, the last of the three item mouse events.
                return GetProperty( ItemMouseOverID );
            }
            set
            {
                // Writes ID 5; PostBackAction does not check this ID, so setting a handler here
                // never enables a postback.
                SetProperty( ItemMouseOverID, value );
            }
        }

        /// <summary>
        /// Fires when the text in the text field is changed.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [LocalizedDescription("LD_DD_CE_ValueChanging")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueChanging
        {
            get
            {
                // Reads ID 6. The ClientSideEventArguments attribute gives this event
                // DropDownEditEventArgs rather than the DropDownControlEventArgs that most events
                // here use.
                return GetProperty( ValueChangingID );
            }
            set
            {
                // Writes ID 6, which PostBackAction leaves at Off.
                SetProperty( ValueChangingID, value );
            }
        }

        /// <summary>
        /// Fires after the text in the text field changes.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [LocalizedDescription("LD_DD_CE_ValueChanged")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValueChanged
        {
            get
            {
                // Reads ID 7, position 4 in _namesLocal.
                return GetProperty( ValueChangedID );
            }
            set
            {
                // Stores the handler for ID 7, the event whose postback the owner can turn on
                // either through AutoPostBack or through AutoPostBackFlags.ValueChanged.
                SetProperty( ValueChangedID, value );
            }
        }

        /// <summary>
        /// Fires when the WebDropDown gains focus.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_Focus")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Focus
        {
            get
            {
                // Reads ID 8, position 5 in _namesLocal.
                return GetProperty( FocusID );
            }
            set
            {
                // Writes ID 8.
                SetProperty( FocusID, value );
            }
        }

        /// <summary>
        /// Fires when the WebDropDown loses focus.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_Blur")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Blur
        {
            get
            {
                // Reads ID 9, position 6 in _namesLocal.
                return GetProperty( BlurID );
            }
            set
            {
                // Writes ID 9, the last ID before the selection pair.
                SetProperty( BlurID, value );
            }
        }

		/// <summary>
        /// Fires when key is pressed inside the text field.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_InputKeyDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string InputKeyDown
		{
			get
			{
				// Declared here after Focus and Blur, but reads ID 22, which lies between
				// InputMouseOver (21) and InputKeyUp (23) in _namesLocal.
				return GetProperty( InputKeyDownID );
			}
			set
			{
				// Writes ID 22, position 19 in _namesLocal.
				SetProperty( InputKeyDownID, value );
			}
		}

		/// <summary>
        /// Fires when key is released inside the text field.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_InputKeyUp")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string InputKeyUp
		{
			get
			{
				// Reads ID 23, the last of the input-field events at position 20.
				return GetProperty( InputKeyUpID );
			}
			set
			{
				// Writes ID 23.
				SetProperty( InputKeyUpID, value );
			}
		}

		/// <summary>
		/// Fires before item selection changes
		/// When return false or set cancel property to true the selection is canceled
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
        [LocalizedDescription("LD_DD_CE_SelectionChanging")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string SelectionChanging
		{
			get
			{
				// Reads ID 10. This accessor only returns the stored string; it does not itself
				// cancel anything, and PostBackAction gives ID 10 Off.
				return GetProperty( SelectionChangingID );
			}
			set
			{
				// Writes ID 10, position 7 in _namesLocal.
				SetProperty( SelectionChangingID, value );
			}
		}

		/// <summary>
		/// Fires after item selection changed
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs")]
        [LocalizedDescription("LD_DD_CE_SelectionChanged")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string SelectionChanged
		{
			get
			{
				// Reads ID 11, position 8 in _namesLocal.
				return GetProperty( SelectionChangedID );
			}
			set
			{
				// Stores the handler for ID 11, whose postback PostBackAction takes from
				// AutoPostBackFlags.SelectionChanged alone.
				SetProperty( SelectionChangedID, value );
			}
		}

		/// <summary>
        /// Fires before the WebDropDown control is closed.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [LocalizedDescription("LD_DD_CE_DropDownClosing")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownClosing
		{
			get
			{
				// Reads ID 12. The closing and opening pair (12, 13) sits apart from the closed
				// and opened pair (17, 18) in the ID list.
				return GetProperty( DropDownClosingID );
			}
			set
			{
				// Writes ID 12; the declared argument type is DropDownContainerEventArgs, shared
				// by all four open and close events.
				SetProperty( DropDownClosingID, value );
			}
		}

		/// <summary>
        /// Fires before the WebDropDown control is opened.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [LocalizedDescription("LD_DD_CE_DropDownOpening")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownOpening
		{
			get
			{
				// Reads ID 13, position 10 in _namesLocal.
				return GetProperty( DropDownOpeningID );
			}
			set
			{
				// Writes ID 13.
				SetProperty( DropDownOpeningID, value );
			}
		}

		/// <summary>
        /// Fires when the WebDropDown control is closed.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [LocalizedDescription("LD_DD_CE_DropDownClosed")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownClosed
		{
			get
			{
				// Reads ID 17, position 14, even though this property is declared right after
				// DropDownOpening.
				return GetProperty( DropDownClosedID );
			}
			set
			{
				// Writes ID 17.
				SetProperty( DropDownClosedID, value );
			}
		}

		/// <summary>
        /// Fires when the WebDropDown control is opened.
		/// </summary>
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs")]
        [LocalizedDescription("LD_DD_CE_DropDownOpened")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DropDownOpened
		{
			get
			{
				// Reads ID 18, position 15 in _namesLocal.
				return GetProperty( DropDownOpenedID );
			}
			set
			{
				// Writes ID 18.
				SetProperty( DropDownOpenedID, value );
			}
		}

		/// <summary>
        /// Fires when the WebDropDown control requests new items for its drop-down container.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemsRequested")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemsRequested
		{
			get
			{
				// Reads ID 14, which sits between DropDownOpening (13) and AutoFilterStarted (15)
				// in _namesLocal.
				return GetProperty( ItemsRequestedID );
			}
			set
			{
				// Writes ID 14.
				SetProperty( ItemsRequestedID, value );
			}
		}

        /// <summary>
        /// Fires when the AutoFilter feature is started.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string AutoFilterStarted
        {
            get
            {
                // Reads ID 15, position 12 in _namesLocal.
                return GetProperty( AutoFilterStartedID );
            }
            set
            {
                // Writes ID 15; like the other AutoFilter event, it declares DropDownEditEventArgs
                // as its argument type.
                SetProperty( AutoFilterStartedID, value );
            }
        }
        /// <summary>
        /// Fires when the AutoFilter feature is starting.
        /// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs")]
        [LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string AutoFilterStarting
        {
            get
            {
                // Reads ID 16, which follows AutoFilterStarted in both the constants and
                // _namesLocal.
                return GetProperty( AutoFilterStartingID );
            }
            set
            {
                // Writes ID 16.
                SetProperty( AutoFilterStartingID, value );
            }
        }
		/// <summary>
        /// Fires when input is mouse downed.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_InputMouseDown")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string InputMouseDown
		{
			get
			{
				// Reads ID 19, the first of the input mouse IDs, at position 16.
				return GetProperty( InputMouseDownID );
			}
			set
			{
				// Writes ID 19.
				SetProperty( InputMouseDownID, value );
			}
		}

		/// <summary>
        /// Fires when the mouse moves over the input.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_InputMouseOver")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string InputMouseOver
		{
			get
			{
				// Reads ID 21, the last of the three input mouse IDs, although this property is
				// declared before InputMouseOut (ID 20).
				return GetProperty( InputMouseOverID );
			}
			set
			{
				// Writes ID 21, position 18 in _namesLocal.
				SetProperty( InputMouseOverID, value );
			}
		}

		/// <summary>
        /// Fires when the mouse moves outside the input.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_InputMouseOut")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string InputMouseOut
		{
			get
			{
				// Reads ID 20, position 17 in _namesLocal.
				return GetProperty( InputMouseOutID );
			}
			set
			{
				// Writes ID 20.
				SetProperty( InputMouseOutID, value );
			}
		}

		/// <summary>
		/// Fires after an item is added.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemAdded")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemAdded
		{
			get
			{
				// Reads ID 24, the first of the three item-collection events at position 21.
				return GetProperty( ItemAddedID );
			}
			set
			{
				// Writes ID 24.
				SetProperty( ItemAddedID, value );
			}
		}

		/// <summary>
		/// Fires after an item is removed.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemRemoved")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemRemoved
		{
			get
			{
				// Reads ID 25, position 22 in _namesLocal.
				return GetProperty( ItemRemovedID );
			}
			set
			{
				// Writes ID 25.
				SetProperty( ItemRemovedID, value );
			}
		}

		/// <summary>
		/// Fires after an item is inserted.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemInserted")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemInserted
		{
			get
			{
				// Reads ID 26, position 23 in _namesLocal.
				return GetProperty( ItemInsertedID );
			}
			set
			{
				// Writes ID 26.
				SetProperty( ItemInsertedID, value );
			}
		}

		/// <summary>
		/// Fires when active item is going to change
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
        [LocalizedDescription("LD_DD_CE_ActivationChanging")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ActivationChanging
		{
			get
			{
				// Reads ID 27; the declared argument type is DropDownActivationEventArgs, shared
				// only with ActivationChanged.
				return GetProperty( ActivationChangingID );
			}
			set
			{
				// Writes ID 27, position 24 in _namesLocal.
				SetProperty( ActivationChangingID, value );
			}
		}

		/// <summary>
        /// Fires after active item changed.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs")]
        [LocalizedDescription("LD_DD_CE_ActivationChanged")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ActivationChanged
		{
			get
			{
				// Reads ID 28, position 25 in _namesLocal.
				return GetProperty( ActivationChangedID );
			}
			set
			{
				// Writes ID 28.
				SetProperty( ActivationChangedID, value );
			}
		}

		/// <summary>
        /// Fires when the WebDropDown is binding to its data source.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_DataBinding")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBinding
		{
			get
			{
				// Reads ID 29, position 26 in _namesLocal.
				return GetProperty( DataBindingID );
			}
			set
			{
				// Writes ID 29.
				SetProperty( DataBindingID, value );
			}
		}

		/// <summary>
        /// Fires when the WebDropDown is bound to its data source.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_DataBound")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string DataBound
		{
			get
			{
				// Reads ID 30, position 27 in _namesLocal.
				return GetProperty( DataBoundID );
			}
			set
			{
				// Writes ID 30.
				SetProperty( DataBoundID, value );
			}
		}

		/// <summary>
        /// Fires when item is binding to its data.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemRendering")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemRendering
		{
			get
			{
				// Reads ID 31, position 28 in _namesLocal.
				return GetProperty( ItemRenderingID );
			}
			set
			{
				// Writes ID 31.
				SetProperty( ItemRenderingID, value );
			}
		}

		/// <summary>
        /// Fires when item has been bound to its data.
		/// </summary>
        [DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs")]
        [LocalizedDescription("LD_DD_CE_ItemRendered")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.1, Version=14.1.20141.2283, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ItemRendered
		{
			get
			{
				// Reads the highest ID, 32, which belongs to the last name in _namesLocal at
				// position 29.
				return GetProperty( ItemRenderedID );
			}
			set
			{
				// Writes ID 32; any event added after this one would need ID 33 and a matching
				// name appended to _namesLocal.
				SetProperty( ItemRenderedID, value );
			}
		}
		#endregion //Client Event Properties

        #region Base Overrides
        /// <summary>
        /// This is the owner passed to the constructor. Only PostBackAction reads it, for
        /// AutoPostBack and AutoPostBackFlags.
        /// </summary>
        WebDropDown _dropDown;
        /// <summary>
        /// Implement to indicate which postbacks for changes in the configured properties are supported.
        /// </summary>
        /// <param name="indexOfClientEventName">
        ///     The index of a client-side event name in the array of supported events from GetClientEventNames.
        /// </param>
        /// <returns>
        ///     A PostBackFlag value. The base class implementation always returns PostBackFlag.Off, indicating that
        ///     postbacks are not supported for any client-side events.
        ///     Derived classes should return one of the other PostBackFlag values for particular client events which
        ///     support postbacks, indicating what kind of postback is supported.
        /// </returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The argument is compared against the ID constants, so callers pass the event ID.
            // AutoPostBack true overrides the per-event flag for ValueChanged only: with
            // AutoPostBack true and AutoPostBackFlags.ValueChanged set to Off, ID 7 still returns
            // On.
            if ((this._dropDown.AutoPostBack == true) && (indexOfClientEventName == ValueChangedID))
            {
                return AutoPostBackFlag.On;
            }

            // For ID 7, this is reached only when AutoPostBack is false, so the per-event flag
            // decides.
            if (indexOfClientEventName == ValueChangedID)
            {
                return _dropDown.AutoPostBackFlags.ValueChanged;
            }
            else if( indexOfClientEventName == SelectionChangedID )
            {
                // AutoPostBack has no effect on ID 11; AutoPostBackFlags.SelectionChanged is
                // returned whatever AutoPostBack holds.
                return _dropDown.AutoPostBackFlags.SelectionChanged;
            }

            // Every other ID gets Off, including ValueChanging (6), SelectionChanging (10) and any
            // value outside 3 to 32.
            return AutoPostBackFlag.Off;
        }

        #endregion //Base Overrides

   }
    #endregion //DropDownClientEvents
}
