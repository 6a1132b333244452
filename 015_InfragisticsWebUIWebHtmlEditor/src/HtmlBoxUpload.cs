/*
 * Renders a complete HTML page for a modal dialog that lists files under a server directory,
 * previews and inserts images, Flash, media or file content into the editor, saves an uploaded
 * file and can delete files. Each Render pass writes a multipart form that posts back into the
 * dialog's own window, saves any posted file, resolves the directory to show, then emits the
 * listing, preview, option cells and buttons, and finally an alert for any message. Row ids in the
 * listing carry a path plus #GO_UP# or #DELETE# markers that ResolvePaths parses when the path
 * returns in the hidden iged_upload_dir_field. RenderPageStart resolves the style values into
 * fields that the style helpers reuse, so it must run before any cell is styled. Every requested
 * directory is checked against the initial directory by ResolveRequestedLocalPath.
 */
namespace Infragistics.WebUI.WebHtmlEditor
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Drawing;
	using System.IO;
	using System.Collections;
	using System.Globalization;
	using System.Drawing.Design;

	using Infragistics.WebUI.WebHtmlEditor;
	using Infragistics.WebUI.Shared;
	using Style = System.Web.UI.WebControls.Style;
	using Infragistics.WebUI.Shared.Util;

    #region HtmlBoxUpload

    /// <summary>
	/// Control that displays a dialog box for uploading web resources.
	/// </summary>
	[
		ToolboxItem(false),
		ParseChildren(true),
		PersistChildren(false)
	]
    public class HtmlBoxUpload : BaseChildControl
	{
		/// <summary>
		/// Stores UploadMode.None in view state, so until Mode is assigned the getter returns None
		/// rather than its Image fallback; with None, GetDefaultStrings yields an empty collection
		/// and Render takes the upload-only path.
		/// </summary>
		public HtmlBoxUpload()
		{
			Mode = UploadMode.None;
		}

		#region Public Properties

		/// <summary>
		/// Determines the caption that will appear at the top of the upload dialog box.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("") ]
		public string Caption
		{
			get
			{
				return _Caption;
			}
			set
			{
				_Caption = value;
			}
		}

		/// <summary>
		/// Builds the text for the page's title element. A non-empty Caption wins, with its angle
		/// brackets replaced; otherwise the text comes from Resolver by the type of the parent
		/// ToolbarUploadButton. With no such parent, an unmatched button type or a null lookup, the
		/// result is an empty string.
		/// </summary>
		internal string GetCaptionStr()
		{
			string caption = _Caption;
			if(caption.Length > 0)
			{
				// Example: a Caption of "<b>Pick</b>" becomes "&ltb&gtPick&lt/b&gt", because ">"
				// is replaced first and then "<".
				return caption.Replace(">", "&gt").Replace("<", "&lt");
			}
            // The resource key depends on which toolbar button owns this dialog; a parent of any
            // other type leaves nothing to look up.
            ToolbarUploadButton btn = this.Parent as ToolbarUploadButton;
			if (btn == null)
			{
				return string.Empty;
			}
			switch(btn.Type)
			{
				case ToolbarUploadButtonType.InsertWindowsMedia:
					caption = Resolver["InsertWindowsMediaDialogCaption"];
					break;
				case ToolbarUploadButtonType.InsertFlash:
                    caption = Resolver["InsertFlashDialogCaption"];
					break;
				case ToolbarUploadButtonType.InsertImage:
                    caption = Resolver["InsertImageCaption"];
					break;
				case ToolbarUploadButtonType.Open:
                    caption = Resolver["OpenFileDialogCaption"];
					break;
				case ToolbarUploadButtonType.Upload:
                    caption = Resolver["UploadFileDialogCaption"];
					break;
			}
			// A null from the Resolver lookup becomes an empty string, so callers can write the
			// result without a null check.
			if (caption != null)
			{
				return caption;
			}
			return string.Empty;
		}

		/// <summary>
		/// Determines whether to allow browsing for files under the currently selected folder.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(true) ]
		public bool AllowDownwardBrowsing
		{
			// No stored value reads as true, matching DefaultValue(true). When false, ResolvePaths
			// drops the view-state RequestedPath, and RenderFileListingCell shows neither the up
			// row nor any subdirectories.
			get
			{
				object o = ViewState["AllowDownwardBrowsing"];
				return (o == null || (bool)o);
			}
			set
			{
				ViewState["AllowDownwardBrowsing"] = value;
			}
		}

		/// <summary>
		/// Enables end-users to delete files that exist in the WorkingDirectory specified for the dialog box.
		/// </summary>
		[ NotifyParentProperty(false) ]
		[ DefaultValue(false) ]
		public bool AllowDelete
		{
			// A missing view-state entry reads as false. The flag adds a delete cell to each file
			// row in RenderFileListingCell, and ResolvePaths checks it again before calling
			// File.Delete.
			get
			{
				object o = ViewState["AllowDelete"];
				return (o != null && (bool)o);
			}
			set
			{
				ViewState["AllowDelete"] = value;
			}
		}

		[ NotifyParentProperty(false) ]
		[ DefaultValue(false) ]
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		[ Browsable(false) ]
		public bool UseRelativePaths
		{
			get
			{
				object o = ViewState["UseRelativePaths"];
				return (o != null && (bool)o);
			}
			set
			{
				ViewState["UseRelativePaths"] = value;
			}
		}



		/// <summary>
		/// Gets or sets the external file associated with the dialog box.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("") ]
		public string ExternalFile
		{
			// Returns an empty string rather than null when nothing has been stored.
			get
			{
				object o = ViewState["ExternalFile"];
				if (o != null)
				{
					return (string)o;
				}
				return string.Empty;
			}
			set
			{
				ViewState["ExternalFile"] = value;
			}
		}

		/// <summary>
		/// Determines whether to display the option that allows the user to upload an external image file to the web server.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(true) ]
		public bool UploadEnabled
		{
			// Null reads as true. When false, RenderFileUploadUI leaves its cell empty, and
			// SavePostedFile refuses a posted file with the DialogUploadDisabledMessage text
			// whatever form produced the post.
			get
			{
				object o = ViewState["UploadEnabled"];
				return (o == null || (bool)o);
			}
			set
			{
				ViewState["UploadEnabled"] = value;
			}
		}

		/// <summary>
		/// Determines the image displayed beside each file in the file listing of the dialog box.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("file.gif") ]
		public string FileImageName
		{
			get
			{
				// View state holds only an override; the name is passed to editor.ImageUrl in
				// RenderFileListingCell to build the icon source for each file row.
				object o = ViewState["FileImageName"];
				if (o != null)
				{
					return (string)o;
				}
				return "file.gif";
			}
			set
			{
				ViewState["FileImageName"] = value;
			}
		}

		/// <summary>
		/// Determines the image displayed beside each directory in the file listing of the dialog box.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("folder.gif") ]
		public string DirectoryImageName
		{
			get
			{
				// Icon name for subdirectory rows, turned into a URL by editor.ImageUrl in the
				// same way as FileImageName.
				object o = ViewState["DirectoryImageName"];
				if (o != null)
				{
					return (string)o;
				}
				return "folder.gif";
			}
			set
			{
				ViewState["DirectoryImageName"] = value;
			}
		}

		/// <summary>
		/// Determines the image displayed beside the entry that moves up one directory in the file listing of the dialog box.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("cdup.gif") ]
		public string ChangeDirectoryUpImageName
		{
			get
			{
				// Icon name for the row that moves to the parent directory; that row only appears
				// when RenderFileListingCell finds a parent and the requested path is not the
				// initial directory.
				object o = ViewState["ChangeDirectoryUpImageName"];
				if (o != null)
				{
					return (string)o;
				}
				return "cdup.gif";
			}
			set
			{
				ViewState["ChangeDirectoryUpImageName"] = value;
			}
		}

		/// <summary>
		/// Indicates the initial directory on your web server that will be displayed when the dialog box first loads.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("") ]
		public string InitialDirectory
		{
			get
			{
				// When empty, GetInitDirectory falls back to the owner editor's
				// UploadedFilesDirectory. The resulting directory is the root inside which
				// ResolveRequestedLocalPath keeps every browsed, upload or delete directory.
				object o = ViewState["InitialDirectory"];
				if (o != null)
				{
					return (string)o;
				}
				return string.Empty;
			}
			set
			{
				ViewState["InitialDirectory"] = value;
			}
		}

		/// <summary>
		/// Sets the maximum size of the files which users may attempt to upload to the server.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(10*1024*1024) ]
		public int MaxFileSize
		{
			get
			{
				// A size in bytes, compared with HttpPostedFile.ContentLength in SavePostedFile;
				// the fallback 10*1024*1024 is 10,485,760 bytes. ASP.NET's own maxRequestLength
				// limit is enforced before the page runs, so a post above that limit never reaches
				// this check.
				object o = ViewState["MaxFileSize"];
				if (o != null)
				{
					return (int)o;
				}
				return 10*1024*1024;
			}
			set
			{
				ViewState["MaxFileSize"] = value;
			}
		}

		/// <summary>
		/// Determines whether the uploaded file type must match the FileFilter.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(true) ]
		public bool FileTypeMustMatchFilter
		{
			get
			{
				// Null reads as true. When true, SavePostedFile runs CheckAcceptableExtension
				// against Filter and rejects a mismatch; the listing filters by Filter whatever
				// this flag says.
				object o = ViewState["FileTypeMustMatchFilter"];
				return (o == null || (bool)o);
			}
			set
			{
				ViewState["FileTypeMustMatchFilter"] = value;
			}
		}

		/// <summary>
		/// Determines which type of upload dialog this class will represent amongst 
		/// InsertImage, UploadImage, Open, Upload, Play, Flash, or WindowsMedia.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue(UploadMode.Image) ]
		public UploadMode Mode
		{
			get
			{
				// The constructor stores None, so the Image fallback applies only when the
				// view-state entry is absent. Mode picks the render path in Render, the default
				// strings, the option cells, the upload panel title and the click handler on each
				// file row.
				object o = ViewState["Mode"];
				if (o != null)
				{
					return (UploadMode)o;
				}
				return UploadMode.Image;
			}
			set
			{
				ViewState["Mode"] = value;
			}
		}

		/// <summary>
		/// Determines the file types to allow when using a file browser. Ex. *.gif, *.jpg, *.bmp 
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DefaultValue("*.gif,*.jpg,*.bmp") ]
		public string Filter
		{
			get
			{
				// A comma-separated list whose entries may be written as *.gif, .gif or gif.
				// GetFileArray turns each form into a search pattern, and CheckAcceptableExtension
				// compares only the text after the last dot, so both accept the same three forms.
				object o = ViewState["Filter"];
				if (o != null)
				{
					return (string)o;
				}
				return "*.gif,*.jpg,*.bmp";
			}
			set
			{
				ViewState["Filter"] = value;
			}
		}

		
		/// <summary>
		/// Determines the ForeColor for the caption bar located at the top of the dialog box.
		/// </summary>
        [LocalizedDescription("LD_HtmlBoxUpload_P_TitlebarForeColor")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "")]
		public Color TitlebarForeColor
		{
			get
			{
				// Reading ControlStyle would create the style object, so the getter checks
				// ControlStyleCreated first and reports an empty color when nothing was set.
				if (ControlStyleCreated)
					return ((DialogStyle)ControlStyle).TitlebarForeColor;
				else
					return Color.Empty;
			}
			// The cast holds because CreateControlStyle returns a DialogStyle; assigning creates
			// the style if needed.
			set
			{
				((DialogStyle)ControlStyle).TitlebarForeColor = value;
			}
		}


		/// <summary>
		/// Determines the BackColor for the caption bar located at the top of the dialog box.
		/// </summary>
        [LocalizedDescription("LD_HtmlBoxUpload_P_TitlebarBackColor")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "")]
		public Color TitlebarBackColor
		{
			get
			{
				// An empty value makes RenderPageStart use the editor's DialogStyle titlebar back
				// color, then a fixed fallback.
				if (ControlStyleCreated)
					return ((DialogStyle)ControlStyle).TitlebarBackColor;
				else
					return Color.Empty;
			}
			set
			{
				((DialogStyle)ControlStyle).TitlebarBackColor = value;
			}
		}


		/// <summary>
		/// Determines the FontName for the caption bar located at the top of the dialog box.
		/// </summary>
		[ LocalizedDescription("LD_HtmlBoxUpload_P_TitlebarFontName") ]
		[ NotifyParentProperty(true) ]
		[ DefaultValue("") ]
		public string TitlebarFontName
		{
			get
			{
				// Empty here lets RenderPageStart use the dialog style's titlebar font name, then
				// sans-serif.
				if (ControlStyleCreated)
					return ((DialogStyle)ControlStyle).TitlebarFontName;
				else
					return string.Empty;
			}
			set
			{
				((DialogStyle)ControlStyle).TitlebarFontName = value;
			}
		}


		/// <summary>
		/// Determines the FontSize for the caption bar located at the top of the dialog box.
		/// </summary>
        [LocalizedDescription("LD_HtmlBoxUpload_P_TitlebarFontSize")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(FontUnit), "")]
		public FontUnit TitlebarFontSize
		{
			get
			{
				// An empty unit lets RenderPageStart take the dialog style's titlebar size, then
				// 8pt.
				if (ControlStyleCreated)
					return ((DialogStyle)ControlStyle).TitlebarFontSize;
				else
					return FontUnit.Empty;
			}
			set
			{
				((DialogStyle)ControlStyle).TitlebarFontSize = value;
			}
		}

		/// <summary>
		/// Accepts a list of strings for the upload dialog box, to be used instead 
		/// of the default strings. This is meant to provide basic reskinning capabilities.
		/// </summary>
        [LocalizedDescription("LD_HtmlBoxUpload_P_Strings")]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(StringValueCollectionConverter))]
        [Editor(typeof(StringsCollection), typeof(UITypeEditor))]
		public StringValueCollection Strings
		{
			get
			{
				// Created on first read so callers can add entries directly. The collection lives
				// in a field, not view state, so this class does not carry it across postbacks;
				// GetStr passes it to Shared.GetStr with the mode defaults.
				if (_Strings == null)
					_Strings = new StringValueCollection();
				return _Strings;
			}
			set
			{
				_Strings = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStrings()
		{
			// Designer serialization hook: the collection is persisted only when it exists and
			// holds at least one entry, so reading the getter, which creates an empty collection,
			// does not by itself cause output.
			return (_Strings != null && _Strings.Count > 0);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public	void ResetStrings()
		{
			// Dropping the reference returns to a fresh empty collection on the next read of
			// Strings.
			_Strings = null;
		}
		#endregion //Public Properties

		#region Internal Properties

		/// <summary>
		/// The requested directory as posted or configured, before mapping to disk. It is kept in
		/// view state between posts of the dialog; ResolvePaths rewrites it each render, and
		/// RenderFileListingCell builds row ids from it.
		/// </summary>
		internal string RequestedPath
		{
			get
			{
				object o = ViewState["RequestedPath"];
				if (o != null)
				{
					return (string)o;
				}
				return "";
			}
			set
			{
				ViewState["RequestedPath"] = value;
			}
		}

		/// <summary>
		/// A plain field, not view state; RenderTableBottom writes it into the hidden
		/// iged_upload_field input.
		/// </summary>
		internal string ParentButtonID
		{
			get
			{
				return _ParentButtonID;
			}
			set
			{
				_ParentButtonID = value;
			}
		}
		#endregion //Internal Properties
		#region Private Members

		private string _ParentButtonID;

		/// <summary>
		/// Bare name of the file saved by SavePostedFile in this pass, including any (n) suffix
		/// added by GetUniqueFilepath; RenderLoadImageScript uses it to preview the new image.
		/// </summary>
		private string _UploadedFileName = "";
		/// <summary>
		/// Physical directory chosen by ResolvePaths, or empty when the request could not be
		/// resolved inside the initial directory. Empty makes both render paths skip the listing
		/// and report an error; the value is also written into the hidden localdir field for the
		/// next post.
		/// </summary>
		private string _ResolvedLocalPath = "";
		/// <summary>
		/// At most one message is shown per pass: SavePostedFile, ResolvePaths and the
		/// unresolved-path branch each assign it, later steps overwriting earlier ones, and
		/// RenderUserMessage writes it as an alert.
		/// </summary>
		private string _UserMessage = "";
		private string _Caption = "";
		private StringValueCollection _Strings;
        /// <summary>
        /// Built once per instance from the Mode in effect on the first GetStr call, then reused.
        /// </summary>
        private StringValueCollection _defStrings;

		/// <summary>
		/// Keeps RenderPageStart from writing the page start twice in one pass when SavePostedFile
		/// has already called it; Render clears it at the start of each pass.
		/// </summary>
		private bool _startWasRendered;
		/// <summary>
		/// Text style resolved by RenderPageStart and applied by ApplyDefaultTextStyle; an empty
		/// string or false means that style attribute is left out.
		/// </summary>
		private bool fontBold, fontItalic;
		private string fontName = string.Empty;
		private string fontSize = string.Empty;
		private string fontColor = string.Empty;
		private string fontDecoration = string.Empty;

		/// <summary>
		/// Titlebar style resolved by RenderPageStart; each has a fixed fallback there, and
		/// ApplyTitlebarStyle writes all four.
		/// </summary>
		private string titleFontName = string.Empty;
		private string titleFontSize = string.Empty;
		private string titleForeClr = string.Empty;
		private string titleBackClr = string.Empty;

		#endregion //Private Members

		#region Internal Methods
		/// <summary>
		/// Exposes the protected TrackViewState so the owning control can start change tracking;
		/// values set after this call are saved with view state, values set before it are not
		/// marked as changed.
		/// </summary>
		internal void InternalTrackViewState()
		{
			TrackViewState();
		}

        /// <summary>
        /// Builds the fallback text for each key the dialog may ask for in the current Mode, each
        /// value read from Resolver. File and Upload use identical lists, Flash and WindowsMedia
        /// add the Flash option labels and layout keys, and any other mode, including the None set
        /// by the constructor, gets an empty collection.
        /// </summary>
        private StringValueCollection GetDefaultStrings()
		{
            StringValueCollection sc = new StringValueCollection();

			switch(Mode)
			{
				// Image has the image title and the alt text, border and alignment labels, but no
				// DialogUploadFileTitle.
				case UploadMode.Image:
                    sc.Add("DialogUploadAlign", Resolver["DialogUploadAlign"]);
                    sc.Add("DialogUploadAltText", Resolver["DialogUploadAltText"]);
                    sc.Add("DialogUploadBorder", Resolver["DialogUploadBorder"]);
                    sc.Add("DialogUploadBrowseUp", Resolver["DialogUploadBrowseUp"]);
                    sc.Add("DialogUploadClose", Resolver["DialogUploadClose"]);
                    sc.Add("DialogUploadDelete", Resolver["DialogUploadDelete"]);
                    sc.Add("DialogUploadDisabledMessage", Resolver["DialogUploadDisabledMessage"]);
                    sc.Add("DialogUploadErrorMessage", Resolver["DialogUploadErrorMessage"]);
                    sc.Add("DialogUploadCouldNotResolve", Resolver["DialogUploadCouldNotResolve"]);
                    sc.Add("DialogUploadFile", Resolver["DialogUploadFile"]);
                    sc.Add("DialogUploadFiles", Resolver["DialogUploadFiles"]);
                    sc.Add("DialogUploadFileTypeMessage", Resolver["DialogUploadFileTypeMessage"]);
                    sc.Add("DialogUploadImageTitle", Resolver["DialogUploadImageTitle"]);
                    sc.Add("DialogUploadMaxSizeMessage", Resolver["DialogUploadMaxSizeMessage"]);
                    sc.Add("DialogUploadPreview", Resolver["DialogUploadPreview"]);
                    sc.Add("DialogUploadSource", Resolver["DialogUploadSource"]);
                    sc.Add("DialogUploadStep1", Resolver["DialogUploadStep1"]);
                    sc.Add("DialogUploadStep2", Resolver["DialogUploadStep2"]);
                    sc.Add("DialogOK", Resolver["DialogOK"]);
                    sc.Add("DialogCancel", Resolver["DialogCancel"]);
                    sc.Add("DialogHeight", Resolver["DialogHeight"]);
                    sc.Add("DialogWidth", Resolver["DialogWidth"]);
                    sc.Add("DialogAlign", Resolver["DialogAlign"]);
					break;
				case UploadMode.File:
                    sc.Add("DialogUploadBrowseUp", Resolver["DialogUploadBrowseUp"]);
                    sc.Add("DialogUploadClose", Resolver["DialogUploadClose"]);
                    sc.Add("DialogUploadDelete", Resolver["DialogUploadDelete"]);
                    sc.Add("DialogUploadDisabledMessage", Resolver["DialogUploadDisabledMessage"]);
                    sc.Add("DialogUploadErrorMessage", Resolver["DialogUploadErrorMessage"]);
                    sc.Add("DialogUploadCouldNotResolve", Resolver["DialogUploadCouldNotResolve"]);
                    sc.Add("DialogUploadFile", Resolver["DialogUploadFile"]);
                    sc.Add("DialogUploadFiles", Resolver["DialogUploadFiles"]);
                    sc.Add("DialogUploadFileTitle", Resolver["DialogUploadFileTitle"]);
                    sc.Add("DialogUploadFileTypeMessage", Resolver["DialogUploadFileTypeMessage"]);
                    sc.Add("DialogUploadMaxSizeMessage", Resolver["DialogUploadMaxSizeMessage"]);
                    sc.Add("DialogUploadPreview", Resolver["DialogUploadPreview"]);
                    sc.Add("DialogUploadSource", Resolver["DialogUploadSource"]);
                    sc.Add("DialogUploadStep1", Resolver["DialogUploadStep1"]);
                    sc.Add("DialogUploadStep2", Resolver["DialogUploadStep2"]);
                    sc.Add("DialogOK", Resolver["DialogOK"]);
                    sc.Add("DialogCancel", Resolver["DialogCancel"]);
					break;
				case UploadMode.Upload:
                    sc.Add("DialogUploadBrowseUp", Resolver["DialogUploadBrowseUp"]);
                    sc.Add("DialogUploadClose", Resolver["DialogUploadClose"]);
                    sc.Add("DialogUploadDelete", Resolver["DialogUploadDelete"]);
                    sc.Add("DialogUploadDisabledMessage", Resolver["DialogUploadDisabledMessage"]);
                    sc.Add("DialogUploadErrorMessage", Resolver["DialogUploadErrorMessage"]);
                    sc.Add("DialogUploadCouldNotResolve", Resolver["DialogUploadCouldNotResolve"]);
                    sc.Add("DialogUploadFile", Resolver["DialogUploadFile"]);
                    sc.Add("DialogUploadFiles", Resolver["DialogUploadFiles"]);
                    sc.Add("DialogUploadFileTitle", Resolver["DialogUploadFileTitle"]);
                    sc.Add("DialogUploadFileTypeMessage", Resolver["DialogUploadFileTypeMessage"]);
                    sc.Add("DialogUploadMaxSizeMessage", Resolver["DialogUploadMaxSizeMessage"]);
                    sc.Add("DialogUploadPreview", Resolver["DialogUploadPreview"]);
                    sc.Add("DialogUploadSource", Resolver["DialogUploadSource"]);
                    sc.Add("DialogUploadStep1", Resolver["DialogUploadStep1"]);
                    sc.Add("DialogUploadStep2", Resolver["DialogUploadStep2"]);
                    sc.Add("DialogOK", Resolver["DialogOK"]);
                    sc.Add("DialogCancel", Resolver["DialogCancel"]);
					break;
				// Flash also carries DialogYes and DialogNo for the loop and menu radio pairs in
				// RenderFlashRightOptionsCell.
				case UploadMode.Flash:
                    sc.Add("DialogUploadAlign", Resolver["DialogUploadAlign"]);
                    sc.Add("DialogUploadAltText", Resolver["DialogUploadAltText"]);
                    sc.Add("DialogUploadBorder", Resolver["DialogUploadBorder"]);
                    sc.Add("DialogUploadBrowseUp", Resolver["DialogUploadBrowseUp"]);
                    sc.Add("DialogUploadClose", Resolver["DialogUploadClose"]);
                    sc.Add("DialogUploadDelete", Resolver["DialogUploadDelete"]);
                    sc.Add("DialogUploadDisabledMessage", Resolver["DialogUploadDisabledMessage"]);
                    sc.Add("DialogUploadErrorMessage", Resolver["DialogUploadErrorMessage"]);
                    sc.Add("DialogUploadCouldNotResolve", Resolver["DialogUploadCouldNotResolve"]);
                    sc.Add("DialogUploadFile", Resolver["DialogUploadFile"]);
                    sc.Add("DialogUploadFiles", Resolver["DialogUploadFiles"]);
                    sc.Add("DialogUploadFileTitle", Resolver["DialogUploadFileTitle"]);
                    sc.Add("DialogUploadFileTypeMessage", Resolver["DialogUploadFileTypeMessage"]);
                    sc.Add("DialogUploadFlashAlign", Resolver["DialogUploadFlashAlign"]);
                    sc.Add("DialogUploadFlashLoop", Resolver["DialogUploadFlashLoop"]);
                    sc.Add("DialogUploadFlashMenu", Resolver["DialogUploadFlashMenu"]);
                    sc.Add("DialogUploadFlashQuality", Resolver["DialogUploadFlashQuality"]);
                    sc.Add("DialogUploadFlashTitle", Resolver["DialogUploadFlashTitle"]);
                    sc.Add("DialogUploadMaxSizeMessage", Resolver["DialogUploadMaxSizeMessage"]);
                    sc.Add("DialogUploadPreview", Resolver["DialogUploadPreview"]);
                    sc.Add("DialogUploadSource", Resolver["DialogUploadSource"]);
                    sc.Add("DialogUploadStep1", Resolver["DialogUploadStep1"]);
                    sc.Add("DialogUploadStep2", Resolver["DialogUploadStep2"]);
                    sc.Add("DialogOK", Resolver["DialogOK"]);
                    sc.Add("DialogCancel", Resolver["DialogCancel"]);
                    sc.Add("DialogBackgroundColor", Resolver["DialogBackgroundColor"]);
                    sc.Add("DialogHeight", Resolver["DialogHeight"]);
                    sc.Add("DialogWidth", Resolver["DialogWidth"]);
                    sc.Add("DialogAlign", Resolver["DialogAlign"]);
                    sc.Add("DialogYes", Resolver["DialogYes"]);
                    sc.Add("DialogNo", Resolver["DialogNo"]);
					break;
				// WindowsMedia carries DialogUploadMediaTitle, which RenderUpload uses as the
				// upload panel title in this mode.
				case UploadMode.WindowsMedia:
                    sc.Add("DialogUploadAlign", Resolver["DialogUploadAlign"]);
                    sc.Add("DialogUploadAltText", Resolver["DialogUploadAltText"]);
                    sc.Add("DialogUploadBorder", Resolver["DialogUploadBorder"]);
                    sc.Add("DialogUploadBrowseUp", Resolver["DialogUploadBrowseUp"]);
                    sc.Add("DialogUploadClose", Resolver["DialogUploadClose"]);
                    sc.Add("DialogUploadDelete", Resolver["DialogUploadDelete"]);
                    sc.Add("DialogUploadDisabledMessage", Resolver["DialogUploadDisabledMessage"]);
                    sc.Add("DialogUploadErrorMessage", Resolver["DialogUploadErrorMessage"]);
                    sc.Add("DialogUploadCouldNotResolve", Resolver["DialogUploadCouldNotResolve"]);
                    sc.Add("DialogUploadFile", Resolver["DialogUploadFile"]);
                    sc.Add("DialogUploadFiles", Resolver["DialogUploadFiles"]);
                    sc.Add("DialogUploadFileTitle", Resolver["DialogUploadFileTitle"]);
                    sc.Add("DialogUploadFileTypeMessage", Resolver["DialogUploadFileTypeMessage"]);
                    sc.Add("DialogUploadFlashAlign", Resolver["DialogUploadFlashAlign"]);
                    sc.Add("DialogUploadFlashLoop", Resolver["DialogUploadFlashLoop"]);
                    sc.Add("DialogUploadFlashMenu", Resolver["DialogUploadFlashMenu"]);
                    sc.Add("DialogUploadFlashQuality", Resolver["DialogUploadFlashQuality"]);
                    sc.Add("DialogUploadFlashTitle", Resolver["DialogUploadFlashTitle"]);
                    sc.Add("DialogUploadImageTitle", Resolver["DialogUploadImageTitle"]);
                    sc.Add("DialogUploadMediaTitle", Resolver["DialogUploadMediaTitle"]);
                    sc.Add("DialogUploadMaxSizeMessage", Resolver["DialogUploadMaxSizeMessage"]);
                    sc.Add("DialogUploadPreview", Resolver["DialogUploadPreview"]);
                    sc.Add("DialogUploadSource", Resolver["DialogUploadSource"]);
                    sc.Add("DialogUploadStep1", Resolver["DialogUploadStep1"]);
                    sc.Add("DialogUploadStep2", Resolver["DialogUploadStep2"]);
                    sc.Add("DialogOK", Resolver["DialogOK"]);
                    sc.Add("DialogCancel", Resolver["DialogCancel"]);
                    sc.Add("DialogBackgroundColor", Resolver["DialogBackgroundColor"]);
                    sc.Add("DialogHeight", Resolver["DialogHeight"]);
                    sc.Add("DialogWidth", Resolver["DialogWidth"]);
                    sc.Add("DialogAlign", Resolver["DialogAlign"]);
					break;
				default:
					break;
			}
			return sc;
		}

		/// <summary>
		/// Returns the display text for a key: builds the defaults on first use, then hands the
		/// key, the user Strings (null if never read or set) and the defaults to Shared.GetStr.
		/// Because the defaults are cached, a Mode change after the first lookup keeps the earlier
		/// mode's defaults for this instance.
		/// </summary>
		internal string GetStr(string key) 
		{
			if (_defStrings == null)
			{
				_defStrings = GetDefaultStrings();
			}
			return Shared.GetStr(key, _Strings, _defStrings);
		}
		#endregion //Internal Methods

		#region Render Methods

		/// <summary>
		/// Produces the whole dialog page inside one multipart POST form whose target is the window
		/// name set by RenderPageInitScript, so an upload or a navigation click reloads this same
		/// window. With no current request nothing further is written.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// Reset each pass so RenderPageStart writes the page start again on this render.
			_startWasRendered = false;
            
            // The following section fixes an issue where using the web garden feature of IIS6 causes 
            // the upload previews to fail when run under fixed IPs
            writer.AddAttribute(HtmlTextWriterAttribute.Name, "form1");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "form1");

            Page page = Page;
            HttpRequest request = page == null ? null : page.Request;
            if (request == null)
            {
                return;
            }

            // The form posts back to the URL that produced this page.
            string url = request.RawUrl;
            try
            {
                // On runtimes of major version 4 or later with cookieless sessions, the session id
                // segment is put into the action URL right after the application path. Example:
                // ApplicationPath "/app", RawUrl "/app/dlg.aspx" and id "abc" give
                // "/app/(S(abc))/dlg.aspx"; for a root application "/" trims to "" and the result
                // is "/(S(abc))/dlg.aspx".
                if (Environment.Version.Major >= 4)
                {
                    // Ignore exceptions from page.Session, the dialog must not fail because of it.
                    if (page.Session.IsCookieless)
                    {
                        string virtualDir = request.ApplicationPath.TrimEnd('/');
                        // insert specific session id
                        url = virtualDir + "/(S(" + page.Session.SessionID + "))" + 
                            url.Substring(virtualDir.Length);
                    }
                }
            }
            catch (Exception)
            {
                // Can't get at session? Use request URL
            }

            writer.AddAttribute("action", url);
            writer.AddAttribute("method", "POST");
			// Matches the window.name that RenderPageInitScript assigns, so the response replaces
			// this dialog's content.
			writer.AddAttribute("target", "PWModalWindow");
			// multipart/form-data is what lets the file input from RenderUpload arrive in
			// Request.Files.
			writer.AddAttribute("enctype", "multipart/form-data");
			writer.RenderBeginTag(HtmlTextWriterTag.Form);
			// The four browsing modes get the listing-and-preview layout; every other mode,
			// including None and Upload, gets the listing with a Close button.
			if (Mode == UploadMode.Image
							|| Mode == UploadMode.File
							|| Mode == UploadMode.Flash
                || Mode == UploadMode.WindowsMedia
							)
			{
				RenderStandardUpload(writer);
			}
			else
			{
				RenderUploadOnly(writer);
			}
		}

		/// <summary>
		/// Order matters: SavePostedFile runs before the listing so a newly saved file appears in
		/// it, RenderPageStart runs before any styled cell because it fills the style fields,
		/// ResolvePaths sets _ResolvedLocalPath before it is tested, and RenderUserMessage follows
		/// every step that may set a message.
		/// </summary>
		private void RenderStandardUpload(HtmlTextWriter writer)
		{
			RenderPageInitScript(writer);
			SavePostedFile(writer);
			RenderPageStart(writer);
			ResolvePaths(writer);
			// An empty resolved path means the requested directory is missing or outside the
			// initial directory; the listing is skipped and the alert explains instead.
			if (_ResolvedLocalPath != "")
			{
				RenderFileBrowserUI(writer);
				RenderFileUploadUI(writer);
				RenderTableBottom(writer);
				if (Mode == UploadMode.Image)
				{
					// Only Image mode pushes the new upload into the preview here.
					RenderLoadImageScript(writer);
				}
			}
			else
			{
				// Overwrites any upload or delete message already set in this pass.
				_UserMessage = GetStr("DialogUploadCouldNotResolve");
			}
			RenderUserMessage(writer);
			RenderPageEnd(writer);
			RenderPageLoadScript(writer);
		}

		/// <summary>
		/// Same sequence as RenderStandardUpload but with only the file listing, no preview or
		/// option cells, a Close button, and an unresolved path reported with
		/// DialogUploadErrorMessage instead of DialogUploadCouldNotResolve.
		/// </summary>
		private void RenderUploadOnly(HtmlTextWriter writer)
		{
			RenderPageInitScript(writer);
			SavePostedFile(writer);
			RenderPageStart(writer);
			ResolvePaths(writer);
			if (_ResolvedLocalPath != "")
			{
                RenderUploadFileBrowserUI(writer);
				RenderFileUploadUI(writer);
				RenderCloseButton(writer);
				RenderTableBottom(writer);
				// Image mode never reaches this path, so RenderLoadImageScript always writes the
				// call without an argument here.
				RenderLoadImageScript(writer);
			}
			else
			{
				_UserMessage = GetStr("DialogUploadErrorMessage");
			}
			RenderUserMessage(writer);
			RenderPageEnd(writer);
			RenderPageLoadScript(writer);
		}
		
		private void RenderUserMessage(HtmlTextWriter writer)
		{
			// Without an owning editor no alert is written and the message is dropped.
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			if (_UserMessage != null && _UserMessage.Length > 0)
			{
				// Replace backslashes, quotes, apostrophes, newlines, tabs, and carriage returns so the message is safe inside the script.
				WriteScript(writer, "alert('" + _UserMessage.Replace("\\", "/" ).Replace("\"", " " ).Replace("'", " ").Replace("\n", " " ).Replace("\t", " " ).Replace("\r", "") + "');");
			}
		}

		/// <summary>
		/// After a successful Image upload the new file's URL, built from RequestedPath and the
		/// saved name, is escaped with JavaScriptStringEncode and passed to iged_loadImg; in every
		/// other case iged_loadImg is called with no argument.
		/// </summary>
		private void RenderLoadImageScript(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			if (_UploadedFileName != null && _UploadedFileName.Length > 0 && Mode == UploadMode.Image)
			{
				// Example: RequestedPath "/site/img" and a saved name "pic(1).jpg" give
				// "/site/img/pic(1).jpg".
				string url = ConvertUrl(RequestedPath, _UploadedFileName);
				WriteScript(writer, "iged_loadImg('" + HttpUtility.JavaScriptStringEncode(url) + "');");
			}
			else
			{
				WriteScript(writer, "iged_loadImg();");
			}
		}

		/// <summary>
		/// Adds one right-aligned row whose button closes the dialog window; the row goes into the
		/// table RenderFileUploadUI left open.
		/// </summary>
		private void RenderCloseButton(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute("onclick", "window.close()");
			string btnText = GetStr("DialogUploadClose");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, btnText);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "80");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "9pt" );
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "23");

			// With Section508Compliant the button also gets a title built by Shared.GetTooltipFor
			// from its text.
			if (editor.Section508Compliant)
				writer.AddAttribute("title", Shared.GetTooltipFor(this, btnText, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Opens a table with one row for the upload panel, closes the cell and row, and leaves the
		/// table open so RenderCloseButton and RenderTableBottom can add rows; RenderTableBottom
		/// closes it. The cell stays empty when UploadEnabled is false.
		/// </summary>
		private void RenderFileUploadUI(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (UploadEnabled)
			{
				RenderUpload(writer);
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
        
        /// <summary>
        /// Lays out the standard dialog body: RenderTableTop opens an outer table with the Files
        /// and Preview headers, then rows follow for the listing beside the preview, the mode's two
        /// option cells and the OK and Cancel buttons; the last end tag closes that outer table.
        /// </summary>
        private void RenderFileBrowserUI(HtmlTextWriter writer)
        {
            RenderTableTop(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            RenderFileListingCell(writer, _ResolvedLocalPath, RequestedPath);
            RenderPreviewCell(writer);
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            // Each option pair fills the two cells under the listing and the preview; File mode
            // gets two blank cells so the row keeps its shape.
            if (Mode == UploadMode.Image)
            {
                RenderLeftOptionsCell(writer);
                RenderRightOptionsCell(writer);
            }
            else if (Mode == UploadMode.Flash)
            {
                RenderFlashLeftOptionsCell(writer);
                RenderFlashRightOptionsCell(writer);
            }
            else if (Mode == UploadMode.WindowsMedia)
            {
                // TQ2502
                RenderWindowsMediaLeftOptionsCell(writer);
                RenderWindowsMediaRightOptionsCell(writer);
            }
            else
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write("&nbsp;");
				writer.RenderEndTag();
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write("&nbsp;");
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			RenderButtons(writer);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

        /// <summary>
        /// Upload-only variant: a single Files header and one row with the listing, then the end
        /// tag closes the outer table RenderTableTopForUpload left open.
        /// </summary>
        private void RenderUploadFileBrowserUI(HtmlTextWriter writer)
        {
            RenderTableTopForUpload(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            RenderFileListingCell(writer, _ResolvedLocalPath, RequestedPath);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        /// <summary>
        /// Chooses the directory to show and acts on navigation posts. A non-empty posted
        /// iged_upload_dir_field wins over the view-state RequestedPath; an empty one keeps the
        /// stored value or falls back to GetInitDirectory. The value may end in a marker from
        /// RenderFileListingCell: #GO_UP# moves to the parent, #DELETE# deletes a file, anything
        /// else is used as is. Every branch maps the result through ResolveRequestedLocalPath.
        /// </summary>
        private void ResolvePaths(HtmlTextWriter writer)
		{
			string hiddenPath = this.Page.Request.Form["iged_upload_dir_field"];
			// With downward browsing off the stored path is discarded, so an empty post always
			// returns to the initial directory.
			if (!AllowDownwardBrowsing)
			{
				RequestedPath = "";
			}
			_ResolvedLocalPath = this.Page.Request.Form[ "iged_upload_localdir_field" ];
			if (hiddenPath == "" || hiddenPath == null)
			{
				if (RequestedPath == "")
				{
					RequestedPath = GetInitDirectory();
				}
			}
			else
			{
				RequestedPath = hiddenPath;
			}
			// Example: "/site/img/sub#GO_UP#" becomes "/site/img/sub", and cutting at the last '/'
			// leaves "/site/img". A backslash is looked for only when no '/' occurs; with neither,
			// the path is kept unchanged.
			if (RequestedPath.IndexOf("#GO_UP#") != -1)
			{
				RequestedPath = RequestedPath.Replace("#GO_UP#", "" );
				int index = RequestedPath.LastIndexOf("/");
				if (index == -1)
				{
					index = RequestedPath.LastIndexOf("\\");
				}
				if (index != -1)
				{
					RequestedPath = RequestedPath.Substring(0, index);
				}
				_ResolvedLocalPath = ResolveRequestedLocalPath(RequestedPath);
			}
			else if (RequestedPath.IndexOf("#DELETE") != -1)
			{
				// Example: "/site/img/a.gif#DELETE#" splits into "", "site", "img" and "a.gif";
				// RequestedPath becomes "/site/img/" and the file name "a.gif".
				RequestedPath = RequestedPath.Replace("#DELETE#", "");
				string[] PathParts = RequestedPath.Split( '/' );
				RequestedPath = "";
				string fileName = PathParts[ PathParts.Length - 1];
				for( int i = 0; i < PathParts.Length - 1; i++ )
				{
					RequestedPath += PathParts[ i ] + "/";
				}
				_ResolvedLocalPath = ResolveRequestedLocalPath(RequestedPath);
				// The file path is the resolved directory and the name joined by plain
				// concatenation, with no separator inserted.
				string filePath = _ResolvedLocalPath + fileName;
				// Deleting needs all of: AllowDelete set, a directory resolved inside the initial
				// directory, a name free of Path.GetInvalidFileNameChars, and an existing file. If
				// any of these fails the message says the file cannot be found, even when the
				// cause is that deleting is turned off.
				if (AllowDelete && _ResolvedLocalPath.Length > 0
					&& fileName.IndexOfAny(Path.GetInvalidFileNameChars()) == -1
					&& System.IO.File.Exists(filePath))
				{
					try
					{
						System.IO.File.Delete(filePath);
						_UserMessage = "File " + fileName + " deleted.";
					}
					catch (Exception e)
					{
						// An exception from the delete becomes the message instead of escaping
						// Render.
						_UserMessage = "Error deleting file. " + e.Message;
					}
				}
				else
				{
					_UserMessage = "Unable to delete file. File " + fileName + " cannot be found.";
				}
			}
			else
			{
				_ResolvedLocalPath = ResolveRequestedLocalPath(RequestedPath);
			}
		}
        
        /// <summary>
        /// On secure connections writes a non-breaking space into the preview frame's document. The
        /// try/catch absorbs the script error when no iged_preview frame exists, as in the
        /// upload-only layout or when the listing was skipped.
        /// </summary>
        private void RenderPageLoadScript(HtmlTextWriter writer)
        {
            WebHtmlEditor editor = OwnerEditor;
            if (editor == null) return;

			if (editor.IsSecureConnection)
			{
				WriteScript(writer, "try{var d=" +
					"iged_preview.document;" +
					"d.open();" +
					"d.write('&nbsp;');" +
					"d.close();" +
					"}catch(i){}");
			}
		}

		/// <summary>
		/// Names the window PWModalWindow so the form target set in Render posts back into it. For
		/// MSIE it also declares opener from window.dialogArguments, and the File-mode OK handler
		/// in RenderButtons calls through that variable.
		/// </summary>
		private void RenderPageInitScript(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			string script = "window.name='PWModalWindow';";
			if (editor.DetectedBrowserType == BrowserType.MSIE)
			{
				script += "var opener=window.dialogArguments;";
			}
			WriteScript(writer, script);
		}

		/// <summary>
		/// Wraps text in a script element inside HTML comment markers. The text is written without
		/// escaping, so callers encode any embedded values, as RenderUserMessage and
		/// RenderLoadImageScript do.
		/// </summary>
		internal void WriteScript(HtmlTextWriter writer, string text)
		{
			writer.Write("<script type='text/javascript'><!--\r\n");
			writer.Write(text);
			writer.Write( "\r\n//--></script>\n");
		}

		/// <summary>
		/// Acts only on a post from the upload panel: the Upload submit value must be non-empty and
		/// at least one file must be attached. The target directory comes from the hidden localdir
		/// field, or from the initial directory when that is empty, and must resolve inside the
		/// initial directory. The file must not exceed MaxFileSize and, when required, must match
		/// Filter; it is saved under a unique name and the outcome goes into _UserMessage.
		/// </summary>
		private void SavePostedFile(HtmlTextWriter writer)
		{
			if (this.Page.Request.Form[ "Upload" ] != null
				&& this.Page.Request.Form[ "Upload" ] != ""
				&& this.Page.Request.Files.Count > 0)
			{
				// Opens the page on upload posts; the later RenderPageStart call in the render
				// sequence then returns at once because of _startWasRendered.
				RenderPageStart(writer);
				if (!UploadEnabled)
				{
					_UserMessage = GetStr("DialogUploadDisabledMessage");
					return;
				}
				string tempLocal = this.Page.Request.Form[ "iged_upload_localdir_field" ];
				// Either source is passed through ResolveRequestedLocalPath, so a posted directory
				// outside the initial directory resolves to empty and the save is refused with the
				// no-directory message.
				if (tempLocal == "" || tempLocal == null)
				{
					tempLocal = ResolveRequestedLocalPath(GetInitDirectory());
				}
				else
				{
					tempLocal = ResolveRequestedLocalPath(tempLocal);
				}
				if (tempLocal != "" && tempLocal != null)
				{
					try
					{
						// The part name matches the file input that RenderUpload writes. If no
						// part of that name exists, the null file throws at the size check inside
						// the try and the catch turns it into the error message.
						HttpPostedFile file = this.Page.Request.Files[ "UploadedFile" ];
						// Strictly greater: a file of exactly MaxFileSize bytes is accepted.
						if (file.ContentLength > MaxFileSize)
						{
							_UserMessage = GetStr("DialogUploadMaxSizeMessage");
							return;
						}
						if (FileTypeMustMatchFilter && !CheckAcceptableExtension(file.FileName))
						{
							_UserMessage = GetStr("DialogUploadFileTypeMessage");
							return;
						}
						
						if (!tempLocal.EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							tempLocal += Path.DirectorySeparatorChar;
						}
						// FileInfo.Name keeps only the last segment of the client's file name, so
						// a name sent as "D:\photos\pic.jpg" is saved as "pic.jpg" in the target
						// directory.
						tempLocal += (new FileInfo(file.FileName)).Name;
                        // If the name is taken, GetUniqueFilepath adds or raises a (n) suffix, so
                        // SaveAs writes to a name that did not exist when checked.
                        tempLocal = GetUniqueFilepath(tempLocal);
						file.SaveAs(tempLocal);
						// Keeps the final name, with any suffix, for the preview script and the
						// success message.
						_UploadedFileName = (new FileInfo(tempLocal)).Name;
                        _UserMessage = "File " + _UploadedFileName + " successfully uploaded.";
					}
					catch (Exception e)
					{
						_UserMessage = "Upload Error. " + e.Message + " Please see the system administrator.";
					}
				}
				else
				{
					_UserMessage = "Upload Error. Cannot save posted file. No directory was requested. Please see system administrator.";
				}
			}
		}

        /// <summary>
        /// Makes sure the supplied filepath is unique by adding a suffix if the file already exists. 
        /// This will be repeated if necessary until nonconflicting file name is found
        /// </summary>
        private string GetUniqueFilepath(string filepath)
        {
            if (File.Exists(filepath))
            {
				string[] pathParts = filepath.Split(new Char[]{'.'});
                int nameIndex = 1;
                // for jpegs and the like - test2.jpeg - the second to last element is the file name
                if (pathParts.Length > 1)
                {
                    nameIndex = 2;
                }

                // Uses the first '(' and the first ')' in the stem.
                int beginNumIndex = pathParts[pathParts.Length - nameIndex].IndexOf("(");
                int endNumIndex = pathParts[pathParts.Length - nameIndex].IndexOf(")");

                if (beginNumIndex != -1 && endNumIndex != -1)
                {
                    if (beginNumIndex < endNumIndex)
                    {
                        try
                        {
                            // if the number in the file has been upped too high by the user, this mechanism will fail
                            string attachedNumPrefix = pathParts[pathParts.Length - nameIndex].Substring(beginNumIndex + 1, endNumIndex - beginNumIndex - 1);

                            // A non-numeric or out-of-range value throws here and the catch
                            // appends a fresh (1); for a stem "a(b)" the result is "a(b)(1)".
                            int attachedNumber = Convert.ToInt32(attachedNumPrefix, 10);
                            // search for and then replace the number suffix with the re-dup'd number
                            pathParts[pathParts.Length - nameIndex] = pathParts[pathParts.Length - nameIndex].Replace("(" + attachedNumPrefix + ")", "(" + ++attachedNumber + ")");

                        }
                        catch (Exception)
                        {
                            // assume number was out of range or something and tack on another "(1)" suffix
                            pathParts[pathParts.Length - nameIndex] += "(1)";
                        }

                        // Rejoins the pieces with dots and recurses; the recursion stops at the
                        // first path that does not exist.
                        filepath = string.Join(".", pathParts);

                        // recursively check for uniqueness
                        return GetUniqueFilepath(filepath);
                    }
                }
                // didn't find a uniqueness qualifier string - so lets add one and then check again
                pathParts[pathParts.Length - nameIndex] = pathParts[pathParts.Length - nameIndex] + "(1)";
                filepath = string.Join(".", pathParts);
                return GetUniqueFilepath(filepath);
            }
            // file really was unique - return it
            return filepath;
        }

		/// <summary>
		/// Returns true when an entry in Filter is exactly "*.*", or when the file's extension
		/// equals, ignoring case, a dot plus the text after the last dot of an entry. Example:
		/// Filter "*.gif,*.jpg" and "Photo.JPG" give ".jpg" on both sides. A name without an
		/// extension matches only "*.*".
		/// </summary>
		private bool CheckAcceptableExtension(string filename)
		{
			// Entries are not trimmed here: a leading space does not matter because only the text
			// after the last dot is compared, but a trailing space prevents a match.
			string[] extensionArray = Filter.Split( ',' );
			FileInfo info = new FileInfo(filename);

			foreach (string extStr in extensionArray)
			{
				if (extStr == "*.*")
				{
					return true;
				}
				string[] extParts = extStr.Split('.');
				if (extParts.Length == 0)
				{
					continue;
				}
				if ("." + extParts[extParts.Length - 1].ToLower(CultureInfo.InvariantCulture) == info.Extension.ToLower(CultureInfo.InvariantCulture))
				{
					return true;
				}
			}
			return false;
		}
	

		/// <summary>
		/// Returns the bare names of files in the directory that match any Filter entry, each name
		/// once, sorted with ArrayList's default comparer. Entries are trimmed and turned into
		/// search patterns: ".gif" and "gif" both become "*.gif", while "*.gif" and "*.*" pass
		/// unchanged.
		/// </summary>
		private string[] GetFileArray(string directory, string filter)
		{
			string[] extensionArray = filter.Split(',');
			ArrayList fileList = new ArrayList();
			foreach (string extCriteria in extensionArray)
			{
				string ext = extCriteria.Trim();
				if (ext.StartsWith("."))
				{
					ext = "*" + ext;
				}
				if (ext.IndexOf(".") == -1)
				{
					ext = "*." + ext;
				}
				string[] fileArray = System.IO.Directory.GetFiles(directory, ext);
				foreach (string file in fileArray)
				{
					string filename = (new FileInfo(file)).Name;
					// A linear scan drops names already found under an earlier pattern, so a file
					// matching both "*.gif" and "*.*" is listed once.
					bool bExists = false;
					foreach (string s in fileList)
					{
						if (s == filename)
						{
							bExists = true;
							break;
						}
					}
					if (!bExists)
					{
						fileList.Add(filename);
					}
				}
			}
			fileList.Sort();
			// Copies the sorted names into a typed array for the caller.
			string[] fileArray2 = new string[fileList.Count];
			for (int i = 0; i < fileList.Count; i++)
			{
				fileArray2[i] = (string)fileList[i];
			}
			return fileArray2;
		}


		/// <summary>
		/// Maps the path to an existing directory and returns it only when it is the initial
		/// directory or lies beneath it. If either side cannot be mapped, or the check fails or
		/// throws, the result is an empty string.
		/// </summary>
		private string ResolveRequestedLocalPath( string path )
		{
			string local = MapLocalDirectory(path);
			if (local.Length == 0)
				return string.Empty;
			string basePath = MapLocalDirectory(GetInitDirectory());
			if (basePath.Length == 0)
				return string.Empty;
			try
			{
				string full = Path.GetFullPath(local).TrimEnd('\\', '/');
				string root = Path.GetFullPath(basePath).TrimEnd('\\', '/');
				if (string.Equals(full, root, StringComparison.OrdinalIgnoreCase)
					|| full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
					return local;
			}
			catch
			{
			}
			// Reached when the path is outside the root or GetFullPath threw, for example on an
			// invalid path.
			return string.Empty;
		}

		/// <summary>
		/// A path that already names an existing directory is returned as is; a relative one is
		/// checked against the process's current directory by Directory.Exists. Otherwise
		/// Server.MapPath is tried, which handles "~/..." and virtual paths. A path existing under
		/// neither reading, or one MapPath rejects with an exception, gives an empty string.
		/// </summary>
		private string MapLocalDirectory( string path )
		{
			if (Directory.Exists(path))
				return path;
			try
			{
				path = this.Context.Server.MapPath(path);
				if (Directory.Exists(path))
					return path;
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Renders the upload panel: a titlebar whose text depends on Mode, then the Step1 text
		/// with a file input named UploadedFile and the Step2 text with a submit button named
		/// Upload. SavePostedFile looks for exactly these two names in Request.Files and
		/// Request.Form, so renaming either stops uploads from being recognized.
		/// </summary>
		private void RenderUpload(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.Bordercolor, "#909090");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyTitlebarStyle(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.B);
			// File, Upload and any mode not listed share the DialogUploadFileTitle text.
			if (Mode == UploadMode.Image)
			{
				writer.Write(GetStr("DialogUploadImageTitle"));
			}
			else if (Mode == UploadMode.Flash)
			{
				writer.Write(GetStr("DialogUploadFlashTitle"));
			}
			else if (Mode == UploadMode.WindowsMedia)
			{
				writer.Write(GetStr("DialogUploadMediaTitle"));
			}
			else
			{
				writer.Write(GetStr("DialogUploadFileTitle"));
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write(GetStr("DialogUploadStep1"));
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "23");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "9pt" );
			writer.AddAttribute( HtmlTextWriterAttribute.Name, "UploadedFile" );
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "file" );
			if (editor.Section508Compliant)
			{
				// The chooser's tooltip comes straight from Resolver with an English fallback when
				// the resource is missing or empty.
				string tooltip = Resolver["DialogUpload_ChooseFile"];
				if (tooltip == null || tooltip.Length == 0)
				{
					tooltip = "Choose file";
				}
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltip, 0));
			}
			writer.RenderBeginTag( HtmlTextWriterTag.Input );
			writer.RenderEndTag();
			writer.Write(GetStr("DialogUploadStep2"));
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "9pt" );
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "23");
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "submit" );
			writer.AddAttribute( HtmlTextWriterAttribute.Name, "Upload" ); 
			string uploadBtnText = GetStr("DialogUploadFile");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, uploadBtnText); 
			if (editor.Section508Compliant)
				writer.AddAttribute("title", Shared.GetTooltipFor(this, uploadBtnText, 1));
			writer.RenderBeginTag( HtmlTextWriterTag.Input );
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the OK and Cancel cell spanning both columns. OK calls the client insert
		/// function for Image, Flash or WindowsMedia; in other modes it clears the opener editor
		/// and replaces its content with the preview frame's body HTML, through iged_insText on
		/// MSIE and by assigning innerHTML elsewhere, then closes the window. Cancel only closes
		/// the window.
		/// </summary>
		private void RenderButtons(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (Mode == UploadMode.Image)
			{
				writer.AddAttribute("onclick", "iged_insImg()");
			}
			else if (Mode == UploadMode.Flash)
			{
				writer.AddAttribute("onclick", "iged_insFlash()");
			}
			else if (Mode == UploadMode.WindowsMedia)
			{
				writer.AddAttribute("onclick", "iged_insMedia()");
			}
			else
			{
				if (editor.DetectedBrowserType == BrowserType.MSIE)
				{
					// opener here is the variable RenderPageInitScript declares from
					// dialogArguments on MSIE.
					writer.AddAttribute("onclick", "opener.iged_clearText();opener.iged_insText(iged_preview.document.body.innerHTML,false,false);window.close()");
				}
				else
				{
					writer.AddAttribute("onclick", "opener.iged_clearText();opener.iged_all._cur._body().innerHTML=" +
						"iged_el('iged_preview').contentDocument.body.innerHTML;window.close()");
				}
			}
			string btnText = GetStr("DialogOK");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, btnText);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "80");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "9pt" );
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "23");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			if (editor.Section508Compliant)
				writer.AddAttribute("title", Shared.GetTooltipFor(this, btnText, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.Write("&nbsp;&nbsp;");
			writer.AddAttribute("onclick", "window.close()");
			btnText = GetStr("DialogCancel");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, btnText);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "80");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "9pt" );
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "23");
			if (editor.Section508Compliant)
				writer.AddAttribute("title", Shared.GetTooltipFor(this, btnText, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Image options cell: a nested table with rows for the source URL, alt text and border
		/// width. The text boxes refresh the preview through iged_updateImg on blur and the border
		/// select on change; label elements are written only when the editor is
		/// Section508Compliant.
		/// </summary>
		private void RenderRightOptionsCell(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			bool accessible = editor.Section508Compliant;

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "imageUrl");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			string tooltipText = GetStr("DialogUploadSource");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_updateImg()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "imageUrl");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "imageUrl");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "40");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "imageUrl");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogUploadAltText");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}
			
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_updateImg()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "imageAltText");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "imageAltText");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "40");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "imageBorder");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogUploadBorder");
			string tooltip = tooltipText;
			writer.Write(tooltip);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}
			
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onchange", "iged_updateImg()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "imageBorder");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "imageBorder");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}

			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			
			// Eleven border choices; each option's text is the matching resource by position,
			// falling back to the raw value such as "none" or "3".
			string[] values = { "none", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
			string[] tooltips = { Resolver["DialogUpload_BorderNone"],
									Resolver["DialogUpload_Border1"],
									Resolver["DialogUpload_Border2"],
									Resolver["DialogUpload_Border3"],
									Resolver["DialogUpload_Border4"],
									Resolver["DialogUpload_Border5"],
									Resolver["DialogUpload_Border6"],
									Resolver["DialogUpload_Border7"],
									Resolver["DialogUpload_Border8"],
									Resolver["DialogUpload_Border9"],
									Resolver["DialogUpload_Border10"] };

			for (int i = 0; i < values.Length; i++)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, values[i]);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				string tt = tooltips[i];
				if (tt == null || tt.Length == 0)
				{
					tt = values[i];
				}
				writer.Write(tt);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Flash options cell: source URL, loop and menu yes/no radio pairs that start on no, and a
		/// background color box. The source box and the radios call iged_loadFlash so the preview
		/// reloads with the new settings.
		/// </summary>
		private void RenderFlashRightOptionsCell(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			bool accessible = editor.Section508Compliant;

			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "flashSource");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			string tooltipText = GetStr("DialogUploadSource");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "flashSource");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "flashSource");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "30");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			string tooltip = GetStr("DialogUploadFlashLoop");
			writer.Write(tooltip);
			writer.RenderEndTag();
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "radLoop");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogYes");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.AddAttribute("onclick", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "radLoop");
			// Both radios of a pair share the name radLoop, so checking one unchecks the other.
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "radLoop" );
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "yes");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
			if (accessible)
			{
				// The accessible title joins the row label and the choice text, such as the loop
				// label followed by the yes text.
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltip + " " + tooltipText, 4));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.Write("&nbsp;&nbsp;&nbsp;");

			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "radLoop");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogNo");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.AddAttribute("onclick", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "radLoop");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "radLoop" );
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "no");
			writer.AddAttribute(HtmlTextWriterAttribute.Checked, "true");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltip + " " + tooltipText, 4));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			tooltip = GetStr("DialogUploadFlashMenu");
			writer.Write(tooltip);
			writer.RenderEndTag();
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "radMenu");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogYes");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.AddAttribute("onclick", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "radMenu");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "radMenu" );
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "yes");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltip + " " + tooltipText, 4));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.Write("&nbsp;&nbsp;&nbsp;");

			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "radMenu");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogNo");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.AddAttribute("onclick", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "radMenu");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "radMenu" );
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "no");
			writer.AddAttribute(HtmlTextWriterAttribute.Checked, "true");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltip + " " + tooltipText, 4));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "backgroundColor");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogBackgroundColor");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The color box has an id but no type or name, so it is an HTML text input that is not
			// posted with the form and is read by id.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "backgroundColor");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100px");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		// TQ2502
		private void RenderWindowsMediaLeftOptionsCell(HtmlTextWriter writer)
		{
			// Windows Media left options: height and width boxes that reload the preview through
			// iged_loadMedia on blur, and an Auto Start checkbox.
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			bool accessible = editor.Section508Compliant;

			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "mediaHeight");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			string tooltipText = GetStr("DialogHeight");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_loadMedia()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "mediaHeight");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "mediaHeight");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "8");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "mediaWidth");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogWidth");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_loadMedia()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "mediaWidth");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "mediaWidth");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "8");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "mediaStart");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			// The Auto Start label comes from Resolver with an English fallback rather than
			// through GetStr, so the Strings collection cannot change it.
			tooltipText = Resolver["DialogUploadMedia_AutoStart"];
			if (tooltipText == null || tooltipText.Length == 0)
			{
				tooltipText = "Auto Start:";
			}
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The checkbox carries only an id, so it is read by client script rather than posted.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "mediaStart");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 2));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
		// End TQ2502

		// TQ2502
		private void RenderWindowsMediaRightOptionsCell(HtmlTextWriter writer)
		{
			// Windows Media right options: source URL and an alignment select filled by
			// WriteAlignOptions; both reload the preview through iged_loadMedia.
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			bool accessible = editor.Section508Compliant;

			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "mediaSource");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			string tooltipText = GetStr("DialogUploadSource");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_loadMedia()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "mediaSource");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "mediaSource");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "30");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "mediaAlign");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogAlign");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onchange", "iged_loadMedia()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "mediaAlign");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "mediaAlign");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			WriteAlignOptions(writer);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
		// End TQ2502
		
		private void RenderFlashLeftOptionsCell(HtmlTextWriter writer)
		{
			// Flash left options: height, width, the HTML alignment select shared through
			// WriteAlignOptions, and the Flash alignment and quality selects, all wired to
			// iged_loadFlash.
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			bool accessible = editor.Section508Compliant;

			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "flashHeight");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			string tooltipText = GetStr("DialogHeight");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "flashHeight");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "flashHeight");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "8");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "flashWidth");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogWidth");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "flashWidth");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "flashWidth");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "8");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "htmlAlign");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogAlign");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onchange", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "htmlAlign");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "htmlAlign");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			WriteAlignOptions(writer);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "flashAlign");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogUploadFlashAlign");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onchange", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "flashAlign");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "flashAlign");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			// Ten alignment codes paired by position with the English texts in def and the
			// resource texts in tooltips; the option value is always the code, and the visible
			// text is the resource when present, otherwise the def entry.
			string[] values = { "none", "LT", "LC", "LB", "CT", "CC", "CB", "RT", "RC", "RB" };
			string[] def = { "None", "Left Top", "Left Center", "Left Bottom", "Center Top", "Center Center", "Center Bottom", "Right Top", "Right Center", "Right Bottom" };
			string[] tooltips = { Resolver["DialogUpload_AlignFlashNone"],
									Resolver["DialogUpload_AlignFlashLeftTop"],
									Resolver["DialogUpload_AlignFlashLeftCenter"],
									Resolver["DialogUpload_AlignFlashLeftBottom"],
									Resolver["DialogUpload_AlignFlashCenterTop"],
									Resolver["DialogUpload_AlignFlashCenterCenter"],
									Resolver["DialogUpload_AlignFlashCenterBottom"],
									Resolver["DialogUpload_AlignFlashRightTop"],
									Resolver["DialogUpload_AlignFlashRightCenter"],
									Resolver["DialogUpload_AlignFlashRightBottom"] };

			for (int i = 0; i < values.Length; i++)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, values[i]);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				tooltipText = tooltips[i];
				if (tooltipText == null || tooltipText.Length == 0)
				{
					tooltipText = def[i];
				}
				writer.Write(tooltipText);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "flashQuality");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogUploadFlashQuality");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onchange", "iged_loadFlash()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "flashQuality");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "flashQuality");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			// Quality options fall back to their own value as text when a resource is missing or
			// empty.
			string[] values2 = { "high", "medium", "low" };
			string[] tooltips2 = { Resolver["DialogUpload_FlashQualityHigh"],
									Resolver["DialogUpload_FlashQualityMedium"],
									Resolver["DialogUpload_FlashQualityLow"] };
			for (int i = 0; i < values2.Length; i++)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, values2[i]);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				tooltipText = tooltips2[i];
				if (tooltipText == null || tooltipText.Length == 0)
				{
					tooltipText = values2[i];
				}
				writer.Write(tooltipText);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Image left options: height, width, a proportional-size checkbox and alignment. The
		/// checkbox calls iged_updateImg(2) while the other fields call iged_updateImg() without an
		/// argument.
		/// </summary>
		private void RenderLeftOptionsCell(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			bool accessible = editor.Section508Compliant;

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "imageHeight");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			string tooltipText = GetStr("DialogHeight");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_updateImg()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "imageHeight");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "imageHeight");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "8");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "imageWidth");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogWidth");
			writer.Write(tooltipText);
			
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onblur", "iged_updateImg()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "imageWidth");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "imageWidth");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "8");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 0));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "proportion");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			// The proportional label comes from Resolver with an English fallback, so the Strings
			// collection cannot change it.
			tooltipText = Resolver["DialogUploadProportional"];
			if (tooltipText == null || tooltipText.Length == 0)
			{
				tooltipText = "Proportional size:";
			}
			writer.Write(tooltipText);
			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute("onclick", "iged_updateImg(2)");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "proportion");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "proportion");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 2));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyDefaultTextStyle(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (accessible)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, "imageAlign");
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
			}

			tooltipText = GetStr("DialogAlign");
			writer.Write(tooltipText);

			if (accessible)
			{
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "8pt" );
			writer.AddAttribute("onchange", "iged_updateImg()");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "imageAlign");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "imageAlign");
			if (accessible)
			{
				writer.AddAttribute("title", Shared.GetTooltipFor(this, tooltipText, 3));
			}
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			WriteAlignOptions(writer);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the preview pane: a fixed-height scrolling div holding a full-size iframe with
		/// id iged_preview, which the client functions and the File-mode OK handler in
		/// RenderButtons read. The frame gets editor.GetSslStub() as src on secure connections and
		/// in File mode; otherwise it has no src.
		/// </summary>
		private void RenderPreviewCell(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "60%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			ApplyDefaultTextStyle(writer);
			writer.AddStyleAttribute("border", "black 1px solid");
			writer.AddStyleAttribute("overflow", "auto");
			writer.AddStyleAttribute("height", "120px");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Height, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddStyleAttribute("border-collapse", "collapse");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "center");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Height, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (editor.IsSecureConnection || Mode == UploadMode.File)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, editor.GetSslStub());
			}
			writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#FFFFFF");
			writer.AddAttribute(HtmlTextWriterAttribute.Height, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute("frameborder", "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_preview");
			if (editor.Section508Compliant)
				writer.AddAttribute(HtmlTextWriterAttribute.Title, "Preview frame");

			writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Renders the listing for LocalPath and gives each row an id built from UrlPath, which the
		/// click handlers receive as this.id. Up, directory and delete rows send their id to
		/// iged_postUpload, and ResolvePaths parses the path when it returns; file rows pass their
		/// URL to the Mode's load function.
		/// </summary>
		private void RenderFileListingCell(HtmlTextWriter writer, string LocalPath, string UrlPath)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;


			// A leading ~ goes through ClientScript.ResolveUrl before any id is built, so later
			// posts carry the resolved form.
			if (UrlPath.Length > 0 && UrlPath[0] == '~') {
				UrlPath = ClientScript.ResolveUrl(UrlPath, this);
			}

			writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, "#FFFFFF");
			writer.AddAttribute(HtmlTextWriterAttribute.Valign, "top");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "40%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			ApplyDefaultTextStyle(writer);

            if (Mode == UploadMode.Upload)
            {
                // Upload mode sizes the listing from the control's Width minus 10 pixels: a Width
                // of 400 gives "390px". The unit type of Width is not considered.
                writer.AddStyleAttribute("width", (Width.Value - 10) + "px");
            }
            else
            {
                writer.AddStyleAttribute("width", "100%");
            }
			writer.AddStyleAttribute("border", "black 1px solid");
			writer.AddStyleAttribute("overflow", "auto");
			writer.AddStyleAttribute("height", "120px");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Rules, "all");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddStyleAttribute("cursor", "pointer");
			writer.AddStyleAttribute("border-collapse", "collapse");
			writer.AddStyleAttribute("table-layout", "fixed");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			if (AllowDownwardBrowsing)
			{
                DirectoryInfo di = (new DirectoryInfo(LocalPath)).Parent;
                string resolvedUrlPath = ResolveRequestedLocalPath(UrlPath).Replace("/", "").Replace("\\", "").ToLower(CultureInfo.InvariantCulture);
                string resolvedInitDirPath = ResolveRequestedLocalPath(this.GetInitDirectory()).Replace("/", "").Replace("\\", "").ToLower(CultureInfo.InvariantCulture);

                if (di != null && resolvedUrlPath != resolvedInitDirPath)
				{
					writer.AddAttribute("onclick", "iged_postUpload(this.id)");
					// The #GO_UP# suffix is the marker ResolvePaths strips before moving to the
					// parent directory.
					writer.AddAttribute(HtmlTextWriterAttribute.Id, UrlPath + "#GO_UP#");
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
					writer.AddAttribute(HtmlTextWriterAttribute.Width, "16");
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.AddAttribute(HtmlTextWriterAttribute.Src, editor.ImageUrl(ChangeDirectoryUpImageName, null, ImgState.normal, string.Empty) ); 
					if (editor.Section508Compliant)
					{
						string altText = Resolver["DialogUpload_ChangeDirectoryUp"];
						if (altText == null || altText.Length == 0)
						{
							altText = "Change directory up";
						}
						writer.AddAttribute(HtmlTextWriterAttribute.Alt, altText); 
					}
					writer.RenderBeginTag(HtmlTextWriterTag.Img);
					writer.RenderEndTag();
					writer.RenderEndTag();
					ApplyDefaultTextStyle(writer);
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.RenderBeginTag(HtmlTextWriterTag.Nobr);
					writer.Write(GetStr("DialogUploadBrowseUp"));
					writer.RenderEndTag();
					writer.RenderEndTag();
					writer.RenderEndTag();
				}
				// Subdirectories are listed only with downward browsing, in the order
				// Directory.GetDirectories returns, while files come sorted from GetFileArray.
				// Each row id is UrlPath plus "/" and the folder name, which ResolvePaths takes as
				// the new RequestedPath.
				string[] directoryArray = System.IO.Directory.GetDirectories(LocalPath);
				foreach (string directory in directoryArray)
				{
					writer.AddAttribute("onclick", "iged_postUpload(this.id)");
					writer.AddAttribute(HtmlTextWriterAttribute.Id, UrlPath + "/" + (new DirectoryInfo(directory)).Name);
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
					writer.AddAttribute(HtmlTextWriterAttribute.Width, "16");
					writer.RenderBeginTag(HtmlTextWriterTag.Td); 
					writer.AddAttribute(HtmlTextWriterAttribute.Src, editor.ImageUrl(DirectoryImageName, null, ImgState.normal, string.Empty) );
					if (editor.Section508Compliant)
					{
						string altText = Resolver["DialogUpload_Directory"];
						if (altText == null || altText.Length == 0)
						{
							altText = "Directory";
						}
						writer.AddAttribute(HtmlTextWriterAttribute.Alt, altText); 
					}
					writer.RenderBeginTag(HtmlTextWriterTag.Img);
					writer.RenderEndTag();
					writer.RenderEndTag();
					ApplyDefaultTextStyle(writer);
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.RenderBeginTag(HtmlTextWriterTag.Nobr);
					string dirName = (new DirectoryInfo(directory)).Name;
					writer.Write( dirName );
					writer.RenderEndTag();
					writer.RenderEndTag();
					writer.RenderEndTag();
				}
			}
			string[] fileArray = GetFileArray(LocalPath, Filter);
			foreach (string file in fileArray)
			{
				// Example: UrlPath "/site/img" and file "a.gif" give the row id "/site/img/a.gif".
				string urlFilePath = ConvertUrl(UrlPath, file);
                writer.AddAttribute(HtmlTextWriterAttribute.Id, urlFilePath);
				// Upload mode adds no click handler to file rows.
				if (Mode == UploadMode.Image)
				{
					writer.AddAttribute("onclick", "iged_loadImg(this.id)");
				}
				else if (Mode == UploadMode.File)
				{
					writer.AddAttribute("onclick", "iged_loadFile(this.id)");
				}
				else if (Mode == UploadMode.Flash)
				{
					writer.AddAttribute("onclick", "iged_loadFlash(this.id)");
				}
				else if (Mode == UploadMode.WindowsMedia )
				{
					writer.AddAttribute("onclick", "iged_loadMedia(this.id)");
				}
				writer.RenderBeginTag( HtmlTextWriterTag.Tr);
				writer.AddAttribute( HtmlTextWriterAttribute.Width, "16");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.AddAttribute( HtmlTextWriterAttribute.Src, editor.ImageUrl(FileImageName, null, ImgState.normal, string.Empty) );
				if (editor.Section508Compliant)
				{
					string altText = Resolver["DialogUpload_File"];
					if (altText == null || altText.Length == 0)
					{
						altText = "File";
					}
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, altText); 
				}
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
				writer.RenderEndTag();
				ApplyDefaultTextStyle(writer);
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
				writer.RenderBeginTag(HtmlTextWriterTag.Nobr);
				writer.Write( file );
				writer.RenderEndTag();
				writer.RenderEndTag();
				if (AllowDelete)
				{
					ApplyDefaultTextStyle(writer);
					writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "#0000FF");
					writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, "underline");
					writer.AddStyleAttribute("cursor", "pointer");
					writer.AddAttribute("onclick", "iged_postUpload(this.id)");
					// The id ends in #DELETE#, which ResolvePaths recognizes; the server checks
					// AllowDelete again before deleting.
					writer.AddAttribute(HtmlTextWriterAttribute.Id, UrlPath + "/" + file + "#DELETE#");
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.RenderBeginTag(HtmlTextWriterTag.Nobr);
					writer.Write(GetStr("DialogUploadDelete"));
					writer.RenderEndTag();
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Joins a directory path and a file name with forward slashes. Example: "~\img" and
		/// "a.gif" give "~/img/a.gif", and "~/img/" does not get a second slash.
		/// </summary>
		private string ConvertUrl(string strRequestedPath, string s)
		{
			string remoteDir = strRequestedPath.Replace("\\", "/");
			if (!remoteDir.EndsWith("/"))
			{
				remoteDir += "/";
			}
			remoteDir += s;
			return remoteDir;
		}

		/// <summary>
		/// Writes html and head, with the title from GetCaptionStr and the upload script element,
		/// then opens body and leaves body and html open for RenderPageEnd. It also resolves every
		/// text and titlebar style value into fields for the two style helpers. It returns at once
		/// if it already ran in this pass or if there is no owning editor, leaving the style fields
		/// unchanged.
		/// </summary>
		private void RenderPageStart(HtmlTextWriter writer)
		{
			if (_startWasRendered)
				return;

			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			_startWasRendered = true;
			writer.RenderBeginTag(HtmlTextWriterTag.Html);
			writer.RenderBeginTag(HtmlTextWriterTag.Head);
			writer.RenderBeginTag(HtmlTextWriterTag.Title);
			writer.Write(GetCaptionStr());
			writer.RenderEndTag();
			string jsScriptDir = ClientScript.GetJavaScriptDirectoryFromConfig();

            // With no script directory from configuration and none on the editor, the script is
            // served as an embedded web resource; otherwise its file name is resolved against the
            // editor's JavaScriptDirectory.
            if (string.IsNullOrEmpty(jsScriptDir) && string.IsNullOrEmpty(OwnerEditor.JavaScriptDirectory))
            {
                if (this.Page != null)
                    jsScriptDir = this.Page.ClientScript.GetWebResourceUrl(editor.GetType(), "Infragistics.WebUI.WebHtmlEditor.Common.Scripts.ig_htmleditor_upload.js");
            }
            else
            {
                // resolve the JavaScript file name
                jsScriptDir = ClientScript.ResolveJavaScriptFileName(String.Format(
                    CultureInfo.InvariantCulture, "{0}{1}", editor.JavaScriptDirectory, "ig_htmleditor_upload.js"), editor);
            }
			writer.Write("<script type=\"text/javascript\" src=\"{0}\"></script>", jsScriptDir);
			writer.RenderEndTag();

			DialogStyle dialogStyle = editor.DialogStyle;
			// The control's own class follows the dialog style's class: "dlg" and "mine" give "dlg
			// mine"; either one alone is used as is.
			string className = CssClass;
			if (className.Length == 0)
			{
				className = dialogStyle.CssClass;
			}
			else if (dialogStyle.CssClass.Length > 0)
			{
				className = string.Format(CultureInfo.InvariantCulture, "{0} {1}", dialogStyle.CssClass, className);
			}
			if (className.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, className);
			}
			// The fixed text color, font and size fallbacks apply only when no CSS class is in
			// effect, so inline fallbacks do not override a stylesheet; the titlebar fallbacks
			// below apply in every case.
			bool defaultStyle = className.Length == 0;
			// Each value prefers the control's own setting, then the editor's DialogStyle, then
			// the fallback.
			Color c = BackColor;
			if (c.IsEmpty)
			{
				c = dialogStyle.BackColor;
			}
			if (!c.IsEmpty)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, ColorTranslator.ToHtml(c));
			}
			else if (defaultStyle)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, "#ECE9D8");
			}

			c = ForeColor;
			if (c.IsEmpty)
			{
				c = dialogStyle.ForeColor;
			}
			fontColor = string.Empty;
			if (!c.IsEmpty)
			{
				fontColor = ColorTranslator.ToHtml(c);
			}
			else if (defaultStyle)
			{
				fontColor = "black";
			}
			fontName = Font.Name;
			if (fontName.Length == 0)
			{
				fontName = dialogStyle.Font.Name;
				if (fontName.Length == 0 & defaultStyle)
				{
					fontName = "sans-serif";
				}
			}
			fontSize = string.Empty;
			FontUnit fSize = Font.Size;
			if (fSize.IsEmpty)
			{
				fSize = dialogStyle.Font.Size;
			}
			if (!fSize.IsEmpty)
			{
				fontSize = fSize.ToString(CultureInfo.InvariantCulture);
			}
			else if (defaultStyle)
			{
				fontSize = "8pt";
			}
			// The flags are ORed, so bold, italic or a decoration set on either the control or the
			// dialog style turns it on. Example: underline plus strikeout give "underline
			// line-through"; overline alone gives " overline" with a leading space.
			fontBold = Font.Bold || dialogStyle.Font.Bold;
			fontItalic = Font.Italic || dialogStyle.Font.Italic;
			fontDecoration = string.Empty;
			if (Font.Underline || dialogStyle.Font.Underline)
			{
				fontDecoration = "underline" ;
			}
			if (Font.Overline || dialogStyle.Font.Overline)
			{
				fontDecoration += " overline";
			}
			if (Font.Strikeout || dialogStyle.Font.Strikeout)
			{
				fontDecoration += " line-through" ;
			}
			c = TitlebarBackColor;
			if (c.IsEmpty)
			{
				c = dialogStyle.TitlebarBackColor;
			}
			// Title colors, size and font always end with a value, taking a fixed fallback when
			// both sources are empty.
			titleBackClr = (c.IsEmpty ? "#0055E5" : ColorTranslator.ToHtml(c));

			c = TitlebarForeColor;
			if (c.IsEmpty)
			{
				c = dialogStyle.TitlebarForeColor;
			}
			titleForeClr = (c.IsEmpty ? "white" : ColorTranslator.ToHtml(c));
			fSize = TitlebarFontSize;
			if (fSize.IsEmpty)
			{
				fSize = dialogStyle.TitlebarFontSize;
			}
			titleFontSize = (fSize.IsEmpty ? "8pt" : fSize.ToString(CultureInfo.InvariantCulture));
			titleFontName = TitlebarFontName;
			if (titleFontName.Length == 0)
			{
				titleFontName = dialogStyle.TitlebarFontName;
			}
			if (titleFontName.Length == 0)
			{
				titleFontName = "sans-serif";
			}
			writer.AddAttribute("topmargin", "0" );
			writer.AddAttribute("leftmargin", "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Body);
			// The hidden isIE field tells client script whether the server detected MSIE.
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "isIE");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "isIE");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, OwnerEditor.DetectedBrowserType == BrowserType.MSIE ? "true" : "false");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Adds the last row of hidden fields, then closes the cell, the row and the table
		/// RenderFileUploadUI left open. iged_upload_dir_field is written empty and is what
		/// ResolvePaths reads on the next post; iged_upload_localdir_field carries the resolved
		/// directory for SavePostedFile and ResolvePaths; iged_upload_field carries ParentButtonID.
		/// </summary>
		private void RenderTableBottom(HtmlTextWriter writer)
		{
			WebHtmlEditor editor = OwnerEditor;
			if (editor == null) return;

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_upload_dir_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "iged_upload_dir_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_upload_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "iged_upload_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, ParentButtonID);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_upload_localdir_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "iged_upload_localdir_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, _ResolvedLocalPath);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_upload_left_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "iged_upload_left_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_upload_top_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, "iged_upload_top_field");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Opens the outer table and writes its header row: a Files titlebar and a Preview
		/// titlebar, each in its own bordered inner table. The header row is closed, but the outer
		/// table stays open for the rows RenderFileBrowserUI adds.
		/// </summary>
		private void RenderTableTop(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.Bordercolor, "#909090");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyTitlebarStyle(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.B);
			writer.Write(GetStr("DialogUploadFiles"));
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.Bordercolor, "#909090");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			ApplyTitlebarStyle(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderBeginTag(HtmlTextWriterTag.B);
			writer.Write(GetStr("DialogUploadPreview"));
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

        /// <summary>
        /// Like RenderTableTop but with only the Files header, for the upload-only layout.
        /// </summary>
        private void RenderTableTopForUpload(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "middle");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Bordercolor, "#909090");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            ApplyTitlebarStyle(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.RenderBeginTag(HtmlTextWriterTag.B);
            writer.Write(GetStr("DialogUploadFiles"));
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }


		/// <summary>
		/// Queues the resolved text style on the writer. AddStyleAttribute applies to the next tag
		/// begun, so callers call this just before RenderBeginTag of the element to style; empty or
		/// false values add nothing.
		/// </summary>
		private void ApplyDefaultTextStyle(HtmlTextWriter writer)
		{
			if (fontColor.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, fontColor);
			}
			if (fontName.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, fontName);
			}
			if (fontSize.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, fontSize);
			}
			if (fontBold)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			}
			if (fontItalic)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");
			}
			if (fontDecoration.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, fontDecoration);
			}
		}

		/// <summary>
		/// Writes all four titlebar style attributes for the next tag, using the values
		/// RenderPageStart resolved earlier in the pass.
		/// </summary>
		private void ApplyTitlebarStyle(HtmlTextWriter writer)
		{
			writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, titleBackClr);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Color, titleForeClr);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, titleFontSize);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, titleFontName);
		}

		/// <summary>
		/// Closes the two innermost open tags; in both render sequences every table is closed by
		/// this point, so these are the body and html elements RenderPageStart opened.
		/// </summary>
		private void RenderPageEnd(HtmlTextWriter writer)
		{
			writer.RenderEndTag();
			writer.RenderEndTag();
		}

		/// <summary>
		/// Supplies a DialogStyle over the control's own ViewState, which is why the Titlebar
		/// properties can cast ControlStyle to DialogStyle and why style settings are kept with the
		/// control's view state.
		/// </summary>
		protected override Style CreateControlStyle()
		{
			return new DialogStyle(ViewState);
		}

		#endregion //Render Methods

		/// <summary>
		/// A non-empty InitialDirectory wins; otherwise the owner editor's UploadedFilesDirectory
		/// is used, and with no owner the empty InitialDirectory is returned.
		/// </summary>
		private string GetInitDirectory()
		{
			string s = InitialDirectory;
			if (s.Length > 0 || OwnerEditor == null)
			{
				return s;
			}
			return OwnerEditor.UploadedFilesDirectory;
		}

		/// <summary>
		/// Writes ten option elements for HTML align values into the select the caller has open;
		/// the text is the resource when present, otherwise the value itself, since def repeats
		/// values.
		/// </summary>
		private void WriteAlignOptions(HtmlTextWriter writer)
		{
			string[] values = { "none", "left", "right", "top", "texttop", "absmiddle", "middle", "bottom", "baseline", "absbottom" };
			string[] def = { "none", "left", "right", "top", "texttop", "absmiddle", "middle", "bottom", "baseline", "absbottom" };
			string[] tooltips =
				{   Resolver["DialogUpload_AlignNone"],
					Resolver["DialogUpload_AlignLeft"],
					Resolver["DialogUpload_AlignRight"],
					Resolver["DialogUpload_AlignTop"],
					Resolver["DialogUpload_AlignTextTop"],
					Resolver["DialogUpload_AlignAbsMiddle"],
					Resolver["DialogUpload_AlignMiddle"],
					Resolver["DialogUpload_AlignBottom"],
					Resolver["DialogUpload_AlignBaseLine"],
					Resolver["DialogUpload_AlignAbsBottom"] };
			for (int i = 0; i < values.Length; i++)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Value, values[i]);
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				string tooltipText = tooltips[i];
				if (tooltipText == null || tooltipText.Length == 0)
				{
					tooltipText = def[i];
				}
				writer.Write(tooltipText);
				writer.RenderEndTag();
			}
		}
	}
    #endregion //HtmlBoxUpload
}
