/*
 * Drives the Format tab of the property builder form: a named object selection is turned into an
 * enabled/disabled layout of the format controls, and those controls are filled from the matching
 * sub-style of the working editor instance. UpdateFormatPanel does this in three passes, in this
 * order: it sets the enabled state by category, blanks every text and numeric field, and then
 * loads values for the chosen name. UpdateFormatSpecial switches the lower "special" section
 * between a two-color layout and a cursor plus image-size layout, and relabels it from the form's
 * resource manager with English fallbacks. The color buttons open ColorBuilder seeded with the
 * current combo text and write back only a non-null result. Shared state is the htmlBoxWorking
 * instance, the resource manager and the form's controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing.Design;
using System.Resources;
using System.Web.UI;
using Infragistics.WebUI.WebHtmlEditor;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;


namespace Infragistics.WebUI.WebHtmlEditor
{
	public partial class PropertyBuilderForm : System.Windows.Forms.Form
	{
		#region Private Methods ////////////////////////////////////////////////

		/// <summary>
		/// Refreshes every Format tab control for one selection name, matched exactly and
		/// case-sensitively. The enable rules run first and are independent of one another, so a
		/// name can appear in several lists. For example, "Default" is in none of the first,
		/// fourth, fifth or sixth lists and is not "Buttons", so the fore color and font controls
		/// are disabled, while back color, border, size and image size stay enabled. The method
		/// reads from htmlBoxWorking but never writes to it.
		/// </summary>
		private void UpdateFormatPanel(string selected)
			{
				// Fore color and font name/size are enabled only for names that carry their own
				// foreground and font. "Titlebar" is in this list but not in the font-style list
				// further down, so it gets name and size but no bold/italic check boxes.
				if (selected == "Normal" || selected == "Highlight" || selected == "Progress Bar" || selected == "Titlebar" || selected == "Pane" || selected == "Menus" || selected == "Dropdowns" || selected == "Label" || selected == "Textbox" ) 
				{
					this.cboFormatForecolor.Enabled = true; 
					this.cboFormatFontname.Enabled = true; 
					this.cboFormatFontsize.Enabled = true; 
					this.cmdFormatForecolor.Enabled = true; 
				} 
				else 
				{
					this.cboFormatForecolor.Enabled = false; 
					this.cboFormatFontname.Enabled = false; 
					this.cboFormatFontsize.Enabled = false; 
					this.cmdFormatForecolor.Enabled = false; 
				} 


				// Back color is disabled only for these names, which have no case in the switch
				// below, so their fields stay blank. Every other name, including those without a
				// case, leaves back color enabled.
				if (selected == "Buttons" || selected == "Dialogs" || selected == "Tabstrip" || selected == "Down Level" ) 
				{
					this.cboFormatBackcolor.Enabled = false; 
					this.cmdFormatBackcolor.Enabled = false; 
				} 
				else 
				{
					this.cboFormatBackcolor.Enabled = true; 
					this.cmdFormatBackcolor.Enabled = true; 
				} 

				// The border and size controls follow the same names as the back color rule, with
				// "Titlebar" added. The Titlebar case below loads no size or border values.
				if (selected == "Buttons" || selected == "Dialogs" || selected == "Tabstrip" || selected == "Titlebar" || selected == "Down Level" ) 
				{
					this.updownFormatBorderWidth.Enabled = false; 
					this.updownFormatWidth.Enabled = false; 
					this.updownFormatHeight.Enabled = false; 
					this.cboFormatBorderStyle.Enabled = false; 
					this.cboFormatBorderColor.Enabled = false; 
					this.cmdFormatBorderColor.Enabled = false; 
				} 
				else 
				{
					// Highlight keeps the border color and style editable but not the border
					// width, and the Highlight case never loads a width into that control.
					if (selected == "Highlight") 
					{
						this.updownFormatBorderWidth.Enabled = false; 
					} 
					else 
					{
						this.updownFormatBorderWidth.Enabled = true; 
					} 
					this.updownFormatWidth.Enabled = true; 
					this.updownFormatHeight.Enabled = true; 
					this.cboFormatBorderStyle.Enabled = true; 
					this.cboFormatBorderColor.Enabled = true; 
					this.cmdFormatBorderColor.Enabled = true; 
				} 

				// Font style check boxes follow the font name list except "Titlebar". The Titlebar
				// case only supplies a font name and size, not the individual style flags.
				if (selected == "Normal" || selected == "Highlight" || selected == "Progress Bar" || selected == "Pane" || selected == "Menus" || selected == "Dropdowns" || selected == "Label" || selected == "Textbox" ) 
				{
					this.chkFormatFontBold.Enabled = true; 
					this.chkFormatFontItalic.Enabled = true; 
					this.chkFormatFontUnderline.Enabled = true; 
					this.chkFormatFontStrikeout.Enabled = true; 
					this.chkFormatFontOverline.Enabled = true; 
				} 
				else 
				{
					this.chkFormatFontBold.Enabled = false; 
					this.chkFormatFontItalic.Enabled = false; 
					this.chkFormatFontUnderline.Enabled = false; 
					this.chkFormatFontStrikeout.Enabled = false; 
					this.chkFormatFontOverline.Enabled = false; 
				} 

				// The two special color pickers are enabled only for Menus and Titlebar. Only the
				// Menus case below fills them, so for Titlebar they remain blank after the reset.
				if (selected == "Menus" || selected == "Titlebar" ) 
				{
					this.cboFormatSpecialColor1.Enabled = true; 
					this.cboFormatSpecialColor2.Enabled = true; 
					this.cmdFormatSpecialColor1.Enabled = true; 
					this.cmdFormatSpecialColor2.Enabled = true; 
				} 
				else 
				{
					this.cboFormatSpecialColor1.Enabled = false; 
					this.cboFormatSpecialColor2.Enabled = false; 
					this.cmdFormatSpecialColor1.Enabled = false; 
					this.cmdFormatSpecialColor2.Enabled = false; 
				} 

				// The cursor combo is editable only for the three button mouse states. Of these,
				// only the Mouse Over case loads a cursor value.
				if (selected == "Mouse Over" || selected == "Mouse Down" || selected == "Mouse Up" ) 
				{
					this.cboFormatCursor.Enabled = true; 
				} 
				else 
				{
					this.cboFormatCursor.Enabled = false; 
				} 

				// Image size controls are disabled only for "Buttons". All other names, including
				// the button states that load ImageWidth/ImageHeight, leave them enabled.
				if (selected == "Buttons") 
				{
					this.lblFormatImageWidth.Enabled = false; 
					this.lblFormatImageHeight.Enabled = false; 
					this.lblFormatpx2.Enabled = false; 
					this.lblFormatpx3.Enabled = false; 
					this.updownFormatImageWidth.Enabled = false; 
					this.updownFormatImageHeight.Enabled = false; 
				} 
				else 
				{
					this.lblFormatImageWidth.Enabled = true; 
					this.lblFormatImageHeight.Enabled = true; 
					this.lblFormatpx2.Enabled = true; 
					this.lblFormatpx3.Enabled = true; 
					this.updownFormatImageWidth.Enabled = true; 
					this.updownFormatImageHeight.Enabled = true; 
				} 

				// Every text and numeric field is blanked before loading, so values from the
				// previous selection never show under a name whose case does not set that field.
				// The font check boxes are not part of this reset and keep their last Checked
				// state until a case that sets them runs.
				this.cboFormatForecolor.Text = ""; 
				this.cboFormatBackcolor.Text = ""; 
				this.cboFormatBorderColor.Text = ""; 
				this.updownFormatWidth.Value = 0; 
				this.updownFormatHeight.Value = 0; 
				this.updownFormatBorderWidth.Value = 0; 
				this.cboFormatBorderStyle.Text = ""; 
				this.cboFormatFontname.Text = ""; 
				this.cboFormatFontsize.Text = ""; 
				this.cboFormatSpecialColor1.Text = ""; 
				this.cboFormatSpecialColor2.Text = ""; 
				this.cboFormatCursor.Text = ""; 
				this.updownFormatImageWidth.Value = 0; 
				this.updownFormatImageHeight.Value = 0; 

			// Names with no case, such as "Buttons", "Dialogs", "Tabstrip" or "Down Level", fall
			// through, leaving the fields blank from the reset above. Each case reads one
			// sub-object of htmlBoxWorking through SetColor for colors, Convert.ToInt32 for Unit
			// values and ToString for enums.
			switch (selected)
			{
					// Fore color is loaded here even though the enable rules leave it disabled for
					// this name, so the value is shown but cannot be edited.
					case "WebHtmlEditor":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.BackColor);
						// Convert.ToInt32 on the double from Unit.Value rounds to the nearest
						// integer, with halves going to the even number: 10.5 becomes 10 and 11.5
						// becomes 12. Assigning to a NumericUpDown outside its Minimum..Maximum
						// range throws ArgumentOutOfRangeException.
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.BorderStyle.ToString();
						break;
					// The toolbar has no fore color or font, matching the disabled state set above
					// for names outside the first list.
					case "Toolbar":
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.Toolbar.BackColor);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.Toolbar.BorderColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.Toolbar.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.Toolbar.Height.Value);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.Toolbar.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.Toolbar.BorderStyle.ToString();
						break;
					// The text window shares the toolbar's field set: back color, size and border
					// only.
					case "Text Window":
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.TextWindow.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.TextWindow.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.TextWindow.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.TextWindow.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.TextWindow.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.TextWindow.BorderStyle.ToString();
						break;
					// "Normal" and "Highlight" both read the TabStrip object. Width, height and
					// font are shared between the two, while colors and border style come from
					// separate Highlight* properties.
					case "Normal":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.TabStrip.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.TabStrip.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.TabStrip.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.TabStrip.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.TabStrip.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.TabStrip.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.TabStrip.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.TabStrip.Font.Name;
						// FontUnit is formatted with the invariant culture, so the decimal
						// separator is always a period whatever the designer's locale. Code that
						// parses this combo back must therefore use the same culture.
						this.cboFormatFontsize.Text = this.htmlBoxWorking.TabStrip.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.TabStrip.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.TabStrip.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.TabStrip.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.TabStrip.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.TabStrip.Font.Overline;
						break;
					// Border width is skipped here, consistent with its disabled state for
					// Highlight. The width control keeps the 0 set by the reset.
					case "Highlight":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.TabStrip.HighlightForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.TabStrip.HighlightBackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.TabStrip.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.TabStrip.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.TabStrip.HighlightBorderColor);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.TabStrip.HighlightBorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.TabStrip.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.TabStrip.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.TabStrip.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.TabStrip.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.TabStrip.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.TabStrip.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.TabStrip.Font.Overline;
						break;
					// The progress bar loads the full set, including font style flags, from its
					// own style object.
					case "Progress Bar":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.ProgressBar.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.ProgressBar.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ProgressBar.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ProgressBar.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.ProgressBar.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ProgressBar.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.ProgressBar.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.ProgressBar.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.ProgressBar.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.ProgressBar.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.ProgressBar.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.ProgressBar.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.ProgressBar.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.ProgressBar.Font.Overline;
						break;
					// "Default", "Mouse Over", "Mouse Down" and "Mouse Up" all read ButtonStyle.
					// They share Width, Height, BorderWidth and the image size, and differ only in
					// the back color, border color and border style property each one picks.
					case "Default":
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.ButtonStyle.BorderStyle.ToString();
						// ImageWidth and ImageHeight are converted directly rather than through a
						// Unit's Value, so they go through whatever Convert.ToInt32 overload
						// matches their type.
						this.updownFormatImageWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageWidth);
						this.updownFormatImageHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageHeight);
						break;
					// Mouse Over is the only button state that fills the cursor combo, using the
					// enum name produced by ToString.
					case "Mouse Over":
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.MouseOverBackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.MouseOverBorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.ButtonStyle.MouseOverBorderStyle.ToString();
						// The cursor combo receives the enum name as text, so the combo's items
						// must use those same names for the selection to match.
						this.cboFormatCursor.Text = this.htmlBoxWorking.ButtonStyle.Cursor.ToString();
						this.updownFormatImageWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageWidth);
						this.updownFormatImageHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageHeight);
						break;
					// Mouse Down mirrors Mouse Over but has no cursor value, so the enabled cursor
					// combo stays blank.
					case "Mouse Down":
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.MouseDownBackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.MouseDownBorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.ButtonStyle.MouseDownBorderStyle.ToString();
						this.updownFormatImageWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageWidth);
						this.updownFormatImageHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageHeight);
						break;
					// Mouse Up follows the same pattern as Mouse Down, using the MouseUp* colors
					// and border style.
					case "Mouse Up":
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.MouseUpBackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.ButtonStyle.MouseUpBorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.ButtonStyle.MouseUpBorderStyle.ToString();
						this.updownFormatImageWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageWidth);
						this.updownFormatImageHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.ButtonStyle.ImageHeight);
						break;
					// The title bar supplies colors and a font name and size through flat
					// DialogStyle properties rather than a font object. Its special colors and
					// font style flags are not loaded.
					case "Titlebar":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.DialogStyle.TitlebarForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.DialogStyle.TitlebarBackColor);
						this.cboFormatFontname.Text = this.htmlBoxWorking.DialogStyle.TitlebarFontName;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.DialogStyle.TitlebarFontSize.ToString(CultureInfo.InvariantCulture);
						break;
					// "Pane" reads the general DialogStyle properties and the full font object.
					case "Pane":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.DialogStyle.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.DialogStyle.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DialogStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.DialogStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.DialogStyle.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DialogStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.DialogStyle.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.DialogStyle.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.DialogStyle.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.DialogStyle.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.DialogStyle.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.DialogStyle.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.DialogStyle.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.DialogStyle.Font.Overline;
						break;
					// Menus is the only case that fills both special color combos, mapping image
					// column color to Special Color 1 and mouse over color to Special Color 2.
					case "Menus":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.MenuStyle.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.MenuStyle.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.MenuStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.MenuStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.MenuStyle.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.MenuStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.MenuStyle.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.MenuStyle.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.MenuStyle.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.MenuStyle.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.MenuStyle.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.MenuStyle.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.MenuStyle.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.MenuStyle.Font.Overline;
						this.cboFormatSpecialColor1.Text = SetColor(this.htmlBoxWorking.MenuStyle.ImageColumnColor);
						this.cboFormatSpecialColor2.Text = SetColor(this.htmlBoxWorking.MenuStyle.MouseOverColor);
						break;
					// Dropdowns load the same full field set as Menus, minus the special colors.
					case "Dropdowns":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.DropDownStyle.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.DropDownStyle.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DropDownStyle.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.DropDownStyle.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.DropDownStyle.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DropDownStyle.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.DropDownStyle.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.DropDownStyle.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.DropDownStyle.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.DropDownStyle.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.DropDownStyle.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.DropDownStyle.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.DropDownStyle.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.DropDownStyle.Font.Overline;
						break;
					// "Label" and "Textbox" read the downlevel label and text area objects with
					// the same full field set.
					case "Label":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.DownlevelLabel.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.DownlevelLabel.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DownlevelLabel.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.DownlevelLabel.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.DownlevelLabel.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DownlevelLabel.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.DownlevelLabel.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.DownlevelLabel.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.DownlevelLabel.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.DownlevelLabel.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.DownlevelLabel.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.DownlevelLabel.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.DownlevelLabel.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.DownlevelLabel.Font.Overline;
						break;
					case "Textbox":
						this.cboFormatForecolor.Text = SetColor(this.htmlBoxWorking.DownlevelTextArea.ForeColor);
						this.cboFormatBackcolor.Text = SetColor(this.htmlBoxWorking.DownlevelTextArea.BackColor);
						this.updownFormatWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DownlevelTextArea.Width.Value);
						this.updownFormatHeight.Value = System.Convert.ToInt32(this.htmlBoxWorking.DownlevelTextArea.Height.Value);
						this.cboFormatBorderColor.Text = SetColor(this.htmlBoxWorking.DownlevelTextArea.BorderColor);
						this.updownFormatBorderWidth.Value = System.Convert.ToInt32(this.htmlBoxWorking.DownlevelTextArea.BorderWidth.Value);
						this.cboFormatBorderStyle.Text =  this.htmlBoxWorking.DownlevelTextArea.BorderStyle.ToString();
						this.cboFormatFontname.Text = this.htmlBoxWorking.DownlevelTextArea.Font.Name;
						this.cboFormatFontsize.Text = this.htmlBoxWorking.DownlevelTextArea.Font.Size.ToString(CultureInfo.InvariantCulture);
						this.chkFormatFontBold.Checked = this.htmlBoxWorking.DownlevelTextArea.Font.Bold;
						this.chkFormatFontItalic.Checked = this.htmlBoxWorking.DownlevelTextArea.Font.Italic;
						this.chkFormatFontUnderline.Checked = this.htmlBoxWorking.DownlevelTextArea.Font.Underline;
						this.chkFormatFontStrikeout.Checked = this.htmlBoxWorking.DownlevelTextArea.Font.Strikeout;
						this.chkFormatFontOverline.Checked = this.htmlBoxWorking.DownlevelTextArea.Font.Overline;
						break;
				} 
				return; 
			} 
    

		/// <summary>
		/// Lays out the special section. When visible is false, everything is hidden. When visible
		/// is true and cursor is false, both color rows are shown and the image size and cursor
		/// controls are hidden; when cursor is true, the reverse holds. The section title and first
		/// label stay visible in both layouts because they are relabeled below. The labels are
		/// rewritten on every call, even when the section is hidden.
		/// </summary>
		private void UpdateFormatSpecial(bool visible, bool cursor)
		{
			this.lblFormatSpecial.Visible = visible ; 
			this.lblFormatSpecialLine.Visible = visible ; 
			this.lblFormatSpecialColor1.Visible = visible ; 
			// In cursor mode, lblFormatSpecialColor1 remains visible but is retitled as the cursor
			// label, while the first color combo and its button are hidden.
			this.cboFormatSpecialColor1.Visible = visible && !cursor;  
			this.cmdFormatSpecialColor1.Visible = visible && !cursor;  
			this.lblFormatSpecialColor2.Visible = visible && !cursor;  
			this.cboFormatSpecialColor2.Visible = visible && !cursor;  
			this.cmdFormatSpecialColor2.Visible = visible && !cursor;  
			this.lblFormatImageWidth.Visible = visible && cursor;  
			this.updownFormatImageWidth.Visible = visible && cursor;  
			this.lblFormatpx2.Visible = visible && cursor;  
			this.lblFormatImageHeight.Visible = visible && cursor;  
			this.updownFormatImageHeight.Visible = visible && cursor;  
			this.lblFormatpx3.Visible = visible && cursor;  
			this.cboFormatCursor.Visible = visible && cursor;  

			// Each label text is looked up in the resource manager. A null or empty result falls
			// back to the English literal, so a missing resource entry never leaves a blank label.
			string s;

			// The cursor layout takes priority over the Titlebar check, so a Titlebar selection
			// with cursor true still gets the button and cursor labels.
			if (cursor)
			{
				s = resource.GetString("lblFormatSpecial_Cursor.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Button";
				}
				this.lblFormatSpecial.Text = s;

				s = resource.GetString("lblFormatSpecialColor1_Cursor.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Cursor Style:";
				}
				this.lblFormatSpecialColor1.Text = s; 
			} 
			else if (GetFormatObjectsSelectedText() == "Titlebar")
			{
				//titlebar
				s = resource.GetString("lblFormatSpecial_TitleBar.Text"); 
				// The Titlebar branch depends on GetFormatObjectsSelectedText returning exactly
				// "Titlebar", the same spelling used in UpdateFormatPanel.
				if (s == null || s.Length == 0)
				{
					s = "Title X";
				}
				this.lblFormatSpecial.Text = s;

				s = resource.GetString("lblFormatSpecialColor1_TitleBar.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Fore Color";
				}
				this.lblFormatSpecialColor1.Text = s; 

				// Only the Titlebar and menu branches set the second color label; the cursor
				// branch leaves it with its previous text, since it is hidden in that layout.
				s = resource.GetString("lblFormatSpecialColor2_TitleBar.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Back Color";
				}
				this.lblFormatSpecialColor2.Text = s; 
			}
			else
			{
				// Any non-cursor selection other than Titlebar gets the menu wording for the
				// section and both color labels.
				s = resource.GetString("lblFormatSpecial.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Menu";
				}
				this.lblFormatSpecial.Text = s;

				s = resource.GetString("lblFormatSpecialColor1.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Image column color:";
				}
				this.lblFormatSpecialColor1.Text = s; 

				s = resource.GetString("lblFormatSpecialColor2.Text"); 
				if (s == null || s.Length == 0)
				{
					s = "Mouse over color:";
				}
				this.lblFormatSpecialColor2.Text = s; 
			} 
		} 

		#endregion Private Methods /////////////////////////////////////////////

		#region Event Handlers--Format Tab /////////////////////////////////////

		/// <summary>
		/// Handler for Click events on the Foreground Color builder button.
		/// 
		/// Launches the standard Web.UI Color Build dialog using the currently 
		/// selected value in the Foreground color memo as a default value.
		/// </summary>
		private void cmdFormatForecolor_Click(object sender, System.EventArgs e)
		{
			// The trimmed combo text is passed as the starting color, so leading or trailing
			// spaces typed by the user do not reach the color dialog.
			string curColor = this.cboFormatForecolor.Text.Trim();

			// BuildColor receives the component and this form, and returns the chosen color
			// string.
			curColor = ColorBuilder.BuildColor(this.htmlBoxComponent, this, curColor);
			
			// A null result leaves the combo unchanged. Cancelling the dialog therefore keeps the
			// previous text instead of blanking it.
			if ( null != curColor )
			{
				this.cboFormatForecolor.Text = curColor;
			}
		} 


		/// <summary>
		/// Handler for Click events on the Background Color builder button.
		/// 
		/// Launches the standard Web.UI Color Build dialog using the currently 
		/// selected value in the Background color memo as a default value.
		/// </summary>
		private void cmdFormatBackcolor_Click(object sender, System.EventArgs e)
		{
			// Same flow as the fore color button, but seeded from and written back to the back
			// color combo.
			string curColor = this.cboFormatBackcolor.Text.Trim();

			curColor = ColorBuilder.BuildColor(this.htmlBoxComponent, this, curColor);

			// The combo is written only on a non-null result, so the value loaded by
			// UpdateFormatPanel survives a cancelled dialog.
			if ( null != curColor )
			{
				this.cboFormatBackcolor.Text = curColor;
			}
		}

		/// <summary>
		/// Handler for Click events on the Border Color builder button.
		/// 
		/// Launches the standard Web.UI Color Build dialog using the currently 
		/// selected value in the Border color memo as a default value.
		/// </summary>
		private void cmdFormatBorderColor_Click(object sender, System.EventArgs e)
		{
			// Border color uses the same trim, build, and non-null write-back sequence.
			string curColor = this.cboFormatBorderColor.Text.Trim();

			curColor = ColorBuilder.BuildColor(this.htmlBoxComponent, this, curColor);

			if ( null != curColor )
			{
				this.cboFormatBorderColor.Text = curColor;
			}
		} 



		/// <summary>
		/// Handler for Click events on the Special Color1 builder button.
		/// 
		/// Launches the standard Web.UI Color Build dialog using the currently 
		/// selected value in the Special Color1 color memo as a default value.
		/// </summary>
		private void cmdFormatSpecialColor1_Click(object sender, System.EventArgs e)
		{
			// Special Color 1 uses the same flow. In cursor mode its combo and button are hidden
			// by UpdateFormatSpecial, so this handler runs only in the two-color layout.
			string curColor = this.cboFormatSpecialColor1.Text.Trim();

			curColor = ColorBuilder.BuildColor(this.htmlBoxComponent, this, 
				curColor);
			
			// The text is replaced only when a color string is returned; a null result leaves the
			// combo's previous text.
			if ( null != curColor )
			{
				this.cboFormatSpecialColor1.Text = curColor;
			}
		} 
		#endregion Event Handlers--Format Tab
	} // end class 
}
