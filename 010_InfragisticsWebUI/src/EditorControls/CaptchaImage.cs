using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Web.UI.WebControls;
namespace Infragistics.Web.UI.EditorControls
{

	/// <summary>
	/// Represents the CaptchaImage element in the <see cref="WebCaptchaProperties"/>.
	/// </summary>
	public class CaptchaImage
	{
		#region Variables
		/// <summary>
		/// Cached challenge bitmap; it is rebuilt only when the settings text differs from the text
		/// it was drawn from.
		/// </summary>
		private CaptchaImageSettings _imageSettings;
		private Bitmap _currentImage;
		/// <summary>
		/// Starts as empty rather than null so the Equals call in Image never runs on a null
		/// reference.
		/// </summary>
		private String _currentText = String.Empty;
		#endregion

		#region Constructors

		/// <summary> 
		/// Creates a new instance of the CaptchaImage class. 
		/// </summary>
		/// <param name="settings">The <see cref="CaptchaImageSettings"/> property settings.</param>
		public CaptchaImage(CaptchaImageSettings settings)
		{
			this._imageSettings = settings;
		} // END constructor
		#endregion

		#region Properties

		/// <summary> 
		/// Gets the Bitmap image of the CAPTCHA challenge.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_Image")]
		public Bitmap Image
		{
			// The first read always generates an image, and later reads return the same Bitmap
			// instance until Text changes.
			get
			{
				//if the text has changed then we need to regenrate the image
				if (_currentImage == null || (!_currentText.Equals(_imageSettings.Text)))
				{
					// A null Text is stored as empty, so the next comparison against a null Text
					// still triggers a rebuild instead of reusing the cache.
					_currentText = (_imageSettings.Text == null ? String.Empty : _imageSettings.Text);
					_currentImage = this.GenerateCaptchaImage();
				}

				return _currentImage;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Draws the challenge in this order: background, each character (warp, then rotation),
		/// speckles, then noise lines. Noise is drawn after the text so it overlaps the characters.
		/// The caller owns the returned bitmap.
		/// </summary>
		private Bitmap GenerateCaptchaImage()
		{
			//create new image
			Bitmap bitMap = new Bitmap(
				(int)this._imageSettings.Width.Value,
				(int)this._imageSettings.Height.Value,
				PixelFormat.Format32bppPArgb);;

			//Graphics object to draw with
			Graphics graph = Graphics.FromImage(bitMap);
			//adding this in to improve quality
			graph.SmoothingMode = SmoothingMode.AntiAlias;

			//rect used for filling background
			Rectangle rect = new Rectangle(0, 0, (int)this._imageSettings.Width.Value, (int)this._imageSettings.Height.Value);

			//create back hatch brush
			HatchBrush _backBrush = new HatchBrush(HatchStyle.DashedHorizontal, _imageSettings.BackgroundColor, _imageSettings.BackgroundColor);

			//fill background with solid color
			graph.FillRectangle(_backBrush, rect);

			//create fore hatch brush to be used for writting text and drawing noise
			HatchBrush _foreBrush = new HatchBrush(HatchStyle.NarrowHorizontal, _imageSettings.TextColor, _imageSettings.TextColor);

			//new string format
			StringFormat format = new StringFormat();
			// Near alignment places each glyph at the left of its own slot. Center alignment
			// centres it vertically within the full image height.
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;

			//create font			 
			Font font = new Font(_imageSettings.FontName, (float)_imageSettings.FontSize, _imageSettings.FontStyle);

			//keep track of the chars written so far
			int charswritten = 0;

			//Gets the width of the captcha image
			double charWidth = 0;

			//determine the width ot single captcha characeter
			//based on width of the image in which it is to be displayed
			charWidth = ((int)this._imageSettings.Width.Value / this._imageSettings.TextLength);

			// Each character gets an equal horizontal slot. With the defaults 175 / 5 gives 35
			// pixels, so the third character starts at x = 70. TextLength must be non-zero because
			// it is the divisor above.
			foreach (Char c in this._imageSettings.Text)
			{
				//If the random font option is enabled
				if (this._imageSettings.EnableRandomFonts)
				{
					//a random font object to store random font families
					InstalledFontCollection allFonts = new InstalledFontCollection();
					// The installed font list is read again for every character when random fonts
					// are enabled.
					FontFamily[] ArrayFonts = allFonts.Families;

					// Each character uses a new Random seeded from the cryptographic generator,
					// via the settings Random property.
					int FontID = this._imageSettings.Random.Next(ArrayFonts.Length);

					font = new Font(ArrayFonts[FontID], (float)_imageSettings.FontSize, _imageSettings.FontStyle);
				}

				//create graphics path
				Rectangle charLocation = new Rectangle(Convert.ToInt32(charswritten * charWidth), 0, Convert.ToInt32(charWidth), (int)this._imageSettings.Height.Value);

				GraphicsPath _graphPath = new GraphicsPath();
				// The path is built from the chosen font's family, style and size, so a random
				// font replaces only the family.
				_graphPath.AddString(c.ToString(), font.FontFamily, (int)font.Style, font.Size, charLocation, format);

				// Warping is applied before rotation, so the rotation turns the already distorted
				// glyph.
				this.ApplyWarpToChar(charLocation, _graphPath);

				//If the rotation noise is set to greater than none
				if (this._imageSettings.RotationNoise != NoiseLevel.None)
				{
					// Next(lo, hi) excludes hi. For VeryLow the angle is a whole number of degrees
					// from -3 to 2.
					int loRotationLimit = 0, hiRotationLimit = 0;

					switch (_imageSettings.RotationNoise)
					{
						case NoiseLevel.VeryLow:
							loRotationLimit = -3;
							hiRotationLimit = 3;
							break;

						case NoiseLevel.Low:
							loRotationLimit = -5;
							hiRotationLimit = 5;
							break;

						case NoiseLevel.Medium:
							loRotationLimit = -7;
							hiRotationLimit = 7;
							break;

						case NoiseLevel.High:
							loRotationLimit = -10;
							hiRotationLimit = 10;
							break;

						case NoiseLevel.VeryHigh:
							loRotationLimit = -15;
							hiRotationLimit = 15;
							break;
					}

					// Matrix.Rotate turns about the image origin, not the character, so glyphs
					// further right move further vertically for the same angle.
					Matrix m = new Matrix();
					m.Rotate(
						this._imageSettings.Random.Next(
						loRotationLimit,
						hiRotationLimit));
					_graphPath.Transform(m);
				}

				graph.FillPath(_foreBrush, _graphPath);

				charswritten++;
			}

			// These values are used only when BackgroundNoise is not None. The lower value sets
			// the maximum speckle size and the higher value divides the pixel area to get the
			// speckle count.
			int loNoiseShapeScale = 0;
			int hiNoiseShapeScale = 100;

			 switch (_imageSettings.BackgroundNoise)
			{
				case NoiseLevel.VeryLow:
					loNoiseShapeScale = 20;
					hiNoiseShapeScale = 60;
					break;

				case NoiseLevel.Low:
					loNoiseShapeScale = 30;
					hiNoiseShapeScale = 50;
					break;

				case NoiseLevel.Medium:
					loNoiseShapeScale = 40;
					hiNoiseShapeScale = 30;
					break;

				case NoiseLevel.High:
					loNoiseShapeScale = 55;
					hiNoiseShapeScale = 23;
					break;

				case NoiseLevel.VeryHigh:
					loNoiseShapeScale = 65;
					hiNoiseShapeScale = 15;
					break;
			}

			//Evaluate the background noise based on the enum type
			if (this._imageSettings.BackgroundNoise != NoiseLevel.None)
			{
				// Worked example for the default Medium level on 175x60: factor 40/10 = 4, so each
				// ellipse is 0 to 3 pixels across. The count is 10500 / 30 = 350 speckles.
				int factor = loNoiseShapeScale / 10;
				// Worked example for VeryLow: 10500 / 60 = 175 speckles, each under 2 pixels
				// across.
				int shapeCount = (rect.Width * rect.Height) / hiNoiseShapeScale;

				for (int i = 0; i < shapeCount; i++)
				{
					graph.FillEllipse(_foreBrush, _imageSettings.Random.Next(rect.Width), _imageSettings.Random.Next(rect.Height),
					_imageSettings.Random.Next(factor), _imageSettings.Random.Next(factor));
				}
			}

			//Apply a random line noise to the Captcha
			if (this._imageSettings.LinesNoise != NoiseLevel.None)
			{
				//convert the random noise level to a plain old integer
				int numNoiseLines = 0;

				switch (_imageSettings.LinesNoise)
				{
					case NoiseLevel.VeryLow:
						numNoiseLines = 1;
						break;

					case NoiseLevel.Low:
						numNoiseLines = 2;
						break;

					case NoiseLevel.Medium:
						numNoiseLines = 3;
						break;

					case NoiseLevel.High:
						numNoiseLines = 4;
						break;

					case NoiseLevel.VeryHigh:
						numNoiseLines = 5;
						break;
				}

				using (Pen noisePen = new Pen(_foreBrush, 1.0F))
				{
					//Generate random points and then draw them as lines
					for (int i = 0; i < numNoiseLines; i++)
					{
						// Each line is a curve through random points: 2 points for levels up to
						// Low, and level - 1 points above that, giving 4 at VeryHigh.
						PointF[] pointArray = new PointF[(numNoiseLines > 2 ? numNoiseLines - 1 : 2)];

						for (int j = 0; j < pointArray.Length; j++)
						{
							pointArray[j] = new PointF(this._imageSettings.Random.Next(rect.Width),
							this._imageSettings.Random.Next(rect.Height));
							// A cardinal curve with tension 1.5; the random points are drawn
							// anywhere in the full image.
							graph.DrawCurve(noisePen, pointArray, 1.5F);
						}
					}
				}
			}

			// The GDI+ objects are released here. The bitmap is returned undisposed because the
			// Image property caches it.
			_foreBrush.Dispose();
			_backBrush.Dispose();
			graph.Dispose();
			font.Dispose();

			return bitMap;
		}

		/// <summary>
		/// Distorts one character path by mapping its slot rectangle onto four random corners. Each
		/// corner is picked near the slot's own corner, then clamped to the image.
		/// </summary>
		private void ApplyWarpToChar(Rectangle canvas, GraphicsPath path)
		{
			//The Font Warping noise provides visual noise to garble the 
			//text in the image. 

			//If font warping is set to greater than none
			if (_imageSettings.FontWarping != NoiseLevel.None)
			{
				// An identity matrix, so only the perspective warp changes the path.
				Matrix m = new Matrix();

				//Determine the amount and the impact of the font warping
				//based on the specified the font warping noise level
				float amountDiv = 0;
				// A smaller divisor gives larger wave bands, and the impact factor widens how far
				// the corners may reach outside the slot.
				float impactFactor = 0;
				switch (_imageSettings.FontWarping)
				{
					case NoiseLevel.VeryLow:
						amountDiv = 10F;
						impactFactor = 1F;
						break;

					case NoiseLevel.Low:
						amountDiv = 5F;
						impactFactor = 1.3F;
						break;

					case NoiseLevel.Medium:
						amountDiv = 4.5F;
						impactFactor = 1.4F;
						break;

					case NoiseLevel.High:
						amountDiv = 4F;
						impactFactor = 1.5F;
						break;

					case NoiseLevel.VeryHigh:
						amountDiv = 2.5F;
						impactFactor = 1.7F;
						break;
				}

				//calculate the warping amount
				int waveHeight = Convert.ToInt32((float)(canvas.Height / amountDiv));
				int waveWidth = Convert.ToInt32((float)(canvas.Width / amountDiv));
				// The slot is widened by the reach on each side before clamping, so corners can
				// land outside the slot but stay within the image bounds.
				int left = canvas.Left - Convert.ToInt32((float)(waveWidth * impactFactor));
				int top = canvas.Top - Convert.ToInt32((float)(waveHeight * impactFactor));
				int right = canvas.Left + canvas.Width + Convert.ToInt32((float)(waveWidth * impactFactor));
				int bottom = canvas.Top + canvas.Height + Convert.ToInt32((float)(waveHeight * impactFactor));

				//make sure we have not gone outside the bounds of the image
				if (right > (int)this._imageSettings.Width.Value)
					right = (int)this._imageSettings.Width.Value;
				if (bottom > (int)this._imageSettings.Height.Value)
					bottom = (int)this._imageSettings.Height.Value;
				if (left < 0)
					left = 0;
				if (top < 0)
					top = 0;

				// Each random corner lies within one wave width or height inward from the clamped
				// edge, and the upper bound of Next is exclusive.
				PointF upperLeftPoint = new PointF(this._imageSettings.Random.Next(left, left + waveWidth), this._imageSettings.Random.Next(top, top + waveHeight));
				PointF upperRightPoint = new PointF(this._imageSettings.Random.Next(right - waveWidth, right), this._imageSettings.Random.Next(top, top + waveHeight));
				PointF lowerLeftPoint = new PointF(this._imageSettings.Random.Next(left, left + waveWidth), this._imageSettings.Random.Next(bottom - waveHeight, bottom));
				PointF lowerRightPoint = new PointF(this._imageSettings.Random.Next(right - waveWidth, right), this._imageSettings.Random.Next(bottom - waveHeight, bottom));

				// The point order must match what GraphicsPath.Warp expects: upper-left,
				// upper-right, lower-left, lower-right.
				PointF[] warpPoints = new PointF[] { upperLeftPoint, upperRightPoint, lowerLeftPoint, lowerRightPoint };

				//warp the path
				path.Warp(warpPoints, canvas, m, WarpMode.Perspective, 0);
			}
		}

		#endregion
	}
}
