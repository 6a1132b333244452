/*
 * Implements a server-side ASP.NET text editor whose simple settings are stored through RunBot
 * under short string keys, each read back with its own default, while the text itself lives in
 * ViewState, or in a field when view state is off. Text flows through Value, Text and
 * PersistantText: Value converts to a string, Text normalizes line breaks for the current mode,
 * and PersistantText upper-cases some edit types and picks the storage. Buttons, AutoPostBackFlags
 * and MultiLine are created on first access, and their state is saved, loaded and tracked as one
 * three-slot array. Designer refreshes go through UpdateDesigner, and server events are raised
 * from the Events list by string key.
 */
using System;

using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Text;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Persistence;

namespace Infragistics.Web.UI.EditorControls 
{
	/// <summary>
	/// Represents a web-based text entry field.
	/// </summary>
	[UltraLicense("WebTextEditor")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[DefaultEvent("ValueChanged")]
	[DefaultProperty("Text")]
	[ValidationProperty("Text")]
	[ControlValueProperty("Value")]
	[ToolboxData("<{0}:WebTextEditor runat=\"server\" ></{0}:WebTextEditor>")]
	[ToolboxBitmap(typeof(Infragistics.Web.UI.EditorControls.WebTextEditor), "WebTextEditor.png")]
	[Designer("Infragistics.Web.UI.Design.TextEditorDesigner," + AssemblyRef.Design, typeof(System.ComponentModel.Design.IDesigner))]
	public class WebTextEditor : ControlMain, ISupportSpellCheck, IEditableTextControl, Infragistics.Web.UI.Framework.Persistence.IPasswordContainer
	{
		/// <summary>
		/// Default tooltip pattern, set in the constructor and matched by GetToolTip, which
		/// suppresses it in password mode.
		/// </summary>
		private const string ToolTipDef = "{0}";

		/// <summary>
		/// Keys for RunBot.GetValue and SetValue; these are internal so other types in the assembly
		/// can read the same settings. Each property passes its own default, so an unset key yields
		/// that default.
		/// </summary>
		internal const string TextModeID = "A",
            SelectionOnFocusID = "B",
            MaxLengthID = "D",
            DataModeID = "F",
            NullableID = "J",
            PadCharID = "L",
            PromptCharID = "M",
            HorizontalAlignID = "N",
            EmptyPositionCharID = "O",
            InputMaskID = "P",
            MinValueID = "R",
            MaxValueID = "S",
            FormatID = "T",
            DisplayFormatID = "U",
            SpinDeltaID = "Z1",
            SpinOnlyOneFieldID = "Z2";

        /// <summary>
        /// Keys for settings read and written only inside this class. TextID has the same literal
        /// as the ViewState key that PersistantText uses.
        /// </summary>
        private const string FocusOnInitializationID = "C",
            TextID = "E",
            ReadOnlyID = "G",
            NullTextCssClassID = "I",
            NullTextID = "K",
            HideEnterKeyID = "Q",
            EnableAltPlusDigitsID = "W",
            FocusCssClassID = "X",
            HoverCssClassID = "Y",
            CssClassID = "Z",
            CausesValidationID = "Z3",
            ValidationGroupID = "Z4";

        /// <summary>
        /// Keys into the Events list; the add and remove accessors and the On* raisers must use the
        /// same string for a handler to fire.
        /// </summary>
        internal const string ServerEvent_ValueChanged   = "ValueChanged",
            ServerEvent_InvalidValue     = "InvalidValue",
            ServerEvent_EnterKeyPress    = "EnterKeyPress",
            ServerEvent_CustomButtonClick= "CustomButtonClick",
            ServerEvent_TextChanged      = "TextChanged";

		private TextEditorButtons	_buttons;
		private TextEditorAutoPostBackFlags _autoPostBackFlags;
		private MultiLine			_multiLine;
        /// <summary>
        /// Round-tripped through LoadControlState and SaveControlState, which needs the
        /// registration done in OnInit.
        /// </summary>
        private object _value;  // ControlState
        /// <summary>
        /// Holds the text only when view state is disabled outside design mode; otherwise it stays
        /// null and ViewState is used.
        /// </summary>
        private string _persistantText;

		/// <summary>
		/// Edit type code: any value above 0 forces single-line text and turns off line-break
		/// expansion, and values 4 to 6 upper-case the stored text.
		/// </summary>
		internal int				_editType = 0;
		/// <summary>
		/// Both are cached tri-states: 0 means not yet computed, 1 true and -1 false.
		/// </summary>
		private int		_hasButtons = 0,
                        enabled0 = 0;
        /// <summary>
        /// Set by Focus instead of calling the base implementation.
        /// </summary>
        internal bool setFocus = false;
        internal System.EventArgs invalidValue;

        internal int numericFactorState = 0;

		internal bool					UseHiddenDivWrapper = false;
		internal bool					_noNewLines        = false;

        public WebTextEditor() : base()
        {
            ToolTip = ToolTipDef;
        }

        [ LocalizedCategory("LC_Behavior"), 
        LocalizedDescription("LD_TextEditor_ReadOnly"), 
        DefaultValue(false),
        NotifyParentProperty(true)]
        public bool ReadOnly
        {
            // Stored through RunBot under its key; false when never set.
            get { return RunBot.GetValue(ReadOnlyID, false); }
            set { RunBot.SetValue(ReadOnlyID, value);}
        }

        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_TextEditor_EnableAltPlusDigits"),
        DefaultValue(true),
        NotifyParentProperty(true)]
        public virtual bool EnableAltPlusDigits
        {
            get { return RunBot.GetValue(EnableAltPlusDigitsID, true); }
            set { RunBot.SetValue(EnableAltPlusDigitsID, value);}
        }

        [ LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_TextEditor_HideEnterKey"),
        DefaultValue(false),
        NotifyParentProperty(true) ]
        public bool HideEnterKey
        {
            get { return RunBot.GetValue(HideEnterKeyID, false); }
            set { RunBot.SetValue(HideEnterKeyID, value);}
        }

	    [ LocalizedCategory("LC_Behavior"), 
        LocalizedDescription("LD_TextEditor_MaxLength"),
        DefaultValue(0),
        NotifyParentProperty(true) ]
        public virtual int MaxLength 
        {
            get { return RunBot.GetValue(MaxLengthID, 0); }
            set { RunBot.SetValue(MaxLengthID, value);}
        }

        [ LocalizedCategory("LC_Behavior"), 
        LocalizedDescription("LD_TextEditor_FocusOnInitialization"), 
        DefaultValue(false),
        NotifyParentProperty(true)]
        public bool FocusOnInitialization
        {
            get { return RunBot.GetValue(FocusOnInitializationID, false); }
            set { RunBot.SetValue(FocusOnInitializationID, value); }
        }
        
        [ LocalizedCategory("LC_Behavior"), 
        DefaultValue(""), 
        LocalizedDescription("LD_TextEditor_FocusCssClass"),
        NotifyParentProperty(true)]
        public string FocusCssClass
        {
            get { return RunBot.GetValue(FocusCssClassID, string.Empty); }
            // ValidateCss throws NotSupportedException for a comma or either quote character, so a
            // bad class name fails when assigned, not when rendered.
            set { RunBot.SetValue(FocusCssClassID, ValidateCss(value)); }
        }
        
        [ LocalizedCategory("LC_Behavior"), 
        DefaultValue(""), 
        LocalizedDescription("LD_TextEditor_HoverCssClass"),
        NotifyParentProperty(true)]
        public string HoverCssClass
        {
            get { return RunBot.GetValue(HoverCssClassID, string.Empty); }
            set { RunBot.SetValue(HoverCssClassID, ValidateCss(value));}
        }
        

        [ LocalizedCategory("LC_Behavior"), 
        DefaultValue(""), 
        LocalizedDescription("LD_TextEditor_NullTextCssClass"),
        NotifyParentProperty(true)]
        public string NullTextCssClass
        {
            get { return RunBot.GetValue(NullTextCssClassID, string.Empty); }
            set { RunBot.SetValue(NullTextCssClassID, ValidateCss(value));}
        }

        [ LocalizedCategory("LC_Behavior"), 
        DefaultValue(""), 
        LocalizedDescription("LD_TextEditor_NullText"),
        NotifyParentProperty(true)]
        public string NullText 
        {
            get { return RunBot.GetValue(NullTextID, string.Empty); }
            set { RunBot.SetValue(NullTextID, value);}
        }


		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_TextEditor_CausesValidation"),
		DefaultValue(false),
        NotifyParentProperty(true)]
		public bool CausesValidation 
		{
			get { return RunBot.GetValue(CausesValidationID, false); }
			set { RunBot.SetValue(CausesValidationID, value);} 
		}


		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_TextEditor_ValidationGroup"),
		DefaultValue(""),
        NotifyParentProperty(true)]
		public string ValidationGroup 
		{
			get { return RunBot.GetValue(ValidationGroupID, string.Empty); }
			set { 
                // Rejects commas, double quotes and single quotes with ArgumentException; null and
                // empty strings pass and are stored as given.
                if (value != null && (value.IndexOf(',') >= 0 || value.IndexOf('"') >= 0 || value.IndexOf('\'') >= 0))
                {
                    string message = SR.GetString("LS_TextEditor_ValidationGroupException");
                    throw new ArgumentException(message);
                }

                RunBot.SetValue(ValidationGroupID, value);
                }
		}

        [LocalizedCategory("LC_Behavior"),
			LocalizedDescription("LD_TextEditor_Nullable"),
			DefaultValue(true),
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
            NotifyParentProperty(true)]
		public virtual bool Nullable 
		{
			get { return RunBot.GetValue(NullableID, true); }
			set { RunBot.SetValue(NullableID, value);}
		}


        [ LocalizedCategory("LC_Appearance"),
        DefaultValue(""),
        LocalizedDescription("LD_P_CssClass"),
        NotifyParentProperty(true)]
        public string CssClass 
        {
            get { return RunBot.GetValue(CssClassID, string.Empty); }
            set { RunBot.SetValue(CssClassID, ValidateCss(value));} 
        }


		[ LocalizedCategory("LC_Behavior"), 
		LocalizedDescription("LD_TextEditor_TextMode"),
        DefaultValue(TextBoxMode.SingleLine)]
		public virtual TextBoxMode TextMode 
		{
			// Stored as an int; the default 0 casts to TextBoxMode.SingleLine.
			get { return (TextBoxMode)RunBot.GetValue(TextModeID, 0); }
			set { RunBot.SetValue(TextModeID, (int)value);} 
		}


		[ LocalizedCategory("LC_Appearance"), 
		LocalizedDescription("LD_TextEditor_HorizontalAlign"),
		DefaultValue(HorizontalAlign.NotSet),
		NotifyParentProperty(true)]
		public virtual HorizontalAlign HorizontalAlign
		{
            // Stored as an int; the default 0 casts to HorizontalAlign.NotSet.
            get { return (HorizontalAlign)RunBot.GetValue(HorizontalAlignID, 0); }
            set { RunBot.SetValue(HorizontalAlignID, (int)value); }
		}


		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_TextEditor_SelectionOnFocus"),
		DefaultValue(SelectionOnFocus.NotSet),
		NotifyParentProperty(true)]
		public virtual SelectionOnFocus SelectionOnFocus 
		{
			get { return (SelectionOnFocus)RunBot.GetValue(SelectionOnFocusID, (int)SelectionOnFocus.NotSet); }
			set { RunBot.SetValue(SelectionOnFocusID, (int)value); } 
		}

		[ LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_TextEditor_Tooltip"),
		DefaultValue("{0}"),
		NotifyParentProperty(true)]
		public override string ToolTip
		{
			get { return base.ToolTip; }
			set { base.ToolTip = value; }
		}

        internal string GetToolTip(TextBoxMode mode)
        {
            // In password mode an unchanged default of "{0}" yields an empty string; any other
            // tooltip, including one set to some other pattern, is returned as is.
            string toolTip = base.ToolTip;
            if (mode == TextBoxMode.Password && toolTip.Equals(ToolTipDef))
                return string.Empty;
            return toolTip;
        }

		/// <summary>
		/// Gets or sets the color of the background.
		/// </summary>
		/// <exception cref="System.ArgumentException">A named color (for example, Blue) or an HTML color code ("#RRGGBB") could not be resolved.</exception>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor," + AssemblyRef.Design, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public override Color BackColor 
		{
			get { return base.BackColor; }
			set { base.BackColor = value;}
		}

		/// <summary>
		/// Gets or sets the foreground color.
		/// </summary>
		/// <exception cref="System.ArgumentException">A named color (for example, Red) or an HTML color code ("#RRGGBB") could not be resolved.</exception>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor," + AssemblyRef.Design, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public override Color ForeColor 
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value;}
		}
		
		/// <exception cref="System.ArgumentException">A named color (for example, Green) or an HTML color code ("#RRGGBB") could not be resolved.</exception>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor," + AssemblyRef.Design, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public override Color BorderColor 
		{
			get { return base.BorderColor; }
			set { base.BorderColor = value;}
		}
		
		
		[NotifyParentProperty(true)]
		public override Unit BorderWidth
		{
			get { return base.BorderWidth;}
			set { base.BorderWidth = value;}
		}

		[NotifyParentProperty(true)]
		public override BorderStyle BorderStyle 
		{
			get {return base.BorderStyle;}
			set {base.BorderStyle= value;}
		}

		/// <summary>
		/// Gets or sets an internal representation of the value content of the text editor
		/// </summary>
		[ LocalizedCategory("LC_Data"),
        TypeConverter(typeof(System.ComponentModel.StringConverter)),             
		LocalizedDescription("LD_TextEditor_Value"),
		Bindable(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        PersistenceIgnore]
		public virtual object Value 
		{
			get 
			{ 
                // Reads always come back as the string from Text, whatever type was assigned.
                return Text;
			}
            set
            {
                // Any object is stored through its ToString, so Value = 12 makes Text "12"; null
                // becomes an empty string.
                Text = value == null ? "" : value.ToString();
                if (DesignMode)
                    UpdateDesigner(this, "Text");
            }
		}

		[ EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeValue() { return ShouldSerializeText(); }

        [ EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetValue() 
        {
            // Clears through Text so PersistantText storage and designer updates run as for any
            // edit.
            this.Text = string.Empty;
            if (DesignMode)
                UpdateDesigner(this, "Value");
        }


		/// <summary>
		/// Gets or sets the editor's text content.
		/// </summary>
		[ LocalizedCategory("LC_Data"),
		LocalizedDescription("LD_TextEditor_Text") ]
		public virtual string Text
		{
			get
			{
                // The flag is one-shot: it is cleared on every read, so only the read right after
                // GetClientText or RenderProps set it sees the raw text.
                bool noNewLines = _noNewLines;
                _noNewLines = false;
				string text = PersistantText;
                // Raw text is returned in design mode, for non-zero edit types, and when there is
                // no line feed at all.
                if( DesignMode || noNewLines || _editType != 0 || text.IndexOf('\n') < 0)
                    return text;

                // Line breaks become CRLF, so "a\nb" and "a\r\nb" both read as "a\r\nb".
                text = text.Replace("\r", "").Replace("\n", "\r\n");
                // If CRLF pushes the text past MaxLength it falls back to bare line feeds; with
                // MaxLength 3, "a\r\nb" (4 chars) becomes "a\nb" (3 chars).
                if( MaxLength > 0 && text.Length > MaxLength )
                    text = text.Replace("\r\n", "\n");

				return text;
			}
			set
			{
				// Outside plain multi-line mode, carriage returns are dropped and line feeds and
				// tabs become spaces, so "a\r\nb\tc" is stored as "a b c".
				if( value == null )
					value = string.Empty;
                else if ( _editType > 0 || TextMode != TextBoxMode.MultiLine)
				    value = value.Replace("\r", "").Replace('\n', ' ').Replace('\t', ' ');
                        

				PersistantText = value;
			}
		}

        [ EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeText() { return Text.Length > 0; }

        [ EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetText() 
        {
            Text = string.Empty;

            if (DesignMode)
                UpdateDesigner(this, "Text");
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        protected virtual string PersistantText
        {
            get { 
                // The field wins when set; otherwise the ViewState entry is used, and a missing or
                // non-string entry yields an empty string.
                string persistantText = _persistantText;
                if( persistantText == null )
                    persistantText = ViewState["E"] as string; 
                if( persistantText != null )
                    return persistantText;
                return string.Empty;
            } 
            set 
            {
                if( value == null )
                    value = string.Empty;
                else if ( _editType >= 4 && _editType <= 6 )
                    value = value.ToUpper(CultureInfo.InvariantCulture);

                // With view state off the text goes only to the field; clearing value then skips
                // the ViewState write below.
                if( !this.EnableViewState && !DesignMode )
                {
                    _persistantText = value;
                    value = null;
                }

                if( value != null )
                    ViewState["E"] = value;
                
                // Refreshes Text, Value and any extra designer properties on every assignment;
                // this does nothing outside design mode.
                UpdateDesigner0();
            }
        }

		[ LocalizedCategory("LC_Behavior"),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		LocalizedDescription("LD_P_ClientEvents"),
		TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual TextEditorClientEvents ClientEvents
		{
			// The base class builds the object through CreateClientEvents below; the cast relies
			// on that override returning TextEditorClientEvents.
			get { return (TextEditorClientEvents)GetClientEventsObject(); }
		}

        protected override ClientEventsBase CreateClientEvents()
        {
            // Passes the current tracking state so an events object created late still joins
            // view-state tracking.
            return new TextEditorClientEvents(this, IsTrackingViewState);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientEvents()
        {
            return !this.GetClientEventsObject().IsEmpty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetClientEvents()
        {
            this.GetClientEventsObject().Reset();
        }



		[ LocalizedCategory("LC_Behavior"), 
		NotifyParentProperty(true), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		LocalizedDescription("LD_WebTextEditor_AutoPostBackFlags"),
		TypeConverter(typeof(ExpandableObjectConverter)), 
        PersistenceMode(PersistenceMode.InnerProperty)]
		public TextEditorAutoPostBackFlags AutoPostBackFlags 
		{
			get
			{
				// Created on first access with the control's current tracking state, so
				// serialization checks use the field to avoid creating it.
				if( _autoPostBackFlags == null )
					_autoPostBackFlags = new TextEditorAutoPostBackFlags(IsTrackingViewState);

				return _autoPostBackFlags;
			}
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAutoPostBackFlags()
        {
            return _autoPostBackFlags != null && ! _autoPostBackFlags.IsEmpty;
        }

        /// <summary>
		/// Resets the AutoPostBackFlags property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBackFlags()
		{
			// Reset runs only when the flags exist and hold settings; an untouched object is not
			// created.
			if ( this.ShouldSerializeAutoPostBackFlags() )
				this.AutoPostBackFlags.Reset();
		}

		/// <summary>
		/// Specifies the characteristics for the buttons.
		/// </summary>
		[ LocalizedCategory("LC_Appearance"), 
		NotifyParentProperty(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		LocalizedDescription("LD_WebTextEditor_Buttons"),
		TypeConverter(typeof(ExpandableObjectConverter)), 
		PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual TextEditorButtons Buttons
		{
			get
			{
				// Created on demand and given a reference to this editor, unlike the flags and
				// MultiLine objects.
				if( _buttons == null )
					_buttons = new TextEditorButtons(this, IsTrackingViewState);

				return _buttons;
			}
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeButtons()
        {
            return _buttons != null && ! _buttons.IsEmpty;
        }

        /// <summary>
		/// Resets the Buttons property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetButtons()
		{
			if ( ShouldSerializeButtons() )
				this.Buttons.Reset();
		}

        /// <summary>
		/// Determines the multiline behavior of the control.
		/// </summary>
		[
        LocalizedCategory("LC_Appearance"), 
		NotifyParentProperty(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		LocalizedDescription("LD_WebTextEditor_MultiLine"),
		TypeConverter(typeof(ExpandableObjectConverter)), 
		PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual MultiLine MultiLine
		{
			get
			{
				// Lazily created like the other child state objects; ShouldSerializeMultiLine
				// reads the field so it never forces creation.
				if( _multiLine == null )
					_multiLine = new MultiLine(IsTrackingViewState);

				return _multiLine;
			}
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeMultiLine()
        {
            return _multiLine != null && ! _multiLine.IsEmpty;
        }

        /// <summary>
		/// Resets the MultiLine property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMultiLine()
		{
			if ( this.ShouldSerializeMultiLine() )
				this.MultiLine.Reset();	
		}

        internal double GetSpinDelta()
        {
            // Step for spinning; 1.0 when no value has been stored.
            return RunBot.GetValue(SpinDeltaID, 1.0);
        }

        internal bool GetSpinOnlyOneField()
        {
            return RunBot.GetValue(SpinOnlyOneFieldID, false);
        }
		
        internal bool Enabled0
        {
            get 
            {
                // Walks up the parent chain until a disabled WebControl is found (result -1) or
                // the top is passed (result 1). The result is cached in enabled0, so the loop runs
                // once per render; Render resets the cache.
                Control p = this;
                while (enabled0 == 0)
                {
                    if (p == null)
                    {
                        enabled0 = 1;
                        break;
                    }
                    if (p is WebControl && ! ((WebControl)p).Enabled)
                    {
                        enabled0 = -1;
                        break;
                    }
                    p = p.Parent;
                }
                return enabled0 >= 0; 
            }
        }

        #region Base class overrides

        protected override RunBot CreateRunBot()
        {
            // Supplies the editor-specific RunBot that stores every setting keyed by the ID
            // constants; GetUrl casts RunBot back to this type.
            return new TextEditorRunBot(this);
        }

        protected override RendererBase CreateRenderer()
        {
            return new TextEditorRenderer();
        }

		protected override object SaveAdditionalViewState()
		{
			// Despite its name, this flag becomes true when any child returns non-null state. Only
			// then is the array returned; otherwise null is saved.
			bool empty = false;
			// Slot order is fixed: 0 Buttons, 1 AutoPostBackFlags, 2 MultiLine, and
			// LoadAdditionalViewState reads the same positions.
			object[] objects = new object[3];

			if( _buttons != null )
			{
				if( ( objects[0] = ((IStateManager)_buttons).SaveViewState() ) != null )
					empty = true;
			}
	
			if( _autoPostBackFlags != null )
			{
				if( ( objects[1] = ((IStateManager)_autoPostBackFlags).SaveViewState() ) != null )
					empty = true;
			}

			if( _multiLine != null )
			{
				if( ( objects[2] = ((IStateManager)_multiLine).SaveViewState() ) != null )
					empty = true;
			}
				
			if( empty == false )
				return null;

			return objects;
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] objects = savedState as object[];
			// Anything other than an array of at least three items is ignored, leaving child state
			// untouched.
			if( objects == null || objects.Length < 3)
				return;

			// Loading goes through the properties, so a child missing on postback is created
			// before its state is applied.
			if( objects[0] != null )
				((IStateManager)this.Buttons).LoadViewState(objects[0]);

			if( objects[1] != null )
				((IStateManager)this.AutoPostBackFlags).LoadViewState(objects[1]);

			if( objects[2] != null )
				((IStateManager)this.MultiLine).LoadViewState(objects[2]);
		}

        protected override void TrackViewState()
		{
			// Reading the properties here creates all three child objects, so they exist and track
			// changes from this point on.
			base.TrackViewState();
			((IStateManager)this.Buttons).TrackViewState();
			((IStateManager)AutoPostBackFlags).TrackViewState();
			((IStateManager)this.MultiLine).TrackViewState();
		}

        #endregion // Base class overrides

        #region Events

        /// <summary>
        /// Occurs when the input to the editor is changed.
        /// </summary>
        [ LocalizedDescription("LD_WebTextEditor_E_ValueChanged") ]
        public event TextEditorValueChangedEventHandler ValueChanged
        {
            // Handlers are kept in the control's Events list under the string key rather than in a
            // field.
            add { this.Events.AddHandler(ServerEvent_ValueChanged, value); }
            remove { this.Events.RemoveHandler(ServerEvent_ValueChanged, value); }
        }

        /// <summary>
        /// Occurs when the value of the Text property changes
        /// </summary>
        [ LocalizedDescription("LD_WebTextEditor_E_TextChanged") ]
        public event EventHandler TextChanged
        {
            add { this.Events.AddHandler(ServerEvent_TextChanged, value); }
            remove { this.Events.RemoveHandler(ServerEvent_TextChanged, value); }
        }

        /// <summary>
        /// Occurs when enter key is pressed.
        /// </summary>
        [ LocalizedDescription("LD_WebTextEditor_E_EnterKeyPress")]
        public event TextEditorEnterKeyPressEventHandler EnterKeyPress
        {
            add { this.Events.AddHandler(ServerEvent_EnterKeyPress, value); }
            remove { this.Events.RemoveHandler(ServerEvent_EnterKeyPress, value); }
        }

        /// <summary>
        /// Occurs when a custom button is clicked.
        /// </summary>
        [ LocalizedDescription("LD_WebTextEditor_E_CustomButtonClick")]
        public event EventHandler CustomButtonClick
        {
            add { this.Events.AddHandler(ServerEvent_CustomButtonClick, value); }
            remove { this.Events.RemoveHandler(ServerEvent_CustomButtonClick, value); }
        }

        /// <summary>
        /// Called on the server when the client side editor value has changed
        /// </summary>
        protected internal virtual void OnValueChanged(TextEditorValueChangedEventArgs e)
        {
            // The cast yields null when no handler was added, and then nothing is raised.
            TextEditorValueChangedEventHandler handler = this.Events[ServerEvent_ValueChanged] as TextEditorValueChangedEventHandler;
            if (handler != null)
                handler(this, e);                
        }

        /// <summary>
        /// Called on the server when the client side editor text has changed
        /// </summary>
        protected internal virtual void OnTextChanged(EventArgs e)
        {
            EventHandler handler = this.Events[ServerEvent_TextChanged] as EventHandler;
            if (handler != null)
                handler(this, e);                
        }

        /// <summary>
        /// Called on the server when the enter key was pressed in the client side editor
        /// </summary>
        protected internal virtual void OnEnterKeyPress(EventArgs e)
        {
            TextEditorEnterKeyPressEventHandler handler = this.Events[ServerEvent_EnterKeyPress] as TextEditorEnterKeyPressEventHandler;
            if (handler != null)
                handler(this, e);                
        }

        /// <summary>
        /// Called on the server when a custom button of the client side editor was clicked
        /// </summary>
        protected internal virtual void OnCustomButtonClick(EventArgs e)
        {
            EventHandler handler = this.Events[ServerEvent_CustomButtonClick] as EventHandler;
            if (handler != null)
                handler(this, e);                
        }

        #endregion // Events

        internal bool HasButtons
        {
            get
            {
                // Cached after the first check, except in design mode, where it is recomputed
                // every time so designer edits show. Buttons count only when a spin or custom
                // display is non-zero and the mode is not multi-line.
                if( _hasButtons == 0 || DesignMode ) 
                    _hasButtons = ( ((int)this.Buttons.SpinButtonsDisplay != 0 || (int)this.Buttons.CustomButtonDisplay != 0) && this.TextMode != TextBoxMode.MultiLine ) ? 1 : -1;
                return _hasButtons > 0;
            }
        }

        /// <summary>
        /// Overridden Controls's focus method.
        /// </summary>
        public override void Focus()
        {
            // Only records the request; base Focus is not called.
            setFocus = true;
        }

        internal string GetUrl(TextImageButton button, int type, int state)
        {
            // Delegates to TextEditorRunBot, so it depends on CreateRunBot returning that type.
            return ((TextEditorRunBot)RunBot).GetUrl(button, type, state);
        }
        #region Methods
        protected override void Render(HtmlTextWriter writer)
        {
            // Clears the cached enabled state so changes to Enabled on this control or a parent
            // since the last render are picked up.
            enabled0 = 0;
            // BeforeRenderToClient is skipped in design mode; here it is an empty hook for
            // subclasses.
            if( DesignMode == false)
                BeforeRenderToClient();

            base.Render(writer);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit (e);
            // Control state is saved only after this registration; without a Page or in design
            // mode it is skipped.
            if( Page != null && ! DesignMode )
                Page.RegisterRequiresControlState(this);

        }

        protected override void LoadControlState(object savedState)
        {
            _value = savedState;
        }

        protected override object SaveControlState()
        {
            return _value;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal virtual void SetPostValue(string value)
        {
            // Posted values go through Value and Text, so the same line-break and upper-casing
            // rules apply as for code assignments.
            Value = value;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual string GetClientText()
        {
            // Makes the next Text read return the stored text without CRLF expansion.
            _noNewLines = true;
            return Text;
        }

        internal string ToClientString(char ch)
        {
            // Backslash and double quote get a leading backslash; every other character is
            // returned as its own string.
            if (ch == '\\' || ch == '"')
                return "\\" + ch;
            return ch.ToString(CultureInfo.InvariantCulture);
        }

        internal string ToClientString(string s)
        {
            // escape the slashes and quotes
            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (s[i] == '\\' || s[i] == '"')
                    s = s.Substring(0, i) + "\\" + s.Substring(i);
            }
            return s;
        }
        
        internal string ToElementValue(string s)
        {
            // Only plain multi-line text is entity-encoded, and only ampersand, double quote and
            // less-than; other modes return the string unchanged.
            if (_editType == 0 && TextMode == TextBoxMode.MultiLine)
            {
                s = s.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
            }
            return s;
        }


        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void BeforeRenderToClient() {}

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void RenderProps(StringBuilder str)
        {
            // Appends the raw stored text, since the flag skips line-break normalization for this
            // one read.
            _noNewLines = true;
            str.Append(Text);
        }

        internal void UpdateDesigner()
        {
            UpdateDesigner0();
        }

        internal void UpdateDesigner0()
        {
            if( DesignMode )
            {
                UpdateDesigner(this, "Text");
                UpdateDesigner(this, "Value");
                string[] props = GetExtraPropertiesToUpdate();
                // Extra property names from subclasses are refreshed last to first; a null array
                // means none.
                int q = props == null ? 0 : props.Length;
                while (q-- > 0) UpdateDesigner(this, props[q]);
            }
        }

        protected virtual string[] GetExtraPropertiesToUpdate()
        {
            return null;
        }

        internal static void UpdateDesigner(System.Web.UI.WebControls.WebControl control, string propName)
        {
            // check if we have a site
            System.ComponentModel.ISite site = control.Site;
            // A control without a site is not hosted in a designer, so there is nothing to notify.
            if (site == null) return;

            // get designer host
            object dh = null;
            object host = site.GetService(typeof(System.ComponentModel.Design.IDesignerHost));
            if (host is System.ComponentModel.Design.IDesignerHost)
            {
                // Both the designer host and the component change service must be available; if
                // either is missing the call does nothing.
                dh = ((System.ComponentModel.Design.IDesignerHost)host).GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
                if (dh is System.ComponentModel.Design.IComponentChangeService)
                {
                    // A null name notifies a change with no property descriptor, as does a name
                    // with no matching property.
                    System.ComponentModel.MemberDescriptor memberDesc = propName == null ? null :
                        System.ComponentModel.TypeDescriptor.GetProperties(control)[propName];
                    ((System.ComponentModel.Design.IComponentChangeService)dh).OnComponentChanged(control, memberDesc, null, null);
                }
            }
        }

        internal static string ValidateCss(string css)
        {
            // Null passes through unchanged; otherwise a comma, double quote or single quote
            // throws NotSupportedException.
            if (css != null)
            {
                if (css.IndexOf(',') >= 0 || css.IndexOf('"') >= 0 || css.IndexOf('\'') >= 0)
                {
                    string message = SR.GetString("LS_TextEditor_CssClassException");
                    throw new NotSupportedException(message);
                }
            }
            return css;
        }

        bool ISupportSpellCheck.EnableSpellChecking
        {
            get
            {
                // Spell checking is offered only for non-password text with an edit type of 0 or
                // below.
                return TextMode != TextBoxMode.Password && _editType <= 0;
            }
        }

        string ISupportSpellCheck.ClientSideObjectDelegate
        {
            get
            {
                // Fixed client-side names the spell checker uses to find the editor object and
                // read and write its text.
                return "$find";
            }
        }

        string ISupportSpellCheck.ClientSideGetTextDelegate
        {
            get
            {
                return "get_value";
            }
        }

        string ISupportSpellCheck.ClientSideSetTextDelegate
        {
            get
            {
                return "set_value";
            }
        }


        bool Infragistics.Web.UI.Framework.Persistence.IPasswordContainer.IsInPasswordMode()
        {
            // Only Password text mode counts as password mode; single-line and multi-line do not.
            return TextMode == TextBoxMode.Password;
        }

        string[] Infragistics.Web.UI.Framework.Persistence.IPasswordContainer.GetPasswordProperty()
        {
            // Both properties expose the same text, so both are named as holding the password.
            return new string[] { "Text", "Value" };
        }

        #endregion // Methods		
    }
}
