/*
 * Event handlers of the property builder form that copy each edit from its controls into the
 * working editor `htmlBoxWorking`. They cover format styles, toolbar items, text window, tab
 * strip, progress bar, language and downlevel settings. Nearly every edit handler first sets
 * `cmdApply.Text` to `strApply` before writing the new value. The toolbar list view
 * `lvwToolbarItems` mirrors `htmlBoxWorking.Toolbar.Items` item for item, and each
 * `ListViewItem.Tag` holds the same toolbar object that sits in that collection, so add, remove
 * and move steps always change both in the same order. `ApplyChanges` then copies the working
 * editor onto a destination editor and tells the designer the destination changed.
 */
using System;
using System.Windows.Forms;
using Infragistics.WebUI.Shared;
using System.Resources;
using System.Globalization;
using System.Drawing;
using System.ComponentModel.Design;
using System.DirectoryServices;


namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Form for property builder
	/// </summary>
	public partial class PropertyBuilderForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Does nothing while `switchingFormatObjects` is set, so filling the combo for another
		/// format object is not taken as an edit. It writes only when the format object list shows
		/// "Menus". Text that `GetColor` cannot parse throws, and the empty catch keeps the
		/// previous color.
		/// </summary>
		private void cboFormatSpecialColor1_TextChanged(object sender, System.EventArgs e)
		{
			if (!switchingFormatObjects)
			{
				this.cmdApply.Text = this.strApply;
				try
				{
					string s = GetFormatObjectsSelectedText();
					if (s == "Menus")
					{
						htmlBoxWorking.MenuStyle.ImageColumnColor = GetColor(this.cboFormatSpecialColor1.Text.Trim());
					}
				}
				catch {}
			}
		}

		/// <summary>
		/// Same guard and "Menus" rule as the first special color combo, but the value goes to the
		/// menu mouse-over color.
		/// </summary>
		private void cboFormatSpecialColor2_TextChanged(object sender, System.EventArgs e)
		{
			if (!switchingFormatObjects)
			{
				this.cmdApply.Text = this.strApply;
				try
				{
					string s = GetFormatObjectsSelectedText();
					if (s == "Menus")
					{
						htmlBoxWorking.MenuStyle.MouseOverColor = GetColor(this.cboFormatSpecialColor2.Text.Trim());
					}
				}
				catch {}
			}
		}

		/// <summary>
		/// Applies only when "Mouse Over" is the selected format object. `Enum.Parse` is called
		/// without ignoreCase, so the text must match a `Cursors` member name exactly. Any other
		/// text throws and is swallowed, leaving the cursor unchanged.
		/// </summary>
		private void cboFormatCursor_TextChanged(object sender, System.EventArgs e)
		{
			if (!switchingFormatObjects)
			{
				this.cmdApply.Text = this.strApply;
				try
				{
					string s = GetFormatObjectsSelectedText();
					if (s == "Mouse Over")
					{
						htmlBoxWorking.ButtonStyle.Cursor = (Infragistics.WebUI.Shared.Cursors)Enum.
							Parse(typeof(Infragistics.WebUI.Shared.Cursors), this.cboFormatCursor.Text.Trim());
					}
				}
				catch {}
			}
		}

		/// <summary>
		/// The up-down `Value` is a decimal, and the cast to int drops any fraction. Unlike the
		/// color handlers, it does not check which format object is selected.
		/// </summary>
		private void updownFormatImageWidth_TextChanged(object sender, System.EventArgs e)
		{
			if (!switchingFormatObjects)
			{
				this.cmdApply.Text = this.strApply;
				try
				{
					htmlBoxWorking.ButtonStyle.ImageWidth = (int)this.updownFormatImageWidth.Value;
				}
				catch {}
			}		
		}

		private void updownFormatImageHeight_TextChanged(object sender, System.EventArgs e)
		{
			if (!switchingFormatObjects)
			{
				this.cmdApply.Text = this.strApply;
				try
				{
					htmlBoxWorking.ButtonStyle.ImageHeight = (int)this.updownFormatImageHeight.Value;
				}
				catch {}
			}
		}

		/// <summary>
		/// Maps the literal "Empty" to `Color.Empty`. Any other text goes to
		/// `ColorTranslator.FromHtml`, so "#00FF00" yields green and a known color name yields that
		/// color. Unparseable text throws, which the calling handlers catch.
		/// </summary>
		private System.Drawing.Color GetColor(string sourceColor)
		{
			if (sourceColor == "Empty")
			{
				return System.Drawing.Color.Empty;
			}

			return System.Drawing.ColorTranslator.FromHtml(sourceColor);
		}
		
		/// <summary>
		/// Puts the selected row's `Tag` (the toolbar item object) into the property grid. When the
		/// selection becomes empty the grid keeps showing the last object.
		/// </summary>
		private void lvwToolbarItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lvwToolbarItems.SelectedItems.Count > 0)
			{
				propToolBarItem.SelectedObject = this.lvwToolbarItems.SelectedItems[0].Tag;
			}
		}

		/// <summary>
		/// When the toolbar panel is shown and has rows, it focuses the list and selects the first
		/// row so the property grid has an item to display.
		/// </summary>
		private void panelToolbar_VisibleChanged(object sender, System.EventArgs e)
		{		
			if (this.panelToolbar.Visible && this.lvwToolbarItems.Items.Count>0)
			{
				this.lvwToolbarItems.Focus();
				//select first item			
				this.lvwToolbarItems.Items[0].Selected = true;
				this.lvwToolbarItems.Items[0].Focused = true;
			}
		}

		/// <summary>
		/// The grid edits the `Tag` object directly, and the add handlers place that same object
		/// into `htmlBoxWorking.Toolbar.Items`. So the only extra step needed here is updating the
		/// apply caption.
		/// </summary>
		private void propToolBarItem_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
			{
				this.cmdApply.Text = this.strApply;
		}

		private void cmdToolbarAddItem_Click(object sender, System.EventArgs e)
		{
			
			// Opens the add-item menu just below the button; the -2,24 offset is relative to the
			// clicked control.
			this.cmenuAddToolbarItem.Show((System.Windows.Forms.Control)sender, new System.Drawing.Point(-2,24));
						
			// Makes the working toolbar visible whenever it already holds items.
			if (this.htmlBoxWorking.Toolbar.Items.Count > 0)
			{
				this.htmlBoxWorking.Toolbar.Visible = true;
			}	
		}
		
		/// <summary>
		/// Both collections must be non-empty and have a selection. The toolbar object is removed
		/// by reference from `Toolbar.Items`, and the matching row is removed from the list.
		/// </summary>
		private void cmdToolbarRemoveItem_Click(object sender, System.EventArgs e)
		{			
			if (this.lvwToolbarItems.Items.Count > 0 && this.lvwToolbarItems.SelectedItems.Count > 0)
			{
				this.cmdApply.Text = this.strApply;
				htmlBoxWorking.Toolbar.Items.Remove(
					(BaseToolbarItem)this.lvwToolbarItems.SelectedItems[0].Tag
					);
				// The index is taken before the row is removed. If the last row was selected, the
				// index steps back one. Otherwise the same index will hold the row that followed.
				// Example: with 3 rows, removing index 2 selects index 1; removing index 0 selects
				// the former index 1, now at 0.
				int index = this.lvwToolbarItems.SelectedIndices[0];
				//maintain next item index selected
				if (index == lvwToolbarItems.Items.Count - 1)
				{
					index--;
				}
				this.lvwToolbarItems.Items.Remove(this.lvwToolbarItems.SelectedItems[0]);
				//maintain next item selected
				if (this.lvwToolbarItems.Items.Count > 0)
				{
					this.lvwToolbarItems.Focus();
					this.lvwToolbarItems.Items[index].Selected = true;
				}
				else
				{
					// With no rows left, the working toolbar is hidden, matching the add handlers
					// that show it once an item exists.
					htmlBoxWorking.Toolbar.Visible = false;
				}
				
			}		
		}

		/// <summary>
		/// Moves the selected row up by moving the row above it instead. Example: rows A,B,C with B
		/// selected (index 1): A is removed and reinserted at 1, giving B,A,C. Then index 0 (B) is
		/// selected.
		/// </summary>
		private void cmdToolbarItemUp_Click(object sender, System.EventArgs e)
		{
			if (this.lvwToolbarItems.SelectedItems.Count > 0)
			{
				if (this.lvwToolbarItems.SelectedIndices[0] > 0)
				{	
					this.cmdApply.Text = this.strApply;
					int iCurrentIndex = this.lvwToolbarItems.SelectedIndices[0];
				
					System.Windows.Forms.ListViewItem item = this.lvwToolbarItems.Items[iCurrentIndex-1];
					BaseToolbarItem toolbarItemTemp = (BaseToolbarItem)item.Tag;

					this.lvwToolbarItems.Items.Remove(item);
					this.lvwToolbarItems.Items.Insert(iCurrentIndex, item);	
					this.lvwToolbarItems.Items[iCurrentIndex-1].EnsureVisible();
				
					// The same remove-and-insert is applied to `Toolbar.Items`. This keeps it in
					// the list's order only because both collections held identical orders
					// beforehand.
					htmlBoxWorking.Toolbar.Items.Remove(toolbarItemTemp);
					htmlBoxWorking.Toolbar.Items.Insert(iCurrentIndex, toolbarItemTemp);

					this.lvwToolbarItems.Focus();
					this.lvwToolbarItems.Items[iCurrentIndex-1].Selected = true;
								
				}
				else
				{
					// When the first row is already selected, nothing moves; the row is just
					// refocused and reselected.
					this.lvwToolbarItems.Focus();
					this.lvwToolbarItems.Items[0].Selected = true;
				}
			}		
		}

		/// <summary>
		/// Moves the selected row down by moving the row below it into the selected position.
		/// Example: rows A,B,C with A selected (index 0): B is removed and inserted at 0, giving
		/// B,A,C. Then index 1 (A) is selected.
		/// </summary>
		private void cmdToolbarItemDown_Click(object sender, System.EventArgs e)
		{
			if (this.lvwToolbarItems.SelectedItems.Count > 0)
			{
				if (this.lvwToolbarItems.SelectedIndices[0] < this.lvwToolbarItems.Items.Count - 1)
				{
					this.cmdApply.Text = this.strApply;
					int iCurrentIndex = this.lvwToolbarItems.SelectedIndices[0];

					System.Windows.Forms.ListViewItem item = this.lvwToolbarItems.Items[iCurrentIndex + 1];
					BaseToolbarItem toolbarItemTemp = (BaseToolbarItem)item.Tag;

					this.lvwToolbarItems.Items.Remove(item);
					this.lvwToolbarItems.Items.Insert(iCurrentIndex, item);	
					item.EnsureVisible();
				
					htmlBoxWorking.Toolbar.Items.Remove(toolbarItemTemp);
					htmlBoxWorking.Toolbar.Items.Insert(iCurrentIndex, toolbarItemTemp);
				
					this.lvwToolbarItems.Focus();
					this.lvwToolbarItems.Items[iCurrentIndex + 1].Selected = true;
				}
				else
				{
					// When the last row is selected, nothing moves and the last row is reselected.
					this.lvwToolbarItems.Focus();
					this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
				}
			}		
		}

		/// <summary>
		/// A null menu text ends the handler with no change. The generic "button" entry maps to the
		/// "custom" member, and `Enum.Parse` ignores case, so the rest of the menu texts must equal
		/// `ToolbarButtonType` names. One new object goes into the row's `Tag` and is appended to
		/// `Toolbar.Items`, so the new row and the new item share the same last index.
		/// </summary>
		private void menuButtonType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item);
			if (s == null)
				return;
			
			if (s == "button") {
				s = "custom";
			}
			ToolbarButton toolbarItemTemp = new ToolbarButton((ToolbarButtonType)Enum.Parse(typeof(ToolbarButtonType), s, true));

			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Same flow as the button handler, with "dropdown" mapping to "custom" in
		/// `ToolbarDropDownType`.
		/// </summary>
		private void menuDropDownType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item);
			if (s == null)
				return;

			if (s == "dropdown") {
				s = "custom";
			}
			ToolbarDropDown toolbarItemTemp = new ToolbarDropDown((ToolbarDropDownType)Enum.Parse(typeof(ToolbarDropDownType), s, true));

			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;			
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Menu texts that differ from `ToolbarImageType` names are rewritten first. "image"
		/// becomes "custom", the bar and line entries become the separator members, and all other
		/// texts are parsed as they stand.
		/// </summary>
		private void menuImageType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item);
			if (s == null)
				return;

			if (s == "image") {
				s = "custom";
			}
			else if (s == "doublebar||") {
				s = "doubleseparator";
			}
			else if (s == "horizontalline") {
				s = "rowseparator";
			}
			else if (s == "singlebar|") {
				s = "separator";
			}
			
			ToolbarImage toolbarItemTemp = new ToolbarImage((ToolbarImageType)Enum.Parse(typeof(ToolbarImageType), s, true));

			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Rewrites "text" to "custom", "noline" to "break" and "nobars" to "tab" before parsing
		/// `ToolbarTextType`. All other texts are parsed unchanged.
		/// </summary>
		private void menuTextType_Click(object sender, System.EventArgs e)
		{
			ToolbarText toolbarItemTemp;
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item);
			if (s == null)
				return;

			if (s == "text") {
				s = "custom";
			}
			else if (s == "noline") {
				s = "break";
			}
			else if (s == "nobars") {
				s = "tab";
			}
			toolbarItemTemp = new ToolbarText((ToolbarTextType)Enum.Parse(typeof(ToolbarTextType), s, true));
			
			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Same flow as the other add handlers, except the new dialog button is also given
		/// `htmlBoxComponent` when it is built.
		/// </summary>
		private void menuDialogButtonType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item);
			if (s == null)
				return;

			if (s == "dialogbutton") {
				s = "custom";
			}
			ToolbarDialogButton toolbarItemTemp = new ToolbarDialogButton((ToolbarDialogButtonType)Enum.Parse(typeof(ToolbarDialogButtonType), s, true), htmlBoxComponent);

			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Same flow as the button handler, with "menubutton" mapping to "custom" in
		/// `ToolbarMenuButtonType`.
		/// </summary>
		private void menuMenuButtonType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item);
			if (s == null)
				return;

			if (s == "menubutton") {
				s = "custom";
			}
			ToolbarMenuButton toolbarItemTemp = new ToolbarMenuButton((ToolbarMenuButtonType)Enum.Parse(typeof(ToolbarMenuButtonType), s, true));

			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Reads the menu text with the second argument set to false. Texts ending in " File" keep
		/// only the part before the first space, e.g. "Image File" gives "Image". Other texts lose
		/// all spaces and are lowercased, e.g. "Foo Bar" gives "foobar". Parsing ignores case.
		/// </summary>
		private void menuUploadButtonType_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)sender;
			string s = GetMenuItemText(item, false);
			if (s == null)
				return;

			if (s.EndsWith(" File")) {

				s = s.Substring(0, s.IndexOf(' '));
			}
			else {

				s = s.Replace(" ", "").ToLower(CultureInfo.InvariantCulture);
			}

			ToolbarUploadButton toolbarItemTemp = new ToolbarUploadButton((ToolbarUploadButtonType)Enum.Parse(typeof(ToolbarUploadButtonType), s, true));

			System.Windows.Forms.ListViewItem lvwItem = new System.Windows.Forms.ListViewItem(GetListItemText(toolbarItemTemp.ToString()));
			lvwItem.Tag = toolbarItemTemp;
			this.lvwToolbarItems.Items.Add(lvwItem);
			
			this.lvwToolbarItems.Focus();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].EnsureVisible();
			this.lvwToolbarItems.Items[this.lvwToolbarItems.Items.Count - 1].Selected = true;
			htmlBoxWorking.Toolbar.Items.Add(toolbarItemTemp);
			
			this.htmlBoxWorking.Toolbar.Visible = true;
			this.cmdApply.Text = this.strApply;
		}

		
		/// <summary>
		/// These text window, tab and progress handlers neither check `switchingFormatObjects` nor
		/// catch exceptions.
		/// </summary>
		private void txtTWText_TextChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.Text = this.txtTWText.Text;
		}

		private void chkTWShowWindowBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.TextWindow.ShowWindowBorder = this.chkTWShowWindowBorder.Checked;
		}

		private void chkTWTransparent_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.TextWindow.Transparent = this.chkTWTransparent.Checked;	
		}

		private void txtTWBackgroundImageName_TextChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.TextWindow.BackgroundImageName = this.txtTWBackgroundImageName.Text;
		}

		/// <summary>
		/// Lists gif and jpg files for the folder text in `txtGeneralImages`. Only the text box is
		/// updated on OK; the working editor is not written here.
		/// </summary>
		private void cmdTWBackgroundImageName_Click(object sender, System.EventArgs e)
		{
			string[] saExtensions= {"gif", "jpg"};
			FileListForm formFileList = new FileListForm(this.txtGeneralImages.Text, true, saExtensions);
			if (formFileList.ShowDialog() == DialogResult.OK)
			{
				this.txtTWBackgroundImageName.Text = formFileList.SelectedFile;
			}	
		}
	
		private void radioTabDesign_CheckedChanged(object sender, System.EventArgs e)
		{
				this.cmdApply.Text = this.strApply;
				// `GetStartupMode` receives only whether the Design radio is checked.
				htmlBoxWorking.StartupMode = GetStartupMode(this.radioTabDesign.Checked);
		}

		private void txtTabDesignText_TextChanged(object sender, System.EventArgs e)
		{
				this.cmdApply.Text = this.strApply;
				htmlBoxWorking.TabStrip.DesignText = this.txtTabDesignText.Text;
		}

		private void txtTabDesignImage_TextChanged(object sender, System.EventArgs e)
		{
				this.cmdApply.Text = this.strApply;
				htmlBoxWorking.TabStrip.DesignImageName = this.txtTabDesignImage.Text;
		}

		private void txtTabHtmlImage_TextChanged(object sender, System.EventArgs e)
		{
				this.cmdApply.Text = this.strApply;
				htmlBoxWorking.TabStrip.HtmlImageName = this.txtTabHtmlImage.Text;
		}

		private void txtTabHtmlText_TextChanged(object sender, System.EventArgs e)
		{
				this.cmdApply.Text = this.strApply;
				htmlBoxWorking.TabStrip.HtmlText = this.txtTabHtmlText.Text;
		}

		/// <summary>
		/// Same file picker as the background image button, filling the design tab image box.
		/// </summary>
		private void cmdTabDesignImage_Click(object sender, System.EventArgs e)
		{
			string[] saExtensions= {"gif", "jpg"};
			FileListForm formFileList = new FileListForm(this.txtGeneralImages.Text, true, saExtensions);
			if (formFileList.ShowDialog() == DialogResult.OK)
			{
				this.txtTabDesignImage.Text = formFileList.SelectedFile;
			}		
		}

		/// <summary>
		/// Same file picker, filling the HTML tab image box.
		/// </summary>
		private void cmdTabHtmlImage_Click(object sender, System.EventArgs e)
		{
			string[] saExtensions= {"gif", "jpg"};
			FileListForm formFileList = new FileListForm(this.txtGeneralImages.Text, true, saExtensions);
			if (formFileList.ShowDialog() == DialogResult.OK)
			{
				this.txtTabHtmlImage.Text = formFileList.SelectedFile;
			}		
		}

		private void txtProgText_TextChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.ProgressBar.Text = txtProgText.Text;
		}

		/// <summary>
		/// The timeout comes from the up-down `Value` cast to int, so any fraction is dropped.
		/// </summary>
		private void updownProgTimeout_TextChanged(object sender, System.EventArgs e)
		{
            this.cmdApply.Text = this.strApply;
			htmlBoxWorking.ProgressBar.ImageTimeout = (int)this.updownProgTimeout.Value;

		}

		private void chkProgEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.ProgressBar.Display = this.chkProgEnabled.Checked;
		}

		/// <summary>
		/// `m_doNOTLocalize` skips the prompt and the parse for one pass. The user is asked to
		/// confirm only when `txtLanguagesCustom` has text, and built-in texts are used when the
		/// resource strings are missing or empty.
		/// </summary>
		private void lstLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.m_doNOTLocalize)
			{
				//Checking if is set any LocalizationFile. In that case change the selected
				//item in listbox to the htmlBoxWorking.LocalizationType
				if (this.txtLanguagesCustom.Text.Length > 0)
				{
					string MSGSourcecDoc = SR.GetString("LD_LocalizationFile_Change_Message");
					if (MSGSourcecDoc == null || MSGSourcecDoc.Length == 0)
					{
						MSGSourcecDoc = "If LocalizationFile is set, then that change will have no effect, otherwise, it will reset all labels to the new language.\r\nProceed?";
					}
					string MSGSourcecDocTitle = SR.GetString("LD_LocalizationFile_Change_Title");
					if (MSGSourcecDocTitle == null || MSGSourcecDocTitle.Length == 0) MSGSourcecDocTitle = "Warning";

					// On No, the flag is set and the list is moved back to the current
					// `LocalizationType`. If that raises this handler again, the inner pass skips
					// straight to refreshing the greeting and clearing the flag.
					if (MessageBox.Show(MSGSourcecDoc, MSGSourcecDocTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						m_doNOTLocalize = true;
						lstLanguages.SelectedItem = htmlBoxWorking.LocalizationType.ToString();
						return;
					}
				}
				// The list item text is parsed case-insensitively as a `LocalizationType` name.
				htmlBoxWorking.LocalizationType = (LocalizationType)Enum.Parse(typeof(LocalizationType), this.lstLanguages.SelectedItem.ToString(), true);
			}
			this.txtLanguagesGreeting.Text = GetGreeting();
			this.m_doNOTLocalize = false;
			this.cmdApply.Text = this.strApply;
		}

		/// <summary>
		/// Loads the text box from the label or the text area, depending on the mode now chosen.
		/// Rows and columns are enabled only for the text area, and the mode comes from
		/// `GetDownlevelMode` with the label radio's state.
		/// </summary>
		private void radioDLLabel_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			if (this.radioDLLabel.Checked)
			{
				this.txtDLText.Text = htmlBoxWorking.DownlevelLabel.Text;
			}
			else
			{
				this.txtDLText.Text = htmlBoxWorking.DownlevelTextArea.Text;
			}
			this.lblDLRows.Enabled = !this.radioDLLabel.Checked;
			this.lblDLColumns.Enabled = !this.radioDLLabel.Checked;
			this.updownDLRows.Enabled = !this.radioDLLabel.Checked;
			this.updownDLColumns.Enabled = !this.radioDLLabel.Checked;
			htmlBoxWorking.DownlevelMode = GetDownlevelMode(this.radioDLLabel.Checked);
		}

		/// <summary>
		/// Writes to whichever of the label or text area the label radio selects; any exception is
		/// swallowed.
		/// </summary>
		private void txtDLText_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
			this.cmdApply.Text = this.strApply;
			//When the value of txtDLText is changed, first check of which editiable download mode and then
			//set the properties of the label or textarea for the new text
			if (this.radioDLLabel.Checked)
			{
				htmlBoxWorking.DownlevelLabel.Text = this.txtDLText.Text;
			}
			else
			{
				htmlBoxWorking.DownlevelTextArea.Text = this.txtDLText.Text;
			}}
			catch {}
		}

		private void updownDLRows_TextChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			// Rows and columns go to the text area even when label mode is active, since these
			// handlers do not check the mode.
			htmlBoxWorking.DownlevelTextArea.Rows = (int)this.updownDLRows.Value;
		}

		private void updownDLColumns_TextChanged(object sender, System.EventArgs e)
		{
			this.cmdApply.Text = this.strApply;
			htmlBoxWorking.DownlevelTextArea.Columns = (int)this.updownDLColumns.Value;		
		}

		/// <summary>
		/// Copies the source editor onto the destination first, so the copy stands even if designer
		/// notification is skipped. The notification is skipped without error when the destination
		/// has no site, no designer host or no designer.
		/// </summary>
		private void ApplyChanges(WebHtmlEditor htmlBoxDest, WebHtmlEditor htmlBoxSource)
		{
			CopyProperties(htmlBoxDest, htmlBoxSource);

			// Tell the designer the control has changed so it can persist the value
			System.ComponentModel.ISite site = htmlBoxDest.Site;
			if ( site == null )
				return;

			IDesignerHost host = (IDesignerHost) site.GetService( typeof(IDesignerHost) );
			if ( host == null )
				return;

			object designer = host.GetDesigner( htmlBoxDest );
			// A direct cast, so the null check below covers a host that returns no designer for
			// the control.
			System.Web.UI.Design.ControlDesigner uscanc = (System.Web.UI.Design.ControlDesigner) designer;
			if ( uscanc == null )
				return;
			// Null member and null old and new values report a change to the component as a whole,
			// so the designer treats it as modified and persists it.
			uscanc.OnComponentChanged( uscanc, new System.ComponentModel.Design.ComponentChangedEventArgs( htmlBoxDest, null, null, null) );
		}

	}

}
