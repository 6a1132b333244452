/*
 * Number spaces for the editor's commands. ActionType holds one value per command, and each typed
 * toolbar enum reuses those values by name for the commands its kind of item supports, with NotSet
 * mapped to None and Custom to the matching custom action. The remaining enums are independent,
 * implicitly numbered choices for dialogs, uploads, rendering and styling.
 */
namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Actions of the editor's toolbar items, menu items and drop-down items. The toolbar type
	/// enums share these numbers, since an item stores its type as its Act; custom items are 101
	/// and up.
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// Members after None are numbered implicitly from 1, Bold 1 through Zoom600 86. Inserting
		/// or reordering a member therefore renumbers every later one and every typed toolbar
		/// member mapped to it.
		/// </summary>
		None = 0,
		Bold, Italic, Underline, Strikethrough, Subscript, Superscript, Cut, Copy, Paste, Undo, Redo,
		JustifyLeft, JustifyCenter, JustifyRight, JustifyFull, Indent, Outdent, UnorderedList, OrderedList,
		InsertRule, FontColor, FontHighlight, SpecialCharacter, InsertTable, ToggleBorders, InsertLink, RemoveLink,
		Save, Open, Preview, Print, FindReplace, InsertBookmark, InsertImage, InsertFlash, InsertWindowsMedia,
		Help, CleanWord, WordCount, PasteHtml, Zoom, TogglePositioning, BringForward, SendBackward, Upload,
		Separator, DoubleSeparator, RowSeparator, Space, Break, Tab,
		FontName, FontSize, FontFormatting, FontStyle, Insert,
		RightClick, ChangeView, Greeting, Signature, FindDialog, ReplaceDialog, ReplaceAllDialog, BookmarkDialog, RuleDialog,
		TableProperties, CellProperties, InsertRowAbove, InsertRowBelow, DeleteRow, InsertColumnLeft, InsertColumnRight, DeleteColumn,
		IncreaseColspan, DecreaseColspan, IncreaseRowspan, DecreaseRowspan,
		Zoom25, Zoom50, Zoom75, Zoom100, Zoom200, Zoom300, Zoom400, Zoom500, Zoom600,
		/// <summary>
		/// Custom actions start at 101, leaving 87 to 100 free; fifteen more implicit members after
		/// Zoom600 would reach 101 and silently share CustomButton's value.
		/// </summary>
		CustomButton = 101, CustomDialogButton, CustomDropDown, CustomImage, CustomMenuButton, CustomText
	}

	/// <summary>
	/// Kinds of toolbar items.
	/// </summary>
	public enum ToolbarItemType
	{
		/// <summary>
		/// Members copy ActionType values rather than numbering themselves, so a cast between the
		/// two keeps the same command. No member is 0, so the default value of a field of this type
		/// has no name.
		/// </summary>
		Bold = ActionType.Bold, Italic = ActionType.Italic, Underline = ActionType.Underline, Strikethrough = ActionType.Strikethrough,
		Subscript = ActionType.Subscript, Superscript = ActionType.Superscript, Cut = ActionType.Cut, Copy = ActionType.Copy,
		Paste = ActionType.Paste, Undo = ActionType.Undo, Redo = ActionType.Redo, JustifyLeft = ActionType.JustifyLeft,
		JustifyCenter = ActionType.JustifyCenter, JustifyRight = ActionType.JustifyRight, JustifyFull = ActionType.JustifyFull,
		Indent = ActionType.Indent, Outdent = ActionType.Outdent, UnorderedList = ActionType.UnorderedList, OrderedList = ActionType.OrderedList,
		InsertRule = ActionType.InsertRule, FontColor = ActionType.FontColor, FontHighlight = ActionType.FontHighlight,
		SpecialCharacter = ActionType.SpecialCharacter, InsertTable = ActionType.InsertTable, ToggleBorders = ActionType.ToggleBorders,
		InsertLink = ActionType.InsertLink, RemoveLink = ActionType.RemoveLink, Save = ActionType.Save, Open = ActionType.Open,
		Preview = ActionType.Preview, Print = ActionType.Print, FindReplace = ActionType.FindReplace, InsertBookmark = ActionType.InsertBookmark,
		InsertImage = ActionType.InsertImage, InsertFlash = ActionType.InsertFlash, InsertWindowsMedia = ActionType.InsertWindowsMedia,
		Help = ActionType.Help, CleanWord = ActionType.CleanWord, WordCount = ActionType.WordCount, PasteHtml = ActionType.PasteHtml,
		Zoom = ActionType.Zoom, TogglePositioning = ActionType.TogglePositioning, BringForward = ActionType.BringForward,
		SendBackward = ActionType.SendBackward, Upload = ActionType.Upload, Separator = ActionType.Separator,
		DoubleSeparator = ActionType.DoubleSeparator, RowSeparator = ActionType.RowSeparator, Space = ActionType.Space,
		Break = ActionType.Break, Tab = ActionType.Tab, FontName = ActionType.FontName, FontSize = ActionType.FontSize,
		FontFormatting = ActionType.FontFormatting, FontStyle = ActionType.FontStyle, Insert = ActionType.Insert,
		CustomButton = ActionType.CustomButton, CustomDialogButton = ActionType.CustomDialogButton, CustomDropDown = ActionType.CustomDropDown,
		CustomImage = ActionType.CustomImage, CustomMenuButton = ActionType.CustomMenuButton, CustomText = ActionType.CustomText
	}

	public enum ToolbarButtonType
	{
		/// <summary>
		/// NotSet is 0, the default of a field of this type; Custom is 101.
		/// </summary>
		NotSet = ActionType.None, Bold = ActionType.Bold, Italic = ActionType.Italic, Underline = ActionType.Underline,
		Strikethrough = ActionType.Strikethrough, Subscript = ActionType.Subscript, Superscript = ActionType.Superscript,
		Cut = ActionType.Cut, Copy = ActionType.Copy, Paste = ActionType.Paste, Undo = ActionType.Undo, Redo = ActionType.Redo,
		JustifyLeft = ActionType.JustifyLeft, JustifyCenter = ActionType.JustifyCenter, JustifyRight = ActionType.JustifyRight,
		JustifyFull = ActionType.JustifyFull, Indent = ActionType.Indent, Outdent = ActionType.Outdent,
		UnorderedList = ActionType.UnorderedList, OrderedList = ActionType.OrderedList, ToggleBorders = ActionType.ToggleBorders,
		InsertLink = ActionType.InsertLink, RemoveLink = ActionType.RemoveLink, Save = ActionType.Save, Preview = ActionType.Preview,
		Print = ActionType.Print, CleanWord = ActionType.CleanWord, WordCount = ActionType.WordCount, PasteHtml = ActionType.PasteHtml,
		TogglePositioning = ActionType.TogglePositioning, BringForward = ActionType.BringForward, SendBackward = ActionType.SendBackward,
		Custom = ActionType.CustomButton
	}

	public enum ToolbarDialogButtonType
	{
		/// <summary>
		/// Custom is 102, CustomDialogButton; the other members keep their ActionType numbers, e.g.
		/// FindReplace 32.
		/// </summary>
		NotSet = ActionType.None, InsertRule = ActionType.InsertRule, FontColor = ActionType.FontColor,
		FontHighlight = ActionType.FontHighlight, SpecialCharacter = ActionType.SpecialCharacter, FindReplace = ActionType.FindReplace,
		InsertBookmark = ActionType.InsertBookmark, Help = ActionType.Help, Custom = ActionType.CustomDialogButton
	}

	public enum ToolbarDropDownType
	{
		/// <summary>
		/// Custom is 103, CustomDropDown; the font lists are 52 to 55 and Insert is 56.
		/// </summary>
		NotSet = ActionType.None, FontName = ActionType.FontName, FontSize = ActionType.FontSize,
		FontFormatting = ActionType.FontFormatting, FontStyle = ActionType.FontStyle, Insert = ActionType.Insert,
		Custom = ActionType.CustomDropDown
	}

	public enum ToolbarUploadButtonType
	{
		/// <summary>
		/// Upload buttons have no Custom member, so no custom action value belongs to this type.
		/// </summary>
		NotSet = ActionType.None, Open = ActionType.Open, InsertImage = ActionType.InsertImage, InsertFlash = ActionType.InsertFlash,
		InsertWindowsMedia = ActionType.InsertWindowsMedia, Upload = ActionType.Upload
	}

	public enum ToolbarMenuButtonType
	{
		/// <summary>
		/// Custom is 105; InsertTable is 24 and Zoom 41, while Zoom25 to Zoom600 are not members.
		/// </summary>
		NotSet = ActionType.None, InsertTable = ActionType.InsertTable, Zoom = ActionType.Zoom, Custom = ActionType.CustomMenuButton
	}

	public enum ToolbarImageType
	{
		/// <summary>
		/// Custom is 104; the separators are 46 to 48.
		/// </summary>
		NotSet = ActionType.None, Separator = ActionType.Separator, DoubleSeparator = ActionType.DoubleSeparator,
		RowSeparator = ActionType.RowSeparator, Custom = ActionType.CustomImage
	}

	public enum ToolbarTextType
	{
		/// <summary>
		/// Custom is 106; Space, Break and Tab are 49 to 51.
		/// </summary>
		NotSet = ActionType.None, Space = ActionType.Space, Break = ActionType.Break, Tab = ActionType.Tab, Custom = ActionType.CustomText
	}

	/// <summary>
	/// The built-in content of an HtmlBoxDialog.
	/// </summary>
	public enum InternalDialogType
	{
		/// <summary>
		/// Not tied to ActionType: numbered 0 to 8 in order. Each name also builds a caption key in
		/// HtmlBoxDialog, e.g. FindReplace gives "FindReplaceCaption", so renaming a member changes
		/// the label looked up.
		/// </summary>
		NotSet, Text, FindReplace, InsertRule, InsertBookmark, SpecialCharacterPicker, InsertTable, ModifyTable, CellProperties
	}

	/// <summary>
	/// How a dialog is shown over the document.
	/// </summary>
	public enum DialogType
	{
		/// <summary>
		/// InternalWindow is 0 and so the default; HtmlBoxDialog adds a titlebar only for
		/// InternalWindowWithTitlebar.
		/// </summary>
		InternalWindow, InternalWindowWithTitlebar
	}

	/// <summary>
	/// Which upload dialog an HtmlBoxUpload shows; 0 is the default image dialog.
	/// </summary>
	public enum UploadMode
	{
		/// <summary>
		/// None is last (5), not 0, so a field left unset reads as Image.
		/// </summary>
		Image, File, Upload, Flash, WindowsMedia, None
	}

	public enum StartupMode
	{
		/// <summary>
		/// Design is 0, so an unset value means Design.
		/// </summary>
		Design, HTML
	}

	public enum DownlevelMode
	{
		/// <summary>
		/// TextArea is 0 and so the default.
		/// </summary>
		TextArea, Label
	}

	public enum ButtonMode
	{
		Image, TwoStateImage, ThreeStateImage, HTML
	}

	public enum ColorPaletteSize
	{
		Small, Average, Large, VeryLarge, Extended
	}

	public enum RightClickBehavior
	{
		HtmlBoxMenu, WindowsMenu, Nothing
	}

	public enum UseDefaultStyles
	{
		None, Borders, BackgroundImages
	}

	/// <summary>
	/// The image of a toolbar button for one mouse state; the name is the file name suffix.
	/// </summary>
	public enum ImgState
	{
		/// <summary>
		/// Names are kept lower-case and underscored as they stand; renaming a member changes the
		/// text its ToString gives.
		/// </summary>
		normal, _over, _down
	}

	/// <summary>
	/// The browser family the editor renders for.
	/// </summary>
	public enum BrowserType
	{
		/// <summary>
		/// MSIE is 0 and so the default.
		/// </summary>
		MSIE, CompatibleMozilla, Others
	}
}
