/*
 * Runs a Windows Forms dialog that edits the settings of a WebHtmlEditor through three instances.
 * htmlBoxComponent is the live one, htmlBoxWorking is the copy the controls edit, and htmlBoxSaved
 * is a snapshot taken on Apply. Each change handler writes into htmlBoxWorking and resets the
 * Apply button label to strApply. The Apply button toggles between applying the working copy and
 * undoing back to the snapshot. SetInterface fills every panel from an editor instance. Side
 * buttons carry their panel in Tag, so buttons_MouseDown can show exactly one panel.
 */
namespace Infragistics.WebUI.WebHtmlEditor
{
using System;
using System.Text;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Microsoft.Win32;
using System.Collections;
using System.Collections.Specialized;
using System.DirectoryServices;


using System.Windows.Forms;

	/// <summary>
	/// An editor for controlling all Property Settings of the Infragistics WebHtmlEditor.
	/// </summary>
	public partial class PropertyBuilderForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets up the dialog once, and the order of steps matters.
		/// </summary>
		private void PropertyBuilderForm_Load(object sender, System.EventArgs e)
		{
			//Add Fonts
			System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
			// Lists every installed font family by name, so the format font box can offer any font
			// on this machine.
			foreach (System.Drawing.FontFamily f in fonts.Families)
			{
				cboFormatFontname.Items.Add(f.Name);
			}

			// Tag links each side button to its panel; buttons_MouseDown casts Tag back to Panel,
			// so a button without a Tag would fail there.
			cmdGeneral.Tag = panelGeneral;
			cmdFormat.Tag = panelFormat;
			cmdToolbar.Tag = panelToolbar;
			cmdTextWindow.Tag = panelTextWindow;
			cmdTabstrip.Tag = panelTabstrip;
			cmdProgressBar.Tag = panelProgress;
			cmdDownLevel.Tag = panelDownLevel;
			cmdLanguages.Tag = panelLanguages;
			// The tree node and list index are chosen before SetInterface, because SetInterface
			// builds its TreeViewEventArgs from SelectedNode and refreshes the font list from
			// SelectedIndex.
			tvwFormatObjects.SelectedNode = tvwFormatObjects.Nodes[0];
			lstGeneralListOptions.SelectedIndex = 0;
			AddLanguages();
			SetInterface(htmlBoxWorking);
			// A startPanel value other than "General" or "Toolbar" shows no panel through this
			// path, leaving the panels as the designer set them.
			if (startPanel == "General")
				buttons_MouseDown(cmdGeneral, new MouseEventArgs(MouseButtons.Left,1,0,0,0));
			else if (startPanel == "Toolbar")
				buttons_MouseDown(cmdToolbar, new MouseEventArgs(MouseButtons.Left,1,0,0,0));

			//Only allow the Upload button to be visible when in a production environment.
			cmdGeneralUploads.Visible = (Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\W3SVC\\Parameters\\Virtual Roots") != null);
			// Checking for the key on the local machine only sets visibility; the upload directory
			// text box stays editable either way.
			cmdOK.Focus(); //Give focus to the OK button so that the last focused controls change doesn't happen.
		}
		/// <summary>
		/// Copies every setting of htmlBox into the controls. Assignments that change a control can
		/// fire its change handler, which writes the value back into htmlBoxWorking and sets the
		/// Apply label to strApply; callers that need another label set it after this returns.
		/// </summary>
		private void SetInterface(WebHtmlEditor htmlBox)
		{
			//Set the main properties.
			cboGeneralButtonMode.SelectedItem = htmlBox.ButtonMode.ToString();
			cboGeneralColorPalette.SelectedItem = htmlBox.ColorPaletteSize.ToString();
			cboGeneralRightClick.SelectedItem = htmlBox.RightClickBehavior.ToString();
			chkGeneralFocus.Checked = htmlBox.Focus;
			chkGeneralReadOnly.Checked = htmlBox.ReadOnly;
			txtGeneralBackgroundImage.Text = htmlBox.BackgroundImageName;
			txtGeneralUploads.Text = htmlBox.UploadedFilesDirectory;
			txtGeneralImages.Text = htmlBox.ImageDirectory;
			txtGeneralScripts.Text = htmlBox.JavaScriptDirectory;
			// Called directly so the font list box shows the lists of the instance just loaded,
			// not the previous one.
			lstGeneralListOptions_SelectedIndexChanged(this, null);

			//Set the toolbar properties
			if (!htmlBoxWorking.Toolbar.Visible)
				htmlBoxWorking.Toolbar.Items.Clear();
			// Remembers the selected toolbar row by position so the same position can be selected
			// again after the list is rebuilt.
			int index = 0;
			if (lvwToolbarItems.SelectedItems.Count > 0)
			{
				BaseToolbarItem tItem = (BaseToolbarItem)lvwToolbarItems.SelectedItems[0].Tag;
				index = lvwToolbarItems.SelectedIndices[0];
			}
			lvwToolbarItems.Items.Clear();
			propToolBarItem.SelectedObject = null;
			foreach (BaseToolbarItem item in htmlBox.Toolbar.Items)
			{
				ListViewItem i = new ListViewItem(GetListItemText(item.ToString()));
				i.Tag = item;
				lvwToolbarItems.Items.Add(i);
			}
			// Reselecting by the old index throws when the rebuilt list is shorter, for example
			// index 0 on an empty toolbar; the empty catch then leaves no row selected.
			try
			{
				lvwToolbarItems.Focus();
				lvwToolbarItems.Items[index].Selected = true;
			}
			catch{}

			//Set the Text Window properties
			txtTWText.Text = htmlBox.Text;
			chkTWShowWindowBorder.Checked = htmlBox.TextWindow.ShowWindowBorder;
			chkTWTransparent.Checked = htmlBox.TextWindow.Transparent;
			txtTWBackgroundImageName.Text = htmlBox.TextWindow.BackgroundImageName;

			//Set Tabstrip Properties
			if (htmlBox.StartupMode == StartupMode.Design)
				radioTabDesign.Checked = true;
			else
				radioTabHtml.Checked = true;
			txtTabDesignText.Text = htmlBox.TabStrip.DesignText;
			txtTabDesignImage.Text = htmlBox.TabStrip.DesignImageName;
			txtTabHtmlText.Text = htmlBox.TabStrip.HtmlText;
			txtTabHtmlImage.Text = htmlBox.TabStrip.HtmlImageName;

			//Set Progress Bar
			txtProgText.Text = htmlBox.ProgressBar.Text;
			updownProgTimeout.Value = htmlBox.ProgressBar.ImageTimeout;
			chkProgEnabled.Checked = htmlBox.ProgressBar.Display;

			//Set Down Level
			if (htmlBox.DownlevelMode == DownlevelMode.Label)
				radioDLLabel.Checked = true;
			else
				radioDLTextbox.Checked = true;
			// Called directly because setting Checked on a radio button that is already checked
			// raises no event, and the text area controls must still match the mode.
			radioDLLabel_CheckedChanged(this, null);
			updownDLRows.Value = htmlBox.DownlevelTextArea.Rows;
			updownDLColumns.Value = htmlBox.DownlevelTextArea.Columns;

			//Set all the format objects
			TreeViewEventArgs treeView = new TreeViewEventArgs(tvwFormatObjects.SelectedNode);
			// Runs the tree selection handler for the current node so the format panel shows the
			// values of this instance.
			tvwFormatObjects_AfterSelect(tvwFormatObjects, treeView);

			//Localization
			m_doNOTLocalize = true;
			lstLanguages.SelectedItem = htmlBoxWorking.LocalizationType.ToString();
			txtLanguagesCustom.Text = htmlBoxWorking.LocalizationFile;
			txtLanguagesGreeting.Text = GetGreeting();
			m_doNOTLocalize = false;
			return;
		}
		/// <summary>
		/// Does nothing unless an Apply is still in effect; otherwise it pushes the snapshot back
		/// into the live editor and reloads the controls from a fresh clone of it.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			//Revert back only if they had applied some changes.
			if (!onceApplied)
				return;

			// Cleared before the revert, so a revert that throws is reported once and is not tried
			// again by a second Cancel.
			onceApplied = false;
			try
			{
				ApplyChanges(htmlBoxComponent, htmlBoxSaved);
				htmlBoxWorking = htmlBoxSaved.Clone();
				SetInterface(htmlBoxWorking);
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Acts as Apply or Undo depending on the button label.
		/// </summary>
		private void cmdApply_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor; //Temporarily change the cursor
			this.Enabled = false; //Disable the form to prevent the client from clicking anything (like autosuggest to uninit and screw up the state)
			try
			{
				if (cmdApply.Text == strApply)
				{
					// The snapshot is taken from the live editor before it changes, so Undo and
					// Cancel can restore it.
					htmlBoxSaved = htmlBoxComponent.Clone();
					ApplyChanges(htmlBoxComponent, htmlBoxWorking);
					SetInterface(htmlBoxWorking);
					// The label is set after SetInterface because change handlers fired by
					// SetInterface would reset it to strApply.
					cmdApply.Text = strUndo;
					onceApplied = true;
				}
				else
				{
					ApplyChanges(htmlBoxComponent, htmlBoxSaved);
					// Undo replaces the working copy with a clone of the snapshot, so edits made
					// since the last Apply are discarded.
					htmlBoxWorking = htmlBoxSaved.Clone();
					SetInterface(htmlBoxWorking);
					cmdApply.Text = strApply;
					onceApplied = false;
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Reached after both success and a caught exception, so the form is always enabled
			// again.
			this.Enabled = true;
			this.Cursor = Cursors.Default;
		}
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor; //Temporarily change the cursor
			this.Enabled = false; //Disable the form to prevent the client from clicking anything (like autosuggest to uninit and screw up the state)
			try
			{
				// Any exception here is swallowed with no message, unlike Apply and Cancel.
				ApplyChanges(htmlBoxComponent, htmlBoxWorking);
			}
			catch{}
			this.Enabled = true;
			this.Cursor = Cursors.Default;
		}

		#region Button Events
		private void buttons_MouseEnter(object sender, System.EventArgs e)
		{
			Button b = (Button)sender;
			b.FlatStyle = FlatStyle.Standard;
		}
		private void buttons_MouseLeave(object sender, System.EventArgs e)
		{
			Button b = (Button)sender;
			// The selected side button is marked by the ControlLightLight back color from
			// buttons_MouseDown; it keeps the raised style when the mouse leaves, and the other
			// buttons go flat again.
			if (b.BackColor != SystemColors.ControlLightLight)
				b.FlatStyle = FlatStyle.Flat;
		}
		/// <summary>
		/// Only a left click changes the panel. Load also calls this method with a synthetic left
		/// click to open the start panel.
		/// </summary>
		private void buttons_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Button b = (Button)sender;
				// Every button in panelOptions is first reset to the unselected look, so exactly
				// one button stays highlighted.
				foreach (Control child in panelOptions.Controls)
				{
					if (child is Button)
					{
						Button button = (Button)child;
						button.BackColor = SystemColors.Control;
						button.FlatStyle = FlatStyle.Flat;
					}
				}
				b.BackColor = SystemColors.ControlLightLight;
				b.FlatStyle = FlatStyle.Standard;

				//Hide the whole panel
				panelGeneral.Visible = false;
				panelFormat.Visible = false;
				panelToolbar.Visible = false;
				panelTabstrip.Visible = false;
				panelTextWindow.Visible = false;
				panelDownLevel.Visible = false;
				panelProgress.Visible = false;
				panelLanguages.Visible = false;

				//Only show the right panel
				Panel p = (Panel)b.Tag;
				// All eight panels are hidden first, so only the panel stored in the clicked
				// button's Tag ends up visible.
				p.Focus();
				p.Visible = true;
			}
		}
		#endregion
		#region General Panel
		private void cboGeneralButtonMode_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.ButtonMode = GetButtonMode(cboGeneralButtonMode.Text);
		}
		private void txtGeneralBackgroundImage_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.BackgroundImageName = txtGeneralBackgroundImage.Text;
		}
		private void cmdGeneralBackgroundImage_Click(object sender, System.EventArgs e)
		{
			string[] fileTypes = {"gif","jpg"};
			// Browses for a gif or jpg file, starting from the path currently typed in the images
			// directory box.
			FileListForm f = new FileListForm(txtGeneralImages.Text, true, fileTypes);
			if (f.ShowDialog() == DialogResult.OK)
				txtGeneralBackgroundImage.Text = f.SelectedFile;
		}
		private void cboGeneralRightClick_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.RightClickBehavior = GetRightClickBehavior(cboGeneralRightClick.Text);
		}
		private void cboGeneralColorPalette_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.ColorPaletteSize = GetColorPalette(cboGeneralColorPalette.Text);
		}
		private void chkGeneralFocus_CheckedChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.Focus = chkGeneralFocus.Checked;
		}
		private void chkGeneralReadOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.ReadOnly = chkGeneralReadOnly.Checked;
		}
		private void txtGeneralUploads_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.UploadedFilesDirectory = txtGeneralUploads.Text;
		}
		private void txtGeneralImages_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.ImageDirectory = txtGeneralImages.Text;
		}
		private void txtGeneralScripts_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.JavaScriptDirectory = txtGeneralScripts.Text;
		}
		/// <summary>
		/// Indexes 0 to 4 pick the font name, size, formatting, style or special character list.
		/// Any other index, such as -1, leaves the list box contents unchanged.
		/// </summary>
		private void lstGeneralListOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (lstGeneralListOptions.SelectedIndex)
			{
				case 0: AddToFontList(htmlBoxWorking.FontNameList); break;
				case 1: AddToFontList(htmlBoxWorking.FontSizeList); break;
				case 2: AddToFontList(htmlBoxWorking.FontFormattingList); break;
				case 3: AddToFontList(htmlBoxWorking.FontStyleList); break;
				case 4: AddToFontList(htmlBoxWorking.SpecialCharacterList); break;
			}
		}
		private void txtLanguagesCustom_TextChanged(object sender, System.EventArgs e)
		{
			cmdApply.Text = strApply;
			htmlBoxWorking.LocalizationFile = txtLanguagesCustom.Text;
		}
		/// <summary>
		/// An ArrayList is shown item by item. A NameValueCollection is shown as quoted pairs, so
		/// key a with value b appears as "a","b". Any other collection type leaves the list box
		/// empty.
		/// </summary>
		private void AddToFontList(ICollection list)
		{
			lstGeneralFontLists.Items.Clear();
			if (list is ArrayList)
			{
				ArrayList fontList = (ArrayList)list;
				for (int i=0; i<fontList.Count; i++)
					lstGeneralFontLists.Items.Add(fontList[i]);
			}
			if (list is NameValueCollection)
			{
				NameValueCollection fontList = (NameValueCollection)list;
				for (int i=0; i<fontList.Count; i++)
					lstGeneralFontLists.Items.Add("\"" + fontList.GetKey(i) + "\",\"" + fontList[i] + "\"");
			}
		}
		private void cmdGeneralEditList_Click(object sender, System.EventArgs e)
		{
			//Show the Font List Editor window and allow passing back
			switch(lstGeneralListOptions.SelectedIndex)
			{
				case 0: ShowFontListForm(htmlBoxWorking.FontNameList); break;
				case 1: ShowFontListForm(htmlBoxWorking.FontSizeList); break;
				case 2: ShowFontListForm(htmlBoxWorking.FontFormattingList); break;
				case 3: ShowFontListForm(htmlBoxWorking.FontStyleList); break;
				case 4: ShowFontListForm(htmlBoxWorking.SpecialCharacterList); break;
			}
			// Refreshes the list box whatever the dialog result, so it shows the collection as it
			// stands after the editor closes.
			lstGeneralListOptions_SelectedIndexChanged(this, null);
		}
		private void ShowFontListForm(ICollection list)
		{
			FontListForm f = new FontListForm(list);
			// Only an OK result marks the settings as changed for Apply.
			if (f.ShowDialog() == DialogResult.OK)
				cmdApply.Text = strApply;
		}
		private void cmdGeneralUploads_Click(object sender, System.EventArgs e)
		{
			SelectDirectoryForm f = new SelectDirectoryForm(txtGeneralUploads.Text, false);
			if (f.ShowDialog() == DialogResult.OK)
				txtGeneralUploads.Text = f.SelectedDirectory;
		}
		private void cmdGeneralImages_Click(object sender, System.EventArgs e)
		{
			SelectDirectoryForm f = new SelectDirectoryForm(txtGeneralImages.Text, true);
			if (f.ShowDialog() == DialogResult.OK)
				txtGeneralImages.Text = f.SelectedDirectory;
		}
		private void cmdGeneralScripts_Click(object sender, System.EventArgs e)
		{
			SelectDirectoryForm f = new SelectDirectoryForm(txtGeneralScripts.Text, true);
			if (f.ShowDialog() == DialogResult.OK)
				txtGeneralScripts.Text = f.SelectedDirectory;
		}
		#endregion
		#region FormatObjects Events
		/// <summary>
		/// Removes the manual highlight from the node being left; tvwFormatObjects_AfterSelect
		/// paints it on the new node.
		/// </summary>
		private void tvwFormatObjects_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if (tvwFormatObjects.SelectedNode != null)
			{
				tvwFormatObjects.SelectedNode.ForeColor = SystemColors.WindowText;
				tvwFormatObjects.SelectedNode.BackColor = SystemColors.Window;
			}
		}
		/// <summary>
		/// Maps the node's displayed label back to the name the format code uses. Each name's
		/// resource key drops its spaces, so "Mouse Over" is looked up as
		/// "tvwFormatObjects.TreeNode_Label.MouseOver".
		/// </summary>
		private string GetFormatObjectsSelectedText()
		{
			string selectedText = (string)tvwFormatObjects.SelectedNode.Text;
			//Note: This is a hack because the resource key names are longer than FormatName keys (due to use of enum values in FormatName keys)
			string[] nodes = {"WebHtmlEditor", "Toolbar","Text Window","Normal","Highlight","Progress Bar","Pane","Dropdowns",
								"Tabstrip","Dialogs","Titlebar","Down Level","Label","Textbox","Buttons","Default",
								"Mouse Over","Mouse Down","Mouse Up","Menus"};
			int i = nodes.Length;
			// Searches from the last name to the first, so if two labels matched, the later name
			// in the array would win.
			while (i-- > 0)
			{
				if (resource.GetString("tvwFormatObjects.TreeNode_Label." + nodes[i].Replace(" ","")).Equals(selectedText))
					break;
			}
			//Return the actual string. Rather use the enum name like the context-capable versions obtain from htmlBox.SelectedFormatName.ToString()
			if (i < 0)
				return selectedText;
			else
				return nodes[i];
		}
		/// <summary>
		/// The flag is true only while the format panel is being refilled for the newly selected
		/// node.
		/// </summary>
		private void tvwFormatObjects_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			switchingFormatObjects = true;
			string str = GetFormatObjectsSelectedText();

			tvwFormatObjects.SelectedNode.ForeColor = SystemColors.HighlightText;
			tvwFormatObjects.SelectedNode.BackColor = SystemColors.Highlight;

			// Button nodes and their states use UpdateFormatSpecial(true,true), Menus uses
			// (true,false), and other listed nodes use (false,false). A label that was not mapped
			// to a name matches no case, so only UpdateFormatPanel runs for it.
			switch (str)
			{
				case "WebHtmlEditor":
				case "Toolbar":
				case "Text Window":
				case "Normal":
				case "Highlight":
				case "Progress Bar":
				case "Pane":
				case "Dropdowns":
				case "Tabstrip":
				case "Dialogs":
				case "Titlebar":
				case "Down Level":
				case "Label":
				case "Textbox":
					UpdateFormatSpecial(false,false);
					break;
				case "Buttons":
				case "Default":
				case "Mouse Over":
				case "Mouse Down":
				case "Mouse Up":
					UpdateFormatSpecial(true,true);
					break;
				case "Menus":
					UpdateFormatSpecial(true,false);
					break;
			}
			UpdateFormatPanel(str);
			switchingFormatObjects = false;
		}
		#endregion
	}
}
