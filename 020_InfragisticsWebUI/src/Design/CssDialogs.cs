using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Design
{
	/// <summary>
	/// The settings of a preset's style sheet link: ask each time, and copy the sheet into the
	/// project.
	/// </summary>
	public class CssPresetSettingsDialog : Form
	{
		private readonly CheckBox showDialog = new CheckBox(), copyLocally = new CheckBox();

		public CssPresetSettingsDialog(bool showCssDialog, bool copyCssLocally)
		{
			Text = "Style Sheet Settings";
			showDialog.Text = "Ask before adding a style sheet link";
			showDialog.Checked = showCssDialog;
			copyLocally.Text = "Copy the style sheet into the project";
			copyLocally.Checked = copyCssLocally;
			CssLinkDialog.Layout(this, new Control[] { showDialog, copyLocally }, DialogResult.OK);
		}

		public bool ShowCssDialog { get { return showDialog.Checked; } }
		public bool CopyLocally { get { return copyLocally.Checked; } }
	}

	/// <summary>
	/// Asks whether the preset's style sheet is linked to the page: Yes links it, No doesn't.
	/// </summary>
	public class CssLinkDialog : Form
	{
		private readonly CheckBox copyLocally = new CheckBox(), dontAsk = new CheckBox();

		public CssLinkDialog()
		{
			Text = "Add Style Sheet Link";
			copyLocally.Text = "Copy the style sheet into the project";
			dontAsk.Text = "Don't ask again";
			Layout(this, new Control[] { new Label { Text = "Link the preset's style sheet to the page?", AutoSize = true }, copyLocally, dontAsk }, DialogResult.Yes, DialogResult.No);
		}

		public bool CopyLocally { get { return copyLocally.Checked; } set { copyLocally.Checked = value; } }
		public bool DontAsk { get { return dontAsk.Checked; } }

		/// <summary>Stacks the controls and then one button for each result.</summary>
		internal static void Layout(Form form, Control[] controls, params DialogResult[] results)
		{
			FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
			foreach (Control control in controls)
			{
				control.Width = Math.Max(control.Width, 320);
				panel.Controls.Add(control);
			}
			foreach (DialogResult result in results)
				panel.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
			form.Controls.Add(panel);
			form.AutoSize = true;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
		}
	}

	/// <summary>
	/// Says that the link can't be added, because the control sits in a user control, and shows
	/// the link to add by hand.
	/// </summary>
	public class CSSCannotAddLinkDialog : Form
	{
		public CSSCannotAddLinkDialog(string cssLink)
		{
			Text = "Add Style Sheet Link";
			CssLinkDialog.Layout(this, new Control[] {
				new Label { Text = "The control is in a user control; add this link to the page:", AutoSize = true },
				new TextBox { Text = cssLink, ReadOnly = true } }, DialogResult.OK);
		}
	}
}
