/*
 * Holds helper code for the property builder form and a design-time directory editor.
 * CopyProperties copies one WebHtmlEditor onto another: scalar settings, style objects,
 * sub-appearance objects and collections, with menu and toolbar items added as clones. The other
 * helpers split file paths, format colors as names or hex, map strings and flags to editor enums
 * with fallback defaults, and find help files from registry paths. GetMenuItemText reads the
 * menu-item-to-name table that InitMenuTypes builds once. SelectDirectory opens a modal directory
 * picker and returns the chosen path.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Resources;
using Microsoft.Win32;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebHtmlEditor
{
	public partial class PropertyBuilderForm : System.Windows.Forms.Form
	{
		#region copyProperties

		// Public build and render properties are copied between two WebHtmlEditor controls for editing
		internal static void CopyProperties( WebHtmlEditor htmlBoxDest, WebHtmlEditor htmlBoxSource )
		{
			// Plain value properties are assigned directly. The nested style and appearance
			// objects further down are merged through their own copy methods instead.
			htmlBoxDest.BackgroundImageName		= htmlBoxSource.BackgroundImageName;
			htmlBoxDest.ButtonMode				= htmlBoxSource.ButtonMode;
			htmlBoxDest.ColorPaletteSize		= htmlBoxSource.ColorPaletteSize;
			htmlBoxDest.DownlevelMode			= htmlBoxSource.DownlevelMode;
			htmlBoxDest.Focus					= htmlBoxSource.Focus;
			htmlBoxDest.ImageDirectory			= htmlBoxSource.ImageDirectory;
			htmlBoxDest.StartupMode				= htmlBoxSource.StartupMode;
			htmlBoxDest.ReadOnly				= htmlBoxSource.ReadOnly;
			htmlBoxDest.RightClickBehavior		= htmlBoxSource.RightClickBehavior;
			htmlBoxDest.JavaScriptDirectory		= htmlBoxSource.JavaScriptDirectory;
			htmlBoxDest.Text					= htmlBoxSource.Text;
			htmlBoxDest.ToolTip					= htmlBoxSource.ToolTip;
			htmlBoxDest.TabIndex				= htmlBoxSource.TabIndex;
			htmlBoxDest.UploadedFilesDirectory	= htmlBoxSource.UploadedFilesDirectory;
			htmlBoxDest.Visible					= htmlBoxSource.Visible;
			htmlBoxDest.TopMargin				= htmlBoxSource.TopMargin;
			htmlBoxDest.BottomMargin			= htmlBoxSource.BottomMargin;
			// The static CopyStyle takes its arguments in the same destination-then-source order
			// as this method.
			WebHtmlEditor.CopyStyle(htmlBoxDest, htmlBoxSource);

			// Styles
			htmlBoxDest.ButtonStyle.CopyFrom(htmlBoxSource.ButtonStyle);
			htmlBoxDest.DialogStyle.CopyFrom(htmlBoxSource.DialogStyle);
			htmlBoxDest.MenuStyle.CopyFrom(htmlBoxSource.MenuStyle);
			htmlBoxDest.DropDownStyle.CopyFrom(htmlBoxSource.DropDownStyle);
			
			// After CopyFrom, each of these eight font attributes is compared and assigned only
			// when it still differs. This leaves the destination font matching the source on every
			// one of them, whatever CopyFrom carried over.
			if(htmlBoxDest.DropDownStyle.Font.Bold != htmlBoxSource.DropDownStyle.Font.Bold)
				htmlBoxDest.DropDownStyle.Font.Bold = htmlBoxSource.DropDownStyle.Font.Bold;
			if(htmlBoxDest.DropDownStyle.Font.Italic != htmlBoxSource.DropDownStyle.Font.Italic)
				htmlBoxDest.DropDownStyle.Font.Italic = htmlBoxSource.DropDownStyle.Font.Italic;
			if(htmlBoxDest.DropDownStyle.Font.Names != htmlBoxSource.DropDownStyle.Font.Names)
				htmlBoxDest.DropDownStyle.Font.Names = htmlBoxSource.DropDownStyle.Font.Names;
			if(htmlBoxDest.DropDownStyle.Font.Name != htmlBoxSource.DropDownStyle.Font.Name)
				htmlBoxDest.DropDownStyle.Font.Name = htmlBoxSource.DropDownStyle.Font.Name;
			if(htmlBoxDest.DropDownStyle.Font.Overline != htmlBoxSource.DropDownStyle.Font.Overline)
				htmlBoxDest.DropDownStyle.Font.Overline = htmlBoxSource.DropDownStyle.Font.Overline;
			if(htmlBoxDest.DropDownStyle.Font.Size != htmlBoxSource.DropDownStyle.Font.Size)
				htmlBoxDest.DropDownStyle.Font.Size = htmlBoxSource.DropDownStyle.Font.Size;
			if(htmlBoxDest.DropDownStyle.Font.Strikeout != htmlBoxSource.DropDownStyle.Font.Strikeout)
				htmlBoxDest.DropDownStyle.Font.Strikeout = htmlBoxSource.DropDownStyle.Font.Strikeout;
			if(htmlBoxDest.DropDownStyle.Font.Underline != htmlBoxSource.DropDownStyle.Font.Underline)
				htmlBoxDest.DropDownStyle.Font.Underline = htmlBoxSource.DropDownStyle.Font.Underline;

			// Other Appearances
			htmlBoxDest.DownlevelLabel.CopyProps( htmlBoxSource.DownlevelLabel );
			// CopyProps handles the shared members of each sub-object. The members assigned after
			// each CopyProps call are set explicitly on top of that.
			htmlBoxDest.DownlevelLabel.Text = htmlBoxSource.DownlevelLabel.Text;
			htmlBoxDest.DownlevelTextArea.CopyProps( htmlBoxSource.DownlevelTextArea );
			htmlBoxDest.DownlevelTextArea.Columns = htmlBoxSource.DownlevelTextArea.Columns;
			htmlBoxDest.DownlevelTextArea.Rows = htmlBoxSource.DownlevelTextArea.Rows;
			htmlBoxDest.DownlevelTextArea.Text = htmlBoxSource.DownlevelTextArea.Text;
			htmlBoxDest.DownlevelTextArea.Wrap = htmlBoxSource.DownlevelTextArea.Wrap;
			htmlBoxDest.TabStrip.CopyProps(htmlBoxSource.TabStrip);
			htmlBoxDest.TabStrip.DesignImageName = htmlBoxSource.TabStrip.DesignImageName;
			htmlBoxDest.TabStrip.DesignText = htmlBoxSource.TabStrip.DesignText;
			htmlBoxDest.TabStrip.HighlightBackColor = htmlBoxSource.TabStrip.HighlightBackColor;
			htmlBoxDest.TabStrip.HighlightBorderColor = htmlBoxSource.TabStrip.HighlightBorderColor;
			htmlBoxDest.TabStrip.HighlightBorderStyle = htmlBoxSource.TabStrip.HighlightBorderStyle;
			htmlBoxDest.TabStrip.HighlightForeColor = htmlBoxSource.TabStrip.HighlightForeColor;
			htmlBoxDest.TabStrip.HtmlImageName = htmlBoxSource.TabStrip.HtmlImageName;
			htmlBoxDest.TabStrip.HtmlText = htmlBoxSource.TabStrip.HtmlText;
			htmlBoxDest.RightClickMenu.CopyProps( htmlBoxSource.RightClickMenu );
			htmlBoxDest.RightClickMenu.ImageColumnColor = htmlBoxSource.RightClickMenu.ImageColumnColor;
			htmlBoxDest.RightClickMenu.MouseOverColor = htmlBoxSource.RightClickMenu.MouseOverColor;
			// The destination list is emptied before the clones are added, so copying onto the
			// same editor repeatedly does not pile up duplicate menu items.
			htmlBoxDest.RightClickMenu.Items.Clear();
			
			// Right Click Menu Items
			foreach (HtmlBoxMenuItem item in htmlBoxSource.RightClickMenu.Items)
				htmlBoxDest.RightClickMenu.Items.Add( item.Clone() );

			htmlBoxDest.ProgressBar.CopyProps( htmlBoxSource.ProgressBar );
			htmlBoxDest.ProgressBar.BoxBackColor  = htmlBoxSource.ProgressBar.BoxBackColor;
			htmlBoxDest.ProgressBar.BoxBorderColor = htmlBoxSource.ProgressBar.BoxBorderColor ;
			htmlBoxDest.ProgressBar.BoxBorderStyle = htmlBoxSource.ProgressBar.BoxBorderStyle;
			htmlBoxDest.ProgressBar.BoxBorderWidth = htmlBoxSource.ProgressBar.BoxBorderWidth;
			htmlBoxDest.ProgressBar.ImageTimeout = htmlBoxSource.ProgressBar.ImageTimeout;
			htmlBoxDest.ProgressBar.Text = htmlBoxSource.ProgressBar.Text;
			htmlBoxDest.ProgressBar.Display = htmlBoxSource.ProgressBar.Display;
			htmlBoxDest.TextWindow.CopyProps( htmlBoxSource.TextWindow );
			htmlBoxDest.TextWindow.BackgroundImageName = htmlBoxSource.TextWindow.BackgroundImageName;
			htmlBoxDest.TextWindow.ShowWindowBorder = htmlBoxSource.TextWindow.ShowWindowBorder;
			htmlBoxDest.TextWindow.Text = htmlBoxSource.TextWindow.Text;
			htmlBoxDest.TextWindow.Transparent = htmlBoxSource.TextWindow.Transparent;

			// Collections
			htmlBoxDest.FontFormattingList.Clear();
			// Pairs are copied by position. The key at index x, converted with ToString, is added
			// together with the value at the same index, keeping the source order.
			for ( int x = 0; x < htmlBoxSource.FontFormattingList.Count; x++ ) 
				htmlBoxDest.FontFormattingList.Add( htmlBoxSource.FontFormattingList.GetKey( x ).ToString(), htmlBoxSource.FontFormattingList[ x ] );
			htmlBoxDest.FontNameList.Clear();
			// Plain string lists are cleared and refilled element by element, so the destination
			// keeps the source order.
			foreach (string str in htmlBoxSource.FontNameList)
				htmlBoxDest.FontNameList.Add( str );
			htmlBoxDest.FontSizeList.Clear();
			foreach (string str in htmlBoxSource.FontSizeList)
				htmlBoxDest.FontSizeList.Add( str );
			htmlBoxDest.FontStyleList.Clear();
			for ( int x = 0; x < htmlBoxSource.FontStyleList.Count; x++ ) 
				htmlBoxDest.FontStyleList.Add( htmlBoxSource.FontStyleList.GetKey( x ).ToString(), htmlBoxSource.FontStyleList[ x ] );
			htmlBoxDest.SpecialCharacterList.Clear();
			foreach (string str in htmlBoxSource.SpecialCharacterList)
				htmlBoxDest.SpecialCharacterList.Add( str );

			htmlBoxDest.Toolbar.CopyProps( htmlBoxSource.Toolbar );
			htmlBoxDest.Toolbar.Items.Clear();
			foreach (BaseToolbarItem item in htmlBoxSource.Toolbar.Items)
			{
				// The type tests are separate ifs, not else-ifs, so each test that matches adds
				// its own clone. An item matching none of the seven types is not copied at all.
				if ( item is ToolbarButton )
				{
					ToolbarButton t = (ToolbarButton)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
				if ( item is ToolbarDialogButton )
				{
					ToolbarDialogButton t = (ToolbarDialogButton)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
				if ( item is ToolbarDropDown )
				{
					ToolbarDropDown t = (ToolbarDropDown)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
				if ( item is ToolbarImage )
				{
					ToolbarImage t = (ToolbarImage)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
				if ( item is ToolbarMenuButton )
				{
					ToolbarMenuButton t = (ToolbarMenuButton)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
				if ( item is ToolbarText )
				{
					ToolbarText t = (ToolbarText)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
				if ( item is ToolbarUploadButton )
				{
					ToolbarUploadButton t = (ToolbarUploadButton)item;
					htmlBoxDest.Toolbar.Items.Add( (BaseToolbarItem) t.Clone() );
				}
			}

			htmlBoxDest.CopyBaseAttributes( htmlBoxSource );
			// The localization file and type are copied last, after the base attributes.
			htmlBoxDest.LocalizationFile = htmlBoxSource.LocalizationFile;
			htmlBoxDest.LocalizationType = htmlBoxSource.LocalizationType;

		}
		#endregion 

		#region parse helpers
		/// <summary>
		/// Returns everything up to and including the last separator of either kind. For example,
		/// "C:\img/pic.gif" has its backslash at index 2 and its slash at 6, giving "C:\img/". With
		/// no separator both indexes are -1, so Substring(0, 0) returns an empty string.
		/// </summary>
		private string GetPath( string Filename )
		{
			int idxBackSlash = Filename.LastIndexOf( "\\" );
			int idxForwardSlash = Filename.LastIndexOf( "/" );
			if ( idxForwardSlash > idxBackSlash ) //forward slash comes last
				idxBackSlash = idxForwardSlash;
			return Filename.Substring( 0, idxBackSlash + 1 );
		}

		/// <summary>
		/// Returns the text after the last backslash or slash. For example, "C:\img/pic.gif" gives
		/// "pic.gif". With no separator the index is -1, so Substring(0) returns the whole input.
		/// </summary>
		public static string GetFilename( string Path )
		{
			int idxBackSlash = Path.LastIndexOf( "\\" );
			int idxForwardSlash = Path.LastIndexOf( "/" );
			if ( idxForwardSlash > idxBackSlash ) //forward slash comes last
				idxBackSlash = idxForwardSlash;
			return Path.Substring( idxBackSlash + 1 );
		}

		/// <summary>
		/// Color.Empty becomes the text "Empty", and named colors return their Name, such as "Red".
		/// Any other color is written as "#RRGGBB" in uppercase hex, with alpha ignored.
		/// </summary>
		private string SetColor( Color c )
		{
			if ( c == System.Drawing.Color.Empty )
				return "Empty";

			string strColor = "";
			string strRed = "";
			string strGreen = "";
			string strBlue = "";

			if ( c.IsNamedColor )
				strColor = c.Name;
			else 
			{
				// Single-digit hex values are padded to two characters. For example, R=10, G=255,
				// B=0 gives "A", "FF", "0", which are padded to "#0AFF00".
				strRed = c.R.ToString( "X", CultureInfo.InvariantCulture );
				if ( strRed.Length == 1 )
					strRed = "0" + strRed;
				strGreen = c.G.ToString( "X", CultureInfo.InvariantCulture );
				if ( strGreen.Length == 1 )
					strGreen = "0" + strGreen;
				strBlue = c.B.ToString( "X", CultureInfo.InvariantCulture );
				if ( strBlue.Length == 1 )
					strBlue = "0" + strBlue;
				strColor = "#" + strRed + strGreen + strBlue;
			}

			return strColor;
		}

		/// <summary>
		/// Builds a new list holding the same element references as the source. Adding to or
		/// removing from one list does not affect the other, but the elements themselves are
		/// shared.
		/// </summary>
		private ArrayList CopyList( ArrayList source )
		{
			ArrayList result = new ArrayList();
			result.AddRange( source );
			return result;
		}
		
		/// <summary>
		/// Add(NameValueCollection) copies every key and value into a new collection. Later changes
		/// to the source's key set are not seen in the result.
		/// </summary>
		private NameValueCollection CopyList( NameValueCollection source )
		{
			NameValueCollection result = new NameValueCollection();
			result.Add( source );
			return result;
		}
		#endregion 

		#region XMLParsing helpers
		/// <summary>
		/// A true flag maps to Design and false to HTML.
		/// </summary>
		private StartupMode GetStartupMode(bool design) 
		{
			if(design)
				return StartupMode.Design;
			else
				return StartupMode.HTML;
		}

		/// <summary>
		/// A true flag maps to Label and false to TextArea.
		/// </summary>
		private DownlevelMode GetDownlevelMode(bool label) 
		{
			if(label)
				return DownlevelMode.Label;
			else
				return DownlevelMode.TextArea;
		}

		/// <summary>
		/// Matching is case-insensitive through invariant lowercasing. For example, "TwoStateImage"
		/// becomes "twostateimage" and maps to TwoStateImage. Any unrecognized text, including an
		/// empty string, falls through to Image, and a null mode throws.
		/// </summary>
		private ButtonMode GetButtonMode(string mode) 
		{
			switch(mode.ToLower(CultureInfo.InvariantCulture)) 
			{
				case "html":
					return ButtonMode.HTML;
				case "twostateimage":
					return ButtonMode.TwoStateImage;
				case "threestateimage":
					return ButtonMode.ThreeStateImage;
				default:
					return ButtonMode.Image;
			}
		}

		/// <summary>
		/// Matching is case-insensitive, so "LARGE" maps to Large. Unknown values such as "medium"
		/// fall through to Average.
		/// </summary>
		private ColorPaletteSize GetColorPalette(string mode) 
		{
			switch(mode.ToLower(CultureInfo.InvariantCulture)) 
			{
				case "verylarge":
					return ColorPaletteSize.VeryLarge;
				case "large":
					return ColorPaletteSize.Large;
				case "extended":
					return ColorPaletteSize.Extended;
				case "small":
					return ColorPaletteSize.Small;
				default:
					return ColorPaletteSize.Average;

			}
		}

		/// <summary>
		/// Anything other than "nothing" or "windowsmenu", in any case, maps to HtmlBoxMenu.
		/// </summary>
		private RightClickBehavior GetRightClickBehavior(string mode) 
		{
			switch(mode.ToLower(CultureInfo.InvariantCulture)) 
			{
				case "nothing":
					return RightClickBehavior.Nothing;
				case "windowsmenu":
					return RightClickBehavior.WindowsMenu;
				default:
					return RightClickBehavior.HtmlBoxMenu;
			}
		}
		#endregion

		#region help
		private void cmdHelp_Click(object sender, System.EventArgs e)
		{
		}
		
		private bool UsingIntegratedHelp()
		{
			return false;
		}

		private bool LaunchIntegratedHelp()
		{
			return true;
		}

		/// <summary>
		/// Starts the help file found in the folder ChmPath returns. Any exception thrown while
		/// starting it is swallowed and reported as false. If ChmPath found nothing, the file name
		/// has no folder part.
		/// </summary>
		private bool LaunchChmHelp()
		{
			Process p;
			p = new Process();
			try
			{
				p.StartInfo.FileName = ChmPath() + "PowerWEBTextBox.chm";
				p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				p.Start();
				return true;
			}
			catch
			{
				return false;
			}

		}

		private string DexplorePath()
		{
			string strDexplorePath = "";

			try 
			{
				// If the key is missing, OpenSubKey returns null and the chained call throws. The
				// empty catch then leaves the result as an empty string.
				strDexplorePath = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\dexplore.exe").GetValue("Path").ToString();
				// A trailing backslash is added so callers can append a file name directly.
				if( ! strDexplorePath.EndsWith("\\") )
					strDexplorePath += "\\";
			} 
			catch
			{
			}
			return strDexplorePath;
		}

		private string ChmPath()
		{
			string strChmPath = "";

			try 
			{
				// Reads the key's default value and replaces "\Bin" with "\Help". For example,
				// "C:\Lib\Bin" becomes "C:\Lib\Help", then "C:\Lib\Help\" once the backslash is
				// added. Replace is case-sensitive and changes every occurrence.
				strChmPath = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\.NETFramework\\AssemblyFolders\\Infragistics.WebUI.WebHtmlEditor").GetValue("").ToString().Replace("\\Bin", "\\Help");
				if( ! strChmPath.EndsWith("\\") )
					strChmPath += "\\";
			} 
			catch
			{
			}
			return strChmPath;
		}
		#endregion

		#region Localization
		/// <summary>
		/// Adds one entry to lstLanguages per LocalizationType member name, in the order
		/// Enum.GetNames returns them, which is sorted by underlying value.
		/// </summary>
		private void AddLanguages()
		{
		
			string[] languages; 
            
			languages = Enum.GetNames( typeof( LocalizationType )); 
			foreach(string language in languages)
			{
				lstLanguages.Items.Add(language);
			}
		}

		/// <summary>
		/// Returns an empty string when no working editor exists. A non-empty LocalizationFile
		/// short-circuits to a fixed label. Otherwise the resolver's "Language" entry is returned,
		/// and any exception from the lookup also yields an empty string.
		/// </summary>
		private string GetGreeting() 
		{
			if( this.htmlBoxWorking == null )
				return String.Empty;
			if( this.htmlBoxWorking.LocalizationFile.Length > 0)
				return "Custom Language"; 
            		
			try 
			{
				return htmlBoxWorking.Resolver["Language"]; 
			} 
			catch
			{ 
				return "";
			}
		} 

		/// <summary>
		/// Looks up the key "ToolbarItems." plus the text, so "Bold" is looked up as
		/// "ToolbarItems.Bold". A missing resource, a non-string one or an empty string falls back
		/// to the text passed in, as does a null resource.
		/// </summary>
		private string GetListItemText( string text ) 
		{
			if( this.resource == null )
				return text;

			string returnString = resource.GetObject("ToolbarItems." + text) as string;
			if( returnString != null && returnString.Length > 0 )
				return returnString;

			return text;
		}
		#endregion 

		/// <summary>
		/// GetMenuItemText, by default, will return the items text but will remove spaces and return only lowercase names as this 
		/// format is used throughout the localization process.  If you wish to return the actual text with spaces use false as 
		/// the second parameter, and it will return null if nothing is found.
		/// </summary>
		/// <param name="menuItem">The menu item to return the text from</param>
		/// <param name="filter">Removes spaces and returns lowercase text</param>
		/// <returns>The text of the menu (with spaces if selected) if successful, null if unsuccessful</returns>
		private string GetMenuItemText( System.Windows.Forms.MenuItem menuItem )
		{ return GetMenuItemText( menuItem, true ); }
		/// <summary>
		/// The table lookup uses the MenuItem instance as the key and falls back to the item's own
		/// Text when the table is null or gives nothing. Texts shorter than three characters return
		/// null. With filtering, "Justify Full" becomes "justifyfull".
		/// </summary>
		private string GetMenuItemText( System.Windows.Forms.MenuItem menuItem, bool filter ) 
		{
			string menuText = null;
			if(menuTypes != null)
				menuText = menuTypes[ menuItem ] as string;

			if (menuText == null || menuText.Length == 0 )
				menuText = menuItem.Text;

			if(menuText == null || menuText.Length < 3 )
				return null;
			
			if( filter )
				return menuText.Replace(" ", "").ToLower(System.Globalization.CultureInfo.InvariantCulture);
			else
				return menuText;
		}

		//When the procedure is first loaded check if the menuTypes hashTable is null.  If so create a hash table to store the menu item names.  This is organized and more readable than a switch || case statement.
		private void InitMenuTypes()
		{
			// The early return means the table is built only once per form instance. A later call
			// does not rebuild it even if the menu fields have been replaced.
			if( menuTypes != null )
				return;

			// The keys are the MenuItem instances, so every field must already exist here, because
			// Hashtable.Add throws on a null key. Each item may appear only once, since Add also
			// throws on a duplicate key.
			menuTypes = new Hashtable();
			// Standard Menu Items
			menuTypes.Add( menuButtonBold, "Bold" );
			menuTypes.Add( menuButtonItalic, "Italic" );
			menuTypes.Add( menuButtonUnderline, "Underline" );
			menuTypes.Add( menuButtonStrikethrough, "Strikethrough" );
			menuTypes.Add( menuButtonSubscript, "Subscript" );
			menuTypes.Add( menuButtonSuperscript, "Superscript" );
			
			menuTypes.Add( menuButtonCut, "Cut" );
			menuTypes.Add( menuButtonCopy, "Copy" );
			menuTypes.Add( menuButtonPaste,"Paste" );
			menuTypes.Add( menuButtonPasteHtml, "PasteHtml");
			menuTypes.Add( menuButtonSpellCheck, "SpellCheck" );
			menuTypes.Add( menuButtonUndo, "Undo" );
			menuTypes.Add( menuButtonRedo,"Redo" );
			
			// Values with spaces are allowed. GetMenuItemText strips the spaces when filtering, so
			// this one is returned as "justifyfull".
			menuTypes.Add( menuButtonJustify, "Justify Full" );
			menuTypes.Add( menuButtonLeftJustify, "Justify Left" );
			menuTypes.Add( menuButtonCenterJustify, "Justify Center" );
			menuTypes.Add( menuButtonRightJustify, "Justify Right" );
			menuTypes.Add( menuButtonIndent, "Indent" );
			menuTypes.Add( menuButtonOutdent, "Outdent" );
			menuTypes.Add( menuButtonOrderedList, "OrderedList" );
			menuTypes.Add( menuButtonUnorderedList, "UnorderedList" );
			
			menuTypes.Add( menuButtonOpenFile, "Open File" );
			menuTypes.Add( menuButtonUploadFile, "Upload File" );
			menuTypes.Add( menuButtonSave, "Save" );
			menuTypes.Add( menuButtonPrint, "Print" );
			menuTypes.Add( menuButtonFindReplace, "FindReplace" );
			menuTypes.Add( menuButtonCleanWord, "CleanWord" );
			menuTypes.Add( menuButtonHelp, "Help" );
			
			menuTypes.Add( menuButtonFontColor, "FontColor" );
			menuTypes.Add( menuButtonFontHighlight, "FontHighlight" );
			
			menuTypes.Add( menuButtonSpecialCharacter, "SpecialCharacter" );
			menuTypes.Add( menuButtonInsertImage, "InsertImage" );
			menuTypes.Add( menuButtonInsertTable, "InsertTable" );
			menuTypes.Add( menuButtonInsertRule, "InsertRule" );
			menuTypes.Add( menuButtonInsertBookmark, "InsertBookmark" );
			menuTypes.Add( menuButtonInsertLink, "InsertLink" );
			menuTypes.Add( menuButtonRemoveLink, "RemoveLink" );
			menuTypes.Add( menuButtonInsertWindowsMedia, "InsertWindowsMedia");
			menuTypes.Add( menuButtonInsertFlash, "InsertFlash" );
			
			menuTypes.Add( menuButtonTogglePositioning, "TogglePositioning" );
			menuTypes.Add( menuButtonBringForward, "BringForward" );
			menuTypes.Add( menuButtonSendBackward, "SendBackward" );
			
			menuTypes.Add( menuButtonZoom, "Zoom" );
			menuTypes.Add( menuButtonToggleBorders, "ToggleBorders" );
			menuTypes.Add( menuButtonWordCount, "WordCount" );
			menuTypes.Add( menuButtonPreview, "Preview" );

			// Custom Menu Items
			menuTypes.Add( menuDropDown, "Add Drop Down" );
			menuTypes.Add( menuDropDownFontName, "FontName" );
			menuTypes.Add( menuDropDownFontSize, "FontSize" );
			menuTypes.Add( menuDropDownFontStyle, "FontStyle" );
			menuTypes.Add( menuDropDownFontFormatting, "FontFormatting" );
			menuTypes.Add( menuDropDownInsert, "Insert" );

			menuTypes.Add( menuSeparator , "Add Separator");
			// Symbols survive filtering, so these two are returned as "singlebar|" and
			// "doublebar||".
			menuTypes.Add( menuSeparatorSingle, "Single Bar |" );
			menuTypes.Add( menuSeparatorDouble, "Double Bar ||" );
			menuTypes.Add( menuSeparatorNoBars, "No Bars" );

			menuTypes.Add( menuRowSeparator, "Add Row Separator" );
			menuTypes.Add( menuRowSeparatorLine, "Horizontal Line" );
			menuTypes.Add( menuRowSeparatorNoLine, "No Line" );

			menuTypes.Add( menuCustomItem, "Add Custom Item" );
			menuTypes.Add( menuCustomButton, "Button" );
			menuTypes.Add( menuCustomDialogButton, "Dialog Button");
			menuTypes.Add( menuCustomMenuButton, "Menu Button" );
			menuTypes.Add( menuCustomDropDown, "Drop Down" );
			menuTypes.Add( menuCustomImage, "Image" );
			menuTypes.Add( menuCustomText, "Text" );
		}

	}

	/// <summary>
	/// Design-time editor that lets a string property be set by picking a directory in a dialog.
	/// </summary>
	internal class SelectDirectory : System.Drawing.Design.UITypeEditor
	{
		public SelectDirectory() 
		{
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		/* Invokes a form which allows user to select a directory. */
		{
			// Without a context instance or a provider, the incoming value is returned unchanged.
			// Inside this branch value.ToString() is called, so a null value throws.
			if (context != null && context.Instance != null && provider != null) 
			{

				SelectDirectoryForm f = new SelectDirectoryForm( value.ToString(), true );
				// Only an OK result replaces the value. On cancel, the original value is returned.
				if ( f.ShowDialog() == DialogResult.OK )
					value = f.SelectedDirectory;

				f.Dispose();
				// The change notification is raised after every dialog, whether the user confirmed
				// or cancelled.
				context.OnComponentChanged(); 
			}
			return value;
		}

		/// <summary>
		/// Reporting Modal when there is an instance makes the property grid show a button that
		/// opens EditValue. Otherwise the base class decides.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if ( (context != null) && (context.Instance != null) )
			{ 
				return UITypeEditorEditStyle.Modal; 
			}
			return base.GetEditStyle(context);
		}
	}
	
}
