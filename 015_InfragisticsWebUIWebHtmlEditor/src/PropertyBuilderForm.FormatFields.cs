/*
 * Copies each edit made in the property builder's Format controls onto the matching style
 * sub-object of htmlBoxWorking. Every change handler follows the same path: it does nothing while
 * switchingFormatObjects is set, sets the Apply button's text to strApply, reads
 * GetFormatObjectsSelectedText() to pick the target, converts the control's value and assigns it.
 * Any exception is swallowed, so a bad entry leaves the old value in place. A label that no case
 * lists changes nothing but the button text. The BorderStyle alias picks the web-control enum,
 * because System.Windows.Forms also defines a BorderStyle type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using BorderStyle = System.Web.UI.WebControls.BorderStyle;

namespace Infragistics.WebUI.WebHtmlEditor
{
	public partial class PropertyBuilderForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the design-time color builder, passing htmlBoxComponent and this form along with
		/// the current combo text. It writes the result back into cboFormatSpecialColor2 only when
		/// the builder returns non-null, so a null result leaves the typed text as it was. The
		/// handler itself assigns nothing to htmlBoxWorking.
		/// </summary>
		private void cmdFormatSpecialColor2_Click(object sender, System.EventArgs e)
		{
				string strSelectedColor = "";
				strSelectedColor = cboFormatSpecialColor2.Text.Trim();

				// The trimmed text seeds the builder's starting color, so " Red " is passed as
				// "Red".
				strSelectedColor = ColorBuilder.BuildColor(htmlBoxComponent, this, strSelectedColor);

				//Display the result in the control so the user knows what color was chosen:
				if (strSelectedColor != null)
				{
					cboFormatSpecialColor2.Text = strSelectedColor;
				}
			
		}


		/// <summary>
		/// Sets the foreground color of the chosen object from cboFormatForecolor. Only
		/// text-bearing parts are listed here. WebHtmlEditor, Toolbar, Text Window and the button
		/// states have no case, so choosing them changes only the Apply button's text. Unlike the
		/// other handlers, the caption assignment sits inside the try.
		/// </summary>
		private void cboFormatForecolor_TextChanged(object sender, System.EventArgs e)
		{
	

			// While switchingFormatObjects is true nothing is copied, so filling the controls
			// under that flag does not write values back into htmlBoxWorking.
			if (!switchingFormatObjects)
			{
				try
				{
					cmdApply.Text = strApply;
					// Normal and Highlight both live on the TabStrip but map to separate
					// properties here, ForeColor and HighlightForeColor.
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
							// GetColor turns the trimmed combo text into the color value. If it
							// throws, the empty catch leaves the existing ForeColor untouched.
							htmlBoxWorking.TabStrip.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						case "Highlight":
							htmlBoxWorking.TabStrip.HighlightForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						// Titlebar has its own TitlebarForeColor on DialogStyle, apart from the
						// Pane's ForeColor.
						case "Titlebar":
							htmlBoxWorking.DialogStyle.TitlebarForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						// Label and Textbox target DownlevelLabel and DownlevelTextArea
						// respectively.
						case "Label":
							htmlBoxWorking.DownlevelLabel.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.ForeColor = GetColor(cboFormatForecolor.Text.Trim());
							break;
					}
				}
				catch{}
			}
		}


		/// <summary>
		/// Sets the background color of the chosen object from cboFormatBackcolor through GetColor.
		/// Besides the tab, dialog, menu, dropdown and downlevel parts, it covers the editor
		/// itself, Toolbar and Text Window. It also covers each of the four button states, which
		/// map to BackColor, MouseOverBackColor, MouseDownBackColor and MouseUpBackColor on
		/// ButtonStyle.
		/// </summary>
		private void cboFormatBackcolor_TextChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						// The cast makes the assignment go to the WebControl property itself
						// rather than to any member of the same name declared on the editor's own
						// type.
						case "WebHtmlEditor":
							((WebControl)htmlBoxWorking).BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Toolbar":
							htmlBoxWorking.Toolbar.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Text Window":
							htmlBoxWorking.TextWindow.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Normal":
							htmlBoxWorking.TabStrip.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Highlight":
							htmlBoxWorking.TabStrip.HighlightBackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						// Default, Mouse Over, Mouse Down and Mouse Up each get their own
						// ButtonStyle color, so the buttons can differ per mouse state.
						case "Default":
							htmlBoxWorking.ButtonStyle.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Mouse Over":
							htmlBoxWorking.ButtonStyle.MouseOverBackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Mouse Down":
							htmlBoxWorking.ButtonStyle.MouseDownBackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Mouse Up":
							htmlBoxWorking.ButtonStyle.MouseUpBackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Titlebar":
							htmlBoxWorking.DialogStyle.TitlebarBackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.BackColor = GetColor(cboFormatBackcolor.Text.Trim());
							break;
					}
				}
				catch{}
			}
			

        }


		/// <summary>
		/// Sets the width in pixels from updownFormatWidth. The decimal Value is cast to int, which
		/// drops any fraction toward zero, so 120.7 becomes Unit.Pixel(120). Titlebar has no case.
		/// State pairs share one property: Normal and Highlight both set TabStrip.Width, and all
		/// four button states set ButtonStyle.Width, so a width chosen under one state applies to
		/// the others too.
		/// </summary>
		private void updownFormatWidth_TextChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "WebHtmlEditor":
							((WebControl)htmlBoxWorking).Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Toolbar":
							htmlBoxWorking.Toolbar.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Text Window":
							htmlBoxWorking.TextWindow.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						// Width is not per-state, so both labels write the same TabStrip property.
						case "Normal":
						case "Highlight":
							htmlBoxWorking.TabStrip.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Default":
						case "Mouse Over":
						case "Mouse Down":
						case "Mouse Up":
							htmlBoxWorking.ButtonStyle.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.Width = Unit.Pixel((int)updownFormatWidth.Value);
							break;
					}
				}
				catch{}
			}
			

        }



		/// <summary>
		/// Mirrors the width handler for height, with the same cases and the same truncating cast
		/// of updownFormatHeight.Value. Normal and Highlight likewise share one Height, as do the
		/// button states. Any exception from the cast or the assignment is discarded.
		/// </summary>
		private void updownFormatHeight_TextChanged(object sender, System.EventArgs e)
		{


			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "WebHtmlEditor":
							((WebControl)htmlBoxWorking).Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Toolbar":
							htmlBoxWorking.Toolbar.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Text Window":
							htmlBoxWorking.TextWindow.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Normal":
						case "Highlight":
							htmlBoxWorking.TabStrip.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Default":
						case "Mouse Over":
						case "Mouse Down":
						case "Mouse Up":
							htmlBoxWorking.ButtonStyle.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.Height = Unit.Pixel((int)updownFormatHeight.Value);
							break;
					}
				}
				catch{}
			}
			

		}



		/// <summary>
		/// Sets the font family name to the trimmed text of cboFormatFontname. The Titlebar uses
		/// its own TitlebarFontName string rather than a Font object. The editor, Toolbar, Text
		/// Window and button states are not listed, so selecting them changes no font.
		/// </summary>
		private void cboFormatFontname_TextChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						// Both tab states share one Font, so a font name chosen under Highlight
						// also applies to Normal.
						case "Normal":
						case "Highlight":
							htmlBoxWorking.TabStrip.Font.Name = cboFormatFontname.Text.Trim();
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.Font.Name = cboFormatFontname.Text.Trim();
							break;
						// Titlebar keeps a plain name property on DialogStyle instead of a Font
						// sub-object.
						case "Titlebar":
							htmlBoxWorking.DialogStyle.TitlebarFontName = cboFormatFontname.Text.Trim();
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.Font.Name = cboFormatFontname.Text.Trim();
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.Font.Name = cboFormatFontname.Text.Trim();
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.Font.Name = cboFormatFontname.Text.Trim();
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.Font.Name = cboFormatFontname.Text.Trim();
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.Font.Name = cboFormatFontname.Text.Trim();
							break;
					}
				}
				catch{}
			}
			

		}



		/// <summary>
		/// Sets the font size by constructing a FontUnit from the trimmed text of
		/// cboFormatFontsize. FontUnit accepts forms such as "12pt" or a named size like "Large".
		/// Text it cannot parse throws, and the empty catch drops it, leaving the previous size in
		/// place. The targets follow the font-name handler, with TitlebarFontSize used for the
		/// Titlebar.
		/// </summary>
		private void cboFormatFontsize_TextChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
						case "Highlight":
							// The FontUnit is built before the assignment, so a parse failure
							// stops the statement before the property changes.
							htmlBoxWorking.TabStrip.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Titlebar":
							htmlBoxWorking.DialogStyle.TitlebarFontSize = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.Font.Size = new FontUnit(cboFormatFontsize.Text.Trim());
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Sets Bold from chkFormatFontBold.Checked. Unlike the font-name and font-size handlers,
		/// there is no Titlebar case here, so the title bar's boldness is not reachable from this
		/// checkbox.
		/// </summary>
		private void chkFormatFontBold_CheckedChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
						case "Highlight":
							htmlBoxWorking.TabStrip.Font.Bold = chkFormatFontBold.Checked;
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.Font.Bold = chkFormatFontBold.Checked;
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.Font.Bold = chkFormatFontBold.Checked;
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.Font.Bold = chkFormatFontBold.Checked;
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.Font.Bold = chkFormatFontBold.Checked;
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.Font.Bold = chkFormatFontBold.Checked;
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.Font.Bold = chkFormatFontBold.Checked;
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Follows the Bold handler's targets and pattern, writing Font.Italic from
		/// chkFormatFontItalic.Checked.
		/// </summary>
		private void chkFormatFontItalic_CheckedChanged(object sender, System.EventArgs e)
		{
	
			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
						case "Highlight":
							htmlBoxWorking.TabStrip.Font.Italic = chkFormatFontItalic.Checked;
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.Font.Italic = chkFormatFontItalic.Checked;
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.Font.Italic = chkFormatFontItalic.Checked;
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.Font.Italic = chkFormatFontItalic.Checked;
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.Font.Italic = chkFormatFontItalic.Checked;
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.Font.Italic = chkFormatFontItalic.Checked;
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.Font.Italic = chkFormatFontItalic.Checked;
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Writes Font.Underline from chkFormatFontUnderline, but assigns only when the stored
		/// value differs from the checkbox. An unchanged state therefore leaves the property
		/// untouched rather than setting it again. The targets match the Bold and Italic handlers.
		/// </summary>
		private void chkFormatFontUnderline_CheckedChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
						case "Highlight":
							// If TabStrip.Font.Underline is already true and the box is checked,
							// the comparison is false and no assignment runs.
							if(htmlBoxWorking.TabStrip.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.TabStrip.Font.Underline = chkFormatFontUnderline.Checked;
							break;
						case "Progress Bar":
							if(htmlBoxWorking.ProgressBar.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.ProgressBar.Font.Underline = chkFormatFontUnderline.Checked;
							break;
						case "Pane":
							if(htmlBoxWorking.DialogStyle.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.DialogStyle.Font.Underline = chkFormatFontUnderline.Checked;
							break;
						case "Menus":
							if(htmlBoxWorking.MenuStyle.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.MenuStyle.Font.Underline = chkFormatFontUnderline.Checked;
							break;
						case "Dropdowns":
							if(htmlBoxWorking.DropDownStyle.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.DropDownStyle.Font.Underline = chkFormatFontUnderline.Checked;
							break;
						case "Label":
							if(htmlBoxWorking.DownlevelLabel.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.DownlevelLabel.Font.Underline = chkFormatFontUnderline.Checked;
							break;
						case "Textbox":
							if(htmlBoxWorking.DownlevelTextArea.Font.Underline != chkFormatFontUnderline.Checked)
								htmlBoxWorking.DownlevelTextArea.Font.Underline = chkFormatFontUnderline.Checked;
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Uses the Underline handler's compare-then-assign pattern and targets, applied to
		/// Font.Strikeout from chkFormatFontStrikeout.
		/// </summary>
		private void chkFormatFontStrikeout_CheckedChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
						case "Highlight":
							if(htmlBoxWorking.TabStrip.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.TabStrip.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
						case "Progress Bar":
							if(htmlBoxWorking.ProgressBar.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.ProgressBar.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
						case "Pane":
							if(htmlBoxWorking.DialogStyle.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.DialogStyle.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
						case "Menus":
							if(htmlBoxWorking.MenuStyle.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.MenuStyle.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
						case "Dropdowns":
							if(htmlBoxWorking.DropDownStyle.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.DropDownStyle.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
						case "Label":
							if(htmlBoxWorking.DownlevelLabel.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.DownlevelLabel.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
						case "Textbox":
							if(htmlBoxWorking.DownlevelTextArea.Font.Strikeout != chkFormatFontStrikeout.Checked)
								htmlBoxWorking.DownlevelTextArea.Font.Strikeout = chkFormatFontStrikeout.Checked;
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Uses the compare-then-assign pattern again, for Font.Overline from
		/// chkFormatFontOverline, with the same targets.
		/// </summary>
		private void chkFormatFontOverline_CheckedChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "Normal":
						case "Highlight":
							if(htmlBoxWorking.TabStrip.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.TabStrip.Font.Overline = chkFormatFontOverline.Checked;
							break;
						case "Progress Bar":
							if(htmlBoxWorking.ProgressBar.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.ProgressBar.Font.Overline = chkFormatFontOverline.Checked;
							break;
						case "Pane":
							if(htmlBoxWorking.DialogStyle.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.DialogStyle.Font.Overline = chkFormatFontOverline.Checked;
							break;
						case "Menus":
							if(htmlBoxWorking.MenuStyle.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.MenuStyle.Font.Overline = chkFormatFontOverline.Checked;
							break;
						case "Dropdowns":
							if(htmlBoxWorking.DropDownStyle.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.DropDownStyle.Font.Overline = chkFormatFontOverline.Checked;
							break;
						case "Label":
							if(htmlBoxWorking.DownlevelLabel.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.DownlevelLabel.Font.Overline = chkFormatFontOverline.Checked;
							break;
						case "Textbox":
							if(htmlBoxWorking.DownlevelTextArea.Font.Overline != chkFormatFontOverline.Checked)
								htmlBoxWorking.DownlevelTextArea.Font.Overline = chkFormatFontOverline.Checked;
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Sets BorderWidth in pixels from updownFormatBorderWidth, with the same truncating
		/// decimal-to-int cast as width and height, so 2.9 becomes Unit.Pixel(2). Titlebar is not
		/// listed.
		/// </summary>
		private void updownFormatBorderWidth_ValueChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "WebHtmlEditor":
							((WebControl)htmlBoxWorking).BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Toolbar":
							htmlBoxWorking.Toolbar.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Text Window":
							htmlBoxWorking.TextWindow.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Normal":
						// Border width is shared across Normal and Highlight and across the button
						// states. Border style and color are split by state in the handlers below.
						case "Highlight":
							htmlBoxWorking.TabStrip.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Default":
						case "Mouse Over":
						case "Mouse Down":
						case "Mouse Up":
							htmlBoxWorking.ButtonStyle.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.BorderWidth = Unit.Pixel((int)updownFormatBorderWidth.Value);
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Parses the trimmed text of cboFormatBorderStyle into the web-control BorderStyle with
		/// Enum.Parse and assigns the result. This overload is case-sensitive, so "Solid" parses
		/// but "solid" throws and is silently dropped. A numeric string such as "3" also parses, to
		/// that underlying value. Here Normal, Highlight and each button state map to separate
		/// properties, unlike in the width handlers.
		/// </summary>
		private void cboFormatBorderStyle_TextChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						// The parse runs before the assignment, so a failed parse never reaches
						// the property.
						case "WebHtmlEditor":
							((WebControl)htmlBoxWorking).BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Toolbar":
							htmlBoxWorking.Toolbar.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Text Window":
							htmlBoxWorking.TextWindow.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Normal":
							htmlBoxWorking.TabStrip.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Highlight":
							htmlBoxWorking.TabStrip.HighlightBorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Default":
							htmlBoxWorking.ButtonStyle.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Mouse Over":
							htmlBoxWorking.ButtonStyle.MouseOverBorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Mouse Down":
							htmlBoxWorking.ButtonStyle.MouseDownBorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Mouse Up":
							htmlBoxWorking.ButtonStyle.MouseUpBorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), cboFormatBorderStyle.Text.Trim());
							break;
					}
				}
				catch{}
			}
			

		}


		/// <summary>
		/// Sets the border color from cboFormatBorderColor through GetColor, with the same
		/// per-state split as the border style. Each button state writes its own ButtonStyle
		/// property, and a text GetColor cannot handle leaves the old color in place.
		/// </summary>
		private void cboFormatBorderColor_TextChanged(object sender, System.EventArgs e)
		{
	

			if (!switchingFormatObjects)
			{
				cmdApply.Text = strApply;
				try
				{
					switch (GetFormatObjectsSelectedText())
					{
						case "WebHtmlEditor":
							((WebControl)htmlBoxWorking).BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Toolbar":
							htmlBoxWorking.Toolbar.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Text Window":
							htmlBoxWorking.TextWindow.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Normal":
							htmlBoxWorking.TabStrip.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						// The Highlight border color is kept separate from the Normal tab's
						// BorderColor.
						case "Highlight":
							htmlBoxWorking.TabStrip.HighlightBorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Progress Bar":
							htmlBoxWorking.ProgressBar.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Default":
							htmlBoxWorking.ButtonStyle.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Mouse Over":
							htmlBoxWorking.ButtonStyle.MouseOverBorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Mouse Down":
							htmlBoxWorking.ButtonStyle.MouseDownBorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Mouse Up":
							htmlBoxWorking.ButtonStyle.MouseUpBorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Pane":
							htmlBoxWorking.DialogStyle.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Menus":
							htmlBoxWorking.MenuStyle.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Dropdowns":
							htmlBoxWorking.DropDownStyle.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Label":
							htmlBoxWorking.DownlevelLabel.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
						case "Textbox":
							htmlBoxWorking.DownlevelTextArea.BorderColor = GetColor(cboFormatBorderColor.Text.Trim());
							break;
					}
				}
				catch{}
			}
			

		}
	}
}
