using System;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents the client side events for the WebSlider 
	/// </summary>
	public class SliderClientEvents : ClientEventsBase
	{
		#region Constants and Fields

		
		/// <summary>
		/// Slot IDs are contiguous from 3 to 23 and follow the order of _namesLocal.
		/// NumberOfProperties is 24, one more than the highest ID, and NumberOfPropertiesLocal is
		/// 21, the count of local names. Together these leave indexes 0 to 2 to the base class. A
		/// new event must take ID 24, have its name appended to the end of _namesLocal, and both
		/// counts must be raised by one.
		/// </summary>
		private const int ButtonMouseDownID = 3;


		private const int ButtonMouseOutID = 4;


		private const int ButtonMouseOverID = 5;



		private const int ThumbMouseDownID = 6;


		private const int ThumbMouseOutID = 7;


		private const int ThumbMouseOverID = 8;


		/// <summary>
		/// ValueChanging and ValueChanged are separate slots. Only ValueChanged (10) is checked by
		/// PostBackAction.
		/// </summary>
		private const int ValueChangingID = 9;


		private const int ValueChangedID = 10;


		private const int TrackMouseDownID = 11;


		private const int TrackDoubleClickID = 12;


		private const int MarginMouseDownID = 13;


		private const int MarginDoubleClickID = 14;


		private const int TickmarkMouseDownID = 15;


		private const int TickmarkDoubleClickID = 16;


		private const int TickmarkLabelMouseDownID = 17;


		private const int TickmarkLabelDoubleClickID = 18;

		/// <summary>
		/// Focus, Blur and KeyDown keep IDs 19 to 21 even though their property regions appear in a
		/// different order below. Only the ID values and the name order matter, not where the
		/// properties are declared.
		/// </summary>
		private const int FocusID = 19;

		private const int BlurID = 20;

		private const int KeyDownID = 21;

		private const int FormatValueLabelID = 22;

		private const int LoadedID = 23;

	
		// number of properties
		private const int NumberOfPropertiesLocal = 21;


		// names of properties
		private static string[] _namesLocal = new string[] 
		{

			"ButtonMouseDown",
        "ButtonMouseOut",
        "ButtonMouseOver",


			"ThumbMouseDown",
        "ThumbMouseOut",
        "ThumbMouseOver",

			"ValueChanging",
			"ValueChanged",
			"TrackMouseDown",
			"TrackDoubleClick",
			"MarginMouseDown",
			"MarginDoubleClick",
			"TickmarkMouseDown",
			"TickmarkDoubleClick",
			"TickmarkLabelMouseDown",
			"TickmarkLabelDoubleClick",
			"Focus",
			"Blur",
			"KeyDown",
			"FormatValueLabel",
			"Loaded"
		};

		// number of properties
		protected new const int NumberOfProperties = 24;

		#endregion Constants and Fields

		#region Constructor

		/// <summary>
		/// The owner is typed as WebSlider here, so the cast in PostBackAction always succeeds for
		/// instances built through this constructor.
		/// </summary>
		protected internal SliderClientEvents(WebSlider owner, bool trackViewState) : base(owner, trackViewState)
		{
			// _namesLocal is registered in array order, so its position n must match the slot ID n
			// + 3 (ButtonMouseDown is 3, Loaded is 23). Inserting, removing or reordering a name
			// without renumbering the ID constants makes every later property read and write the
			// wrong event's script.
			this.AddNames(_namesLocal);
		}

		#endregion //Constructor

		#region Base class overrides
		/// <summary>
		/// Only ValueChanged can cause an automatic postback; all other client events always return
		/// Off. The flag is read from the owning slider on each call, so changing
		/// AutoPostBackFlags.ValueChanged takes effect without touching this collection.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// This compares against the slot ID, not a position in _namesLocal. It relies on the
			// index passed in using the same numbering as GetProperty and SetProperty.
			if (indexOfClientEventName == ValueChangedID)
				return ((WebSlider)this.Owner).AutoPostBackFlags.ValueChanged;
			else
				return AutoPostBackFlag.Off;
		}

		#endregion //Base class overrides

		#region Properties
		#region Public Properties

		#region ButtonMouseDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when ButtonMouseDown event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In Internet Explorer 6 and 7, when the user holds down the mouse button over a button object, the code in the ButtonMouseDown event handler executes repeatedly in rapid succession.
		/// </p>
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ButtonMouseDown
		{
			// An unset event returns whatever the base GetProperty yields for an empty slot.
			// DefaultValue("") tells the designer that empty means no handler, so an empty script
			// is not persisted to markup.
			get
			{ 

					return this.GetProperty(ButtonMouseDownID);

			}
			set
			{ 

					// The value is stored under slot 3 through the base class. Whether it survives
					// postbacks depends on the trackViewState flag passed to the constructor.
					this.SetProperty(ButtonMouseDownID, value);

			}
		}

		#endregion

		#region ButtonMouseOut

		/// <summary>
		/// Gets or sets the client-side script that is executed when ButtonMouseOut event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In Internet Explorer 6 and 7, when the user holds down the mouse button over a button object, the code in the ButtonMouseOut event handler executes repeatedly in rapid succession.
		/// </p>
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ButtonMouseOut
		{
			get
			{ 

					return this.GetProperty(ButtonMouseOutID);

			}
			set
			{ 

					this.SetProperty(ButtonMouseOutID, value);

			}
		}

		#endregion

		#region ButtonMouseOver

		/// <summary>
		/// Gets or sets the client-side script that is executed when ButtonMouseOver event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In Internet Explorer 6 and 7, when the user holds down the mouse button over a button object, the code in the ButtonMouseOver event handler executes repeatedly in rapid succession.
		/// </p>
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ButtonMouseOver
		{
			get
			{ 

					return this.GetProperty(ButtonMouseOverID);

			}
			set
			{ 

					this.SetProperty(ButtonMouseOverID, value);
	
			}
		}

		#endregion

		#region ThumbMouseDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when ThumbMouseDown event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In Internet Explorer 6 and 7, when the user holds down the mouse button over a thumb object, the code in the ThumbMouseDown event handler executes repeatedly in rapid succession.
		/// </p>
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ThumbMouseDown
		{
			get
			{ 

					return this.GetProperty(ThumbMouseDownID);

			}
			set
			{ 

					this.SetProperty(ThumbMouseDownID, value);

			}
		}

		#endregion

		#region ThumbMouseOut

		/// <summary>
		/// Gets or sets the client-side script that is executed when ThumbMouseOut event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In Internet Explorer 6 and 7, when the user holds down the mouse button over a thumb object, the code in the ThumbMouseOut event handler executes repeatedly in rapid succession.
		/// </p>
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ThumbMouseOut
		{
			get
			{ 

					return this.GetProperty(ThumbMouseOutID);

			}
			set
			{ 

					this.SetProperty(ThumbMouseOutID, value);

			}
		}

		#endregion

		#region ThumbMouseOver

		/// <summary>
		/// Gets or sets the client-side script that is executed when ThumbMouseOver event occurs.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In Internet Explorer 6 and 7, when the user holds down the mouse button over a thumb object, the code in the ThumbMouseOver event handler executes repeatedly in rapid succession.
		/// </p>
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ThumbMouseOver
		{
			get
			{ 

					return this.GetProperty(ThumbMouseOverID);

			}
			set
			{ 

					this.SetProperty(ThumbMouseOverID, value);

			}
		}

		#endregion

		#region ValueChanging
		/// <summary>
		/// Gets or sets the client-side script that is executed when ValueChanging event occurs.
		/// </summary>
		/// <remarks>
		/// The ValueChanging client event occurs when the Slider's value changes 
		/// due to a user interaction (by dragging it to a new position) or by the
		/// Value property being updated.
		/// </remarks>

			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ValueChanging
		{
			get
			{ 

					return this.GetProperty(ValueChangingID);

			}
			set
			{ 

					this.SetProperty(ValueChangingID, value);

			}
		}
		#endregion

		#region ValueChanged
		/// <summary>
		/// Gets or sets the client-side script that is executed when ValueChanged event occurs.
		/// </summary>
		/// <remarks>
		/// The ValueChanged client event occurs when the Slider's value changes 
		/// due to a user interaction (by dragging it to a new position) or by the
		/// Value property being updated.
		/// </remarks>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
			[SwitchToDesignView(true)]
			public
			string ValueChanged
		{
			get
			{ 

					// This slot is the one PostBackAction inspects. Renumbering ValueChangedID
					// silently disconnects the automatic postback from the value change.
					return this.GetProperty(ValueChangedID);

			}
			set
			{ 

					// Assigning a script here does not enable postback. That is controlled only by
					// the owner's AutoPostBackFlags.ValueChanged.
					this.SetProperty(ValueChangedID, value);

			}
		}
		#endregion

		#region TrackMouseDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when TrackMouseDown event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string TrackMouseDown
		{
			get
			{ 

					return this.GetProperty(TrackMouseDownID);

			}
			set
			{ 

					this.SetProperty(TrackMouseDownID, value);

			}
		}

		#endregion

		#region TrackDoubleClick

		/// <summary>
		/// Gets or sets the client-side script that is executed when TrackDoubleClick event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string TrackDoubleClick
		{
			get
			{ 

					return this.GetProperty(TrackDoubleClickID);

			}
			set
			{ 

					this.SetProperty(TrackDoubleClickID, value);
	
			}
		}

		#endregion

		#region MarginMouseDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when MarginMouseDown event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string MarginMouseDown
		{
			get
			{ 

					// The margin events declare SliderButtonMouseEventArgs as their client
					// argument type, the same type as the button events, not a margin-specific
					// type.
					return this.GetProperty(MarginMouseDownID);

			}
			set
			{ 

					this.SetProperty(MarginMouseDownID, value);

			}
		}

		#endregion

		#region MarginDoubleClick

		/// <summary>
		/// Gets or sets the client-side script that is executed when MarginDoubleClick event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string MarginDoubleClick
		{
			get
			{ 

					return this.GetProperty(MarginDoubleClickID);

			}
			set
			{ 

					this.SetProperty(MarginDoubleClickID, value);

			}
		}

		#endregion

		#region TickmarkMouseDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when TickmarkMouseDown event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string TickmarkMouseDown
		{
			get
			{ 

					return this.GetProperty(TickmarkMouseDownID);

			}
			set
			{ 

					this.SetProperty(TickmarkMouseDownID, value);

			}
		}

		#endregion

		#region TickmarkDoubleClick

		/// <summary>
		/// Gets or sets the client-side script that is executed when TickmarkDoubleClick event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string TickmarkDoubleClick
		{
			get
			{ 

					return this.GetProperty(TickmarkDoubleClickID);

			}
			set
			{ 

					this.SetProperty(TickmarkDoubleClickID, value);

			}
		}

		#endregion

		#region TickmarkLabelMouseDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when TickmarkLabelMouseDown event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string TickmarkLabelMouseDown
		{
			get
			{ 

					// Tickmark labels share SliderTickmarkMouseEventArgs with the tick marks
					// themselves. Client handlers receive the same argument type for both.
					return this.GetProperty(TickmarkLabelMouseDownID);

			}
			set
			{ 

					this.SetProperty(TickmarkLabelMouseDownID, value);

			}
		}

		#endregion

		#region TickmarkLabelDoubleClick

		/// <summary>
		/// Gets or sets the client-side script that is executed when TickmarkLabelDoubleClick event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
			[SwitchToDesignView(true)]
			public
			string TickmarkLabelDoubleClick
		{
			get
			{ 

					return this.GetProperty(TickmarkLabelDoubleClickID);

			}
			set
			{ 

					this.SetProperty(TickmarkLabelDoubleClickID, value);

			}
		}

		#endregion

		#region KeyDown

		/// <summary>
		/// Gets or sets the client-side script that is executed when KeyDown event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
			[SwitchToDesignView(true)]
			public
			string KeyDown
		{
			get
			{ 

					// KeyDown, Focus, Blur and Loaded declare the generic
					// Infragistics.Web.UI.EventArgs, so no slider-specific data is described for
					// them.
					return this.GetProperty(KeyDownID);

			}
			set
			{ 

					this.SetProperty(KeyDownID, value);

			}
		}

		#endregion

		#region Focus

		/// <summary>
		/// Gets or sets the client-side script that is executed when Focus event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_Focus")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
			[SwitchToDesignView(true)]
			public
			string Focus
		{
			get
			{ 

					return this.GetProperty(FocusID);

			}
			set
			{ 

					this.SetProperty(FocusID, value);

			}
		}

		#endregion

		#region Blur

		/// <summary>
		/// Gets or sets the client-side script that is executed when Blur event occurs.
		/// </summary>
	
			[DefaultValue("")]
			[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
			[LocalizedDescription("LD_SliderClientEvents_P_Blur")]
			[NotifyParentProperty(true)]
			[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
			[SwitchToDesignView(true)]
			public
			string Blur
		{
			get
			{ 

					return this.GetProperty(BlurID);

			}
			set
			{ 

					this.SetProperty(BlurID, value);

			}
		}

		#endregion

		#region FormatValueLabel
		/// <summary>
		/// Gets or sets the client-side script that is executed when FormatValueLabel event occurs.
		/// </summary>
		/// <remarks>
		/// The FormatValueLabel client event occurs several times when a Slider control is rendered
		/// as well as when the Value of the Slider is changed. This client event is used to allow
		/// users to define the format of the label that occurs in the value position of the slider.
		/// It occurs both on initialize and re-renders of the ValueLabel.
		/// </remarks>
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
		[SwitchToDesignView(true)]
		public
		string FormatValueLabel
		{
			get
			{

				// Per the remarks, this handler runs several times during rendering and again
				// whenever the value label re-renders. Script here is executed repeatedly, not
				// once per value change.
				return this.GetProperty(FormatValueLabelID);

			}
			set
			{

				this.SetProperty(FormatValueLabelID, value);

			}
		}
		#endregion

		#region Loaded

		/// <summary>
		/// Gets or sets the client-side script that is executed when Loaded event occurs.
		/// </summary>

		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		public
		string Loaded
		{
			get
			{

				// Loaded is the last slot (23). A newly appended event goes after it, at 24, which
				// means the base count must grow to 25.
				return this.GetProperty(LoadedID);

			}
			set
			{

				this.SetProperty(LoadedID, value);

			}
		}

		#endregion

		#endregion //Public Properties
		#endregion //Properties
	}
}
