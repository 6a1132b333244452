using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// How the captcha tells people from robots: a code in an image that is typed back, or an
	/// invisible field that only a robot fills.
	/// </summary>
	public enum ProtectionMode
	{
		VisibleImageWithInputValue,
		InvisibleInputField
	}

	/// <summary>
	/// Where the code comes from; None and Words show it in the image.
	/// </summary>
	public enum CaptchaDictionaryMode
	{
		None,
		Words
	}

	/// <summary>
	/// A captcha: shows an image of a generated code, takes the code typed back and validates it
	/// when the page is validated. The code is kept in the session, never sent to the client.
	/// </summary>
	[Designer("Infragistics.Web.UI.Design.WebCaptchaDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebCaptcha runat=\"server\"></{0}:WebCaptcha>")]
	[UltraLicense("WebCaptcha")]
	public class WebCaptcha : ControlMain, IValidator
	{
		private CaptchaImageSettings _imageSettings = new CaptchaImageSettings();
		private WebTextEditor _inputValueEditor;
		private TextBox _invisibleTextBox;
		private SubmitButton _submitButton;
		private CaptchaImageButton _audioButton, _refreshButton;
		private bool _isValid = true;
		private string _errorMessage;

		protected override RunBot CreateRunBot()
		{
			return new RunBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new CaptchaRenderer();
		}

		[DefaultValue(ProtectionMode.VisibleImageWithInputValue)]
		public ProtectionMode ProtectionMode { get; set; }

		[DefaultValue(CaptchaDictionaryMode.None)]
		public CaptchaDictionaryMode CaptchaDictionaryMode { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CaptchaImageSettings CaptchaImageSettings
		{
			get { return _imageSettings; }
		}

		[DefaultValue("")]
		public string CaptchaInfoTextLabel { get; set; } = string.Empty;

		/// <summary>
		/// The id of an editor of the page that takes the code; the captcha's own when empty.
		/// </summary>
		[DefaultValue("")]
		public string CaptchaEditorID { get; set; } = string.Empty;

		/// <summary>
		/// The id of a label of the page that shows the error message; the captcha shows it when empty.
		/// </summary>
		[DefaultValue("")]
		public string CaptchaErrorLabelID { get; set; } = string.Empty;

		private string SessionKey
		{
			get { return "ig_captcha_" + this.UniqueID; }
		}

		private HttpSessionState Session
		{
			get { return this.Context == null ? null : this.Context.Session; }
		}

		/// <summary>
		/// The code to type: made from the image settings' characters on first use and kept in
		/// the session until it is checked.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Value
		{
			get
			{
				HttpSessionState session = this.Session;
				string code = session == null ? null : session[this.SessionKey] as string;
				if (code == null)
				{
					code = this.GenerateCode();
					if (session != null)
						session[this.SessionKey] = code;
				}
				return code;
			}
		}

		/// <summary>
		/// The code as it shows when it is not drawn in an image.
		/// </summary>
		[Browsable(false)]
		public string ChallengeValue
		{
			get { return this.Value; }
		}

		private string GenerateCode()
		{
			CaptchaImageSettings settings = this.CaptchaImageSettings;
			StringBuilder code = new StringBuilder();
			Random random = settings.Random;
			string chars = settings.CharacterSet;
			while (code.Length < settings.TextLength && chars.Length > 0)
			{
				char c = chars[random.Next(chars.Length)];
				if (settings.EnableUniqueChars && code.ToString().IndexOf(c) >= 0 && code.Length < chars.Length)
					continue;
				code.Append(c);
			}
			return code.ToString();
		}

		[Browsable(false)]
		public WebTextEditor InputValueEditor
		{
			get { this.EnsureChildControls(); return _inputValueEditor; }
		}

		[Browsable(false)]
		public TextBox InvisibleTextBox
		{
			get { this.EnsureChildControls(); return _invisibleTextBox; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SubmitButton SubmitButton
		{
			get { this.EnsureChildControls(); return _submitButton; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CaptchaImageButton AudioButton
		{
			get { return _audioButton ?? (_audioButton = new CaptchaImageButton(this.RunBot, CaptchaRenderer.AudioButtonMarker, SR.GetString("LD_C_S_AudioButtonAltText"))); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CaptchaImageButton RefreshButton
		{
			get { return _refreshButton ?? (_refreshButton = new CaptchaImageButton(this.RunBot, CaptchaRenderer.RefreshButtonMarker, SR.GetString("LD_C_S_RefreshButtonAltText"))); }
		}

		protected override void CreateChildControls()
		{
			_inputValueEditor = new WebTextEditor { ID = "input" };
			_invisibleTextBox = new TextBox { ID = "field" };
			_invisibleTextBox.Style[HtmlTextWriterStyle.Display] = "none";
			_submitButton = new SubmitButton { ID = "submit" };
			_submitButton.Text = _submitButton.Text;
			this.Controls.Add(_inputValueEditor);
			this.Controls.Add(_invisibleTextBox);
			this.Controls.Add(_submitButton);
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.EnsureChildControls();
			if (this.Page != null)
				this.Page.Validators.Add(this);
		}

		protected override void OnUnload(EventArgs e)
		{
			if (this.Page != null)
				this.Page.Validators.Remove(this);
			base.OnUnload(e);
		}

		/// <summary>
		/// Whether the user may ask for a new captcha image.
		/// </summary>
		[DefaultValue(true)]
		public bool EnableCaptchaImageRegeneration
		{
			get { object value = this.ViewState["EnableCaptchaImageRegeneration"]; return value == null || (bool)value; }
			set { this.ViewState["EnableCaptchaImageRegeneration"] = value; }
		}

		#region IValidator

		[DefaultValue("")]
		public string ErrorMessage
		{
			get { return _errorMessage ?? SR.GetString("LD_C_S_ErrorMessage"); }
			set { _errorMessage = value; }
		}

		[Browsable(false)]
		public bool IsValid
		{
			get { return _isValid; }
			set { _isValid = value; }
		}

		/// <summary>
		/// Checks the typed code against the kept one, which is then dropped, so each code is
		/// checked once; the invisible field is valid only while it stays empty.
		/// </summary>
		public void Validate()
		{
			if (this.ProtectionMode == ProtectionMode.InvisibleInputField)
			{
				_isValid = this.InvisibleTextBox.Text.Length == 0;
				return;
			}
			HttpSessionState session = this.Session;
			string code = session == null ? null : session[this.SessionKey] as string;
			string typed = this.InputValueEditor.Text;
			if (this.CaptchaEditorID.Length > 0)
			{
				ITextControl editor = this.NamingContainer.FindControl(this.CaptchaEditorID) as ITextControl;
				typed = editor == null ? string.Empty : editor.Text;
			}
			StringComparison comparison = this.CaptchaImageSettings.EnableCaseSensitivity ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			_isValid = code != null && string.Equals(code, typed, comparison);
			if (session != null)
				session.Remove(this.SessionKey);
			this.InputValueEditor.Text = string.Empty;
		}

		#endregion IValidator
	}

	/// <summary>
	/// Serves the captcha image, WebCaptchaImage.axd?guid=…: draws the code of the image settings
	/// that the captcha left in the session under the guid.
	/// </summary>
	public class CaptchaImageHandler : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable
		{
			get { return true; }
		}

		public void ProcessRequest(HttpContext context)
		{
			CaptchaImageSettings settings = context.Session == null ? null : context.Session[context.Request.QueryString["guid"] ?? string.Empty] as CaptchaImageSettings;
			if (settings == null)
			{
				context.Response.StatusCode = 404;
				return;
			}
			context.Response.ContentType = "image/png";
			context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				new CaptchaImage(settings).Image.Save(stream, ImageFormat.Png);
				stream.WriteTo(context.Response.OutputStream);
			}
		}
	}
}
