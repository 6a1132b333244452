using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Settings used for configuring the CAPTCHA image.
	/// </summary>
	[Serializable]
	public class CaptchaImageSettings
	{
		/// <summary>
		/// These are internal so other code can compare against the default size. Both lie inside
		/// the 10 to 1000 range enforced by the setters.
		/// </summary>
		internal readonly static Unit DefaultImageWidth = Unit.Pixel(175);
		internal readonly static Unit DefaultImageHeight = Unit.Pixel(60);

		#region Private static fields
		private readonly static Color DefaultTextColor = Color.DarkGray;
		private readonly static Color DefaultBackgroundColor = Color.White;
		private readonly static Color DefaultBackgroundStyleColor = DefaultBackgroundColor;
		/// <summary>
		/// One cryptographic generator is shared by all instances and used only to seed Random
		/// objects.
		/// </summary>
		private static RandomNumberGenerator RandomSeed = RandomNumberGenerator.Create();
		#endregion

		#region Private Consts
		private const NoiseLevel DefaultBackgroundNoise = NoiseLevel.Medium;
		private const NoiseLevel DefaultFontWarping = NoiseLevel.Low;
		private const NoiseLevel DefaultLinesNoise = NoiseLevel.Medium;
		private const NoiseLevel DefaultRotationNoise = NoiseLevel.Low;
		private const FontStyle DefaultFontStyle = FontStyle.Bold;
		private const int DefaultFontSize = 40;
		private const String DefaultFontName = "Comic Sans MS";
		/// <summary>
		/// Defaults and IsEmpty compare against these constants, so changing one changes which
		/// settings count as non-default.
		/// </summary>
		private const String DefaultCharSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz";
		private const int DefaultTextLength = 5;
		private const HatchStyle DefaultBackgroundStyle = HatchStyle.DashedHorizontal;
		/// <summary>
		/// This constant serves as the default for both case sensitivity and random fonts.
		/// </summary>
		private const Boolean DefaultCaseSenistivity = false;
		#endregion

		#region Private vars
		private Unit _width = DefaultImageWidth;
		private Unit _height = DefaultImageHeight;
		private NoiseLevel _backgroundNoise = DefaultBackgroundNoise;
		private NoiseLevel _fontWarping = DefaultFontWarping;
		private NoiseLevel _linesNoise = DefaultLinesNoise;
		private NoiseLevel _rotationNoise = DefaultRotationNoise;
		private Color _textColor = DefaultTextColor;
		private Color _backgroundColor = DefaultBackgroundColor;
		private String _text = "";
		private String _altText = "";
		private String _toolTip = "";
		private FontStyle _fontStyle = DefaultFontStyle;
		private int _fontSize = DefaultFontSize;
		private String _fontName = DefaultFontName;
		private String _charSet = DefaultCharSet;
		private int _length = DefaultTextLength;
		private Boolean _uniqueChars = true;
		private HatchStyle _backgroundStyle = DefaultBackgroundStyle;
		private Color _backgroundStyleColor = DefaultBackgroundStyleColor;
		private Boolean _enableRandomFonts = DefaultCaseSenistivity;
		private Boolean _enableCaseSensitivity = DefaultCaseSenistivity;
		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new instance of the CaptchaImageSettings class
		/// </summary>
		public CaptchaImageSettings()
		{

		} // END constructor

		#endregion

		#region Properties

		///<summary>
		///The <see cref="System.Random"/> number generator
		///</summary>
		internal Random Random
		{
			// Every read returns a new Random seeded with four cryptographic bytes, so callers
			// should hold the instance across several Next calls. The lock serialises access to
			// the shared static generator.
			get
			{
				lock (RandomSeed)
				{
					byte[] seed = new byte[4];
					RandomSeed.GetBytes(seed);
					// The four bytes are read as an Int32, which may be negative; Random accepts a
					// negative seed.
					return new Random(BitConverter.ToInt32(seed, 0));
				}
			}
		}

		/// <summary>
		/// The width of the CAPTCHA challenge image. The default value is 175 pixels.
		/// </summary>
		[DefaultValue(typeof(Unit), "175")]
		[LocalizedDescription("LD_C_LP_Width")]
		[NotifyParentProperty(true)]
		public Unit Width
		{
			get { return this._width; }
			set 
			{
				// Only the numeric Value is checked, inclusive from 10 to 1000, whatever the unit
				// type. Image generation casts this value to whole pixels.
				if (value.Value < 10 || value.Value > 1000)
				{
					// A value outside the range throws and leaves the current width unchanged.
					throw new Exception(SR.GetString("ImageWidthError"));
				}
				this._width = value; 
			}
		}

		/// <summary>
		/// The height of the CAPTCHA challenge image. The default value is 60 pixels.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "60")]
		[LocalizedDescription("LD_C_LP_Height")]
		public Unit Height
		{
			get { return this._height; }
			set 
			{
				// Same inclusive 10 to 1000 rule as Width; a rejected value leaves the height
				// unchanged.
				if (value.Value < 10 || value.Value > 1000)
				{
					throw new Exception(SR.GetString("LD_C_LE_HeightNotAccepted"));
				}
				this._height = value; 
			}
		}

		/// <summary>
		/// The level of noise present in the background of the CAPTCHA challenge.
		/// The default value is <see cref="DefaultBackgroundNoise"/>
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultBackgroundNoise)]
		[LocalizedDescription("LD_C_LP_Noise")]
		public NoiseLevel BackgroundNoise
		{
			get { return this._backgroundNoise; }
			set { this._backgroundNoise = value; }
		}

		/// <summary>
		/// The level of warping applied to the characters in the CAPTCHA challenge
		/// The default value is <see cref="DefaultFontWarping"/>
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultFontWarping)]
		[LocalizedDescription("LD_C_LP_Warp")]
		public NoiseLevel FontWarping
		{
			get { return this._fontWarping; }
			set { this._fontWarping = value; }
		}

		/// <summary>
		/// The level of line noise present in the CAPTCHA challenge
		/// The default value is <see cref="DefaultLinesNoise"/>
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultLinesNoise)]
		[LocalizedDescription("LD_C_LP_LinesNoise")]
		public NoiseLevel LinesNoise
		{
			get { return this._linesNoise; }
			set { this._linesNoise = value; }
		}

		/// <summary>
		/// The level of rotation noise present in the CAPTCHA challenge
		/// The default value is <see cref="DefaultRotationNoise"/>
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultRotationNoise)]
		[LocalizedDescription("LD_C_LP_RotationNoise")]
		public NoiseLevel RotationNoise
		{
			get { return this._rotationNoise; }
			set { this._rotationNoise = value; }
		}

		/// <summary>
		/// The text color of the characters / text present in the CAPTCHA challenge image produced
		/// The default value is <see cref="DefaultTextColor"/>
		/// </summary>
		[DefaultValue(typeof(Color), "DarkGray")]
		[LocalizedDescription("LD_C_LP_TextColor")]
		[TypeConverter(typeof(TypeConverter.StandardValuesCollection))]
		[Editor("System.Drawing.Design.ColorEditor", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public Color TextColor
		{
			get { return this._textColor; }
			set { this._textColor = value; }
		}

		/// <summary>
		/// The background color of the CAPTCHA challenge image produced
		/// The default value is <see cref="DefaultBackgroundColor"/>
		/// </summary>
		[DefaultValue(typeof(Color), "White")]
		[LocalizedDescription("LD_C_LP_BackgroundColor")]
		[TypeConverter(typeof(TypeConverter.StandardValuesCollection))]
		[Editor("System.Drawing.Design.ColorEditor", typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public Color BackgroundColor
		{
			get { return this._backgroundColor; }
			set { this._backgroundColor = value; }
		}

		/// <summary>
		/// The image text of the CAPTCHA challenge
		/// The default value is the empty string
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_C_LP_CaptchaText")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public String Text
		{
			get { return this._text; }
			// The image is regenerated whenever this differs from the text last drawn, so the same
			// value returns the cached bitmap.
			set { this._text = value; }
		}

		/// <summary>
		/// The alt text
		/// </summary>
		[LocalizedDescription("LD_C_LP_CaptchaAltText")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public String AltText
		{
			get { return this._altText; }
			set { this._altText = value; }
		}

		/// <summary>
		/// The tooltip
		/// </summary>
		[LocalizedDescription("LD_C_LP_CaptchaTooltip")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public String Tooltip
		{
			get { return this._toolTip; }
			set { this._toolTip = value; }
		}

		/// <summary>
		/// The set of characters to use when generating the CAPTCHA challenge text
		/// The default value is <see cref="DefaultCharSet"/>
		/// </summary>
		[DefaultValue(DefaultCharSet)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_C_LP_CharacterSet")]
		public String CharacterSet
		{
			get { return this._charSet; }
			// Clearing Text discards a challenge that was built from the previous character set.
			set { this._charSet = value; this.Text = ""; }
		}

		/// <summary>
		/// The defined length of the text present in the CAPTCHA challenge images
		/// The default value is <see cref="DefaultTextLength"/>
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultTextLength)]
		[LocalizedDescription("LD_C_LP_TextLength")]
		public int TextLength
		{
			get { return this._length; }
			// Used as the divisor for per-character slot width, so zero cannot be used for
			// drawing. Slot width comes from this value, not from the real text length.
			set { this._length = value; }
		}

		/// <summary>
		/// Whether or not to generate a random CAPTCHA challenge text based on a set 
		/// of unique characters, used when serving each challenge. The default value is true
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_C_LP_EnableUniqueChars")]
		public Boolean EnableUniqueChars
		{
			get { return this._uniqueChars; }
			set { this._uniqueChars = value; }
		}

		/// <summary>
		/// The FontName used for the character in the CAPTCHA challenge image
		/// The defualt value is <see cref="DefaultFontName"/>
		/// </summary>
		[TypeConverter(typeof(FontConverter.FontNameConverter))]
		[Editor("System.Drawing.Design.FontNameEditor", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_C_LP_CaptchaImageSettingsFontName")]
		[DefaultValue(DefaultFontName)]
		[NotifyParentProperty(true)]
		public String FontName
		{
			get { return this._fontName; }
			set { this._fontName = value; }
		}

		/// <summary>
		/// The font size of the characters in the CAPTCHA challenge image
		/// The default value is <see cref="DefaultFontSize"/>
		/// </summary>
		[LocalizedDescription("LD_C_LP_CaptchaImageSettingsFontSize")]
		[DefaultValue(DefaultFontSize)]
		[NotifyParentProperty(true)]
		public int FontSize
		{
			get { return this._fontSize; }
			set { this._fontSize = value; }
		}

		/// <summary>
		/// The font style of the characters in the CAPTCHA challenge image
		/// The default value is <see cref="DefaultFontStyle"/>
		/// </summary>
		[LocalizedDescription("LD_C_LP_CaptchaImageSettingsFontStyle")]
		[DefaultValue(DefaultFontStyle)]
		public FontStyle FontStyle
		{
			get { return this._fontStyle; }
			set { this._fontStyle = value; }
		}

		/// <summary>
		/// Randomly select a font (from the set of fonts installed) for each character
		/// present in the challenge text. The default value is false
		/// </summary>
		[DefaultValue(false)]
		[LocalizedDescription("LD_C_LP_EnableRandomFonts")]
		[NotifyParentProperty(true)]
		public Boolean EnableRandomFonts
		{
			get { return this._enableRandomFonts; }
			set { this._enableRandomFonts = value; }
		}

		/// <summary>
		/// Case Sensitive. If true, the challenge text/response will be case sensitive, otherwise the
		/// challenge text/response will not be case sensitive.
		/// The default value is False
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_EnableCaseSensitivity")]
		[NotifyParentProperty(true)]
		public Boolean EnableCaseSensitivity
		{
			get
			{
				return this._enableCaseSensitivity;
			}
			set
			{
				this._enableCaseSensitivity = value;
			}
		}


		/// <summary>
		/// Returns whether the settings property contains any pertinent information to design time.
		/// </summary>
		public Boolean IsEmpty
		{
			// True when every listed property still holds its default, meaning there is nothing
			// for the designer to persist.
			get
			{
				return 
					this.Width == DefaultImageWidth &&
					this.Height == DefaultImageHeight &&
					this.BackgroundNoise == DefaultBackgroundNoise &&
					this.LinesNoise == DefaultLinesNoise &&
					this.FontWarping == DefaultFontWarping &&
					this.TextColor == DefaultTextColor &&
					this.BackgroundColor == DefaultBackgroundColor &&
					String.IsNullOrEmpty(this.AltText) &&
					this.CharacterSet == DefaultCharSet &&
					this.EnableCaseSensitivity == DefaultCaseSenistivity &&
					this.EnableRandomFonts == DefaultCaseSenistivity &&
					this.EnableUniqueChars == true &&
					this.FontName == DefaultFontName &&
					this.FontSize == DefaultFontSize &&
					this.FontStyle == DefaultFontStyle && 
					String.IsNullOrEmpty(this.Tooltip);
			}
		}


		#endregion

		#region Public Methods

		/// <summary>
		/// Returns whether or not the settings property contains any pertinent information
		/// </summary>
		public override String ToString()
		{
			// A default-only settings object shows as empty in the designer; otherwise it shows a
			// localized "has data" marker.
			return this.IsEmpty ? String.Empty : SR.GetString("LD_HasData");
		}

		#endregion
	}
}
