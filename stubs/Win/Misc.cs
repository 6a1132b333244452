// Stand-in for the maker's Windows Forms control suite (Infragistics.Win.Misc): buttons, labels
// and group boxes on the plain System.Windows.Forms controls.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum UltraLabelExStyle { Default, Office2003OutlookNavPaneGroupHeader, Office2003OutlookNavPaneCurrentGroupHeader }
	public enum GroupBoxBorderStyle { Default, Block, RoundedSoft, Rectangular3D }
	public enum SplitButtonDisplayStyle { Default, DropDownButtonOnRight, DropDownButtonOnLeft }

	public class UltraButton : Button
	{
		public Appearance Appearance { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool ShowFocusRect { get; set; }
		public bool ShowOutline { get; set; }
		public string StyleSetName { get; set; }
		public System.Drawing.Size ImageSize { get; set; }
		public bool UseAppStyling { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseHotTracking { get; set; }
		public Appearance HotTrackAppearance { get; set; }
		public Appearance PressedAppearance { get; set; }
	}

	public class UltraDropDownButton : UltraButton
	{
		public Control PopupItem { get; set; }
		/// <summary>The key of the control that the popup item provider shows.</summary>
		public string PopupItemKey { get; set; }
		public UltraPopupControlContainer PopupItemProvider { get; set; }

		/// <summary>Closes the drop-down: hides the popup control.</summary>
		public void CloseUp()
		{
			Control popup = PopupItem ?? (PopupItemProvider == null ? null : PopupItemProvider.PopupControl);
			if (popup != null)
				popup.Hide();
		}
		public SplitButtonDisplayStyle Style { get; set; }
	}

	public class UltraLabel : Label
	{
		public Appearance Appearance { get; set; }
		public bool WrapText { get; set; }
		public string StyleSetName { get; set; }
	}

	public class UltraLabelEx : UltraLabel
	{
		public UltraLabelExStyle Style { get; set; }
		public string ToolTip { get; set; }
	}

	public class UltraGroupBox : GroupBox
	{
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public Appearance Appearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public string StyleSetName { get; set; }
	}

	/// <summary>Shows a control as a drop-down under another.</summary>
	public class UltraPopupControlContainer : System.ComponentModel.Component
	{
		public UltraPopupControlContainer() { }
		public UltraPopupControlContainer(System.ComponentModel.IContainer container) { container.Add(this); }
		public Control PopupControl { get; set; }
	}
}
