using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{	
    /// <summary>
    /// Represents a collection of client-side events specific to the <see cref="WebTextEditor"/> control.
    /// </summary>
	public class TextEditorClientEvents : ClientEventsBase
	{
		#region Constants

		// IMPORTANT: Do not rename any of these properties in the properties window of the designer
		// since the json serializer relies on the name. Additionally, ensure that the values of the event string
		// are identical to the ids, since the client-side json serializer uses them 


		private const int ValueChangingID			= 3;
		/// <summary>
		/// These ids are consecutive from ValueChangingID to CustomButtonClickID, and each one
		/// matches the position of its name in _namesLocal. Inserting or reordering an id without
		/// changing the array the same way binds events to the wrong handler names.
		/// </summary>
		private const int ValueChangedID			= 4;
		private const int TextChangedID				= 5;
		private const int KeyDownID					= 6;
		private const int KeyPressID				= 7;
		private const int KeyUpID					= 8;
		private const int MouseDownID				= 9;
		private const int MouseUpID					= 10;
		private const int MouseMoveID				= 11;
		private const int MouseOutID				= 12;
		private const int FocusID					= 13;
		private const int BlurID					= 14;
		private const int SpinID					= 15;
		/// <summary>
		/// The name registered for this id is "InvalidValue", while the property that exposes it is
		/// InvalidValueEntered.
		/// </summary>
		private const int InvalidValueID			= 16;
		private const int CustomButtonClickID		= 17;
	    /// <summary>
	    /// This must equal the length of _namesLocal (15), which is 17 - 3 + 1.
	    /// </summary>
	    private const int NumberOfPropertiesLocal = 15; // just the ones declared in this class
	    /// <summary>
	    /// The total is the 3 base ids plus 15 local ones, giving 18. The next free id is therefore
	    /// 18, which is where DatePickerClientEvents starts.
	    /// </summary>
	    protected const int NumberOfProperties = 18; 

	    /// <summary>
	    /// The designer editor attributes on every event property load their editor type from this
	    /// assembly name.
	    /// </summary>
	    internal const string DesignAssemblyStrongName = "Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#endregion //Constants

		#region Constructor

		/// <summary>
		/// Appending the local names here gives them the ids that follow the base names, so this
		/// must run after the base constructor registers its own names.
		/// </summary>
		protected internal TextEditorClientEvents( WebTextEditor owner, bool trackViewState )
			: base( owner, trackViewState ) {

			this.AddNames( _namesLocal );

		}

		#endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Name of a JavaScript function to be invoked after the 
        /// control's <see cref="WebTextEditor"/> property changes but before the change is committed to the control. 
        /// </summary>
        /// <remarks>
        /// <p class="body">You can use this client-side event to check the value of the control before the change is committed. <b>ValueChanging</b> passes two parameters to the callback function. 
        /// The first represents the object that fired the event and the second contains information about the event. Use the second parameter 
        /// to retrieve information about the control, such as the control's old text. <b>ValueChanging</b> can be canceled using the return value.
		/// If the callback function returns <b>false</b>, then the control is not updated with the new value.</p>
		/// <p class="body">The following example demonstrates implementation of a <b>ValueChanging</b> callback function called <b>EditorValueChanging</b>. 
        /// Note that the declaration of the callback function includes two parameters - <b>sender</b> and <b>e</b>:</p>
		/// <p class="code">
		/// <b>var&nbsp;</b>EditorValueChanging = <b>function</b>(sender, e) {<br />
		/// &nbsp;&nbsp;&nbsp;var old = e.get_oldValue();<br />
		/// &nbsp;&nbsp;&nbsp;var newVal = e.get_newValue();<br />
		/// &nbsp;&nbsp;&nbsp;<b>alert</b>( <b>'Changing from '</b> + old + <b>' To '</b> + newVal ); 	<br />
		/// &nbsp;&nbsp;&nbsp;<b>return true</b>;<br />
		/// }<br />
        /// </p>
        /// </remarks>
        /// <example>
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this 
        /// case a reference to the client-side <b>WebTextEditor</b> object. 
        /// 
        /// The second parameter, <b>e</b>, contains information about the event. The event type is a 
        /// <see cref="TextEditorValueChangingEventArgs">TextEditorValueChangingEventArgs</see> object. 
        /// </example>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
        [LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]
        [SwitchToDesignView(true)]
		public string ValueChanging
		{
			get	{ return this.GetProperty( ValueChangingID ); }
			set	{ this.SetProperty( ValueChangingID, value ); }
		}

        /// <summary>
        /// Name of a JavaScript function to be invoked after the 
        /// <see cref="WebTextEditor"/> control's <b>Value</b> property changes. 
        /// </summary>
        /// <remarks>
        /// <p class="body">You can use this client-side event to perform actions that depend on changes to the control's <b>Value</b>. <b>ValueChanged</b> passes two parameters to the callback function. The 
        /// first represents the object that fired the event and the second is a 
        /// <see cref="TextEditorValueChangedEventArgs"/> object detailing the change. Note that
        /// the old <b>Value</b> and the new <b>Value</b> stored in the event args are Javascript values that are independent of the 
        /// specific <see cref="EditorDataType"/> stored in the control.</p> 
        /// <p class="body">The following example demonstrates implementation of a <b>ValueChanged</b> callback function called <b>EditorValueChanged</b>.
        /// Note that the declaration of the callback function includes two parameters - <b>sender</b> and <b>e</b>:</p>
		/// <p class="code">
		/// <b>var&nbsp;</b>EditorValueChanged = <b>function</b>( sender, e ) {<br />
		/// &nbsp;&nbsp;&nbsp;var old = e.get_oldValue();<br />
		/// &nbsp;&nbsp;&nbsp;var newVal = e.get_newValue();<br />
		/// &nbsp;&nbsp;&nbsp;<b>alert</b>( <b>'Changed from '</b> + old + <b>' To '</b> + newVal ); 	<br />
		/// }<br />
        /// </p>
        /// </remarks>
        /// <example>
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this 
        /// case a reference to the client-side <b>WebTextEditor</b> object. 
        /// 
        /// The second parameter, <b>e</b>, contains information about the event. The event 
        /// type for this event is a <see cref="TextEditorValueChangedEventArgs"/> object.
        /// </example>       
        [LocalizedDescription("LD_TextEditorClientEvents_ValueChanged")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs")]
        public string ValueChanged
		{
			get	{ return this.GetProperty( ValueChangedID ); }
			set	{ this.SetProperty( ValueChangedID, value ); }
		}

        /// <summary>
        /// Name of a JavaScript function to be invoked after the control's text changes.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Changes to the control's text aren't always followed by changes to the control's <see cref="WebTextEditor.Value">Value</see> 
        /// because the control reevaluates its <see cref="WebTextEditor.Value">Value</see> only under certain conditions. 
        /// Use this client-side event to perform actions that depend on changes to the control's text. 
        /// <b>TextChanged</b> passes two parameters to the callback function. 
        /// The first parameter represents the object that fired the event and the second is a 
        /// <see cref="TextEditorTextChangedEventArgs"/> object which contains the new text in the editor.
        /// </p>
        /// <p class="body">
        /// The following example demonstrates the implementation of a <b>TextChanged</b> callback function called <b>EditorTextChanged</b>.
        /// Note the two function parameters - <b>sender</b> and <b>args</b>.
        /// </p>
        /// <p class="code">
        /// <b>var</b> EditorTextChanged <b>=</b> <b>function</b>(sender, args) {<br/>
        /// 	<b>var</b> text <b>=</b> args.get_text();<br/>
        /// 	<b>alert</b>(<i>text</i>);<br/>
        /// }<br/>
        /// </p>
        /// </remarks>
        /// <example>
        /// The callback function above issues an alert when the <see cref="WebTextEditor.TextChanged">TextChanged</see> event is triggered.
        /// The event will be triggered by changes to the text property of the editor with every key stroke.
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_TextChanged")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs")]
		public string TextChanged
		{
			get	{ return this.GetProperty( TextChangedID ); }
			set	{ this.SetProperty( TextChangedID, value ); }
		}

        /// <summary>
        /// Client event that occurs when a key is pressed on the keyboard while the <see cref="WebTextEditor"/> is focused.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use the KeyDown event to perform actions that depend on a user pressing a key. The callback function passes two parameters to the callback function called <b>EditorKeyDown</b>: 
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this case a reference to the client-side <b>WebTextEditor</b> object. 
        /// The second parameter, <b>e</b>, contains information about the event. The event type is a <see cref="TextEditorKeyEventArgs"/> object with the properties 
        /// of <i>keyCode</i>, <i>shiftKey</i>, <i>altKey</i>, <i>ctrlKey</i>, <i>domEvent</i>, and <i>cancel</i>. </p>
        /// </remarks>
        /// <example>
        /// 	<p>This first example is a callback function that uses information in the <see cref="TextEditorKeyEventArgs.KeyCode"/> 
        /// property contained in the e event parameter to determine what key the user clicks, populates the <b>KeyCode</b> and 
        /// <b>Character</b> labels, and updates the document title with these values.</p>
		/// <p class="code">
		///	&lt;script type=&quot;text/javascript&quot;&gt;<br />
		///	<br />
		///	        function DisplayKeyCode (sender, eventArgs)<br />
		///	        {<br />
		///	            var KeyCode = eventArgs.get_keyCode();<br />
		///	            document.getElementById(&quot;KeyCodeValue&quot;).innerHTML = KeyCode;<br />
		///	<br />
		///	            document.getElementById(&quot;CharacterValue&quot;).innerHTML =<br />
		///	                String.fromCharCode(KeyCode);<br />
		///	<br />
		///	            document.title = &quot;KeyCode: &quot; + KeyCode + &quot;, Character: &quot;<br />
		///	                + String.fromCharCode(KeyCode);<br />
		///	        }<br />
		///	<br />
		///	&lt;/script&gt;<br />
		///	<br />
		///	&lt;ig:WebTextEditor id=&quot;WebTextEditor1&quot; runat=&quot;server&quot;&gt;<br />
		///	    &lt;ClientEvents KeyDown=&quot;DisplayKeyCode&quot; /&gt;<br />
		///	&lt;/ig:WebTextEditor&gt;<br />
		///	<br />
		///	&lt;p&gt;<br />
		///	    KeyCode value: &lt;span id=&quot;KeyCodeValue&quot;&gt;&lt;/span&gt;<br />
		///	&lt;/p&gt;<br />
		///	<br />
		///	&lt;p&gt;<br />
        /// Character value: &lt;span id=&quot;CharacterValue&quot;&gt;&lt;/span&gt;<br />
        /// &lt;/p&gt;
		/// </p>
        /// </example>
        /// <example>
        /// <p>The following function emulates an integer editor by cancelling the click event on any character that isn't a number.</p>
        /// <p class="code">
        /// &lt;script type=&quot;text/javascript&quot;&gt;<br />
        /// <br />
        /// function DisplayKeyCode ( sender, eventArgs ) <br />
        /// {<br />
        /// &nbsp;&nbsp;&nbsp;var KeyCode = eventArgs.get_keyCode();<br />
        /// &nbsp;&nbsp;&nbsp;var c = String.fromCharCode(KeyCode);<br />
        /// <br />
        /// &nbsp;&nbsp;&nbsp;var reg = new RegExp(&quot;[0-9]&quot;);<br />
        /// <br />
        /// &nbsp;&nbsp;&nbsp;if (KeyCode == 8 || KeyCode == 9 || reg.test(c))<br />
        /// &nbsp;&nbsp;&nbsp;{<br />
        /// &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;return true;<br />
        /// &nbsp;&nbsp;&nbsp;}<br />
        /// &nbsp;&nbsp;&nbsp;eventArgs.set_cancel(true);<br />
        /// &nbsp;&nbsp;&nbsp;return false;<br />
        /// }<br />
        /// &lt;/script&gt;<br />
        /// <br />
        /// &lt;ig:WebTextEditor id=&quot;WebTextEditor1&quot; runat=&quot;server&quot;&gt;<br />
        /// &nbsp;&nbsp;&lt;ClientEvents KeyDown=&quot;DisplayKeyCode&quot; /&gt;<br />
        /// &lt;/ig:WebTextEditor&gt;<br />
        /// </p>
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_KeyDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
        public string KeyDown
		{
			get	{ return this.GetProperty( KeyDownID ); }
			set	{ this.SetProperty( KeyDownID, value ); }
		}

        /// <summary>
        /// Client event that occurs when a key on the keyboard is pressed (but not yet released) while the <see cref="WebTextEditor"/> is focused.  
        /// </summary>
        /// <remarks>
        /// <p class="body">Use the KeyPress event to perform actions that depend on a user pressing a key. The callback function passes two parameters to the callback function called <b>EditorKeyPress</b>: 
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this case a reference to the client-side <b>WebTextEditor</b> object. 
        /// The second parameter, <b>e</b>, contains information about the event. The event type is a <see cref="TextEditorKeyPressEventArgs"/> object with the properties 
        /// of <i>keyCode</i> and <i>cancel</i>.</p>
        /// </remarks>
        /// <example>
        /// <p>This first example is a callback function that uses information in the <see cref="TextEditorKeyEventArgs.KeyCode"/> 
        /// property contained in the e event parameter to determine what key the user clicks, populates the <b>KeyCode</b> and 
        /// <b>Character</b> labels, and updates the document title with these values.</p>
		/// <p class="code">
		///	&lt;script type=&quot;text/javascript&quot;&gt;<br />
		///	<br />
		///	        function DisplayKeyCode (sender, eventArgs)<br />
		///	        {<br />
		///	            var KeyCode = eventArgs.get_keyCode();<br />
		///	            document.getElementById(&quot;KeyCodeValue&quot;).innerHTML = KeyCode;<br />
		///	<br />
		///	            document.getElementById(&quot;CharacterValue&quot;).innerHTML =<br />
		///	                String.fromCharCode(KeyCode);<br />
		///	<br />
		///	            document.title = &quot;KeyCode: &quot; + KeyCode + &quot;, Character: &quot;<br />
		///	                + String.fromCharCode(KeyCode);<br />
		///	        }<br />
		///	<br />
		///	&lt;/script&gt;<br />
		///	<br />
		///	&lt;ig:WebTextEditor id=&quot;WebTextEditor1&quot; runat=&quot;server&quot;&gt;<br />
		///	    &lt;ClientEvents KeyDown=&quot;DisplayKeyCode&quot; /&gt;<br />
		///	&lt;/ig:WebTextEditor&gt;<br />
		///	<br />
		///	&lt;p&gt;<br />
		///	    KeyCode value: &lt;span id=&quot;KeyCodeValue&quot;&gt;&lt;/span&gt;<br />
		///	&lt;/p&gt;<br />
		///	<br />
		///	&lt;p&gt;<br />
		///	    Character value: &lt;span id=&quot;CharacterValue&quot;&gt;&lt;/span&gt;<br />
		///	&lt;/p&gt;
		/// </p>
        /// </example>
        /// <example>
        /// <p>The following function emulates an integer editor by cancelling the click event on any character that isn't a number.</p>
        /// <p class="code">
        /// &lt;script type=&quot;text/javascript&quot;&gt;<br />
        /// <br />
        /// function DisplayKeyCode ( sender, eventArgs ) <br />
        /// {<br />
        /// &nbsp;&nbsp;&nbsp;var KeyCode = eventArgs.get_keyCode();<br />
        /// &nbsp;&nbsp;&nbsp;var c = String.fromCharCode(KeyCode);<br />
        /// <br />
        /// &nbsp;&nbsp;&nbsp;var reg = new RegExp(&quot;[0-9]&quot;);<br />
        /// <br />
        /// &nbsp;&nbsp;&nbsp;if (KeyCode == 8 || KeyCode == 9 || reg.test(c))<br />
        /// &nbsp;&nbsp;&nbsp;{<br />
        /// &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;return true;<br />
        /// &nbsp;&nbsp;&nbsp;}<br />
        /// &nbsp;&nbsp;&nbsp;eventArgs.set_cancel(true);<br />
        /// &nbsp;&nbsp;&nbsp;return false;<br />
        /// }<br />
        /// &lt;/script&gt;<br />
        /// <br />
        /// &lt;ig:WebTextEditor id=&quot;WebTextEditor1&quot; runat=&quot;server&quot;&gt;<br />
        /// &nbsp;&nbsp;&lt;ClientEvents KeyDown=&quot;DisplayKeyCode&quot; /&gt;<br />
        /// &lt;/ig:WebTextEditor&gt;<br />
        /// </p>
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_KeyPress")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs")]
        public string KeyPress
		{
			get	{ return this.GetProperty( KeyPressID ); }
			set	{ this.SetProperty( KeyPressID, value ); }
		}

        /// <summary>
        /// Client event that occurs when a key on the keyboard is released while the <see cref="WebTextEditor"/> has focus.
        /// </summary>
        /// <remarks>
        /// <p class="body">Use the KeyUp event to perform actions that depend on a user pressing a key. The callback function passes two parameters to the callback function called <b>EditorKeyUp</b>: 
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this case a reference to the client-side <b>WebTextEditor</b> object. 
        /// The second parameter, <b>e</b>, contains information about the event. The event type is a <see cref="TextEditorKeyEventArgs"/> object with the properties 
        /// of <i>keyCode</i>, <i>shiftKey</i>, <i>altKey</i>, <i>ctrlKey</i>, <i>domEvent</i>, and <i>cancel</i>. </p>
        /// </remarks>
        /// <example>
        /// <p>This first example is a callback function that uses information in the <see cref="TextEditorKeyEventArgs.KeyCode"/> 
        /// property contained in the e event parameter to determine what key the user clicks, populates the <b>KeyCode</b> and 
        /// <b>Character</b> labels, and updates the document title with these values.</p>
		/// <p class="code">
		///	&lt;script type=&quot;text/javascript&quot;&gt;<br />
		///	<br />
		///	        function DisplayKeyCode (sender, eventArgs)<br />
		///	        {<br />
		///	            var KeyCode = eventArgs.get_keyCode();<br />
		///	            document.getElementById(&quot;KeyCodeValue&quot;).innerHTML = KeyCode;<br />
		///	<br />
		///	            document.getElementById(&quot;CharacterValue&quot;).innerHTML =<br />
		///	                String.fromCharCode(KeyCode);<br />
		///	<br />
		///	            document.title = &quot;KeyCode: &quot; + KeyCode + &quot;, Character: &quot;<br />
		///	                + String.fromCharCode(KeyCode);<br />
		///	        }<br />
		///	<br />
		///	&lt;/script&gt;<br />
		///	<br />
		///	&lt;ig:WebTextEditor id=&quot;WebTextEditor1&quot; runat=&quot;server&quot;&gt;<br />
		///	    &lt;ClientEvents KeyDown=&quot;DisplayKeyCode&quot; /&gt;<br />
		///	&lt;/ig:WebTextEditor&gt;<br />
		///	<br />
		///	&lt;p&gt;<br />
		///	    KeyCode value: &lt;span id=&quot;KeyCodeValue&quot;&gt;&lt;/span&gt;<br />
		///	&lt;/p&gt;<br />
		///	<br />
		///	&lt;p&gt;<br />
		///	    Character value: &lt;span id=&quot;CharacterValue&quot;&gt;&lt;/span&gt;<br />
		///	&lt;/p&gt;
		/// </p>
        /// </example>
        /// <example>
        /// <p>The following function emulates an integer editor by cancelling the click event on any character that isn't a number.</p>
        /// <p class="code">
        /// &lt;script type=&quot;text/javascript&quot;&gt;<br />
        /// <br />
        /// function DisplayKeyCode ( sender, eventArgs ) <br />
        /// {<br />
        /// &nbsp;&nbsp;&nbsp;var KeyCode = eventArgs.get_keyCode();<br />
        /// &nbsp;&nbsp;&nbsp;var c = String.fromCharCode(KeyCode);<br />
        /// <br />
        /// &nbsp;&nbsp;&nbsp;var reg = new RegExp(&quot;[0-9]&quot;);<br />
        /// <br />
        /// &nbsp;&nbsp;&nbsp;if (KeyCode == 8 || KeyCode == 9 || reg.test(c))<br />
        /// &nbsp;&nbsp;&nbsp;{<br />
        /// &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;return true;<br />
        /// &nbsp;&nbsp;&nbsp;}<br />
        /// &nbsp;&nbsp;&nbsp;eventArgs.set_cancel(true);<br />
        /// &nbsp;&nbsp;&nbsp;return false;<br />
        /// }<br />
        /// &lt;/script&gt;<br />
        /// <br />
        /// &lt;ig:WebTextEditor id=&quot;WebTextEditor1&quot; runat=&quot;server&quot;&gt;<br />
        /// &nbsp;&nbsp;&lt;ClientEvents KeyDown=&quot;DisplayKeyCode&quot; /&gt;<br />
        /// &lt;/ig:WebTextEditor&gt;<br />
        /// </p>
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_KeyUp")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
        public string KeyUp
		{
			get	{ return this.GetProperty( KeyUpID ); }
			set	{ this.SetProperty( KeyUpID, value ); }
		}

        /// <summary>
        /// Client event that occurs when the <see cref="WebTextEditor"/> receives focus.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Use this client-side event to perform actions that depend on when the control receives focus. 
        /// <b>Focus</b> passes two parameters to the callback function. The first represents the object that fired the event and the second contains no information about the event.
        /// </p>
        /// <p class="body">
        /// The following example demonstrates implementation of a <b>Focus</b> callback function called <b>EditorOnFocus</b>.
        /// Note that the declaration of the callback function includes two parameters - <b>sender</b> and <b>e</b>:
        /// </p>
        /// <p class="code">
        /// <b>var</b>&nbsp;EditorOnFocus = <b>function</b>(sender, e) {<br />
        /// &nbsp;&nbsp;&nbsp;<b>alert</b>('Focus event fired'); <br />
        /// }<br />
        /// </p>
        /// </remarks>
        /// <example>
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this 
        /// case a reference to the client-side <b>WebTextEditor</b> object. 
        /// 
        /// The second parameter, <b>e</b>, contains no information about the event.
        /// In this case the function is simply issuing an alert that says that the Focus event has been fired.
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_Focus")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string Focus
		{
			get	{ return this.GetProperty( FocusID ); }
			set	{ this.SetProperty( FocusID, value ); }
		}

        /// <summary>
        /// Client event that occurs when the <see cref="WebTextEditor"/> loses focus.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Use this client-side event to perform actions that depend on when the control loses focus. 
        /// <b>Blur</b> passes two parameters to the callback function. The first represents the object that fired the event and the second contains no information about the event.
        /// </p>
        /// <p class="body">
        /// The following example demonstrates implementation of a <b>Blur</b> callback function called <b>EditorOnBlur</b>.
        /// Note that the declaration of the callback function includes two parameters - <b>sender</b> and <b>e</b>:
        /// </p>
        /// <p class="code">
        /// <b>var</b>&nbsp;EditorOnBlur = <b>function</b>(sender, e) {<br />
        /// &nbsp;&nbsp;&nbsp;<b>alert</b>('Blur event fired'); <br />
        /// }<br />
        /// </p>
        /// </remarks>
        /// <example>
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this 
        /// case a reference to the client-side <b>WebTextEditor</b> object. 
        /// 
        /// The second parameter, <b>e</b>, contains no information about the event.
        /// In this case the function is simply issuing an alert that says that the Blur event has been fired.
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_Blur")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string Blur
		{
			get	{ return this.GetProperty( BlurID ); }
			set	{ this.SetProperty( BlurID, value ); }
		}

        /// <summary>
        /// Client event that occurs when the user clicks one of the spin buttons of a the <see cref="WebTextEditor"/> or presses one of the spin buttons' mapped keys.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Use this client-side event to perform actions that depend on the user changing to the control's 
        /// value by using the spin options. The control's <see cref="WebTextEditor.Value">Value</see> 
        /// will not change if the callback function returns false; however the spin direction will be sent to the event 
        /// handler in the <see cref="TextEditorSpinEventArgs"/>. </p>
        /// <p class="body">
        /// The following example demonstrates implementation of a <b>Spin</b> callback function called 
        /// <b>MyEditorOnSpin</b>. Note that the declaration of the callback function includes two parameters - 
        /// <b>sender</b> and <b>e</b>, the type of the <b>e</b> is <b>Infragistics.Web.UI.TextEditorSpinEventArgs</b>:</p>
		/// <p class="code">
		/// <b>var&nbsp;</b>MyEditorOnSpin = <b>function</b>(sender, e) {<br />
		/// &nbsp;&nbsp;&nbsp;var direction = e.get_direction();<br />
		/// &nbsp;&nbsp;&nbsp;<b>alert</b>('You are trying to change my value, I prefer to decide myself!'); <br />
		/// &nbsp;&nbsp;&nbsp;e.<b>set_cancel</b>(true);<br />
		/// }<br />
        /// </p>
        /// </remarks>
        /// <example>
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this 
        /// case a reference to the client-side <b>WebTextEditor</b> object. 
        /// 
        /// The second parameter, <b>e</b>, contains information about the event. The event type is a 
        /// <see cref="TextEditorSpinEventArgs">TextEditorSpinEventArgs</see> object. In the above example the event is cancelled, so that the 
        /// value of the editor will not be changed by the spin. 
        /// </example>       
        [LocalizedDescription("LD_TextEditorClientEvents_Spin")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs")]
        public string Spin
		{
			get	{ return this.GetProperty( SpinID ); }
			set	{ this.SetProperty( SpinID, value ); }
		}



        /// <summary>
        /// Name of a JavaScript function to be invoked when an invalid value (not convertible to the specific value type of the editor) is entered.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// Use this client-side event to perform actions that depend on when the control has an invalid value. Some of these include showing a popup calendar when an 
        /// of an invalid date was entered in a <see cref="WebDateTimeEditor"/>. Another one would be when the application is using its own mechanism for showing 
        /// top level validation. The callback function passes two parameters to the callback function called <b>MyEditorInvalidValue</b>: 
        /// The first parameter, <b>sender</b>, represents the object that fired the event, in this case a reference to the client-side <b>Infragistics.Web.UI.WebTextEditor</b> object. 
        /// The second parameter, <b>eventArgs</b>, contains information about the event. The event type is a <see cref="EventArgs"/> object with no properties. </p>
        /// <p class="code">
        /// <b>var </b>MyEditorInvalidValue = <b>function</b>(sender, eventArgs) {<br />
        /// &nbsp;&nbsp;&nbsp;&nbsp;<b>alert</b>('Invalid Value');&nbsp;&nbsp;&nbsp;// add code to provide user feedback according to application specific logic.<br />
        /// }
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_TextEditorClientEvents_InvalidValue")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string InvalidValueEntered
		{
			get	{ return this.GetProperty( InvalidValueID ); }
			set	{ this.SetProperty( InvalidValueID, value ); }
		}

        /// <summary>
        /// Client event that occurs when a mouse button is pressed while the pointer is over the <see cref="WebTextEditor"/>.
        /// </summary>
        /// <remarks>
        /// <p class="body">MouseDown takes two parameters: <b>sender</b> and <b>e</b>. The parameter <b>e</b> is of type <see cref="CancelEventArgs">CancelEventArgs</see>. </p>
        /// </remarks>
        /// <example>
        /// The following callback function uses information in the 
        /// <see cref="TextEditorMouseEventArgs"><b>TextEditorMouseEventArgs</b></see> class to display the x and y-coordinates of the pointer 
        /// and whether the shift, alt, or ctrl keys were pressed:  
        /// NOTE: This function needs to be added to the page's source code.
		/// private sub MouseClick(sender as object, eventArgs as Infragistics.Web.UI.TextEditorMouseEventArgs)
		/// {
		///    alert('xValue = ' + eventArgs.get_x() + ' yValue = ' + eventArgs.get_y() + <br />
        /// &nbsp;&nbsp;&nbsp;' shiftKey = ' + eventArgs.get_shiftKey() +<br />
        ///  &nbsp;&nbsp;&nbsp;' ctrlKey = ' + eventArgs.get_ctrlKey() + ' altKey = ' + eventArgs.get_altKey())
        /// }
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_MouseDown")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        public string MouseDown
		{
			get	{ return this.GetProperty( MouseDownID ); }
			set	{ this.SetProperty( MouseDownID, value ); }
		}

        /// <summary>
        /// Client event that occurs when the a mouse button is released while the pointer is over the <see cref="WebTextEditor"/>.
        /// </summary>
        /// <remarks>
        /// <p class="body">MouseUp takes two parameters: <b>sender</b> and <b>e</b>. The parameter <b>e</b> is of type <see cref="TextEditorMouseEventArgs">TextEditorMouseEventArgs</see>. </p>
        /// <p class="body">
        /// The callback function defined in JavaScript passes two parameters: <b>sender</b> and <b>eventArgs</b>. The 
        /// parameter <b>eventArgs</b> is of type <see cref="TextEditorMouseEventArgs">TextEditorMouseEventArgs</see>,
        /// which contains the x and y coordinates of the pointer, <see cref="TextEditorMouseEventArgs.ShiftKey">shiftKey</see>, 
        /// <see cref="TextEditorMouseEventArgs.AltKey">altKey</see>, and <see cref="TextEditorMouseEventArgs.CtrlKey">ctrlKey</see>.
        /// </p>
        /// </remarks>
        /// <example>
        /// The following callback function uses information in the 
        /// <see cref="TextEditorMouseEventArgs"><b>TextEditorMouseEventArgs</b></see> class to display the x and y-coordinates of the pointer
        /// and whether the shift, alt, or ctrl keys were pressed: 
        /// <p>NOTE: This function needs to be added to the page's source code.</p> 
		/// private sub MouseUp(sender as object, eventArgs as Infragistics.Web.UI.TextEditorMouseEventArgs)
		/// {
		///    alert('xValue = ' + eventArgs.get_x() + ' yValue = ' + eventArgs.get_y() + <br />
        /// &nbsp;&nbsp;&nbsp;' shiftKey = ' + eventArgs.get_shiftKey() +<br />
        ///  &nbsp;&nbsp;&nbsp;' ctrlKey = ' + eventArgs.get_ctrlKey() + ' altKey = ' + eventArgs.get_altKey())
        /// }
        /// </example>
        [LocalizedDescription("LD_TextEditorClientEvents_MouseUp")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string MouseUp
		{
			get	{ return this.GetProperty( MouseUpID ); }
			set	{ this.SetProperty( MouseUpID, value ); }
		}

        /// <summary>
        /// Client event that occurs when the pointer is moved over the <see cref="WebTextEditor"/>.
        /// </summary>
        /// <remarks>
        /// <p class="body">MouseMove takes two parameters: <b>sender</b> and <b>e</b>. The parameter <b>e</b> is of type <see cref="TextEditorMouseEventArgs">TextEditorMouseEventArgs</see>. </p>
        /// <p class="body">
        /// The callback function defined in JavaScript passes two parameters: <b>sender</b> and <b>eventArgs</b>. The 
        /// parameter <b>eventArgs</b> is of type <see cref="TextEditorMouseEventArgs">TextEditorMouseEventArgs</see>,
        /// which contains the x and y coordinates of the pointer, <see cref="TextEditorMouseEventArgs.ShiftKey">shiftKey</see>, 
        /// <see cref="TextEditorMouseEventArgs.AltKey">altKey</see>, and <see cref="TextEditorMouseEventArgs.CtrlKey">ctrlKey</see>.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_TextEditorClientEvents_MouseMove")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string MouseMove
		{
			get	{ return this.GetProperty( MouseMoveID ); }
			set	{ this.SetProperty( MouseMoveID, value ); }
		}

        /// <summary>
        /// Client event that occurs when the pointer is no longer over the <see cref="WebTextEditor"/>.
        /// </summary>
        /// <remarks>
        /// <p class="body">MouseOut takes two parameters: <b>sender</b> and <b>e</b>. The parameter <b>e</b> is of type <see cref="TextEditorMouseEventArgs">TextEditorMouseEventArgs</see>. </p>
        /// <p class="body">
        /// The callback function defined in JavaScript passes two parameters: <b>sender</b> and <b>eventArgs</b>. The 
        /// parameter <b>eventArgs</b> is of type <see cref="TextEditorMouseEventArgs">TextEditorMouseEventArgs</see>,
        /// which contains the x and y coordinates of the pointer, <see cref="TextEditorMouseEventArgs.ShiftKey">shiftKey</see>, 
        /// <see cref="TextEditorMouseEventArgs.AltKey">altKey</see>, and <see cref="TextEditorMouseEventArgs.CtrlKey">ctrlKey</see>.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_TextEditorClientEvents_MouseOut")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        public string MouseOut
		{
			get	{ return this.GetProperty( MouseOutID ); }
			set	{ this.SetProperty( MouseOutID, value ); }
		}

        /// <summary>
        /// Client event that occurs when a custom button is clicked.
        /// </summary>
        /// <remarks>
        /// <p class="body">CustomButtonClick takes two parameters: <b>sender</b> and <b>e</b>. The parameter <b>e</b> is of type <see cref="CancelEventArgs">CancelEventArgs</see>. </p>
        /// <p class="body">
        /// The callback function defined in JavaScript passes two parameters: <b>sender</b> and <b>eventArgs</b>. The 
        /// parameter <b>eventArgs</b> is of type <see cref="TextEditorCustomButtonClickEventArgs"/>,
        /// which contains information about the custom button that was clicked.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_TextEditorClientEvents_CustomButton")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[SwitchToDesignView(true)]
        [System.ComponentModel.Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + DesignAssemblyStrongName, typeof(System.Drawing.Design.UITypeEditor))]   
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        public string CustomButtonClick
		{
			get	{ return this.GetProperty( CustomButtonClickID ); }
			set	{ this.SetProperty( CustomButtonClickID, value ); }
		}


		#endregion //Public Properties

        /// <summary>
        /// Determines the AutoPostBack flag that should be used for a specific event.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // This cast assumes the owner is a WebTextEditor or a subclass of it, which the
            // constructor signature ensures.
            if (indexOfClientEventName == ValueChangedID)
                return ((WebTextEditor)this.Owner).AutoPostBackFlags.ValueChanged;

            if (indexOfClientEventName == CustomButtonClickID)
                return ((WebTextEditor)this.Owner).AutoPostBackFlags.CustomButtonClick;

            return AutoPostBackFlag.Off;
        }

        #region Private Vars

        /// <summary>
        /// The order of this array is part of the id mapping. Entry k is paired with id 3 + k, so
        /// "ValueChanging" gets 3 and "CustomButtonClick" gets 17.
        /// </summary>
        private static string[] _namesLocal = {
			"ValueChanging",	
			"ValueChanged",	
			"TextChanged",	
			"KeyDown",	
			"KeyPress",	
			"KeyUp",	
			"MouseDown",	
			"MouseUp",	
			"MouseMove",	
			"MouseOut",	
			"Focus",	
			"Blur",	
			"Spin",	
			"InvalidValue",
			"CustomButtonClick"	
		};

		#endregion //Private Vars
    }
}
