/*
 * Holds the settings of a text editor's buttons: whether the spin and custom buttons show, how
 * spinning responds to arrow keys, read-only state, wrapping and timing, the css classes of their
 * states and a list of values. Each plain setting is stored under a one-letter key through the
 * base object's GetValue and SetValue, and the getter passes a fallback for an unset value. The
 * three button objects are made on first read and take the owning editor's RunBot, so the owner
 * given to the constructor must be non-null by then.
 */
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The spin and custom buttons of a text editor: when they show, their images and css classes,
	/// and how spinning behaves.
	/// </summary>
	public class TextEditorButtons : ObjectBase
	{
		/// <summary>
		/// There is one key per property, "A" to "P". A new setting needs a letter not used here,
		/// or it would read and write another property's value.
		/// </summary>
		private const string SpinButtonsDisplayID = "A";
		private const string CustomButtonDisplayID = "B";
		private const string SpinOnArrowKeysID = "C";
		private const string SpinWrapID = "D";
		private const string SpeedUpRateID = "E";
		private const string SpinOnReadOnlyID = "F";
		private const string SpinDelayID = "G";
		private const string EnsureFocusID = "H";
		private const string CustomButtonHotKeysID = "I";
		private const string InnerFocusCssClassID = "J";
		private const string InnerHoverCssClassID = "K";
		private const string ButtonHoverCssClassID = "L";
		private const string ButtonPressedCssClassID = "M";
		private const string ButtonDisabledCssClassID = "N";
		private const string ButtonFocusCssClassID = "O";
		private const string ListOfValuesID = "P";

		private WebTextEditor _owner;
		private TextImageButton _upper, _lower, _custom;

		/// <summary>
		/// The display of the custom button when none is set; a date picker shows it by default.
		/// </summary>
		internal ButtonDisplay DefaultCustomButtonDisplay = ButtonDisplay.None;

		/// <summary>
		/// The constructor is internal, so only code in this assembly makes one. The editor passed
		/// in is kept for the lazily made buttons below.
		/// </summary>
		internal TextEditorButtons(WebTextEditor owner, bool trackViewState) : base(trackViewState)
		{
			_owner = owner;
		}

		[NotifyParentProperty(true)]
		public ButtonDisplay SpinButtonsDisplay
		{
			get { return (ButtonDisplay)this.GetValue(SpinButtonsDisplayID, (int)ButtonDisplay.None); }
			set { this.SetValue(SpinButtonsDisplayID, (int)value); }
		}

		[NotifyParentProperty(true)]
		public ButtonDisplay CustomButtonDisplay
		{
			// The fallback is the instance field DefaultCustomButtonDisplay rather than a
			// constant. An editor that sets that field changes what an unset value reads as, while
			// a value stored here still wins. That is also why no DefaultValue attribute could
			// name one fixed default.
			get { return (ButtonDisplay)this.GetValue(CustomButtonDisplayID, (int)this.DefaultCustomButtonDisplay); }
			set { this.SetValue(CustomButtonDisplayID, (int)value); }
		}

		[DefaultValue(true), NotifyParentProperty(true)]
		public bool SpinOnArrowKeys
		{
			get { return this.GetValue(SpinOnArrowKeysID, true); }
			set { this.SetValue(SpinOnArrowKeysID, value); }
		}

		[DefaultValue(false), NotifyParentProperty(true)]
		public bool SpinWrap
		{
			get { return this.GetValue(SpinWrapID, false); }
			set { this.SetValue(SpinWrapID, value); }
		}

		[DefaultValue(0), NotifyParentProperty(true)]
		public int SpeedUpRate
		{
			get { return this.GetValue(SpeedUpRateID, 0); }
			set { this.SetValue(SpeedUpRateID, value); }
		}

		[DefaultValue(false), NotifyParentProperty(true)]
		public bool SpinOnReadOnly
		{
			get { return this.GetValue(SpinOnReadOnlyID, false); }
			set { this.SetValue(SpinOnReadOnlyID, value); }
		}

		[DefaultValue(300), NotifyParentProperty(true)]
		public int SpinDelay
		{
			get { return this.GetValue(SpinDelayID, 300); }
			set { this.SetValue(SpinDelayID, value); }
		}

		[DefaultValue(false), NotifyParentProperty(true)]
		public bool EnsureFocus
		{
			get { return this.GetValue(EnsureFocusID, false); }
			set { this.SetValue(EnsureFocusID, value); }
		}

		/// <summary>
		/// The hot keys are stored exactly as given, unlike the css class settings below, which are
		/// passed through a check first.
		/// </summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string CustomButtonHotKeys
		{
			get { return this.GetValue(CustomButtonHotKeysID, string.Empty); }
			set { this.SetValue(CustomButtonHotKeysID, value); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string InnerFocusCssClass
		{
			get { return this.GetValue(InnerFocusCssClassID, string.Empty); }
			// The value passes through WebTextEditor.ValidateCss before it is stored, so the
			// getter returns ValidateCss's result and not necessarily the text that was set. The
			// same holds for every css class setter below.
			set { this.SetValue(InnerFocusCssClassID, WebTextEditor.ValidateCss(value)); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string InnerHoverCssClass
		{
			get { return this.GetValue(InnerHoverCssClassID, string.Empty); }
			set { this.SetValue(InnerHoverCssClassID, WebTextEditor.ValidateCss(value)); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string ButtonHoverCssClass
		{
			get { return this.GetValue(ButtonHoverCssClassID, string.Empty); }
			set { this.SetValue(ButtonHoverCssClassID, WebTextEditor.ValidateCss(value)); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string ButtonPressedCssClass
		{
			get { return this.GetValue(ButtonPressedCssClassID, string.Empty); }
			set { this.SetValue(ButtonPressedCssClassID, WebTextEditor.ValidateCss(value)); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string ButtonDisabledCssClass
		{
			get { return this.GetValue(ButtonDisabledCssClassID, string.Empty); }
			set { this.SetValue(ButtonDisabledCssClassID, WebTextEditor.ValidateCss(value)); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string ButtonFocusCssClass
		{
			get { return this.GetValue(ButtonFocusCssClassID, string.Empty); }
			set { this.SetValue(ButtonFocusCssClassID, WebTextEditor.ValidateCss(value)); }
		}

		/// <summary>
		/// The values that the spin buttons step through, when they step through a list.
		/// </summary>
		[DefaultValue(""), NotifyParentProperty(true)]
		public string ListOfValues
		{
			get { return this.GetValue(ListOfValuesID, string.Empty); }
			// The list is stored as given, as one string; nothing here splits or checks it.
			set { this.SetValue(ListOfValuesID, value); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		public TextImageButton UpperSpinButton
		{
			// The button is made on first read and kept in _upper, so every later read returns the
			// same object; it gets the owner's RunBot and the name "Upper". With a null owner this
			// read would throw at _owner.RunBot.
			get { return _upper ?? (_upper = new TextImageButton(_owner.RunBot, "Upper", string.Empty)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		public TextImageButton LowerSpinButton
		{
			// This uses the same lazy creation as UpperSpinButton, named "Lower" and kept in
			// _lower.
			get { return _lower ?? (_lower = new TextImageButton(_owner.RunBot, "Lower", string.Empty)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		public TextImageButton CustomButton
		{
			// This uses the same lazy creation, named "Custom" and kept in _custom.
			get { return _custom ?? (_custom = new TextImageButton(_owner.RunBot, "Custom", string.Empty)); }
		}

		public override string ToString()
		{
			return this.IsEmpty ? string.Empty : SR.GetString("LD_HasData");
		}
	}
}
