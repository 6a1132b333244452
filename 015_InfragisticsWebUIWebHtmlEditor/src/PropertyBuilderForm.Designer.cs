using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// The controls of the property builder: a strip of page buttons on the left, one panel a
	/// page, and OK, Apply, Cancel and Help at the bottom. Each handler named after a control and
	/// one of its events, such as txtTWText_TextChanged, is attached to that event.
	/// </summary>
	public partial class PropertyBuilderForm : System.Windows.Forms.Form
	{
		private WebHtmlEditor htmlBoxComponent, htmlBoxWorking, htmlBoxSaved;
		private string startPanel;
		private string strApply = "Apply", strUndo = "Undo";
		private bool onceApplied, m_doNOTLocalize, switchingFormatObjects;
		private Hashtable menuTypes;
		private ResourceManager resource = new ResourceManager(typeof(PropertyBuilderForm));

		private Panel panelOptions, panelGeneral, panelFormat, panelToolbar, panelTextWindow, panelTabstrip, panelProgress, panelDownLevel, panelLanguages;
		private Button cmdOK, cmdApply, cmdCancel, cmdHelp, cmdGeneral, cmdFormat, cmdToolbar, cmdTextWindow, cmdTabstrip, cmdProgressBar, cmdDownLevel, cmdLanguages,
			cmdGeneralBackgroundImage, cmdGeneralUploads, cmdGeneralImages, cmdGeneralScripts, cmdGeneralEditList,
			cmdFormatForecolor, cmdFormatBackcolor, cmdFormatBorderColor, cmdFormatSpecialColor1, cmdFormatSpecialColor2,
			cmdToolbarAddItem, cmdToolbarRemoveItem, cmdToolbarItemUp, cmdToolbarItemDown, cmdTWBackgroundImageName, cmdTabDesignImage, cmdTabHtmlImage;
		private ComboBox cboGeneralButtonMode, cboGeneralColorPalette, cboGeneralRightClick, cboFormatForecolor, cboFormatBackcolor, cboFormatBorderColor,
			cboFormatBorderStyle, cboFormatFontname, cboFormatFontsize, cboFormatCursor, cboFormatSpecialColor1, cboFormatSpecialColor2;
		private CheckBox chkGeneralFocus, chkGeneralReadOnly, chkFormatFontBold, chkFormatFontItalic, chkFormatFontUnderline, chkFormatFontStrikeout,
			chkFormatFontOverline, chkTWShowWindowBorder, chkTWTransparent, chkProgEnabled;
		private TextBox txtGeneralBackgroundImage, txtGeneralUploads, txtGeneralImages, txtGeneralScripts, txtLanguagesCustom, txtLanguagesGreeting,
			txtTWText, txtTWBackgroundImageName, txtTabDesignText, txtTabDesignImage, txtTabHtmlText, txtTabHtmlImage, txtProgText, txtDLText;
		private NumericUpDown updownFormatWidth, updownFormatHeight, updownFormatBorderWidth, updownFormatImageWidth, updownFormatImageHeight,
			updownProgTimeout, updownDLRows, updownDLColumns;
		private Label lblFormatSpecial, lblFormatSpecialLine, lblFormatSpecialColor1, lblFormatSpecialColor2, lblFormatImageWidth, lblFormatImageHeight,
			lblFormatpx2, lblFormatpx3, lblDLRows, lblDLColumns;
		private ListBox lstGeneralListOptions, lstGeneralFontLists, lstLanguages;
		private ListView lvwToolbarItems;
		private TreeView tvwFormatObjects;
		private PropertyGrid propToolBarItem;
		private RadioButton radioTabDesign, radioTabHtml, radioDLLabel, radioDLTextbox;
		private ContextMenu cmenuAddToolbarItem;
		private MenuItem menuButtonBold, menuButtonItalic, menuButtonUnderline, menuButtonStrikethrough, menuButtonSubscript, menuButtonSuperscript,
			menuButtonCut, menuButtonCopy, menuButtonPaste, menuButtonPasteHtml, menuButtonSpellCheck, menuButtonUndo, menuButtonRedo,
			menuButtonJustify, menuButtonLeftJustify, menuButtonCenterJustify, menuButtonRightJustify, menuButtonIndent, menuButtonOutdent,
			menuButtonOrderedList, menuButtonUnorderedList, menuButtonOpenFile, menuButtonUploadFile, menuButtonSave, menuButtonPrint,
			menuButtonFindReplace, menuButtonCleanWord, menuButtonHelp, menuButtonFontColor, menuButtonFontHighlight, menuButtonSpecialCharacter,
			menuButtonInsertImage, menuButtonInsertTable, menuButtonInsertRule, menuButtonInsertBookmark, menuButtonInsertLink, menuButtonRemoveLink,
			menuButtonInsertWindowsMedia, menuButtonInsertFlash, menuButtonTogglePositioning, menuButtonBringForward, menuButtonSendBackward,
			menuButtonZoom, menuButtonToggleBorders, menuButtonWordCount, menuButtonPreview,
			menuDropDown, menuDropDownFontName, menuDropDownFontSize, menuDropDownFontStyle, menuDropDownFontFormatting, menuDropDownInsert,
			menuSeparator, menuSeparatorSingle, menuSeparatorDouble, menuSeparatorNoBars, menuRowSeparator, menuRowSeparatorLine, menuRowSeparatorNoLine,
			menuCustomItem, menuCustomButton, menuCustomDialogButton, menuCustomMenuButton, menuCustomDropDown, menuCustomImage, menuCustomText;

		/// <summary>
		/// Edits a copy of the editor; OK and Apply write the copy back to it.
		/// </summary>
		/// <param name="htmlBox">The editor whose settings are changed.</param>
		/// <param name="startPanel">"General" or "Toolbar", the page shown first.</param>
		public PropertyBuilderForm(WebHtmlEditor htmlBox, string startPanel)
		{
			htmlBoxComponent = htmlBox;
			htmlBoxWorking = htmlBox.Clone();
			this.startPanel = startPanel;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			const BindingFlags fields = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (FieldInfo field in typeof(PropertyBuilderForm).GetFields(fields))
			{
				if (!typeof(Component).IsAssignableFrom(field.FieldType) || field.GetValue(this) != null)
					continue;
				Component component = (Component)Activator.CreateInstance(field.FieldType);
				field.SetValue(this, component);
				Control control = component as Control;
				if (control != null)
				{
					control.Name = field.Name;
					if (control is ButtonBase || control is Label)
					{
						control.Text = resource.GetString(field.Name + ".Text");
						control.AutoSize = true;
					}
				}
			}
			InitMenuTypes();
			foreach (DictionaryEntry entry in menuTypes)
				((MenuItem)entry.Key).Text = (string)entry.Value;

			// handlers named after a control and its event
			foreach (MethodInfo method in typeof(PropertyBuilderForm).GetMethods(fields))
			{
				int i = method.Name.LastIndexOf('_');
				FieldInfo field = i > 0 ? typeof(PropertyBuilderForm).GetField(method.Name.Substring(0, i), fields) : null;
				object target = method.Name.StartsWith("PropertyBuilderForm_") ? this : field == null ? null : field.GetValue(this);
				EventInfo ev = target == null ? null : target.GetType().GetEvent(method.Name.Substring(i + 1));
				if (ev != null)
					ev.AddEventHandler(target, Delegate.CreateDelegate(ev.EventHandlerType, this, method));
			}

			// the add-item menu
			AddMenu(cmenuAddToolbarItem.MenuItems, menuButtonType_Click, menuButtonBold, menuButtonItalic, menuButtonUnderline, menuButtonStrikethrough,
				menuButtonSubscript, menuButtonSuperscript, menuButtonCut, menuButtonCopy, menuButtonPaste, menuButtonPasteHtml, menuButtonSpellCheck,
				menuButtonUndo, menuButtonRedo, menuButtonJustify, menuButtonLeftJustify, menuButtonCenterJustify, menuButtonRightJustify, menuButtonIndent,
				menuButtonOutdent, menuButtonOrderedList, menuButtonUnorderedList, menuButtonSave, menuButtonPrint, menuButtonCleanWord,
				menuButtonInsertLink, menuButtonRemoveLink, menuButtonTogglePositioning, menuButtonBringForward, menuButtonSendBackward,
				menuButtonToggleBorders, menuButtonWordCount, menuButtonPreview);
			AddMenu(cmenuAddToolbarItem.MenuItems, menuDialogButtonType_Click, menuButtonFindReplace, menuButtonHelp, menuButtonFontColor,
				menuButtonFontHighlight, menuButtonSpecialCharacter, menuButtonInsertRule, menuButtonInsertBookmark);
			AddMenu(cmenuAddToolbarItem.MenuItems, menuUploadButtonType_Click, menuButtonOpenFile, menuButtonUploadFile, menuButtonInsertImage,
				menuButtonInsertWindowsMedia, menuButtonInsertFlash);
			AddMenu(cmenuAddToolbarItem.MenuItems, menuMenuButtonType_Click, menuButtonInsertTable, menuButtonZoom);
			AddMenu(cmenuAddToolbarItem.MenuItems, null, menuDropDown, menuSeparator, menuRowSeparator, menuCustomItem);
			AddMenu(menuDropDown.MenuItems, menuDropDownType_Click, menuDropDownFontName, menuDropDownFontSize, menuDropDownFontStyle, menuDropDownFontFormatting, menuDropDownInsert);
			AddMenu(menuSeparator.MenuItems, menuImageType_Click, menuSeparatorSingle, menuSeparatorDouble);
			AddMenu(menuSeparator.MenuItems, menuTextType_Click, menuSeparatorNoBars);
			AddMenu(menuRowSeparator.MenuItems, menuImageType_Click, menuRowSeparatorLine);
			AddMenu(menuRowSeparator.MenuItems, menuTextType_Click, menuRowSeparatorNoLine);
			AddMenu(menuCustomItem.MenuItems, menuButtonType_Click, menuCustomButton);
			AddMenu(menuCustomItem.MenuItems, menuDialogButtonType_Click, menuCustomDialogButton);
			AddMenu(menuCustomItem.MenuItems, menuMenuButtonType_Click, menuCustomMenuButton);
			AddMenu(menuCustomItem.MenuItems, menuDropDownType_Click, menuCustomDropDown);
			AddMenu(menuCustomItem.MenuItems, menuImageType_Click, menuCustomImage);
			AddMenu(menuCustomItem.MenuItems, menuTextType_Click, menuCustomText);

			// choices
			cboGeneralButtonMode.Items.AddRange(Enum.GetNames(typeof(ButtonMode)));
			cboGeneralColorPalette.Items.AddRange(Enum.GetNames(typeof(ColorPaletteSize)));
			cboGeneralRightClick.Items.AddRange(Enum.GetNames(typeof(RightClickBehavior)));
			cboFormatBorderStyle.Items.AddRange(Enum.GetNames(typeof(System.Web.UI.WebControls.BorderStyle)));
			cboFormatCursor.Items.AddRange(Enum.GetNames(typeof(Infragistics.WebUI.Shared.Cursors)));
			lstGeneralListOptions.Items.AddRange(new object[] { "FontNameList", "FontSizeList", "FontFormattingList", "FontStyleList", "SpecialCharacterList" });
			foreach (NumericUpDown updown in new NumericUpDown[] { updownFormatWidth, updownFormatHeight, updownFormatBorderWidth, updownFormatImageWidth, updownFormatImageHeight, updownProgTimeout, updownDLRows, updownDLColumns })
				updown.Maximum = 100000;
			txtTWText.Multiline = true;
			lvwToolbarItems.View = View.List;
			lvwToolbarItems.HideSelection = false;
			TreeNode root = tvwFormatObjects.Nodes.Add(TreeNodeText("WebHtmlEditor"));
			foreach (string node in new string[] { "Toolbar", "Text Window", "Tabstrip/Normal/Highlight", "Progress Bar/Pane", "Dropdowns", "Dialogs/Titlebar",
				"Down Level/Label/Textbox", "Buttons/Default/Mouse Over/Mouse Down/Mouse Up", "Menus" })
			{
				string[] names = node.Split('/');
				TreeNode parent = root.Nodes.Add(TreeNodeText(names[0]));
				for (int i = 1; i < names.Length; i++)
					parent.Nodes.Add(TreeNodeText(names[i]));
			}
			tvwFormatObjects.ExpandAll();

			// layout
			SuspendLayout();
			Text = "WebHtmlEditor Property Builder";
			ClientSize = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			Panel[] pages = { panelGeneral, panelFormat, panelToolbar, panelTextWindow, panelTabstrip, panelProgress, panelDownLevel, panelLanguages };
			Button[] pageButtons = { cmdGeneral, cmdFormat, cmdToolbar, cmdTextWindow, cmdTabstrip, cmdProgressBar, cmdDownLevel, cmdLanguages };
			string[] prefixes = { "General", "Format", "Toolbar", "TW", "Tab", "Prog", "DL", "Languages" };
			FlowLayoutPanel bottom = new FlowLayoutPanel();
			bottom.Dock = DockStyle.Bottom;
			bottom.Height = 34;
			bottom.FlowDirection = FlowDirection.RightToLeft;
			bottom.Controls.AddRange(new Control[] { cmdHelp, cmdCancel, cmdApply, cmdOK });
			cmdApply.Text = strApply;
			cmdOK.DialogResult = DialogResult.OK;
			cmdCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = cmdOK;
			CancelButton = cmdCancel;
			panelOptions.Dock = DockStyle.Left;
			panelOptions.Width = 110;
			for (int i = pages.Length - 1; i >= 0; i--)
			{
				pageButtons[i].Dock = DockStyle.Top;
				pageButtons[i].FlatStyle = FlatStyle.Flat;
				pageButtons[i].MouseDown += buttons_MouseDown;
				pageButtons[i].MouseEnter += buttons_MouseEnter;
				pageButtons[i].MouseLeave += buttons_MouseLeave;
				panelOptions.Controls.Add(pageButtons[i]);
				pages[i].Dock = DockStyle.Fill;
				pages[i].Visible = i == 0;
				FlowLayoutPanel flow = new FlowLayoutPanel();
				flow.Dock = DockStyle.Fill;
				flow.AutoScroll = true;
				flow.FlowDirection = FlowDirection.TopDown;
				flow.WrapContents = false;
				pages[i].Controls.Add(flow);
				// one line a name after the prefix: its caption (lbl<name>, made from the resources
				// where no field holds it), its field, then its button
				List<string> names = new List<string>();
				Dictionary<string, List<Control>> lines = new Dictionary<string, List<Control>>();
				foreach (FieldInfo field in typeof(PropertyBuilderForm).GetFields(fields))
				{
					Control control = field.GetValue(this) as Control;
					string name = field.Name.TrimStart("abcdefghijklmnopqrstuvwxyz".ToCharArray());
					if (control == null || control.Parent != null || Array.IndexOf(pageButtons, control) >= 0 || control is Panel
						|| !name.StartsWith(prefixes[i], StringComparison.OrdinalIgnoreCase))
						continue;
					if (!lines.ContainsKey(name))
					{
						names.Add(name);
						lines[name] = new List<Control>();
					}
					lines[name].Add(control);
				}
				foreach (string name in names)
				{
					FlowLayoutPanel line = new FlowLayoutPanel();
					line.AutoSize = true;
					line.WrapContents = false;
					string caption = resource.GetString("lbl" + name + ".Text");
					if (!lines[name].Exists(c => c is Label) && caption != null)
					{
						Label label = new Label();
						label.Name = "lbl" + name;
						label.Text = caption;
						label.AutoSize = true;
						lines[name].Add(label);
					}
					foreach (Control control in lines[name].OrderBy(c => c is Label ? 0 : c is Button ? 2 : 1))
					{
						if (control is Label)
							control.Padding = new Padding(0, 4, 0, 0);
						line.Controls.Add(control);
					}
					flow.Controls.Add(line);
				}
				Controls.Add(pages[i]);
			}
			Controls.Add(panelOptions);
			Controls.Add(bottom);
			ResumeLayout(false);
		}

		private string TreeNodeText(string node)
		{
			return resource.GetString("tvwFormatObjects.TreeNode_Label." + node.Replace(" ", ""));
		}

		private static void AddMenu(Menu.MenuItemCollection parent, EventHandler click, params MenuItem[] items)
		{
			foreach (MenuItem item in items)
			{
				if (click != null)
					item.Click += click;
				parent.Add(item);
			}
		}
	}
}
