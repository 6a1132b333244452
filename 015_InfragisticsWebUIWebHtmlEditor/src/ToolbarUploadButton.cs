/*
 * Defines a toolbar button that owns a single HtmlBoxUpload child and keeps it configured to match
 * the button's upload type. The Type property is stored in the base Act value, so the type and the
 * action always stay in step. DoButtonInit sets the action, and DoUploadInit sets the upload mode,
 * dialog size and file filter. The child is built lazily: the first read of Upload or Controls
 * runs CreateChildControls, which applies the forced initial settings. Rendering writes a wrapper
 * element containing either an HTML button or an img. The view-state methods append the upload
 * settings to the base button's flag string and read them back by position.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// A toolbar button that launches a file browser to allow the user to choose a file.
	/// </summary>
	[ToolboxItem(false)]
	public class ToolbarUploadButton : BaseToolbarButton
	{
		/// <summary>
		/// Created in both constructors before anything else runs, so it is never null afterwards;
		/// CreateChildControls makes it the only child control.
		/// </summary>
		private HtmlBoxUpload _Upload;
		
		/// <summary>
		/// The constructor.
		/// </summary>
		public ToolbarUploadButton()
			: base()
		{
			_Upload = new HtmlBoxUpload();
			// DoButtonInit reads Upload, which calls EnsureChildControls and so runs
			// DoUploadInit(true) here for the first time.
			InitControl();
		}

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="type">The type of the button desired.</param>
		public ToolbarUploadButton(ToolbarUploadButtonType type)
			: base()
		{
			_Upload = new HtmlBoxUpload();
			// Act must be set before InitControl, because DoButtonInit reads Type back from Act.
			// That round trip relies on the two enums sharing numeric values.
			Act = (ActionType)type;
			InitControl();
		}
		
		/// <summary>
		/// The type of the ToolbarUploadButton. 
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(ToolbarUploadButtonType.NotSet)]
		public ToolbarUploadButtonType Type 
		{
			get { return (ToolbarUploadButtonType)this.Act; }
			set { 
                Act = (ActionType)value; 
                // By this point the child usually exists, so DoUploadInit(false) only fills a
                // width, height or filter that is still empty. The mode is overwritten every time.
                DoButtonInit(false);
				DoUploadInit(false);
			}
		}

		/// <summary>
		/// A reference to the underlying HtmlBoxUpload object.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ToolbarUploadButton_P_Upload")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public HtmlBoxUpload Upload
		{
			get { 
				// On first access this builds the child and applies the per-type defaults, so
				// callers never see an unconfigured upload.
				EnsureChildControls();
				return _Upload; 
			}
		}

		/// <summary>
		/// Retrieves the collection of control objects within the ToolbarUploadButton.
		/// </summary>
		public override ControlCollection Controls
		{
			get
			{
				EnsureChildControls();
				return base.Controls;
			}
		}
		
		/// <summary>
		/// Renders the Button.
		/// </summary>
		/// <param name="writer">The Html output stream.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// The base Render is not called. These attributes stay pending until
			// InternalRenderContents opens the TagKey element, so they land on that wrapper.
			AddAttributesToRender(writer);

			InternalRenderContents(writer);
		}

		internal void InternalRenderContents(HtmlTextWriter writer)
		{
			WebHtmlEditor htmlEdit = OwnerEditor;
			if(htmlEdit == null)
				return;

			// Consumes the attributes queued in Render; when there is no owner editor, nothing at
			// all is written.
			writer.RenderBeginTag(TagKey);

            string command = htmlEdit.ActToString(this);

			if (htmlEdit.ButtonMode == ButtonMode.HTML) {
				RenderHTMLButton(writer, htmlEdit, command);
			} else {
				// The image source is left out while the progress bar is displayed, except in
				// design mode.
				if (!htmlEdit.ProgressBar.Display || htmlEdit.IsDesignMode) {
					writer.AddAttribute(HtmlTextWriterAttribute.Src, htmlEdit.ImageUrl(this.ImageName, this, ImgState.normal, this.FileType));
				}
				if (htmlEdit.Section508Compliant) writer.AddAttribute(HtmlTextWriterAttribute.Alt, GetToolTipStr());
				// Sizes are written only when positive and in the invariant culture, so 24 renders
				// as "24" whatever the server locale.
				if (this.ImageHeightMerged > 0) writer.AddAttribute(HtmlTextWriterAttribute.Height, this.ImageHeightMerged.ToString(CultureInfo.InvariantCulture));
				if (this.ImageWidthMerged > 0) writer.AddAttribute(HtmlTextWriterAttribute.Width, this.ImageWidthMerged.ToString(CultureInfo.InvariantCulture));
				// The img tag takes every attribute queued after the wrapper opened, so these
				// additions and WriteScript must come before RenderBeginTag.
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ImageID);
				writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
				WriteScript(writer, htmlEdit, command, false);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}

			writer.RenderEndTag();
		}

		/// <summary>
		/// Raises the OnLoad event.
		/// </summary>
		/// <param name="e">The EventArgs that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			WebHtmlEditor html = this.OwnerEditor;

			if (html != null) 
			{
				// In design mode this returns before base.OnLoad, so ParentButtonID is never
				// assigned there.
				if ( html.IsDesignMode == true ) return;
				this.Page = html.Page;
			}
			
			EnsureChildControls();
			
			base.OnLoad (e);
			// Assigned after EnsureChildControls, so the upload child is already in Controls when
			// it receives its parent's identifier.
			_Upload.ParentButtonID = this.ToString();
		}

		#region Private methods

		private void InitControl()
		{
			DoButtonInit(true);
		}
		
		private void DoButtonInit(bool initialLoad)
		{
			switch(this.Type)
			{
				case ToolbarUploadButtonType.InsertWindowsMedia:
					InitInsertWindowsMedia();
					break;
				case ToolbarUploadButtonType.InsertFlash:
					InitInsertFlash();
					break;
				case ToolbarUploadButtonType.InsertImage:
					InitInsertImage();
					break;
				case ToolbarUploadButtonType.Open:
					InitOpenFile();
					break;
				case ToolbarUploadButtonType.Upload:
					InitUploadFile();
					break;
				default:
					InitNotSet();
					break;
			}

			// Reading Upload may trigger CreateChildControls. The CSS class is cleared on every
			// type change, not only on the first.
			this.Upload.CssClass = "";
		}

		private void DoUploadInit(bool initialLoad)
		{
			switch(this.Type)
			{
				case ToolbarUploadButtonType.InsertWindowsMedia:
					InitInsertWindowsMediaUpload(initialLoad);
					break;
				case ToolbarUploadButtonType.InsertFlash:
					InitInsertFlashUpload(initialLoad);
					break;
				case ToolbarUploadButtonType.InsertImage:
					InitInsertImageUpload(initialLoad);
					break;
				case ToolbarUploadButtonType.Open:
					InitOpenFileUpload(initialLoad);
					break;
				case ToolbarUploadButtonType.Upload:
					InitUploadFileUpload(initialLoad);
					break;
				default:
					InitNotSetUpload();
					break;
			}
		}

		/// <summary>
		/// When initialLoad is true the width and height are forced. Otherwise only empty values
		/// are filled; for example, Flash with a markup width of 300 keeps 300 but gets height 440
		/// and filter "*.swf". An empty filter argument never changes Filter.
		/// </summary>
		private void SetUploadProperties(bool initialLoad, int width, int height, string filter)
		{
			if(!initialLoad) 
			{
				if(_Upload.Width == Unit.Empty)
					_Upload.Width = new Unit(width);
				if(_Upload.Height == Unit.Empty)
					_Upload.Height = new Unit(height);
				if(_Upload.Filter == "" && filter != "")
					_Upload.Filter = filter;
			}
			else
			{
				_Upload.Width = new Unit(width);
				_Upload.Height = new Unit(height);
				if(filter != "")
					_Upload.Filter = filter;
			}
		}

		private void InitInsertWindowsMedia()
		{
			this.Act = ActionType.InsertWindowsMedia;
		}

		private void InitInsertWindowsMediaUpload(bool initialLoad)
		{
			_Upload.Mode = UploadMode.WindowsMedia;
			SetUploadProperties(initialLoad, 500, 400,
				"*.asf,*.wma,*.wmv,*.wm,*.avi,*.mpg,*.mpeg,*.m1v,*.mp2,*.mp3,*.mpa,*.mpe,*.mpv2,*.m3u,*.mid,*.midi,*.rmi,*.aif,*.aifc,*.aiff,*.au,*.snd,*.wav,*.cda,*.ivf");
		}

		private void InitInsertFlash()
		{
			this.Act = ActionType.InsertFlash;
		}

		private void InitInsertFlashUpload(bool initialLoad)
		{
			_Upload.Mode = UploadMode.Flash;
            SetUploadProperties(initialLoad, 500, 440, "*.swf");
		}

		private void InitInsertImage()
		{
			this.Act = ActionType.InsertImage;
		}

		private void InitInsertImageUpload(bool initialLoad)
		{
			_Upload.Mode = UploadMode.Image;
            // The empty filter leaves whatever Filter the upload already holds.
            SetUploadProperties(initialLoad, 500, 420, "");
		}

		private void InitOpenFile()
		{
			this.Act = ActionType.Open;
		}

		private void InitOpenFileUpload(bool initialLoad)
		{
			_Upload.Mode = UploadMode.File;
            SetUploadProperties(initialLoad, 500, 350, "*.htm,*.html,*.asp,*.aspx");
		}

		private void InitUploadFile()
		{
			this.Act = ActionType.Upload;
		}

		private void InitUploadFileUpload(bool initialLoad)
		{
			_Upload.Mode = UploadMode.Upload;
			// Generic uploads use a smaller 350×315 dialog and accept any extension.
			SetUploadProperties(initialLoad, 350, 315, "*.*");
		}
		
		private void InitNotSet()
		{
			this.Act = ActionType.None;
		}

		/// <summary>
		/// NotSet keeps the upload's mode, size and filter exactly as they were.
		/// </summary>
		private void InitNotSetUpload()
		{
		}

		#endregion

		#region Methods to expose the button via the API

		/// <summary>
		/// Initializes the control prior to rendering.
		/// </summary>
		protected override void CreateChildControls()
		{
			// Clearing first keeps exactly one child even if the children are rebuilt. The forced
			// initial settings follow the Type current at that moment.
			Controls.Clear();
			DoUploadInit(true);
			Controls.Add(_Upload);
		}
		#endregion

		/// <summary>
		/// Creates and returns the clone of the button.
		/// </summary>
		/// <returns>An ToolbarUploadButton object that is a clone of the current ToolbarUploadButton instance.</returns>
		public ToolbarUploadButton Clone()
		{
			// The new button's constructor has already built its child. Setting Type then runs the
			// non-initial fill-if-empty step before the explicit copies below overwrite it.
			ToolbarUploadButton button = new ToolbarUploadButton();
			button.Type = Type;
			button.CopyProps(this);
			button.Upload.CopyProps(this.Upload);
			
			button.Upload.AllowDownwardBrowsing = Upload.AllowDownwardBrowsing;
			// An empty caption is not copied, so the clone keeps its own.
			if (Upload.Caption.Length > 0) button.Upload.Caption = Upload.Caption;
			button.Upload.DirectoryImageName = Upload.DirectoryImageName;
			button.Upload.ExternalFile = Upload.ExternalFile;
			button.Upload.FileImageName = Upload.FileImageName;
			button.Upload.FileTypeMustMatchFilter = Upload.FileTypeMustMatchFilter;
			button.Upload.Filter = Upload.Filter;
			button.Upload.InitialDirectory = Upload.InitialDirectory;
			button.Upload.MaxFileSize = Upload.MaxFileSize;
			button.Upload.Mode = Upload.Mode;
			button.Upload.TitlebarBackColor = Upload.TitlebarBackColor;
			button.Upload.TitlebarFontName = Upload.TitlebarFontName;
			button.Upload.TitlebarFontSize = Upload.TitlebarFontSize;
			button.Upload.TitlebarForeColor = Upload.TitlebarForeColor;
			button.Upload.UploadEnabled = Upload.UploadEnabled;
			button.Upload.AllowDelete = Upload.AllowDelete;
			button.Upload.UseRelativePaths = Upload.UseRelativePaths;
			// Strings is shared only when the source reports it as worth serializing.
			if (Upload.ShouldSerializeStrings())
				button.Upload.Strings = Upload.Strings;

			return button;
		}
		
		internal override string SaveItemViewState(string act, int index)
		{
			if (_Upload == null)
				return base.SaveItemViewState(act, index);
			return string.Format(CultureInfo.InvariantCulture,
				"{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}{1}{7}{1}{8}{1}{9}{1}{10}{1}{11}{1}{12}{1}{13}{1}{14}{1}{15}{1}{16}{1}{17}{1}{18}{1}{19}",
				base.SaveItemViewState(act, index),
				'\u0004',
				_Upload.TitlebarFontName,
				_Upload.Caption,
				_Upload.ExternalFile,
				_Upload.InitialDirectory,
				_Upload.FileImageName.Equals("file.gif")?string.Empty:_Upload.FileImageName,
				_Upload.DirectoryImageName.Equals("folder.gif")?string.Empty:_Upload.DirectoryImageName,
				_Upload.ChangeDirectoryUpImageName.Equals("cdup.gif")?string.Empty:_Upload.ChangeDirectoryUpImageName,
				_Upload.Filter.Equals("*.gif,*.jpg,*.bmp")?string.Empty:_Upload.Filter,
				(_Upload.MaxFileSize == 10485760)?string.Empty:_Upload.MaxFileSize.ToString(CultureInfo.InvariantCulture),
				((int)_Upload.Mode == 0)?string.Empty:((int)_Upload.Mode).ToString(CultureInfo.InvariantCulture),
				(_Upload.AllowDownwardBrowsing)?string.Empty:"1",
				(_Upload.AllowDelete)?"1":string.Empty,
				(_Upload.UseRelativePaths)?"1":string.Empty,
				(_Upload.UploadEnabled)?string.Empty:"1",
				(_Upload.FileTypeMustMatchFilter)?string.Empty:"1",
				(_Upload.TitlebarForeColor.IsEmpty)?string.Empty:_Upload.TitlebarForeColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				(_Upload.TitlebarBackColor.IsEmpty)?string.Empty:_Upload.TitlebarBackColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				(_Upload.TitlebarFontSize.IsEmpty)?string.Empty:_Upload.TitlebarFontSize.ToString(CultureInfo.InvariantCulture));
		}

		internal override void LoadItemViewState(string[] flags)
		{
			base.LoadItemViewState(flags);
			// The base flags fill slots 0 to 26, so the 18 upload fields sit at 27 to 44. Any
			// shorter array leaves the upload settings untouched.
			if (flags.Length < 45)
				return;
			// The four text fields are assigned even when empty. The remaining fields treat an
			// empty entry as "keep the current value", which mirrors how the save side writes
			// defaults.
			_Upload.TitlebarFontName = flags[27];
			_Upload.Caption = flags[28];
			_Upload.ExternalFile = flags[29];
			_Upload.InitialDirectory = flags[30];
			if (flags[31].Length > 0) _Upload.FileImageName = flags[31];
			if (flags[32].Length > 0) _Upload.DirectoryImageName = flags[32];
			if (flags[33].Length > 0) _Upload.ChangeDirectoryUpImageName = flags[33];
			if (flags[34].Length > 0) _Upload.Filter = flags[34];
			// Numbers are parsed in the invariant culture to match the format used when saving; a
			// non-numeric entry makes int.Parse throw.
			if (flags[35].Length > 0) _Upload.MaxFileSize = int.Parse(flags[35], CultureInfo.InvariantCulture);
			if (flags[36].Length > 0) _Upload.Mode = (UploadMode)int.Parse(flags[36], CultureInfo.InvariantCulture);
			// These flags only ever move a boolean away from its default. This is the reverse of
			// the "1" encoding in SaveItemViewState.
			if (flags[37].Length > 0) _Upload.AllowDownwardBrowsing = false;
			if (flags[38].Length > 0) _Upload.AllowDelete = true;
			if (flags[39].Length > 0) _Upload.UseRelativePaths = true;
			if (flags[40].Length > 0) _Upload.UploadEnabled = false;
			if (flags[41].Length > 0) _Upload.FileTypeMustMatchFilter = false;
			// Colors round-trip through their ARGB integer, the same value that ToArgb produced on
			// save.
			if (flags[42].Length > 0) _Upload.TitlebarForeColor = System.Drawing.Color.FromArgb(int.Parse(flags[42], CultureInfo.InvariantCulture));
			if (flags[43].Length > 0) _Upload.TitlebarBackColor = System.Drawing.Color.FromArgb(int.Parse(flags[43], CultureInfo.InvariantCulture));
			if (flags[44].Length > 0) _Upload.TitlebarFontSize = FontUnit.Parse(flags[44], CultureInfo.InvariantCulture);
		}

	}
}
