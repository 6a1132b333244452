using System;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// Where the tabs stand and how they are aligned; the value divided by two gives the side
	/// (top, bottom, left, right) and the low bit the alignment.
	/// </summary>
	public enum TabOrientation
	{
		TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom,
		/// <summary>The first top orientation.</summary>
		Top = TopLeft,
		/// <summary>The first bottom orientation.</summary>
		BottomFacing = BottomLeft,
		/// <summary>The last horizontal orientation.</summary>
		RightTopFacing = BottomRight,
		/// <summary>The first orientation on the right side.</summary>
		LeftFacing = RightTop
	}

	/// <summary>Direction of the text of the tabs.</summary>
	public enum TextOrientation { Horizontal, Vertical }

	/// <summary>How tabs that do not fit in one row are shown.</summary>
	public enum DisplayMode
	{
		SingleRow, MultiRow, Scrollable,
		/// <summary>Same as SingleRow.</summary>
		Scrolling = SingleRow
	}

	/// <summary>The CSS overflow of a content pane.</summary>
	public enum OverflowType { NotSet, Visible, Hidden, Scroll, Auto }

	/// <summary>Where the scroll buttons are shown, as side flags: 1 left, 2 right.</summary>
	public enum ScrollButtonsVisibility { None = 0, OnLeft = 1, OnRight = 2 }

	/// <summary>How the rounded images are spread over the parts of a tab.</summary>
	public enum RoundedImageStyle { None, Default, LeftRightOnly, LeftMergedWithCenter, RightMergedWithCenter }

	/// <summary>Preset appearance of the control.</summary>
	public enum StylePreset { NoChange, Default, DefaultRounded, WindowsXP, Windows2000 }

	/// <summary>Whether the tabs load their content pane asynchronously.</summary>
	public enum AsyncMode { NotSet, On, Off }

	/// <summary>Asynchronous behaviour of one tab.</summary>
	public enum AsyncTabOption { NotSet, LoadOnDemand, Excluded }

	/// <summary>What starts an asynchronous request (flags).</summary>
	[Flags]
	public enum TriggerMode { None = 0, OnKeyModeifier = 1, OnSelectionChanged = 2 }

	/// <summary>Context sent with an asynchronous request (flags).</summary>
	[Flags]
	public enum RequestContext { None = 0, PageContext = 1, SessionContext = 2 }

	/// <summary>Which tabs an asynchronous response holds (flags).</summary>
	[Flags]
	public enum ResponseContext { None = 0, UnselectedTab = 1, SelectedTab = 2, AllTabs = 4 }

	/// <summary>Handles the TabClick event of the control.</summary>
	public delegate void TabClickEventHandler(object sender, WebTabEvent e);
}
