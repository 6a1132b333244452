using System;
using System.Web;

using System.ComponentModel;

using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Represents client side events for Slider
    /// </summary>
    public class SliderClientEvents : ClientEventsBase
    {

        #region Constructors

        /// <summary>
        /// The local event names are registered once here, after the base constructor has run. Only
        /// a WebSlider can own this collection, which PostBackAction relies on when it casts Owner.
        /// </summary>
        protected internal SliderClientEvents(WebSlider owner, bool trackViewState) : base( owner, trackViewState) { AddNames(_namesLocal); }

        #endregion


        /// <summary>
        /// This must equal the length of _namesLocal (21 entries, IDs 3 through 23).
        /// </summary>
        private const int NumberOfPropertiesLocal = 21;

        /// <summary>
        /// The total number of client event properties, including those of the base class.
        /// </summary>
        protected const int NumberOfProperties = 24;

        /// <summary>
        /// The position of each name must match its ID constant minus 3, because the three
        /// base-class events take indices 0 to 2. For example, "ButtonMouseDown" is entry 0 and has
        /// ID 3, "ValueChanged" is entry 7 and has ID 10, and "Loaded" is entry 20 and has ID 23.
        /// Reordering, inserting or removing a name without renumbering the constants would make a
        /// property read or write another event's slot. The array length has to stay equal to
        /// NumberOfPropertiesLocal.
        /// </summary>
        private static string[] _namesLocal = new string[]{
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

        #region Properties

        #region ButtonMouseDown


        /// <summary>
        /// IDs start at 3 because indices 0 to 2 belong to the base class's events. Each ID here is
        /// one more than the previous one, in the same order as _namesLocal.
        /// </summary>
        private const int ButtonMouseDownID = 3;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the buttons is mouse down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's buttons is the mouse is pressed over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>buttonElement()</b> : Returns a reference to the Slider's button, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>buttonType()</b> : Returns a string which contains the type of the button, on which event was fired, whether it is the increment or the decrement button.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ButtonMouseDown
        {
            // The stored value is script text run in the browser when the event fires. An empty
            // string matches the default value, and no check on the script is made here.
            set 
            {
                this.SetProperty( ButtonMouseDownID, value ); 
            }

            // The getter and setter share one ID, so a property always reads back the slot it
            // writes.
            get 
            {
                return this.GetProperty( ButtonMouseDownID ); 
            }
        }
        #endregion // ButtonMouseDown

        #region ButtonMouseOut


        private const int ButtonMouseOutID = 4;
        
        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the buttons is mouse out.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's buttons is the mouse is moved over and then out it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>buttonElement()</b> : Returns a reference to the Slider's button, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>buttonType()</b> : Returns a string which contains the type of the button, on which event was fired, whether it is the increment or the decrement button.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ButtonMouseOut
        {
            set 
            {
                this.SetProperty( ButtonMouseOutID, value ); 
            }

            get 
            {
                return this.GetProperty( ButtonMouseOutID ); 
            }
        }
        #endregion // ButtonMouseOut

        #region ButtonMouseOver


        private const int ButtonMouseOverID = 5;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the is mouse over the buttons.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's buttons is the mouse is moved over.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>buttonElement()</b> : Returns a reference to the Slider's button, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>buttonType()</b> : Returns a string which contains the type of the button, on which event was fired, whether it is the increment or the decrement button.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ButtonMouseOver
        {
            set 
            {
                this.SetProperty( ButtonMouseOverID, value ); 
            }

            get 
            {
                return this.GetProperty( ButtonMouseOverID ); 
            }
        }
        #endregion // ButtonMouseOver

        #region ThumbMouseDown


        private const int ThumbMouseDownID = 6;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the thumb is mouse down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's thumb is the mouse is pressed over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ThumbMouseDown
        {
            set 
            {
                this.SetProperty( ThumbMouseDownID, value ); 
            }

            get 
            {
                return this.GetProperty( ThumbMouseDownID ); 
            }
        }
        #endregion // ThumbMouseDown

        #region ThumbMouseOut


        private const int ThumbMouseOutID = 7;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the thumb is mouse out.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's thumb is the mouse is moved over and then out it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ThumbMouseOut
        {
            set 
            {
                this.SetProperty( ThumbMouseOutID, value ); 
            }

            get 
            {
                return this.GetProperty( ThumbMouseOutID ); 
            }
        }
        #endregion // ThumbMouseOut

        #region ThumbMouseOver


        private const int ThumbMouseOverID = 8;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the is mouse over the thumb.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's thumb is the mouse is moved over.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ThumbMouseOver
        {
            set 
            {
                this.SetProperty( ThumbMouseOverID, value ); 
            }

            get 
            {
                return this.GetProperty( ThumbMouseOverID ); 
            }
        }
        #endregion // ThumbMouseOver

        #region ValueChanging
        /// <summary>
        /// ValueChanging has its own slot (9), separate from ValueChanged (10). PostBackAction
        /// treats it as client-only, so it never triggers a postback.
        /// </summary>
        private const int ValueChangingID = 9;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the thumb is moved before value has been changed.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's value is about to be changed.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>allowedValue()</b> : Returns the nearest value, which upon changing would remain within the WebSlider's possible minValue and maxValue range,
		/// and would respect the WebSlider's specific settings like: smallStep, largeStep, and the numVisibleTicks.
        /// </para>
        /// <para class="body">
        /// <b>cancel()</b> : Allows the value change to be cancelled through a call to the method.
        /// </para>
        /// <para class="body">
        /// <b>newValue()</b> : Returns the updated absolute value to which the Slider would be set upon the client-side event is handled.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueChanging
        {
            set 
            {
                this.SetProperty( ValueChangingID, value ); 
            }

            get 
            {
                return this.GetProperty( ValueChangingID ); 
            }
        }
        #endregion // ValueChanging

        #region ValueChanged
        /// <summary>
        /// PostBackAction compares against this ID. Changing the number without also moving
        /// "ValueChanged" to entry 7 of _namesLocal would attach the postback behaviour to a
        /// different event.
        /// </summary>
        private const int ValueChangedID = 10;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the value is changed.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's value has been changed.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>direction()</b> : Returns a reference to the Slider's button, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>newValue()</b> : Returns the updated absolute value to which the Slider is set.
        /// </para>
        /// <para class="body">
        /// <b>valueChangeType()</b> : Retrieves the direction for which the thumb had be moved, in a cotnext of an WebSlider.Orientation
		/// that has been set for this WebSlider.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueChanged
        {
            set 
            {
                this.SetProperty( ValueChangedID, value ); 
            }

            get 
            {
                return this.GetProperty( ValueChangedID ); 
            }
        }
        #endregion // ValueChanged

        #region TrackMouseDown
        private const int TrackMouseDownID = 11;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the track is mouse down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's track is the mouse is pressed over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>trackElement()</b> : Returns a reference to the Slider's track, whith respect to which the event was fired.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TrackMouseDown
        {
            set 
            {
                this.SetProperty( TrackMouseDownID, value ); 
            }

            get 
            {
                return this.GetProperty( TrackMouseDownID ); 
            }
        }
        #endregion // TrackMouseDown

        #region TrackDoubleClick
        private const int TrackDoubleClickID = 12;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the track is double clicked.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's track is the mouse is double clicked over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>trackElement()</b> : Returns a reference to the Slider's track, whith respect to which the event was fired.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TrackDoubleClick
        {
            set 
            {
                this.SetProperty( TrackDoubleClickID, value ); 
            }

            get 
            {
                return this.GetProperty( TrackDoubleClickID ); 
            }
        }
        #endregion // TrackDoubleClick

        #region MarginMouseDown
        /// <summary>
        /// The margin events declare the button mouse argument type in their attribute rather than
        /// one of their own. The index is 13, matching entry 10 of _namesLocal.
        /// </summary>
        private const int MarginMouseDownID = 13;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when any margin is mouse down - either a left, right, top or bottom one
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's margins are the mouse is pressed over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following properties:
        /// </para>
        /// <para class="body">
        /// <b>marginType()</b> : Returns a string which contains the type of the clicked margin - either a "left", "right, "top" or "bottom" one.
        /// </para>
        /// <para class="body">
        /// <b>marginElement()</b> : Returns a reference to the Slider's margin, whith respect to which the event was fired.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MarginMouseDown
        {
            set 
            {
                this.SetProperty( MarginMouseDownID, value ); 
            }

            get 
            {
                return this.GetProperty( MarginMouseDownID ); 
            }
        }
        #endregion // MarginMouseDown

        #region MarginDoubleClick
        /// <summary>
        /// This uses the same argument type declaration as MarginMouseDown. The index is 14,
        /// matching entry 11 of _namesLocal.
        /// </summary>
        private const int MarginDoubleClickID = 14;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when any margin is double clicked.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's margins are the mouse is double clicked over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following properties:
        /// </para>
        /// <para class="body">
        /// <b>marginType()</b> : Returns a string which contains the type of the clicked margin - either a "left", "right, "top" or "bottom" one.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MarginDoubleClick
        {
            set 
            {
                this.SetProperty( MarginDoubleClickID, value ); 
            }

            get 
            {
                return this.GetProperty( MarginDoubleClickID ); 
            }
        }
        #endregion // MarginDoubleClick

        #region TickmarkMouseDown
        private const int TickmarkMouseDownID = 15;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the tickmark is mouse down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's tickmarks are the mouse is pressed over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>tickmarkElement()</b> : Returns a reference to the Slider's tickmark, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkType()</b> : Returns a string which contains the type of the clicked tickmark - either a "left", "right, "top" or "bottom" one.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkValue()</b> : Returns a value which is underlying for the this tickmark.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TickmarkMouseDown
        {
            set 
            {
                this.SetProperty( TickmarkMouseDownID, value ); 
            }

            get 
            {
                return this.GetProperty( TickmarkMouseDownID ); 
            }
        }
        #endregion // TickmarkMouseDown

        #region TickmarkDoubleClick
        private const int TickmarkDoubleClickID = 16;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the tickmark is double clicked.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's tickmarkss are the mouse is double clicked over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>tickmarkElement()</b> : Returns a reference to the Slider's tickmark, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkType()</b> : Returns a string which contains the type of the clicked tickmark - either a "left", "right, "top" or "bottom" one.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkValue()</b> : Returns a value which is underlying for the this tickmark.
        /// </para>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TickmarkDoubleClick
        {
            set 
            {
                this.SetProperty( TickmarkDoubleClickID, value ); 
            }

            get 
            {
                return this.GetProperty( TickmarkDoubleClickID ); 
            }
        }
        #endregion // TickmarkDoubleClick

        #region TickmarkLabelMouseDown
		/// <summary>
		/// Tickmark label events have slots separate from the tickmark events (15 and 16). A
		/// handler set on one does not apply to the other.
		/// </summary>
		private const int TickmarkLabelMouseDownID = 17;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the tickmarkLabel is mouse down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's tickmarkLabels are the mouse is pressed over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>tickmarkElement()</b> : Returns a reference to the Slider's tickmark, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkType()</b> : Returns a string which contains the type of the clicked tickmark - either a "left", "right, "top" or "bottom" one.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkValue()</b> : Returns a value which is underlying for the this tickmark.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TickmarkLabelMouseDown
        {
            set 
            {
                this.SetProperty( TickmarkLabelMouseDownID, value ); 
            }

            get 
            {
                return this.GetProperty( TickmarkLabelMouseDownID ); 
            }
        }
        #endregion // TickmarkLabelMouseDown

        #region TickmarkLabelDoubleClick
        private const int TickmarkLabelDoubleClickID = 18;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the tickmarkLabel is double clicked.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any of the Slider's tickmarkLabels are the mouse is double clicked over it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>tickmarkElement()</b> : Returns a reference to the Slider's tickmark, whith respect to which the event was fired.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkType()</b> : Returns a string which contains the type of the clicked tickmark - either a "left", "right, "top" or "bottom" one.
        /// </para>
        /// <para class="body">
        /// <b>tickmarkValue()</b> : Returns a value which is underlying for the this tickmark.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TickmarkLabelDoubleClick
        {
            set 
            {
                this.SetProperty( TickmarkLabelDoubleClickID, value ); 
            }

            get 
            {
                return this.GetProperty( TickmarkLabelDoubleClickID ); 
            }
        }
        #endregion // TickmarkLabelDoubleClick

        #region Focus
        private const int FocusID = 19;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the thumb gets focused.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's thumb gets focus, as a result of using the keyboard to increment / decrement it.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_Focus")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Focus
        {
            set 
            {
                this.SetProperty( FocusID, value ); 
            }

            get 
            {
                return this.GetProperty( FocusID ); 
            }
        }
        #endregion // Focus

        #region Blur
        private const int BlurID = 20;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the thumb is blurred.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider's thumb is blurred.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_Blur")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Blur
        {
            set 
            {
                this.SetProperty( BlurID, value ); 
            }

            get 
            {
                return this.GetProperty( BlurID ); 
            }
        }
        #endregion // Blur

        #region KeyDown
        /// <summary>
        /// The accessors here follow the same pattern as the others and differ only in spacing.
        /// </summary>
        private const int KeyDownID = 21;
        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when any key is pressed down, while the Slider has focus.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when any key is pressed while the Slider has focus.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string KeyDown
        {
            set
            {
                this.SetProperty(KeyDownID, value);
            }

            get
            {
                return this.GetProperty(KeyDownID);
            }
        }
        #endregion // KeyDown

        #region FormatValueLabel

		/// <summary>
		/// The index is 22, matching entry 19 of _namesLocal.
		/// </summary>
		private const int FormatValueLabelID = 22;
        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the value label is being formatted.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the value label is being formatted.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, it
        /// exposes the following methods:
        /// </para>
        /// <para class="body">
        /// <b>valueLabelText()</b> :  Retrieves the current text displayed on the current value label. Sets the current text of the value label.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string FormatValueLabel
        {
            set 
            {
                this.SetProperty( FormatValueLabelID, value ); 
            }

            get 
            {
                return this.GetProperty( FormatValueLabelID ); 
            }
        }
        #endregion // FormatValueLabel

		#region Loaded
		/// <summary>
		/// This is the highest ID, 23, and the last entry of _namesLocal. It must stay below
		/// NumberOfProperties (24).
		/// </summary>
		private const int LoadedID = 23;

        /// <summary>
        /// Gets / sets JavaScript code to be evaluated when the slider has been loaded.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This event is raised when the Slider has been loaded.
        /// </para>
        /// <para class="body">
        /// The event handler receives two arguments:
        /// </para>
        /// <para class="body">
        /// The 1st argument is a reference to the client-side instance of the Slider, for which the event was raised.
        /// </para>
        /// <para class="body">
        /// The 2nd argument is an object that exposes information specific to this event.&nbsp;For this event, there
        /// are not properties or methods exposed.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string Loaded
        {
            set 
            {
                this.SetProperty( LoadedID, value ); 
            }

            get 
            {
                return this.GetProperty( LoadedID ); 
            }
        }
        #endregion // Loaded

		#endregion // Properties

		#region Base class overrides

        #region PostBackAction

        /// <summary>
        /// Retrieves a value specifying how to cause a postback.
        /// </summary>
        /// <param name="indexOfClientEventName"></param>
        /// <returns>An AutoPostBackFlag enumeration type.</returns>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName) {
            // Only the ValueChanged index can return anything but Off, so ValueChanged is the one
            // client event that can also cause a postback. Its mode comes from the owner's
            // AutoPostBackFlags.ValueChanged setting. Every other index falls through to Off,
            // including ValueChanging, which could otherwise cancel the change on the client. The
            // cast to WebSlider holds because the constructor only accepts a WebSlider owner. If a
            // further event is ever given postback behaviour, it needs its own branch here,
            // compared against its ID constant.
            if (indexOfClientEventName == ValueChangedID)
                return ((WebSlider)this.Owner).AutoPostBackFlags.ValueChanged;

            // Any index not matched above, including the base-class indices 0 to 2, never posts
            // back from this class.
            return AutoPostBackFlag.Off;
        }

        #endregion // PostBackAction

        #endregion // Base class overrides
    }
}
