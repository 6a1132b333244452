// Stand-in for the maker's Windows Forms control suite (Infragistics.Win): the appearance
// object, enums and helpers that the designers use, on top of System.Windows.Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum GradientStyle { Default, None, Vertical, Horizontal }
	public enum GradientAlignment { Default, Element, Form, Client, Container }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, Raised, Rounded4 }
	public enum UIElementButtonStyle { Default, Flat, FlatBorderless, Button3D }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }
	public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }

	/// <summary>Bold and the like of an appearance's font.</summary>
	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }
		public DefaultableBoolean Underline { get; set; }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }
	}

	/// <summary>The look of an element: colours, image, text alignment.</summary>
	public class Appearance
	{
		private FontData fontData = new FontData();
		public Appearance() { }
		public Appearance(string key) { }
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color ForeColor { get; set; }
		public Color BorderColor { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public object Image { get; set; }
		public object ImageBackground { get; set; }
		public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
		public Margins ImageBackgroundStretchMargins { get; set; }
		public Alpha BorderAlpha { get; set; }
		public Alpha ForegroundAlpha { get; set; }
		/// <summary>The properties that the resources set even at their defaults, '|' after each.</summary>
		public string ForceApplyResources { get; set; }
		public HAlign TextHAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public FontData FontData { get { return fontData; } }
		public object Cursor { get; set; }
	}

	public class Margins
	{
		public Margins(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Left, Top, Right, Bottom;
	}

	/// <summary>The edges of a background image that keep their size when it is stretched.</summary>
	public class ImageBackgroundStretchMargins : Margins
	{
		public ImageBackgroundStretchMargins(int left, int top, int right, int bottom) : base(left, top, right, bottom) { }
	}

	/// <summary>The colours of the Office 2003 look.</summary>
	public static class Office2003Colors
	{
		public static Color OutlookNavPaneCurrentGroupHeaderGradientLight { get { return Color.FromArgb(255, 213, 140); } }
		public static Color OutlookNavPaneCurrentGroupHeaderGradientDark { get { return Color.FromArgb(255, 173, 85); } }
		public static Color OutlookNavPaneCurrentGroupHeaderForecolor { get { return Color.Black; } }
	}

	public static class Utilities
	{
		/// <summary>Nothing to do on this platform: messages are always handled natively.</summary>
		public static void ForceNativeMessageFilter() { }
	}

	/// <summary>A value list item: a data value and its display text.</summary>
	public class ValueListItem
	{
		public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
		public object DataValue { get; set; }
		public string DisplayText { get; set; }
		public override string ToString() { return DisplayText; }
	}

	public class ValueListItemsCollection : System.Collections.ObjectModel.Collection<ValueListItem>
	{
		public ValueListItem Add(object dataValue)
		{
			return Add(dataValue, dataValue.ToString());
		}

		public ValueListItem Add(object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			Add(item);
			return item;
		}
	}

	/// <summary>The element under the mouse: its context is the item it shows.</summary>
	public class UIElement
	{
		private readonly Func<Type, object> context;
		public UIElement(Func<Type, object> context) { this.context = context; }
		public object GetContext(Type type)
		{
			object item = context(type);
			return item != null && type.IsInstanceOfType(item) ? item : null;
		}
	}

	/// <summary>The control's main element; LastElementEntered is the one under the mouse.</summary>
	public class ControlUIElement
	{
		private readonly Control control;
		private readonly Func<Point, object> itemAt;
		public ControlUIElement(Control control, Func<Point, object> itemAt) { this.control = control; this.itemAt = itemAt; }
		public UIElement LastElementEntered
		{
			get
			{
				Point p = control.PointToClient(Control.MousePosition);
				return new UIElement(t => itemAt(p));
			}
		}
	}
}

namespace Infragistics.Win.AppStyling
{
	/// <summary>Loads the style library that styles the controls by their style set names; the
	/// stock controls draw themselves, so a library changes nothing here.</summary>
	public static class StyleManager
	{
		public static void Load(System.IO.Stream stream) { }
	}
}
