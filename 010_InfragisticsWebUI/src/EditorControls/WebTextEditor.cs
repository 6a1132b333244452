using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.UI; 
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Persistence;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

namespace Infragistics.Web.UI.EditorControls
{
	#region WebTextEditor

	/// <summary>
	/// WebTextEditor control.
	/// <p class="body">The WebTextEditor control is an editor control that accepts user input. It can be used for collecting strings of text, numbers that are specified in different formats, times, and dates that are specified in different formats. The control also validates its content according to rules that are used for the input mask, which can be combined with the value ranges that you specify, such as filling in the remaining characters in the input mask with PromptChar, which by default is an underscore (_). The WebTextEditor control also displays spin buttons that you can allow the users of the Web application to use to raise or lower numeric values. </p>
	/// <p class="body">The WebTextEditor control uses a combination of client-side and server-side processing to provide advantage of the VBScript and JScript scripting capabilities of both local and remote processing.</p>
	/// </summary>
	/// <remarks>
	/// <p class="body">The HTML rendered by this control, loads the supporting script library forIgniteUI controls on Internet Explorer, Firefox, Safari, Opera and Google Chrome.</p>
	/// </remarks>
	[ToolboxData("<{0}:WebTextEditor runat=\"server\" ></{0}:WebTextEditor>")]
	[ToolboxBitmap(typeof(WebTextEditor), "WebTextEditor.png")]
	[UltraLicense("WebTextEditor")]
	[Designer("Infragistics.Web.UI.Design.TextEditorDesigner,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[ValidationProperty("Text")]
	[DefaultProperty("Text")]
	[DefaultEvent("ValueChanged")]
	[ControlValueProperty("Value")]
	public class WebTextEditor : ControlMain, ISupportSpellCheck, IEditableTextControl, Infragistics.Web.UI.Framework.Persistence.IPasswordContainer
	{
		// Ids that are placed into the PersistanceEnum.
		internal const string TextModeID = "A";
		internal const string SelectionOnFocusID = "B";
		private const string FocusOnInitializationID = "C";
		internal const string MaxLengthID = "D";
		private const string TextID = "E";
		internal const string DataModeID = "F";
		private const string ReadOnlyID = "G";
		internal const string NullableID = "J";
		private const string NullTextCssClassID = "I";
		private const string NullTextID = "K";
		internal const string PadCharID = "L";
		internal const string PromptCharID = "M";
		internal const string HorizontalAlignID = "N";
		internal const string EmptyPositionCharID = "O";
		internal const string InputMaskID = "P";
		internal const string MinValueID = "R";
		internal const string MaxValueID = "S";
		internal const string FormatID = "T";
		private const string HideEnterKeyID = "Q";
		internal const string DisplayFormatID = "U";
		private const string EnableAltPlusDigitsID = "W";
		private const string FocusCssClassID = "X";
		private const string HoverCssClassID = "Y";
		private const string CssClassID = "Z";
		internal const string SpinDeltaID = "Z1";
		internal const string SpinOnlyOneFieldID = "Z2";
		private const string CausesValidationID = "Z3";
		private const string ValidationGroupID = "Z4";

		private TextEditorButtons _buttons;
		private TextEditorAutoPostBackFlags _autoPostBackFlags;
		private MultiLine _multiLine;

		private const string ToolTipDef = "{0}";

		/// <summary>
		/// Contructs a WebTextEditor.
		/// </summary>
		public WebTextEditor()
		{
			// The default tooltip is the "{0}" template. GetToolTip blanks it in password mode.
			ToolTip = ToolTipDef;
		}

		/// <summary>
		/// Gets/sets a value indicating whether the editing of the text within the input field is restricted from user input.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_ReadOnly")]
		[DefaultValue(false)]		
		public bool ReadOnly
		{
			get { return RunBot.GetValue(ReadOnlyID, false); }
			set { RunBot.SetValue(ReadOnlyID, value); }
		}
		
		/// <summary>
		/// Gets/Sets a value indicating whether the user can enter non-numeric text as long as the ALT key is pressed along with typing the digit keys.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_EnableAltPlusDigits")]
		[DefaultValue(true)]
		public virtual bool EnableAltPlusDigits
		{
			get { return RunBot.GetValue(EnableAltPlusDigitsID, true); }
			set { RunBot.SetValue(EnableAltPlusDigitsID, value); }
		}

		/// <summary>
		/// Gets/sets a value indicating whether the return key causes an automatic postback.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_HideEnterKey")]
		[DefaultValue(false)]
		public bool HideEnterKey
		{
			get { return RunBot.GetValue(HideEnterKeyID, false); }
			set { RunBot.SetValue(HideEnterKeyID, value); }
		}

		/// <summary>
		/// Gets/sets the maximum number of digits that can be entered by the user.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_MaxLength")]
		[DefaultValue(0)]
		public virtual int MaxLength
		{
			get { return RunBot.GetValue(MaxLengthID, 0); }
			set { RunBot.SetValue(MaxLengthID, value); }
		}

		/// <summary>
		/// Gets/sets whether the control is focused when it is displayed on the Web page.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_FocusOnInitialization")]
		[DefaultValue(false)]
		public bool FocusOnInitialization
		{
			get { return RunBot.GetValue(FocusOnInitializationID, false); }
			set { RunBot.SetValue(FocusOnInitializationID, value); }
		}

		/// <summary>
		/// Gets/sets the CSS class name to apply when the text box has focus.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_FocusCssClass")]
		[DefaultValue("")]
		public string FocusCssClass
		{
			get { return RunBot.GetValue(FocusCssClassID, String.Empty); }
			set { RunBot.SetValue(FocusCssClassID, ValidateCss(value)); }
		}

		/// <summary>
		/// Gets/sets the CSS class name to apply when the mouse is over the text box.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_HoverCssClass")]
		[DefaultValue("")]
		public string HoverCssClass
		{
			get { return RunBot.GetValue(HoverCssClassID, String.Empty); }
			set { RunBot.SetValue(HoverCssClassID, ValidateCss(value)); }
		}

		/// <summary>
		/// Gets/sets the CSS class name to apply for the null text.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_NullTextCssClass")]
		[DefaultValue("")]
		public string NullTextCssClass
		{
			get { return RunBot.GetValue(NullTextCssClassID, String.Empty); }
			set { RunBot.SetValue(NullTextCssClassID, ValidateCss(value)); }
		}

		/// <summary>
		/// Gets/sets the text that appears in the editor when the value is null. 
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_NullText")]
		[DefaultValue("")]		
		public string NullText
		{
			get { return RunBot.GetValue(NullTextID, String.Empty); }
			set { RunBot.SetValue(NullTextID, value); }
		}

		/// <summary>
		/// Determines whether the control will cause validation when it is posted back to the server.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_CausesValidation")]
		[DefaultValue(false)]
		public bool CausesValidation
		{
			get { return RunBot.GetValue(CausesValidationID, false); }
			set { RunBot.SetValue(CausesValidationID, value); }
		}

		/// <summary>
		/// Gets/sets the group of controls for which the control causes validation when it posts back to the server.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_ValidationGroup")]
		[DefaultValue("")]
		public string ValidationGroup
		{
			get { return RunBot.GetValue(ValidationGroupID, string.Empty); }
			set 
			{
				// Commas and quotes are rejected because they would break the client-side string
				// the group name is written into. Null is stored as given.
				if (value != null)
				{
					if ((value.IndexOf(',') >= 0) || (value.IndexOf('\"') >= 0) || (value.IndexOf('\'') >= 0))
						throw new ArgumentException(SR.GetString("LS_TextEditor_ValidationGroupException"));				
				}
				RunBot.SetValue(ValidationGroupID, value); 
			}
		}

		/// <summary>
		/// Specifies whether the user should be allowed to enter a null value.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_Nullable")]
		[DefaultValue(true)]
		[Browsable(false)]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual bool Nullable
		{
			get { return RunBot.GetValue(NullableID, true); }
			set { RunBot.SetValue(NullableID, value); }
		}

		/// <summary>
		/// Returns/sets the name of the style sheet class that this server control renders.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_P_CssClass")]
		[DefaultValue("")]
		public string CssClass
		{
			get { return RunBot.GetValue(CssClassID, string.Empty); }
			set { RunBot.SetValue(CssClassID, ValidateCss(value)); }
		}

		/// <summary>
		/// Gets/sets the style of text to display in the WebTextEditor Web server control.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_TextMode")]
		[DefaultValue(TextBoxMode.SingleLine)]
		public virtual TextBoxMode TextMode
		{
			get { return (TextBoxMode)RunBot.GetValue(TextModeID, (int)TextBoxMode.SingleLine); }
			set { RunBot.SetValue(TextModeID, (int)value); }
		}

		/// <summary>
		/// Gets/sets the horizontal alignment specified by the HorizontalAlign enumeration.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TextEditor_HorizontalAlign")]
		[DefaultValue(System.Web.UI.WebControls.HorizontalAlign.NotSet)]
		public virtual HorizontalAlign HorizontalAlign
		{
			get { return (HorizontalAlign)RunBot.GetValue(HorizontalAlignID, (int)HorizontalAlign.NotSet); }
			set { RunBot.SetValue(HorizontalAlignID, (int)value); }
		}

		/// <summary>
		/// Gets/Sets whether text is selected when the control gains the focus on the client-side of the Web page.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_SelectionOnFocus")]
		[DefaultValue(SelectionOnFocus.NotSet)]
		public virtual SelectionOnFocus SelectionOnFocus
		{
			get { return (SelectionOnFocus)RunBot.GetValue(SelectionOnFocusID, (int)SelectionOnFocus.NotSet); }
			set { RunBot.SetValue(SelectionOnFocusID, (int)value); }
		}

		/// <summary>
		/// Returns/sets the text string displayed by the ToolTip property.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TextEditor_Tooltip")]
		[DefaultValue(ToolTipDef)]
		public override string ToolTip
		{
			get { return base.ToolTip; }
			set { base.ToolTip = value; }
		}
		internal string GetToolTip(TextBoxMode mode)
		{
			string tip = base.ToolTip;
			// In password mode the default "{0}" tooltip is suppressed, so the template is never
			// shown over a password box. A custom tooltip is still returned as set.
			if ((mode == TextBoxMode.Password) && tip.Equals(ToolTipDef))
				return String.Empty;
			return tip;
		}

		/// <summary> 
		/// Gets or sets the background color of the element as an HTML color.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		/// <summary>
		/// Gets or sets the foreground color of the element as an HTML color.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		/// <summary>
		/// Gets or sets the border color of the element as an HTML color.
		/// </summary>
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Ixnelia.Web.Design.v17.2, Version=17.2.20172.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public override Color BorderColor
		{
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}

		/// <summary>
		/// Gets or sets the border width of the element as a unit width.
		/// </summary>
		[NotifyParentProperty(true)]
		public override Unit BorderWidth
		{
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}

		/// <summary>
		/// Gets or sets the border style of the element as a border style from the System.Web.UI.WebControls.BorderStyle enumeration.
		/// </summary>
		[NotifyParentProperty(true)]
		public override BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}

		/// <summary>
		/// Gets or sets the value for the WebTextEditor Web server control.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_TextEditor_Value")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[TypeConverter(typeof(StringConverter))]
		[Bindable(true)]
		[PersistenceIgnore]
		public virtual object Value
		{
			get { return Text; }
			// Null becomes an empty string. Any other object is stored through its ToString form,
			// passing through the Text setter rules.
			set { Text = (value == null) ? "" : value.ToString(); if (DesignMode) UpdateDesigner(this, "Text"); }
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeValue() { return ShouldSerializeText(); }

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual void ResetValue() { Text = String.Empty; if (DesignMode) UpdateDesigner(this, "Value"); }
		
		private object _value;

		/// <exclude/>
		internal int _editType;

		/// <summary>
		/// Gets or sets the text of the editor.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_TextEditor_Text")]
		public virtual string Text
		{
			get
			{
				// The new-line flag applies to a single read only: it is captured and cleared
				// before anything else, so a later read of Text normalizes again.
				bool noNewLines = _noNewLines;
				_noNewLines = false;
				string t = PersistantText;

				if (!DesignMode && !noNewLines && _editType == 0 && t.IndexOf('\n') >= 0)
				{
						// Plain multi-line text is sent with CRLF endings. Stray CRs are dropped
						// first so "a\r\nb" does not become "a\r\r\nb".
						t = t.Replace("\r", String.Empty).Replace("\n", "\r\n");
						// If the CRLF form no longer fits MaxLength, the shorter LF form is
						// returned. For example, with MaxLength 3, "a\nb" becomes "a\r\nb" (4
						// chars) and is returned as "a\nb" (3 chars).
						if (MaxLength > 0 && t.Length > MaxLength)
							t = t.Replace("\r\n", "\n");
				}
				
				return t;
			}
			set
			{
				// Null becomes an empty string. Masked, numeric or other typed editors, and any
				// non-multi-line mode, flatten the text to one line: CRs are removed and LFs and
				// tabs become spaces.
				if (value == null)
					value = String.Empty;
				else if (_editType > 0 || TextMode != TextBoxMode.MultiLine)
					value = value.Replace("\r", String.Empty).Replace('\n', ' ').Replace('\t', ' ');

				PersistantText = value;
			}
		}

		//For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeText() { return Text.Length > 0; }

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual void ResetText() { Text = String.Empty; if (DesignMode) UpdateDesigner(this, "Text"); }

		private string _persistantText;

		///<exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][Browsable(false)]
		protected virtual string PersistantText
		{
			get
			{
				string text = _persistantText;
				if (text == null)
				{
					text = this.ViewState[TextID] as string;
				}

				if (text != null)
					return text;

				return String.Empty;
			}
			set
			{
				if (value == null)
					value = String.Empty;
				else if (_editType >= 4 && _editType <= 6) //masked chars
					value = value.ToUpper(CultureInfo.InvariantCulture);

				// With view state off, the text is kept only in the field for this request and
				// nothing is written to ViewState. The getter reads the field first and falls back
				// to ViewState.
				if (!this.EnableViewState && !this.DesignMode)
				{
					_persistantText = value;
					value = null;
				}

				if (value != null)
					this.ViewState[TextID] = value;

				UpdateDesigner0();
			}
		}

		/// <summary>
		/// Gets/Sets ClientEvents object.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		[NotifyParentProperty(true)]
		public virtual TextEditorClientEvents ClientEvents
		{
			get { return (TextEditorClientEvents)GetClientEventsObject(); }
		}

		/// <summary>
		/// Creates client events object.
		/// </summary>
        protected override ClientEventsBase CreateClientEvents()
        {
			return new TextEditorClientEvents(this, this.IsTrackingViewState); 
		}

		/// <summary>
		/// Gets the flags that determine whether a value change will cause immediate postback.
		/// </summary>	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebTextEditor_AutoPostBackFlags")]
		public TextEditorAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new TextEditorAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			return (_autoPostBackFlags != null && !_autoPostBackFlags.IsEmpty);
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public void ResetAutoPostBackFlags()
		{
			if (this.ShouldSerializeAutoPostBackFlags())
				this.AutoPostBackFlags.Reset();
		}

		/// <summary>
		/// Returns the properties of the TextEditorButtons class, 
		/// which represents the properties that relate to displaying the TextEditorButtons.
		/// </summary>	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebTextEditor_Buttons")]
		public virtual TextEditorButtons Buttons
		{
			get
			{
				if (_buttons == null)
					_buttons = new TextEditorButtons(this, this.IsTrackingViewState);
				return _buttons;
			}
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected bool ShouldSerializeButtons()
		{
			return (_buttons != null && !_buttons.IsEmpty);
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public void ResetButtons()
		{
			if (ShouldSerializeButtons())
				Buttons.Reset();
		}

		/// <summary>
		/// Returns the properties of the MultiLine class, which represents the properties that relate to displaying the control 
		/// when its TextMode property is set to TextBoxMode.MultiLine.
		/// </summary>	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebTextEditor_MultiLine")]
		public virtual MultiLine MultiLine
		{
			get
			{
				if (_multiLine == null)
					_multiLine = new MultiLine(this.IsTrackingViewState);
				return _multiLine;
			}
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected bool ShouldSerializeMultiLine()
		{
			return (_multiLine != null && !_multiLine.IsEmpty);
		}

		// For the designer
		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public void ResetMultiLine()
		{
			if (ShouldSerializeMultiLine())
				this.MultiLine.Reset();
		}

		// Get the delta used when scrolling the mouse wheel
		internal double GetSpinDelta()
		{
			// The spin step defaults to 1 when none is set.
			return RunBot.GetValue(SpinDeltaID, 1d);
		}

		internal bool GetSpinOnlyOneField()
		{
			return RunBot.GetValue(SpinOnlyOneFieldID, false);
		}

		internal bool Enabled0
		{
			get
			{
				// Walks up the parent chain until a cached answer exists. A disabled WebControl
				// ancestor makes the result false, and reaching the root makes it true. The result
				// stays cached until Render resets it to zero.
				for (Control c = this; enabled0 == 0; c = c.Parent)
				{
					if (c == null)
					{
						enabled0 = 1; // true
						break;
					}
					WebControl wc = c as WebControl;
					if (wc != null && !wc.Enabled)
					{
						enabled0 = -1; // false
						break;
					}
				}
				return enabled0 >= 0;
			}
		}

		private int enabled0; // cached IsEnabled value: 1 = yes, -1 = no

		/// <summary>
		/// Creates the RunBot.
		/// </summary>
        protected override RunBot CreateRunBot()
        {
			return new TextEditorRunBot(this); 
		}

		/// <summary>
		/// Creates a new renderer.
		/// </summary>
        protected override RendererBase CreateRenderer()
        {
			return new TextEditorRenderer(); 
		}

		/// <summary>
		/// Sets the view state of the additional sub-properties.
		/// </summary>
        protected override object SaveAdditionalViewState()
        {
			// The slots are fixed: 0 for Buttons, 1 for AutoPostBackFlags, 2 for MultiLine, and
			// LoadAdditionalViewState reads them in that order. Null is returned when no
			// sub-object has state, so nothing extra is stored.
			object[] saved = new object[3];
			bool used = false;
			if (_buttons != null && (saved[0] = ((IStateManager)_buttons).SaveViewState()) != null)
				used = true;
			if (_autoPostBackFlags != null && (saved[1] = ((IStateManager)_autoPostBackFlags).SaveViewState()) != null)
				used = true;
			if (_multiLine != null && (saved[2] = ((IStateManager)_multiLine).SaveViewState()) != null)
				used = true;
			return used ? saved : null;
		}

		/// <summary>
		/// Loads the view state for its sub-properties.
		/// </summary>
        protected override void LoadAdditionalViewState(object savedState)
        {
			object[] saved = savedState as object[];
			// Anything that is not an array of at least three entries is ignored, which leaves the
			// sub-objects at their defaults.
			if (saved == null || saved.Length < 3)
				return;
			if (saved[0] != null)
				((IStateManager)this.Buttons).LoadViewState(saved[0]);
			if (saved[1] != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(saved[1]);
			if (saved[2] != null)
				((IStateManager)this.MultiLine).LoadViewState(saved[2]);
		}

		/// <summary>
		/// Enables the view state for its sub-properties.
		/// </summary>
        protected override void TrackViewState()
        {
			// The getters create each sub-object if it is missing, so all three track changes from
			// this point on.
			base.TrackViewState();
			((IStateManager)this.Buttons).TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
			((IStateManager)this.MultiLine).TrackViewState();
		}

		// Server events

		/// <summary>
		/// Gets/sets the event handler for the "ValueChanged" server event.
		/// </summary>
		[LocalizedDescription("LD_WebTextEditor_E_ValueChanged")]
		public event TextEditorValueChangedEventHandler ValueChanged
		{
			add { Events.AddHandler(ServerEvent_ValueChanged, value); }
			remove { Events.RemoveHandler(ServerEvent_ValueChanged, value); }
		}

		/// <summary>
		/// Gets/sets the event handler for the "TextChanged" server event.
		/// </summary>
		[LocalizedDescription("LD_WebTextEditor_E_TextChanged")]
		public event System.EventHandler TextChanged
		{
			add { Events.AddHandler(ServerEvent_TextChanged, value); }
			remove { Events.RemoveHandler(ServerEvent_TextChanged, value); }
		}

		/// <summary>
		/// Gets/sets the event handler for the "EnterKeyPress" server event.
		/// </summary>
		[LocalizedDescription("LD_WebTextEditor_E_EnterKeyPress")]
		public event TextEditorEnterKeyPressEventHandler EnterKeyPress
		{
			add { Events.AddHandler(ServerEvent_EnterKeyPress, value); }
			remove { Events.RemoveHandler(ServerEvent_EnterKeyPress, value); }
		}

		/// <summary>
		/// Gets/sets the event handler for the "CustomButtonClick" server event.
		/// </summary>
		[LocalizedDescription("LD_WebTextEditor_E_CustomButtonClick")]
		public event System.EventHandler CustomButtonClick
		{
			add { Events.AddHandler(ServerEvent_CustomButtonClick, value); }
			remove { Events.RemoveHandler(ServerEvent_CustomButtonClick, value); }
		}

		/// <summary>
		/// Handles and/or invokes ValueChanged event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected internal virtual void OnValueChanged(TextEditorValueChangedEventArgs e)
		{
			TextEditorValueChangedEventHandler handler = Events[ServerEvent_ValueChanged] as TextEditorValueChangedEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Handles and/or invokes TextChanged event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected internal virtual void OnTextChanged(System.EventArgs e)
		{
			System.EventHandler handler = Events[ServerEvent_TextChanged] as System.EventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Handles and/or invokes EnterKeyPress event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected internal virtual void OnEnterKeyPress(System.EventArgs e)
		{
			TextEditorEnterKeyPressEventHandler handler = Events[ServerEvent_EnterKeyPress] as TextEditorEnterKeyPressEventHandler;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Handles and/or invokes CustomButtonClick event.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected internal virtual void OnCustomButtonClick(System.EventArgs e)
		{
			System.EventHandler handler = Events[ServerEvent_CustomButtonClick] as System.EventHandler;
			if (handler != null)
				handler(this, e);
		}

		internal const string ServerEvent_ValueChanged = "ValueChanged";
		internal const string ServerEvent_InvalidValue = "InvalidValue";
		internal const string ServerEvent_EnterKeyPress = "EnterKeyPress";
		internal const string ServerEvent_CustomButtonClick = "CustomButtonClick";
		internal bool setFocus;

		internal const string ServerEvent_TextChanged = "TextChanged";

		/// <exclude/>
		internal System.EventArgs invalidValue;


		internal int numericFactorState;

		/// <exclude/>
		internal bool UseHiddenDivWrapper;

		/// <exclude/>
		internal bool _noNewLines;

		internal bool HasButtons
		{
			get
			{
				// The result is cached as 1 or -1 after the first read. In design mode it is
				// computed again on every read so property edits show at once. Multi-line mode
				// never shows buttons.
				if (_hasButtons == 0 || DesignMode)
					_hasButtons = ((Buttons.SpinButtonsDisplay != SpinButtonsDisplay.None ||
						Buttons.CustomButtonDisplay != CustomButtonDisplay.None) &&
						TextMode != System.Web.UI.WebControls.TextBoxMode.MultiLine) ? 1 : -1;
				return _hasButtons > 0;
			}
		}

		// Cached whether to display buttons or not
		private int _hasButtons;

		/// <summary>
		/// Sets the input focus to a control.
		/// </summary>
		public override void Focus()
		{
			setFocus = true;
		}

		internal string GetUrl(TextImageButton button, int type, int state)
		{
			return ((TextEditorRunBot)RunBot).GetUrl(button, type, state);
		}

		// Make sure we can get the Enabled flags of the parents
		/// <exclude/>
		protected override void Render(HtmlTextWriter writer)
		{
			// Clearing the cache here makes the enabled state be computed again from the parents
			// as they are at render time, not as they were at an earlier read.
			enabled0 = 0;
			if (!DesignMode)
				BeforeRenderToClient();
			base.Render(writer);
		}

		/// <summary>
		/// Registers the control as requiring control state.
		/// </summary>
		/// <param name="e">Data for the event.</param>
		protected override void OnInit(System.EventArgs e)
		{
			base.OnInit(e);
			// Control state keeps _value across postbacks even when view state is disabled. It is
			// not registered in the designer, where there is no page lifecycle.
			if (Page != null && !DesignMode) 
				Page.RegisterRequiresControlState(this);
		}

		/// <exclude/>
		protected override void LoadControlState(object savedState)
		{
			_value = savedState; // in asp.net 2.0, the control state loaded in the init
		}

		/// <exclude/>
		protected override object SaveControlState()
		{
			return _value; // in asp.net 2.0
		}

		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected internal virtual void SetPostValue(string value)
		{
			Value = value;
		}

		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual string GetClientText()
		{
			// Suppresses CRLF normalization for the next Text read only, so the client gets the
			// text as stored.
			_noNewLines = true;
			return Text;
		}

		internal string ToClientString(char ch)
		{
			if (ch == '\\' || ch == '\"')
				return "\\" + ch.ToString();
			return ch.ToString(CultureInfo.InvariantCulture);
		}

		internal string ToClientString(string s)
		{
			// The scan runs from the end so inserting a backslash does not shift the indexes still
			// to be checked. For example, a"b becomes a\"b.
			for (int i = s.Length - 1; i >= 0; i--)
			{
				char ch = s[i];
				if (ch == '\\' || ch == '\"')
					s = s.Substring(0, i) + "\\" + s.Substring(i);
			}
			return s;
		}

		internal string ToElementValue(string s)
		{
			// Only plain multi-line text is entity-encoded, because it is written as element
			// content rather than as an attribute value.
			if (_editType == 0 && TextMode == TextBoxMode.MultiLine)
				s = s.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
			return s;
		}

		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected virtual void BeforeRenderToClient()
		{
		}

		/// <exclude/>
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public virtual void RenderProps(StringBuilder str)
		{
			// As in GetClientText, the text is appended without CRLF normalization.
			_noNewLines = true;
			str.Append(Text);
		}

		// For the designer
		internal void UpdateDesigner0()
		{
#pragma warning disable 618
			if (DesignMode)
			{
				UpdateDesigner(this, "Text");
				UpdateDesigner(this, "Value");
				string[] imp = GetExtraPropertiesToUpdate();
				// Null means no extra properties to update. The loop visits the array from last to
				// first.
				int n = imp != null ? imp.Length : 0;
                while (n-- > 0)
                {
                    UpdateDesigner(this, imp[n]);
                }
            }
#pragma warning restore 618
		}

		/// <exclude/>
		protected virtual string[] GetExtraPropertiesToUpdate() { return null; }

		internal static void UpdateDesigner(System.Web.UI.WebControls.WebControl control, string propName)
		{
			ISite site = control.Site;
			if (site == null)
				return;

			// Both services are type-checked before use, so a host that lacks either one is
			// silently skipped.
			object dh = null; // IDesignerHost
			object hs = site.GetService(typeof(IDesignerHost));
			if (hs is IDesignerHost)
			{
				dh = ((IDesignerHost)hs).GetService(typeof(IComponentChangeService));
				if (dh is IComponentChangeService)
				{
					MemberDescriptor member = (propName == null) ? null : TypeDescriptor.GetProperties(control)[propName];
					((IComponentChangeService)dh).OnComponentChanged(control, member, null, null);
				}
			}
		}

		/// <exclude/>
		internal static string ValidateCss(string css)
		{
			if (css != null)
			{
				// CSS class names with commas or quotes are rejected for the same reason. Null
				// passes through unchanged.
				if ((css.IndexOf(',') >= 0) || (css.IndexOf('\"') >= 0) || (css.IndexOf('\'') >= 0))
					throw new NotSupportedException(SR.GetString("LS_TextEditor_CssClassException"));				
			}
			return css;
		}

		#region ISupportSpellCheck Members
		
		#region EnableSpellChecking
		bool ISupportSpellCheck.EnableSpellChecking
		{
			get
			{
				// Spell checking is offered only for normal-type, non-password editors.
				if (this.TextMode == TextBoxMode.Password || _editType > (int) TextEditorEditType.Normal)
					return false;
				
				return true;
			}
		}
		#endregion EnableSpellChecking

		#region ClientSideObjectDelegate
		string ISupportSpellCheck.ClientSideObjectDelegate
		{
			get { return "$find"; }
		}
		#endregion ClientSideObjectDelegate

		#region ClientSideGetTextDelegate
		string ISupportSpellCheck.ClientSideGetTextDelegate
		{
			get { return "get_value"; }
		}
		#endregion ClientSideGetTextDelegate
	
		#region ClientSideSetTextDelegate
		string ISupportSpellCheck.ClientSideSetTextDelegate
		{
			get { return "set_value"; }
		}
		#endregion ClientSideSetTextDelegate

		#endregion ISupportSpellCheck Members

		#region IPasswordContainer Members

		bool Infragistics.Web.UI.Framework.Persistence.IPasswordContainer.IsInPasswordMode()
		{
			return (this.TextMode == TextBoxMode.Password);
		}

		string[] Infragistics.Web.UI.Framework.Persistence.IPasswordContainer.GetPasswordProperty()
		{
			// Both names are listed because Value reads and writes the same stored text as Text.
			return new string[] {"Text" , "Value"};
		}

		#endregion
	}
	#endregion WebTextEditor
}
