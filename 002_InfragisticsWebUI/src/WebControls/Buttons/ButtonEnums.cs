using System;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Where the image of a button stands against its text. Values from 4 up put text and image
	/// at opposite ends of the button.
	/// </summary>
	public enum ButtonTextImageAlign
	{
		ImageLeft = 0,
		ImageRight = 1,
		ImageTop = 2,
		ImageBottom = 3,
		TextLeftImageRight = 4,
		TextRightImageLeft = 5
	}

	/// <summary>
	/// How far the content of a button moves in a state; the directions are bits, NotSet defers
	/// to the default shift.
	/// </summary>
	[Flags]
	public enum ButtonContentShiftType
	{
		NotSet = -1,
		None = 0,
		Up = 1,
		Down = 2,
		Left = 4,
		Right = 8,
		DownRight = Down | Right
	}

	/// <summary>
	/// Whether a button flows inline with text or as an inline block.
	/// </summary>
	public enum ButtonDisplayMode
	{
		Inline,
		InlineBlock
	}

	/// <summary>
	/// What a button does with text wider than itself: keep it on one line, wrap it or clip it.
	/// </summary>
	public enum ButtonOverflow
	{
		NoWordWrap,
		WordWrap,
		Clip
	}
}
