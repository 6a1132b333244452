using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The kind of editor a WebTextEditor is; the run bot names its client type from it.
	/// </summary>
	public enum WebTextEditType
	{
		Text = 0,
		Double = 4,
		Currency = 5,
		Percent = 6
	}

	/// <summary>
	/// The type of the value of a numeric editor.
	/// </summary>
	public enum NumericDataMode
	{
		Double,
		Float,
		Decimal,
		Long,
		Ulong,
		Int,
		Uint,
		Short,
		Ushort,
		Sbyte,
		Byte,
		Text
	}

	/// <summary>
	/// The value of a date editor: the date, or the text shown.
	/// </summary>
	public enum DateDataMode
	{
		Date,
		Text
	}

	/// <summary>
	/// The value of a mask editor: the entered characters alone, or with the mask's literals.
	/// </summary>
	public enum MaskDataMode
	{
		RawText,
		Text
	}

	/// <summary>
	/// Why an entry was refused: not a value, or outside the min and max.
	/// </summary>
	public enum InvalidValueType
	{
		Invalid,
		MinMaxLimit
	}

	/// <summary>
	/// What the editor selects when it gets the focus.
	/// </summary>
	public enum SelectionOnFocus
	{
		NotSet,
		SelectAll
	}

	/// <summary>
	/// How the date of a date picker is entered.
	/// </summary>
	public enum DatePickerEditMode
	{
		KeyboardAndCalendar
	}

	/// <summary>
	/// How a multi-line editor shows text that does not fit.
	/// </summary>
	public enum ContentOverflow
	{
		Auto
	}

	/// <summary>
	/// When an editor's button shows; None hides it.
	/// </summary>
	public enum ButtonDisplay
	{
		None,
		OnMouseEnter
	}

	/// <summary>
	/// How much noise the captcha image gets.
	/// </summary>
	public enum NoiseLevel
	{
		None,
		VeryLow,
		Low,
		Medium,
		High,
		VeryHigh
	}

	/// <summary>
	/// The roles of the text editor's style table, by their index.
	/// </summary>
	public enum AppRole
	{
		EditWithButtons = 0,
		Edit = 1,
		TextArea = 3,
		Focus = 4,
		Hover = 5,
		Button = 7,
		InnerFocus = 13,
		InnerHover = 14,
		NullText = 16
	}

	/// <summary>
	/// The roles of the text editor's style table that combine a state with a part.
	/// </summary>
	public enum AppRoleCombos
	{
		HoverButton = 8,
		PressedButton = 9,
		DisabledButton = 10,
		FocusButton = 11
	}

	public delegate void TextEditorValueChangedEventHandler(object sender, TextEditorValueChangedEventArgs e);

	public delegate void TextEditorEnterKeyPressEventHandler(object sender, EventArgs e);

	public delegate void InvalidValueHandler(object sender, EventArgs e);

	/// <summary>
	/// A control whose text a spell checker can check on the client.
	/// </summary>
	public interface ISupportSpellCheck
	{
		bool EnableSpellChecking { get; }
		string ClientSideObjectDelegate { get; }
		string ClientSideGetTextDelegate { get; }
		string ClientSideSetTextDelegate { get; }
	}

	/// <summary>
	/// Shows a double as text, NaN as an empty string, and reads it back the same way.
	/// </summary>
	internal class StringDoubleConverter : DoubleConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string && ((string)value).Trim().Length == 0)
				return double.NaN;
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is double && double.IsNaN((double)value))
				return string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
