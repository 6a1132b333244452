using System;
using System.Web.UI;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
	using System.ComponentModel;
	


	using Infragistics.Web.UI.Framework;

    /// <summary>
	/// Client-side events and corresponding functions for a WebSlider control
	/// </summary>

	public class SliderClientEvents : ClientEventsBase
	{
		/// <summary>
		/// Event IDs start at 3, and indices below 3 are not assigned here. Each ID from 3 to 23
		/// pairs with the name at position ID - 3 in _namesLocal. For example, ButtonMouseDownID 3
		/// is position 0 and LoadedID 23 is position 20.
		/// </summary>
		private const int ButtonMouseDownID = 3;
		private const int ButtonMouseOutID = 4;
		private const int ButtonMouseOverID = 5;
		private const int ThumbMouseDownID = 6;
		private const int ThumbMouseOutID = 7;
		private const int ThumbMouseOverID = 8;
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
		/// IDs 19, 20 and 21 are Focus, Blur and KeyDown, in that order. The KeyDown property is
		/// declared before Focus and Blur, but _namesLocal follows the ID order, so a new event
		/// must be placed by its ID, not by where its property sits.
		/// </summary>
		private const int FocusID = 19;
		private const int BlurID = 20;
		private const int KeyDownID = 21;
		private const int FormatValueLabelID = 22;
		/// <summary>
		/// Loaded has the highest ID, 23, which is NumberOfProperties - 1. A new event would take
		/// ID 24, and both counts below would have to grow by one.
		/// </summary>
		private const int LoadedID = 23;

		/// <summary>
		/// This counts the IDs 3 through 23, so 23 - 3 + 1 = 21. The array below is created with
		/// this size, and C# rejects an initializer whose element count differs, so adding a name
		/// without raising this value will not compile.
		/// </summary>
		private const int NumberOfPropertiesLocal = 21;

		/// <summary>
		/// The number of client events for this type of object.
		/// </summary>
		protected const int NumberOfProperties = 24;

		/// <summary>
		/// This is internal protected, so only this assembly or a derived class can create the
		/// collection. The owner is typed as WebSlider, and PostBackAction relies on that when it
		/// casts Owner back to WebSlider.
		/// </summary>
		internal protected SliderClientEvents(WebSlider owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// The static _namesLocal is initialized before any instance constructor runs, so its
			// 21 names are already in place here even though the field is declared at the end of
			// the class. They are added only after the base constructor has finished.
			this.AddNames(_namesLocal);
		}

#region ButtonMouseDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ButtonMouseDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the buttonmousedown and prevent this raising the editor AutoPostBack event for the storyboard action 'ButtonMouseDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string ButtonMouseDown
		{
			// The handler name is stored under ButtonMouseDownID. The getter and setter must use
			// the same ID, or a value set for one event would be read back as another. The
			// declared default is the empty string.
			get { return this.GetProperty(ButtonMouseDownID); }
			set { this.SetProperty(ButtonMouseDownID, value); }
		}
#endregion ButtonMouseDown

#region ButtonMouseOut
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ButtonMouseOut.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the buttonmouseout and prevent this raising the editor AutoPostBack event for the storyboard action 'ButtonMouseOut'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string ButtonMouseOut
		{
			// Uses ButtonMouseOutID (4) for both get and set, which matches position 1 in
			// _namesLocal.
			get { return this.GetProperty(ButtonMouseOutID); }
			set { this.SetProperty(ButtonMouseOutID, value); }
		}
#endregion ButtonMouseOut

#region ButtonMouseOver
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ButtonMouseOver.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the buttonmouseover and prevent this raising the editor AutoPostBack event for the storyboard action 'ButtonMouseOver'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string ButtonMouseOver
		{
			// Uses ButtonMouseOverID (5) for both get and set, which matches position 2 in
			// _namesLocal.
			get { return this.GetProperty(ButtonMouseOverID); }
			set { this.SetProperty(ButtonMouseOverID, value); }
		}
#endregion ButtonMouseOver

#region ThumbMouseDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ThumbMouseDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the thumbmousedown and prevent this raising the editor AutoPostBack event for the storyboard action 'ThumbMouseDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string ThumbMouseDown
		{
			// Uses ThumbMouseDownID (6), which matches position 3 in _namesLocal.
			get { return this.GetProperty(ThumbMouseDownID); }
			set { this.SetProperty(ThumbMouseDownID, value); }
		}
#endregion ThumbMouseDown

#region ThumbMouseOut
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ThumbMouseOut.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the thumbmouseout and prevent this raising the editor AutoPostBack event for the storyboard action 'ThumbMouseOut'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string ThumbMouseOut
		{
			// Uses ThumbMouseOutID (7), which matches position 4 in _namesLocal.
			get { return this.GetProperty(ThumbMouseOutID); }
			set { this.SetProperty(ThumbMouseOutID, value); }
		}
#endregion ThumbMouseOut

#region ThumbMouseOver
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ThumbMouseOver.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the thumbmouseover and prevent this raising the editor AutoPostBack event for the storyboard action 'ThumbMouseOver'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string ThumbMouseOver
		{
			// Uses ThumbMouseOverID (8), which matches position 5 in _namesLocal.
			get { return this.GetProperty(ThumbMouseOverID); }
			set { this.SetProperty(ThumbMouseOverID, value); }
		}
#endregion ThumbMouseOver

#region ValueChanging
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ValueChanging.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the valuechanging and prevent this raising the editor AutoPostBack event for the storyboard action 'ValueChanging'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
		[SwitchToDesignView(true)]
		public string ValueChanging
		{
			// Uses ValueChangingID (9). PostBackAction always reports Off for this ID, whatever
			// the owner's AutoPostBackFlags hold.
			get { return this.GetProperty(ValueChangingID); }
			set { this.SetProperty(ValueChangingID, value); }
		}
#endregion ValueChanging

#region ValueChanged
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the ValueChanged.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the valuechanged and prevent this raising the editor AutoPostBack event for the storyboard action 'ValueChanged'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
		[SwitchToDesignView(true)]
		public string ValueChanged
		{
			// Uses ValueChangedID (10). This is the only event whose postback mode comes from the
			// owner's AutoPostBackFlags, and it does so through PostBackAction.
			get { return this.GetProperty(ValueChangedID); }
			set { this.SetProperty(ValueChangedID, value); }
		}
#endregion ValueChanged

#region TrackMouseDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the TrackMouseDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the trackmousedown and prevent this raising the editor AutoPostBack event for the storyboard action 'TrackMouseDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string TrackMouseDown
		{
			// Uses TrackMouseDownID (11), which matches position 8 in _namesLocal. Its postback
			// mode is always Off.
			get { return this.GetProperty(TrackMouseDownID); }
			set { this.SetProperty(TrackMouseDownID, value); }
		}
#endregion TrackMouseDown

#region TrackDoubleClick
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the TrackDoubleClick.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the trackdoubleclick and prevent this raising the editor AutoPostBack event for the storyboard action 'TrackDoubleClick'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string TrackDoubleClick
		{
			// Uses TrackDoubleClickID (12), which matches position 9 in _namesLocal.
			get { return this.GetProperty(TrackDoubleClickID); }
			set { this.SetProperty(TrackDoubleClickID, value); }
		}
#endregion TrackDoubleClick

#region MarginMouseDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the MarginMouseDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the marginmousedown and prevent this raising the editor AutoPostBack event for the storyboard action 'MarginMouseDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string MarginMouseDown
		{
			// Uses MarginMouseDownID (13), which matches position 10 in _namesLocal.
			get { return this.GetProperty(MarginMouseDownID); }
			set { this.SetProperty(MarginMouseDownID, value); }
		}
#endregion MarginMouseDown

#region MarginDoubleClick
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the MarginDoubleClick.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the margindoubleclick and prevent this raising the editor AutoPostBack event for the storyboard action 'MarginDoubleClick'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string MarginDoubleClick
		{
			// Uses MarginDoubleClickID (14), which matches position 11 in _namesLocal.
			get { return this.GetProperty(MarginDoubleClickID); }
			set { this.SetProperty(MarginDoubleClickID, value); }
		}
#endregion MarginDoubleClick

#region TickmarkMouseDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the TickmarkMouseDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the tickmarkmousedown and prevent this raising the editor AutoPostBack event for the storyboard action 'TickmarkMouseDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string TickmarkMouseDown
		{
			// Uses TickmarkMouseDownID (15), which matches position 12 in _namesLocal.
			get { return this.GetProperty(TickmarkMouseDownID); }
			set { this.SetProperty(TickmarkMouseDownID, value); }
		}
#endregion TickmarkMouseDown

#region TickmarkDoubleClick
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the TickmarkDoubleClick.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the tickmarkdoubleclick and prevent this raising the editor AutoPostBack event for the storyboard action 'TickmarkDoubleClick'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string TickmarkDoubleClick
		{
			// Uses TickmarkDoubleClickID (16), which matches position 13 in _namesLocal.
			get { return this.GetProperty(TickmarkDoubleClickID); }
			set { this.SetProperty(TickmarkDoubleClickID, value); }
		}
#endregion TickmarkDoubleClick

#region TickmarkLabelMouseDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the TickmarkLabelMouseDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the tickmarklabelmousedown and prevent this raising the editor AutoPostBack event for the storyboard action 'TickmarkLabelMouseDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string TickmarkLabelMouseDown
		{
			// Uses TickmarkLabelMouseDownID (17), which matches position 14 in _namesLocal.
			get { return this.GetProperty(TickmarkLabelMouseDownID); }
			set { this.SetProperty(TickmarkLabelMouseDownID, value); }
		}
#endregion TickmarkLabelMouseDown

#region TickmarkLabelDoubleClick
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the TickmarkLabelDoubleClick.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the tickmarklabeldoubleclick and prevent this raising the editor AutoPostBack event for the storyboard action 'TickmarkLabelDoubleClick'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[SwitchToDesignView(true)]
		public string TickmarkLabelDoubleClick
		{
			// Uses TickmarkLabelDoubleClickID (18), which matches position 15 in _namesLocal.
			get { return this.GetProperty(TickmarkLabelDoubleClickID); }
			set { this.SetProperty(TickmarkLabelDoubleClickID, value); }
		}
#endregion TickmarkLabelDoubleClick

#region KeyDown
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the KeyDown.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the keydown and prevent this raising the editor AutoPostBack event for the storyboard action 'KeyDown'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		public string KeyDown
		{
			// Uses KeyDownID (21), which is position 18 in _namesLocal, after Focus and Blur, even
			// though this property is declared before them.
			get { return this.GetProperty(KeyDownID); }
			set { this.SetProperty(KeyDownID, value); }
		}
#endregion KeyDown

#region Focus
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the Focus.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the focus and prevent this raising the editor AutoPostBack event for the storyboard action 'Focus'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_Focus")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		public string Focus
		{
			// Uses FocusID (19), which matches position 16 in _namesLocal.
			get { return this.GetProperty(FocusID); }
			set { this.SetProperty(FocusID, value); }
		}
#endregion Focus

#region Blur
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the Blur.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the blur and prevent this raising the editor AutoPostBack event for the storyboard action 'Blur'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_Blur")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		public string Blur
		{
			// Uses BlurID (20), which matches position 17 in _namesLocal.
			get { return this.GetProperty(BlurID); }
			set { this.SetProperty(BlurID, value); }
		}
#endregion Blur

#region FormatValueLabel
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the FormatValueLabel.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the formatvaluelabel and prevent this raising the editor AutoPostBack event for the storyboard action 'FormatValueLabel'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
		[SwitchToDesignView(true)]
		public string FormatValueLabel
		{
			// Uses FormatValueLabelID (22), which matches position 19 in _namesLocal. Its postback
			// mode is always Off.
			get { return this.GetProperty(FormatValueLabelID); }
			set { this.SetProperty(FormatValueLabelID, value); }
		}
#endregion FormatValueLabel

#region Loaded
		/// <summary>
		/// The name of the client-side event handler that is to be invoked as the result of the Loaded.
		/// If set, the value should be the name of a javascript function.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event allows one to cancel the loaded and prevent this raising the editor AutoPostBack event for the storyboard action 'Loaded'.
		/// It is also possible to set the event arguments CancelPostBack and Cancel properties to false and retrigger the postback for this event.<br />
		/// </p>
		/// </remarks>
		/// <value>A string value representing the client-side event handler.</value>
		[LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		public string Loaded
		{
			// Uses LoadedID (23), the last slot, which matches position 20 in _namesLocal.
			get { return this.GetProperty(LoadedID); }
			set { this.SetProperty(LoadedID, value); }
		}
#endregion Loaded


		/// <summary>
		/// Gets the post back action mode for this client event.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Only ValueChanged defers to the slider's own setting, read when this method is
			// called, so changing the owner's flag affects later calls. The cast holds because the
			// constructor only takes a WebSlider as the owner.
			if(indexOfClientEventName == ValueChangedID)
				return ((WebSlider)this.Owner).AutoPostBackFlags.ValueChanged;

			// Every other index reports Off, including ValueChanging, the mouse, keyboard and
			// focus events, and any index outside 3 to 23. Setting a handler for one of these
			// events never turns postback on from here.
			return AutoPostBackFlag.Off;
		}

		/// <summary>
		/// Specific names of client events.
		/// </summary>
		private static string[] _namesLocal = new string[NumberOfPropertiesLocal] {
			"ButtonMouseDown"
			, "ButtonMouseOut"
			, "ButtonMouseOver"
			, "ThumbMouseDown"
			, "ThumbMouseOut"
			, "ThumbMouseOver"
			, "ValueChanging"
			, "ValueChanged"
			, "TrackMouseDown"
			, "TrackDoubleClick"
			, "MarginMouseDown"
			, "MarginDoubleClick"
			, "TickmarkMouseDown"
			, "TickmarkDoubleClick"
			, "TickmarkLabelMouseDown"
			, "TickmarkLabelDoubleClick"
			, "Focus"
			, "Blur"
			, "KeyDown"
			, "FormatValueLabel"
			, "Loaded"
		};
	}
}
