using System.Web;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;
using System.Drawing.Design;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Set of client-side events which can be set for the dropdown. The user is given the opporutnity to provide custom JavaScript to be executed when an event occurs.
	/// </summary>
	public class DropDownClientEvents : ClientEventsBase
	{
		/// <summary>
		/// These IDs run without gaps from 3 to 32, thirty values that match
		/// NumberOfPropertiesLocal and the thirty entries in _namesLocal. Each ID pairs with the
		/// name at position ID minus 3, so ItemMouseDown is 3 and ItemRendered is 32. Adding,
		/// removing or reordering an ID means updating the name array and the count the same way.
		/// </summary>
		private const int ItemMouseDownID = 3;
		private const int ItemMouseOutID = 4;
		private const int ItemMouseOverID = 5;
		/// <summary>
		/// ValueChanging and ValueChanged must stay next to each other in this order, because the
		/// name array lists them that way and PostBackAction compares against ValueChangedID.
		/// </summary>
		private const int ValueChangingID = 6;
		private const int ValueChangedID = 7;
		private const int FocusID = 8;
		private const int BlurID = 9;
		private const int SelectionChangingID = 10;		
		private const int SelectionChangedID = 11;
		private const int DropDownClosingID = 12;
		private const int DropDownOpeningID = 13;			
		private const int ItemsRequestedID = 14;
		/// <summary>
		/// AutoFilterStarted has the lower ID even though it fires after AutoFilterStarting. The
		/// name array uses the same order, so the two must be swapped together or not at all.
		/// </summary>
		private const int AutoFilterStartedID = 15;
		private const int AutoFilterStartingID = 16;
		private const int DropDownClosedID = 17;
		private const int DropDownOpenedID = 18;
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

		/// <summary>
		/// The blank line above does not break the numbering: DataBinding continues at 29, right
		/// after ActivationChanged at 28.
		/// </summary>
		private const int DataBindingID = 29;
		private const int DataBoundID = 30;
		private const int ItemRenderingID = 31;
		private const int ItemRenderedID = 32;

		/// <summary>
		/// This must equal the number of local IDs and the length of _namesLocal, which is 30 for
		/// IDs 3 through 32. NumberOfProperties below adds it to the base class count.
		/// </summary>
		private const int NumberOfPropertiesLocal = 30;
		
		/// <summary>
		/// The total number of properties for the class, added to its base class.
		/// </summary>
		protected new const int NumberOfProperties = ClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;

		/// <summary>
		/// The order here is the order of the IDs above. Each name is registered at the position
		/// matching its ID, so a name that is out of place would bind script to the wrong event.
		/// </summary>
		private static string[] _namesLocal = 
			{ "ItemMouseDown"
				, "ItemMouseOut"
				, "ItemMouseOver"
				, "ValueChanging"
				, "ValueChanged"
				, "Focus"
				, "Blur"
				, "SelectionChanging"
				, "SelectionChanged"
				, "DropDownClosing"
				, "DropDownOpening"
				, "ItemsRequested"
				, "AutoFilterStarted"
				, "AutoFilterStarting"
				, "DropDownClosed"
				, "DropDownOpened"
				, "InputMouseDown"
				, "InputMouseOut"
				, "InputMouseOver"
				, "InputKeyDown"
				, "InputKeyUp"						
				, "ItemAdded"	
				, "ItemRemoved"
				, "ItemInserted"
				, "ActivationChanging"
				, "ActivationChanged"
				, "DataBinding"
				, "DataBound"
				, "ItemRendering"	
				, "ItemRendered"
				
			};

		/// <summary>
		/// This holds the owner passed to the constructor, and PostBackAction reads its
		/// AutoPostBack settings. It stays null only if a null owner is passed in.
		/// </summary>
		private WebDropDown _dropDown = null;

		/// <summary>
		/// Pass trackViewState through to the base class, which keeps the script values.
		/// </summary>
		protected internal DropDownClientEvents(WebDropDown owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The local names are added after the base class has set up its own names, so they
			// take the positions that follow it. This is why the local IDs do not start at zero.
			this.AddNames(_namesLocal);
			// Keep a typed reference so PostBackAction can reach AutoPostBack and
			// AutoPostBackFlags without casting again.
			this._dropDown = owner as WebDropDown;
		}

		/// <summary>
		/// Client-side event that fires before the user mouses down on a dropdown item. 
		/// </summary>		
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onMouseDown(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_ItemMouseDown")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]    
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ItemMouseDown
		{
			get
			{
				// An unset event returns whatever the base class stores for it. DefaultValue("")
				// tells the designer to treat an empty string as unset.
				return GetProperty( ItemMouseDownID );
			}
			set
			{
                // The value is stored under this event's ID. Every accessor below follows the same
                // pattern with its own ID, so copying an accessor needs the ID changed as well.
                SetProperty(ItemMouseDownID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires before the user mouses out of the dropdown item.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onMouseOut(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_ItemMouseOut")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ItemMouseOut
		{
			get
			{
				return GetProperty( ItemMouseOutID );
			}
			set
			{
                SetProperty(ItemMouseOutID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires before the user mouses over the dropdown item.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onMouseOver(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_ItemMouseOver")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ItemMouseOver
		{
			get
			{
				return GetProperty( ItemMouseOverID );
			}
			set
			{
                SetProperty(ItemMouseOverID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires after the the user interacts with the dropdown and the value of the dropdown is about to change.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onValueChanging(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownEditEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_ValueChanging")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ValueChanging
		{
			get
			{
				return GetProperty( ValueChangingID );
			}
			set
			{
                SetProperty(ValueChangingID, value);
			}
		}

        /// <summary>
        /// Client-side event that fires after the the user interacts with the dropdown and the value of the dropdown changes.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onValueChanged(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownEditEventArgs. </para>
        [LocalizedDescription("LD_DD_CE_ValueChanged")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))] 
        public string ValueChanged
        {
            get
            {
                // ValueChangedID is also the ID that PostBackAction checks to decide on a postback
                // when the value changes.
                return GetProperty(ValueChangedID);
            }
            set
            {
                SetProperty(ValueChangedID, value);
            }
        }

		/// <summary>
		/// Client-side event that fires after the the browser focuses on the dropdown.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onFocus(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_Focus")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string Focus
		{
			get
			{
				return GetProperty( FocusID );
			}
			set
			{
                SetProperty(FocusID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires after the the browser blurs out of the dropdown.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onBlur(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_Blur")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string Blur
		{
			get
			{
				return GetProperty( BlurID );
			}
			set
			{
                SetProperty(BlurID, value);
			}
		}

        /// <summary>
        /// Client-side event that is fired when there is a key down event in the input field of the dropdown.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onInputKeyDown(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs. </para>
        [LocalizedDescription("LD_DD_CE_InputKeyDown")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string InputKeyDown
        {
            get
            {
                return GetProperty(InputKeyDownID);
            }
            set
            {
                SetProperty(InputKeyDownID, value);
            }
        }

        /// <summary>
        /// Client-side event that is fired when there is a key up event in the input field of the dropdown.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onInputKeyUp(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs. </para>
        [LocalizedDescription("LD_DD_CE_InputKeyUp")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string InputKeyUp
        {
            get
            {
                return GetProperty(InputKeyUpID);
            }
            set
            {
                SetProperty(InputKeyUpID, value);
            }
        }
        
		/// <summary>
		/// Client-side event that fires before the selectoin in the dropdown list changes.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onSelectionChanging(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownSelectionEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_SelectionChanging")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string SelectionChanging
		{
			get
			{
				return GetProperty( SelectionChangingID );
			}
			set
			{
                SetProperty(SelectionChangingID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires after the selection in the dropdown list changes.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onSelectionChanged(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownSelectionEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_SelectionChanged")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownSelectionEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string SelectionChanged
		{
			get
			{
				// SelectionChangedID is the ID that PostBackAction checks to decide on a postback
				// when the selection changes.
				return GetProperty( SelectionChangedID );
			}
			set
			{
                SetProperty(SelectionChangedID, value);
			}
		}


		/// <summary>
		/// Client-side event that fires before the dropdown is closed.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onDropDownClosing(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownContainerEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_DropDownClosing")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string DropDownClosing
		{
			get
			{
				return GetProperty( DropDownClosingID );
			}
			set
			{
                SetProperty(DropDownClosingID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires before the dropdown is opened.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onDropDownOpening(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownContainerEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_DropDownOpening")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
      
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string DropDownOpening
		{
			get
			{
				return GetProperty( DropDownOpeningID );
			}
			set
			{
                SetProperty(DropDownOpeningID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires after the dropdown has been closed.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onDropDownClosed(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownContainerEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_DropDownClosed")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string DropDownClosed
		{
			get
			{
				return GetProperty( DropDownClosedID );
			}
			set
			{
                SetProperty(DropDownClosedID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires after the dropdown has been opened.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onDropDownOpened(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownContainerEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_DropDownOpened")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownContainerEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string DropDownOpened
		{
			get
			{
				return GetProperty( DropDownOpenedID );
			}
			set
			{
                SetProperty(DropDownOpenedID, value);
			}
		}

		/// <summary>
		/// Client-side function that fires when a request to load additional items is made.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onItemsRequested(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs.
		/// </para>
		[LocalizedDescription("LD_DD_CE_ItemsRequested")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ItemsRequested
		{
			get
			{
				return GetProperty( ItemsRequestedID );
			}
			set
			{
                SetProperty(ItemsRequestedID, value);
			}
		}

        /// <summary>
        /// Client-side event that fires after the AutoFilter behavior has been started
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onAutoFilterStarted(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownEditEventArgs.     
        /// </para>
		[LocalizedDescription("LD_DD_CE_AutoFilterStarted")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string AutoFilterStarted
		{
			get
			{
				return GetProperty( AutoFilterStartedID );
			}
			set
			{
                SetProperty(AutoFilterStartedID, value);
			}
		}

		/// <summary>
		/// Client-side event that fires before the AutoFilter behavior is started.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onAutoFilterStarting(sender, eventArgs) {}</b>,         
        /// where the eventArgs argument is of type DropDownEditEventArgs.     
        /// </para>
		[LocalizedDescription("LD_DD_CE_AutoFilterStarting")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownEditEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string AutoFilterStarting
		{
			get
			{
				return GetProperty( AutoFilterStartingID );
			}
			set
			{
                SetProperty(AutoFilterStartingID, value);
			}
		}

        /// <summary>
        /// Client-side event that fires before the user mouses down on the input component of the dropdown item. 
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onInputMouseDown(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs. </para>
        [LocalizedDescription("LD_DD_CE_InputMouseDown")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]    
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))] 
        public string InputMouseDown
        {
            get
            {
                return GetProperty(InputMouseDownID);
            }
            set
            {
                SetProperty(InputMouseDownID, value);
            }
        }

        /// <summary>
        /// Client-side event that fires before the user mouses over the input component of the dropdown.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onInputMouseOver(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs. </para>
        [LocalizedDescription("LD_DD_CE_InputMouseOver")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string InputMouseOver
        {
            get
            {
                return GetProperty(InputMouseOverID);
            }
            set
            {
                SetProperty(InputMouseOverID, value);
            }
        }

        /// <summary>
        /// Client-side event that fires before the user mouses out of the input component of the dropdown item.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onInputMouseOut(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs. </para>
        [LocalizedDescription("LD_DD_CE_InputMouseOut")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))] 
        public string InputMouseOut
        {
            get
            {
                return GetProperty(InputMouseOutID);
            }
            set
            {
                SetProperty(InputMouseOutID, value);
            }
        }

        /// <summary>
        /// Client-side function that fires when a the ItemAdded event is occurs.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onItemAdded(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs.
        /// </para>
        [LocalizedDescription("LD_DD_CE_ItemAdded")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string ItemAdded
        {
            get
            {
                return GetProperty(ItemAddedID);
            }
            set
            {
                SetProperty(ItemAddedID, value);
            }
        }

        /// <summary>
        /// Client-side function that fires when a the ItemRemoved event is occurs.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onItemRemoved(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs.
        /// </para>
        [LocalizedDescription("LD_DD_CE_ItemRemoved")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string ItemRemoved
        {
            get
            {
                return GetProperty(ItemRemovedID);
            }
            set
            {
                SetProperty(ItemRemovedID, value);
            }
        }

        /// <summary>
        /// Client-side function that fires when a the ItemInserted event is occurs.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onItemInserted(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownControlEventArgs.
        /// </para>
        [LocalizedDescription("LD_DD_CE_ItemInserted")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string ItemInserted
        {
            get
            {
                return GetProperty(ItemInsertedID);
            }
            set
            {
                SetProperty(ItemInsertedID, value);
            }
        }


        /// <summary>
        /// Client-side function that fires when a the ActivationChanging event is occurs.
        /// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
        /// <para class="body">
        /// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onActivationChanging(sender, eventArgs) {}</b>,
        /// where the eventArgs argument is of type DropDownActivationEventArgs.
        /// </para>
        [LocalizedDescription("LD_DD_CE_ActivationChanging")]
        [DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
        public string ActivationChanging
        {
            get
            {
                return GetProperty(ActivationChangingID);
            }
            set
            {
                SetProperty(ActivationChangingID, value);
            }
        }

		/// <summary>
		/// Client-side function that fires when a the ActivationChanged event is occurs.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onActivationChanged(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownActivationEventArgs.
		/// </para>
		[LocalizedDescription("LD_DD_CE_ActivationChanged")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownActivationEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ActivationChanged
		{
			get
			{
				return GetProperty( ActivationChangedID );
			}
			set
			{
                SetProperty(ActivationChangedID, value);
			}
		}

		/// <summary>
		/// Fires before binding the DropDown to the data source.
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onDataBinding(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs.
		/// </para>
		[LocalizedDescription("LD_DD_CE_DataBinding")]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string DataBinding
		{
			get
			{
				return GetProperty( DataBindingID );
			}
			set
			{
                SetProperty(DataBindingID, value);
			}
		}




		/// <summary>
		///	<para class="body">Fires after the DropDown has been bound to the data source.
		///	</para>
		/// </summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onDataBound(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs. </para>
		[LocalizedDescription("LD_DD_CE_DataBound")]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string DataBound
		{
			get
			{
				return GetProperty( DataBoundID );
			}
			set
			{
                SetProperty(DataBoundID, value);
			}
		}




		/// <summary>
		///	<para class="body">Fires before the DropDown calls virtual CreateItem for each of the visible items needed on each round trip to display the dropdown data.
		/// </para>
		///</summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onItemRendering(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs.
		/// </para>
		[LocalizedDescription("LD_DD_CE_ItemRendering")]
		[DefaultValue("")]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ItemRendering
		{
			get
			{
				return GetProperty( ItemRenderingID );
			}
			set
			{
                SetProperty(ItemRenderingID, value);
			}
		}



		/// <summary>
		///	<para class="body">Fires after the DropDown calls virtual CreateItem for each of the visible items needed on each round trip to display the dropdown data.
		/// </para>
		///</summary>        
        /// <Expected>JavaScript function name, code, or an inline function.</Expected>   
		/// <para class="body">
		/// Javascript function name, code snippet, or an inline function (ie: function(sender, eventArgs) {}). Any value in this proeprty will be added as an event handler for the drop down, so it must conform to the format: <b>function onItemRendered(sender, eventArgs) {}</b>,
		/// where the eventArgs argument is of type DropDownControlEventArgs.
		/// </para>
		[LocalizedDescription("LD_DD_CE_ItemRendered")]
		[DefaultValue("")]
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDropDown", "eventArgs", "Infragistics.Web.UI.DropDownControlEventArgs" })]
        [SwitchToDesignView(true)]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.Web_Design, typeof(UITypeEditor))]
		public string ItemRendered
		{
			get
			{
				return GetProperty( ItemRenderedID );
			}
			set
			{
                SetProperty(ItemRenderedID, value);
			}
		}

		///<summary>Determines if the client-side event should be triggered on the client and cause autopostback to occur.</summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// if autopostback is enabled, a value change always causes an autopostback
			if ( this._dropDown.AutoPostBack && indexOfClientEventName == ValueChangedID ) 
				return AutoPostBackFlag.On;

			// handle valuechanged
			if (indexOfClientEventName == ValueChangedID)
				return this._dropDown.AutoPostBackFlags.ValueChanged;

			// now check the autopostback of the selection change
			if ( indexOfClientEventName == SelectionChangedID)
				return this._dropDown.AutoPostBackFlags.SelectionChanged;

			// Only ValueChanged and SelectionChanged can post back to the server. Every other
			// event, including the "Changing" events before a change, always runs on the client
			// only.
			return AutoPostBackFlag.Off;
		}

	}
}
