/*
 * Connects a WebTextEditor (or one of its subclasses) to its client-side script object. On render,
 * it picks the client type from the editor's numeric _editType and packs editor settings into
 * comma-separated client-only strings ("prop", "buts", "prop1" and a few optional ones). On
 * postback, LoadAdditionalClientState decodes a two-digit prefix plus the posted text, updates the
 * editor value, and queues named events in EventList. RaisePostDataChangedEvent later walks that
 * list and calls the matching editor handlers, so the load step must run before the raise step.
 * GetUrl resolves button image URLs through a fallback chain that ends at the default image
 * constants.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Text;
using System.ComponentModel;

using Infragistics.Web.UI.Framework;
#endregion //Using Directives

namespace Infragistics.Web.UI.EditorControls
{
	using AppStyling = Infragistics.Web.UI.Framework.AppStyling;
 
	/// <summary>
	/// Every member reads the editor through _editor, and GetUrl and AppStyleInfo supply image and
	/// style defaults for the editor's buttons and roles.
	/// </summary>
	internal class TextEditorRunBot : RunBot
	{
		/// <summary>
		/// Default image file names that GetUrl uses when a button has neither a URL for the
		/// requested state nor a base ImageUrl; the result still passes through
		/// StyleBot.ResolveImageUrl.
		/// </summary>
		internal const string DefaultSpinUpperImage = "igte_upper.gif";
		internal const string DefaultSpinLowerImage = "igte_lower.gif";

		internal const string DefaultSpinUpperHoverImage = "igte_upperHover.gif";
		internal const string DefaultSpinLowerHoverImage = "igte_lowerHover.gif";

		internal const string DefaultSpinUpperPressedImage = "igte_upperPress.gif";
		internal const string DefaultSpinLowerPressedImage = "igte_lowerPress.gif";

		internal const string DefaultSpinUpperDisabledImage = "igte_upperDisable.gif";
		internal const string DefaultSpinLowerDisabledImage = "igte_lowerDisable.gif";

		internal const string DefaultCustomImage = "igte_custom.gif";
		internal const string DefaultCustomHoverImage = "igte_customHover.gif";
		internal const string DefaultCustomPressedImage = "igte_customPress.gif";
		internal const string DefaultCustomDisabledImage = "igte_customDisable.gif";

		/// <summary>
		/// Set once in the constructor with an "as" cast, so it is null when the control is not a
		/// WebTextEditor; the other members dereference it without a check.
		/// </summary>
		WebTextEditor _editor; 
		#region Public Methods

		#region Constructor

		public TextEditorRunBot(IControlMain iControlMain)
			: base(iControlMain)
		{ 
			// cache a reference to the text editor.
			_editor = iControlMain as WebTextEditor; 
		} 

		#endregion // Constructor

		#region PopulateScriptDescriptor

        /// <summary>
        /// Set the type of the Script descriptor.
        /// </summary>
        /// <param name="descriptor">The script descriptor</param>
		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
            // The base populates the descriptor first, then Name and Type are overwritten here.
            base.PopulateScriptDescriptor(descriptor);

            descriptor.Name = this.Control.ClientID;
			// Webtexteditor is default.
			// One of these values: 
			// Infragistics.Web.UI.WebTextEditor,
			// Infragistics.Web.UI.WebMaskEditor,
			// Infragistics.Web.UI.WebDateTimeEditor,
			// Infragistics.Web.UI.WebDatePicker,
			// Infragistics.Web.UI.WebNumericEditor,
			// Infragistics.Web.UI.WebCurrencyEditor,
			// Infragistics.Web.UI.WebPercentEditor
			string type = "Infragistics.Web.UI.WebTextEditor";

			// Values 1 to 6 are set by subclass constructors (WebCurrencyEditor sets 5,
			// WebDatePicker sets 3); 0 or any other value keeps the WebTextEditor client type.
			switch ( _editor._editType )
			{
				case 1 /* WebTextEditorTypes.WebMaskEdit*/: type = "Infragistics.Web.UI.WebMaskEditor"; break;
				case 2 /* WebTextEditorTypes.WebDateTimeEdit*/: type = "Infragistics.Web.UI.WebDateTimeEditor"; break;
				case 3 /* WebTextEditorTypes.WebDatePicker*/: type = "Infragistics.Web.UI.WebDatePicker"; break;
				case 4 /* WebTextEditorTypes.WebNumericEdit*/: type = "Infragistics.Web.UI.WebNumericEditor"; break;
				case 5 /* WebTextEditorTypes.WebCurrencyEditor*/: type = "Infragistics.Web.UI.WebCurrencyEditor"; break;
				case 6 /* WebTextEditorTypes.WebPercentEditor*/: type = "Infragistics.Web.UI.WebPercentEditor"; break;
			}
            descriptor.Type = type;
		}
		#endregion //PopulateScriptDescriptor

		#region RegisterScripts

        /// <summary>
        /// Add the default script references.
        /// </summary>
        /// <param name="scriptReferences">A list of scripts added while the control is rendering.</param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igAnimation.js")); 
            scriptReferences.Add(ResolveScriptReference("Infragistics.Web.UI.EditorControls.WebTextEditor.js", "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf", "igTextEditor.js"));
        }



		#endregion //RegisterScripts

		#region SaveClientProperties

        /// <summary>
        /// Saves the client properties to JSON format.
        /// </summary>
		protected override void SaveClientProperties()
		{
			// The "prop" string is positional: the client reads it by index, so each boolean is
			// written as '1' or as nothing between commas, and adding or removing a field shifts
			// every later index.
			StringBuilder sb = new StringBuilder();

			WebTextEditor e = _editor; //save a few virtual calls

			
			TextEditorButtons buttons = e.Buttons;

			if ( e.Nullable )
				sb.Append( '1' );

			
			sb.Append( ',' );
			// Packs three postback settings into one number with weights 1, 4 and 16, plus 64 for
			// CausesValidation; for example ValueChanged 1, EnterKeyDown 2 and validation on gives
			// 1 + 8 + 64 = 73. The fields only stay separate while each enum value is below 4.
			int autoPostBackFlags = (int)e.AutoPostBackFlags.ValueChanged;
			autoPostBackFlags += (int)e.AutoPostBackFlags.EnterKeyDown * 4;
			autoPostBackFlags += (int)e.AutoPostBackFlags.CustomButtonClick * 16;

			if ( e.CausesValidation )
				autoPostBackFlags += 64;

			sb.Append( autoPostBackFlags.ToString( System.Globalization.CultureInfo.InvariantCulture ) );


			sb.Append( ',' );
			sb.Append( e.ValidationGroup );


			sb.Append( ',' );
			sb.Append( e.MaxLength ).Append(',');

            // Invariant culture keeps the decimal separator as '.' whatever the server culture is,
            // so the client can parse the number.
            sb.Append( e.GetSpinDelta().ToString( System.Globalization.CultureInfo.InvariantCulture ) ).Append( ',' );


			if ( buttons.SpinOnArrowKeys )
				sb.Append( '1' );

			
			sb.Append( ',' );

            if ( e.GetSpinOnlyOneField() )
				sb.Append( '1' );

			
			sb.Append( ',' );

			if ( e.HideEnterKey )
				sb.Append( '1' );

			
			sb.Append( ',' );
			sb.Append( (int)e.SelectionOnFocus ).Append(','); 

			if ( e.EnableAltPlusDigits )
				sb.Append( '1' );

			
			sb.Append( ',' );

			// The focus flag is written only for an enabled editor, either because
			// FocusOnInitialization is set or because setFocus was raised from posted client state
			// in LoadAdditionalClientState.
			if ( e.setFocus || e.FocusOnInitialization ) 
			{
				if ( e.Enabled )
					sb.Append( '1' );

			}

			
			sb.Append( ',' );

			if ( e.ReadOnly )
				sb.Append( '1' );

			
			sb.Append( ',' );

			if ( buttons.SpinWrap )
				sb.Append( '1' );

			sb.Append( ',' );
			// SpeedUpRate is sent with 3 added; a value of 0 goes out as 3.
			sb.Append( buttons.SpeedUpRate + 3 ).Append(','); 

			if ( buttons.SpinOnReadOnly )
				sb.Append( '1' );

			
			sb.Append( ',' );
			sb.Append( buttons.SpinDelay ).Append(','); 

			if ( buttons.EnsureFocus )
				sb.Append( '1' );

			
			sb.Append( ',' );

			// Dropdown Hotkeys
			CalendarRunBot.AppendDropDownHotKeys( sb, buttons.CustomButtonHotKeys ); 


            sb.Append( ',' ); // 16
			sb.Append( StyleBot.GetCssClassAttribute( e.FocusCssClass, AppRole.Focus ) ).Append(',');
			sb.Append( StyleBot.GetCssClassAttribute( e.HoverCssClass, AppRole.Hover ) ).Append(',');
			// Adds the null text class under the null text role.
			sb.Append( StyleBot.GetCssClassAttribute(e.NullTextCssClass, AppRole.NullText) ).Append(',');

			// --------------------------------buttons.InnerFocusCssClass / Hover
			if ( e.HasButtons )
			{
				sb.Append( StyleBot.GetCssClassAttribute( buttons.InnerFocusCssClass, AppRole.InnerFocus ) ).Append(','); //6
                sb.Append(StyleBot.GetCssClassAttribute(buttons.InnerHoverCssClass, AppRole.InnerHover)).Append(",");  //7
			}
            
            WriteClientOnlyProperty("prop",	sb.ToString() );

			// The "buts" string starts with four button role classes (hover, pressed, disabled,
			// focus), followed by image URLs.
			if( e.HasButtons )
			{
				// Setting Length to 0 empties the builder so it can be reused for the next
				// property string.
				sb.Length = 0;
				// Set Button and ButtonPressed registered css classes 
				sb.Append( StyleBot.GetCssClassAttribute( buttons.ButtonHoverCssClass, (AppRole)AppRoleCombos.HoverButton ) ).Append( ',' );  //0
				sb.Append( StyleBot.GetCssClassAttribute( buttons.ButtonPressedCssClass, (AppRole)AppRoleCombos.PressedButton ) ).Append( ',' );  //1
				sb.Append(StyleBot.GetCssClassAttribute(buttons.ButtonDisabledCssClass, (AppRole)AppRoleCombos.DisabledButton)).Append(',');  //2
                sb.Append(StyleBot.GetCssClassAttribute(buttons.ButtonFocusCssClass, (AppRole)AppRoleCombos.FocusButton)).Append(',');  //3

				TextImageButton button;

				// spin button buttons
				if ( (int)buttons.SpinButtonsDisplay != 0 )
				{
					button = buttons.UpperSpinButton;
					int i = 0;
					// Starting i at 0 with a post-increment test yields states 1, 2 and 3 (hover,
					// pressed, disabled); the plain state 0 is not written here.
					while (i++ < 3)
						sb.Append( GetUrl( button, 0, i ) ).Append(',');


					button = buttons.LowerSpinButton;
					i = 0;
					while ( i++ < 3 )
						sb.Append( GetUrl( button, 1, i ) ).Append( ',' );
				}

				// add custom button image states
				if ( (int)buttons.CustomButtonDisplay != 0 )
				{
					button = buttons.CustomButton;
					int i = 0;
					while ( i++ < 3 )
						sb.Append( GetUrl( button, 2, i ) ).Append( ',' );
				}

				WriteClientOnlyProperty("buts", sb.ToString() );
			}

			// Now characteristics for the editor (numeric, date spec)
			sb.Length = 0;

			// For any editor type other than the plain text editor, RenderProps output is wrapped
			// in square brackets; WebDatePicker's override, for example, appends a quoted
			// animation string after the base properties.
			if ( e._editType != 0 )
				sb.Append( '[' );

			e.RenderProps( sb );
			if ( e._editType != 0 )
				sb.Append( ']' );

			WriteClientOnlyProperty("prop1", sb.ToString() );

			string s;

			s = e.NullText;
			if ( s.Length > 0 ) 
				WriteClientOnlyProperty("nt", s);

			//Tool Tip
			s = e.ToolTip;
			// A tooltip equal to the placeholder "{0}" is treated as empty and not sent.
			if ( s.Length > 0 && s != "{0}" )
                WriteClientOnlyProperty("ttip", s);

			// List of values.
			s = buttons.ListOfValues;
			// The list of values is sent only when it is longer than one character.
			if ( s.Length > 1 )
                WriteClientOnlyProperty("list", s);

            //Save base client properties
            base.SaveClientProperties();
			
		}
		#endregion //SaveClientProperties

		#region HandleOnInit

        /// <summary>
        /// Handles the initialization of the control.
        /// </summary>
        /// <param name="context">The current http context</param>
		public override void HandleOnInit(HttpContext context)
		{
			base.HandleOnInit(context);
		}
		#endregion //HandleOnInit


		#region HandleLoadPostData

        /// <summary>
        /// Fires the post back events.
        /// </summary>
        /// <param name="postDataKey">The post data key that is used for the new value.</param>
        /// <param name="postCollection">The collection of postback information.</param>
        /// <returns>True if the controls post data changed</returns>
        protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection) 
        {
			return base.HandleLoadPostData (postDataKey, postCollection);
		}

        #endregion //HandleLoadPostData

        #region LoadAdditionalClientState

        /// <summary>
        /// Store the current state of the control and the last saved client data.
        /// </summary>
        /// <param name="state">the saved info.</param>
        protected override void LoadAdditionalClientState(object state) 
        {
			string clientState = state as string;
			// The expected state is two digit characters followed by the posted text; anything
			// shorter than two characters queues no events and leaves the value unchanged.
			if ( clientState == null || clientState.Length < 2 ) return;

			
			// Each prefix character is turned into a digit by subtracting '0' ('2' gives 2).
			// Out-of-range results fall back to 0: post must be 0 to 2 and opt must be 0 to 9.
			int post = (int)clientState[ 0 ] - '0';
			int opt = (int)clientState[ 1 ] - '0';

			if ( post < 0 || post > 2 )
				post = 0;

			if ( opt < 0 || opt > 9 )
				opt = 0;

			// Bit 4 of opt sets setFocus, which SaveClientProperties reads to emit the focus flag
			// on the next render.
			if ( ( opt & 4 ) == 4 )
				_editor.setFocus = true;

			// What remains after the prefix is the editor text, handed to SetPostValue.
			clientState = clientState.Substring( 2 );

            // numericFactorState is 1 only while the value is read before and after SetPostValue,
            // and it is reset to 0 afterwards.
            _editor.numericFactorState = 1;
            var iniValue = _editor.Value;
			_editor.SetPostValue( clientState );
            var val = _editor.Value;

            _editor.numericFactorState = 0;

            Pair evPair;
            // Two nulls count as unchanged, one null counts as changed, and otherwise Equals
            // decides; for example 5 followed by 5 does not queue ValueChanged.
            bool changed = false;
            if (val == null)
                changed = iniValue != null;
            else if (iniValue == null)
                changed = true;
            else
                changed = iniValue.Equals(val) == false;

            // post 1 queues EnterKeyPress and post 2 queues CustomButtonClick; 0 queues neither.
            if ( post > 0 )
            {
                evPair = new Pair((post == 1 ? "EnterKeyPress" : "CustomButtonClick"), new EventArgs());
                EventList.Add(evPair);
            }

            // If the editor holds invalid-value event args, they are queued. A MinMaxLimit type
            // forces ValueChanged even when the value compares equal.
            if(_editor.invalidValue != null)
            {
                evPair = new Pair("InvalidValue", _editor.invalidValue);
                EventList.Add(evPair);

                InvalidValueType type = InvalidValueType.Invalid;
                if(_editor.invalidValue is InvalidDateEventArgs)
                    type = ((InvalidDateEventArgs) _editor.invalidValue).Type;
                else if(_editor.invalidValue is InvalidNumberEventArgs)
                    type = ((InvalidNumberEventArgs) _editor.invalidValue).Type; 

                if (type == InvalidValueType.MinMaxLimit)
                    changed = true; 
            }

            // ValueChanged is queued last, so it is raised after any key, button or invalid-value
            // event from the same postback.
            if(changed)
            {
                evPair = new Pair("ValueChanged", new TextEditorValueChangedEventArgs(val, iniValue));
                EventList.Add(evPair);
            }
		}
		#endregion //LoadAdditionalClientState

		#region RaisePostDataChangedEvent

        /// <summary>
        /// Raises the post data changed event.
        /// </summary>
		protected override void RaisePostDataChangedEvent()
		{
			// Events are raised in queue order; entries whose key is not a string or matches no
			// name are skipped.
			foreach(Pair pair in EventList)
			{
				string key = pair.First as string;

				if(key != null)
				{ 
					if (key.Equals("EnterKeyPress"))
					{ 
						_editor.OnEnterKeyPress(pair.Second as EventArgs);
					} 
					else if (key.Equals("ValueChanged"))
					{ 
						// TextChanged is raised before ValueChanged, with fresh empty args.
						_editor.OnTextChanged(new EventArgs());
						_editor.OnValueChanged(pair.Second as TextEditorValueChangedEventArgs); 
					} 
					else if (key.Equals("CustomButtonClick"))
					{ 
						_editor.OnCustomButtonClick(pair.Second as EventArgs);
					} 
					else if (key.Equals("InvalidValue"))
					{
                        // The InvalidValue handler is chosen by editor type: 1 is the mask editor,
                        // 2 and 3 are the date editors, and 4 or above is the numeric editor and
                        // its subclasses. Type 0 raises nothing.
                        switch(_editor._editType)
                        {
                            case 1: //WebTextEditorTypes.WebMaskEdit : 
                            	((WebMaskEditor)_editor).OnInvalidValue(pair.Second as EventArgs);
                                break;
                            case 2: //WebTextEditorTypes.WebDateTimeEdit, WebTextEditorTypes.WebDatePicker
                            case 3:
                                ((WebDateTimeEditor)_editor).OnInvalidValue(pair.Second as InvalidDateEventArgs); 
                                break;
                            case 4: //WebTextEditorTypes.WebNumericEdit and the editors derived from it
                            default:
                                if (_editor._editType >= 4)
                                    ((WebNumericEditor)_editor).OnInvalidValue(pair.Second as InvalidNumberEventArgs);
                                break;
                        }
					}
				} 
			}
		}
		
		#endregion //RaisePostDataChangedEvent
		
		#region DeferLoadPostDataProcessing

        /// <summary>
        /// Defers the processing of the load post data method.
        /// </summary>
        protected override bool DeferLoadPostDataProcessing
        {
            // Returning false tells the base not to defer post-data loading.
            get { return false; }
        }

		#endregion //DeferLoadPostDataProcessing

		#endregion //Public Methods

		#region Internal Methods

		/// <summary>
		/// Get the url of a specified custom button state.
		/// </summary>
		internal string GetUrl(TextImageButton button, int type, int state ) 
		{ 
			// type selects the default image set (0 upper spin, 1 lower spin, 2 custom) and state
			// selects the image (1 hover, 2 pressed, 3 disabled, anything else normal). Each state
			// falls back to ImageUrl and then to a default file; for example, a custom button with
			// no pressed URL and no ImageUrl resolves igte_customPress.gif.
			string tmp = null;

            switch ( state )
            {
            case 1: //TextImageButton.stateHover:
                tmp = button.HoverImageUrl;
                if ( tmp.Length == 0 )
                    tmp = button.ImageUrl;

                if ( tmp.Length == 0 )
                    tmp = type == 2 ? DefaultCustomHoverImage : 
                        type == 0 ? DefaultSpinUpperHoverImage : DefaultSpinLowerHoverImage;
		                    
                break;
		                
            case 2: //TextImageButton.statePressed_:
                tmp = button.PressedImageUrl; 
                if ( tmp.Length == 0 )
                    tmp = button.ImageUrl;

                if ( tmp.Length == 0 )
                    tmp = type == 2 ? DefaultCustomPressedImage : 
                        type == 0 ? DefaultSpinUpperPressedImage : DefaultSpinLowerPressedImage;
		                    
                break;
		                
            case 3: //TextImageButton.stateDisabled:
                tmp = button.DisabledImageUrl;
                if ( tmp.Length == 0 )
                    tmp = button.ImageUrl;

                if ( tmp.Length == 0 )
                    tmp = type == 2 ? DefaultCustomDisabledImage : 
                        type == 0 ? DefaultSpinUpperDisabledImage: DefaultSpinLowerDisabledImage;
		                    
                break;
		                
            default:
                tmp = button.ImageUrl; 
                if ( tmp.Length == 0 )
                    tmp = type == 2 ? DefaultCustomImage : 
                        type == 0 ? DefaultSpinUpperImage : DefaultSpinLowerImage;
		                    
                break;
            }

			return StyleBot.ResolveImageUrl( tmp, true );
		}

		#endregion // Internal Methods

	    /// <summary>
	    /// Declares the style roles for the editor. Each role has -1 and null, and its apply flag
	    /// ties it to focus, hover, active, pressed or disabled, or to the previous role.
	    /// </summary>
	    protected override Infragistics.Web.UI.Framework.AppStyling.AppStyleInfo AppStyleInfo()
	    {
            AppStyling.RoleInfo[] definitions = new AppStyling.RoleInfo[]
            {
                new AppStyling.RoleInfo("EditWithButtons",			-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("Edit",						-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("EditInContainer",			-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("TextArea",					-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("Focus",					-1,		null,                       AppStyling.ApplyFlags.Focus ),
                new AppStyling.RoleInfo("Hover",					-1,		null,                       AppStyling.ApplyFlags.Hover ),
                new AppStyling.RoleInfo("ButtonSize",				-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("Button",					-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("ButtonHover",				-1,		null,						AppStyling.ApplyFlags.Active ),
                new AppStyling.RoleInfo("ButtonPressed",			-1,		null,						AppStyling.ApplyFlags.Pressed ),
                new AppStyling.RoleInfo("ButtonDisabled",			-1,		null,						AppStyling.ApplyFlags.Disabled ),
                new AppStyling.RoleInfo("ButtonFocus",				-1,		null,						AppStyling.ApplyFlags.Focus ),
                new AppStyling.RoleInfo("Inner",					-1,		null,						AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("InnerFocus",				-1,		null,						AppStyling.ApplyFlags.Focus ),
                new AppStyling.RoleInfo("InnerHover",				-1,		null,						AppStyling.ApplyFlags.Hover ),
                new AppStyling.RoleInfo("ButtonImg",				-1,		null,                       AppStyling.ApplyFlags.PreviousRole ),
                new AppStyling.RoleInfo("NullText",				    -1,		null,                       AppStyling.ApplyFlags.Active ),
            };

            // Roles are registered under the WebTextEditor name with the ig_texteditor.css sheet
            // and the "igte_" class prefix, the same prefix the default image names use.
            return new Infragistics.Web.UI.Framework.AppStyling.AppStyleInfo("WebTextEditor", "ig_texteditor.css", "igte_", definitions);
	    }
    }
}
