/*
 * A Button that paints itself from embedded bitmaps instead of the standard look. Each image name
 * resolves to a bitmap through GetLocalizedImage. It first tries a satellite assembly for the
 * current culture's two-letter language and falls back to the resource stored beside the type.
 * Mouse enter, down, up and leave swap _paintImage between the hover, pressed and normal images
 * and invalidate the control. OnPaint then draws that image, clips the control to the image's
 * non-key pixels and can centre the text. Turning UseImages off returns to base painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Web.UI.jQuery.Design.Resources
{
	[System.ComponentModel.ToolboxItem(false)]
	internal class ImageButton : Button
	{
		private bool _drawText;
		private bool _mousePressed;

		private string _backgroundImageName;
		private string _pressedImageName;
		private string _hotTrackImageName;
		private string _disabledImageName;

		/// <summary>
		/// Image the next OnPaint draws; when null, OnPaint falls back to BackgroundImage, and a
		/// disabled button uses _disabledImage instead.
		/// </summary>
		private Image _paintImage;
		private Image _pressedImage;
		private Image _hotTrackImage;
		private Image _disabledImage;

		private bool _useImages = true;

		private bool _offsetTextOnPress = true;
		/// <summary>
		/// Pixel offsets added to the centred text while the enabled button is held down.
		/// </summary>
		private int _pressedTextOffsetX = 2;
		private int _pressedTextOffsetY = 2;


		public ImageButton()
		{

		}

		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Category("Behavior")]
		public bool UseImages
		{
			get
			{
				return _useImages;
			}
			set
			{
				_useImages = value;

				// clear out the background image, for when we toggle this property
				this.BackgroundImage = null;
				// Region is reset too, because OnPaint clips the control to the image shape and
				// base painting would otherwise stay clipped.
				this.Region = null;
			}
		}

		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				// Clearing _paintImage makes the next paint pick again: the disabled image when
				// disabled, otherwise BackgroundImage.
				_paintImage = null;
				this.Invalidate();
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Images")]
		public string BackgroundImageName
		{
			get
			{
				return _backgroundImageName;
			}
			set
			{
				_backgroundImageName = value;

				// With images off only the name is stored; no bitmap is loaded for it.
				if (! _useImages) 
					return;

				if (string.IsNullOrEmpty(_backgroundImageName))
				{					
					this.BackgroundImage = null;
					return;
				}
				
				this.BackgroundImage = GetLocalizedImage(_backgroundImageName);

				// The button takes the image's exact size, so an 81 by 22 bitmap gives an 81 by 22
				// control.
				Rectangle rect = new Rectangle(0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height);
				this.Width = rect.Width;
				this.Height = rect.Height;
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Images")]
		public string HotTrackImageName
		{
			get
			{
				return _hotTrackImageName;
			}
			set
			{
				_hotTrackImageName = value;

				if (!_useImages)
					return;

				if (string.IsNullOrEmpty(_hotTrackImageName))
				{
					_hotTrackImage = null;
					return;
				}
				_hotTrackImage = GetLocalizedImage(_hotTrackImageName);
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Images")]
		public string PressedImageName
		{
			get
			{
				return _pressedImageName;
			}
			set
			{
				_pressedImageName = value;

				if (!_useImages)
					return;

				if (string.IsNullOrEmpty(_pressedImageName))
				{
					_pressedImage = null;
					return;
				}
				_pressedImage = GetLocalizedImage(_pressedImageName);
			}
		}

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Images")]
		public string DisabledImageName
		{
			get
			{
				return _disabledImageName;
			}
			set
			{
				_disabledImageName = value;

				if (!_useImages)
					return;

				if (string.IsNullOrEmpty(_disabledImageName))
				{
					_disabledImage = null;
					return;
				}
				_disabledImage = GetLocalizedImage(_disabledImageName);
			}
		}

		private Bitmap GetLocalizedImage(string resourceName)
		{
			Type h = this.GetType();
			try
			{
				System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
				// Any failure here is caught, such as no culture match, no satellite assembly or
				// no such resource. The neutral resource next to this type is used instead.
				return new Bitmap(h.Assembly.GetSatelliteAssembly(ci, new Version("16.2.0.0")).GetManifestResourceStream(h, resourceName));
			}
			catch
			{
				// retrieve the image relative to the current type
				return new Bitmap(h, resourceName);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!_useImages)
			{
				base.OnPaint(e);
				return;
			}

			// Disabled state overrides hover and press; without a disabled image _paintImage
			// becomes null and the normal background is drawn.
			if (!Enabled)
			{
				_paintImage = _disabledImage;
			}
			if (_paintImage == null && BackgroundImage != null)
			{
				_paintImage = BackgroundImage;
			}

			if (_paintImage != null)
			{
				// The top-left pixel's colour is the transparency key, and the region is rebuilt
				// on every paint.
				Region = GetRegionFromBitmap((Bitmap)_paintImage, ((Bitmap)_paintImage).GetPixel(0, 0));

				e.Graphics.DrawImage(_paintImage, 0, 0);

				// draws the buttons text
				if (_drawText)
				{
					SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);

					// Example: a clip width of 81 and a text width of 41 give x = 20, plus the
					// pressed offset of 2 while held.
					float x = (e.Graphics.ClipBounds.Width - textSize.Width) / 2;
					float y = (e.Graphics.ClipBounds.Height - textSize.Height) / 2;

					if (Enabled && _mousePressed && _offsetTextOnPress)
					{
						x = x + _pressedTextOffsetX;
						y = y + _pressedTextOffsetY;
					}
					e.Graphics.DrawString(this.Text, this.Font, System.Drawing.Brushes.Black, x, y);
				}
			}
			else
			{
				base.OnPaint(e);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			_paintImage = _hotTrackImage;
			this.Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving, like releasing, restores the normal image rather than the hover image.
			_paintImage = BackgroundImage;
			this.Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_paintImage = _pressedImage;
			_mousePressed = true;
			this.Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_paintImage = BackgroundImage;
			_mousePressed = false;
			this.Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// The pressed and hover bitmaps were created by this button and are disposed here;
		/// BackgroundImage is left to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// clean up resources if necessary
			if (_pressedImage != null) 
				_pressedImage.Dispose();
			
			if (_hotTrackImage != null) 
				_hotTrackImage.Dispose();
						
			base.Dispose(disposing);
		}
		/// <summary>
		/// Generates a Region from a Bitmap, leaving out the pixels of the color key
		/// </summary>
		public Region GetRegionFromBitmap(Bitmap bitmap, Color colorKey)
		{
			if (bitmap == null) return null;

			int width = bitmap.Width;
			int height = bitmap.Height;

			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

			// Each row is scanned for runs of non-key pixels, and each run becomes a
			// one-pixel-high rectangle. Example: the row key,A,A,key,A yields a rectangle at x=1
			// of width 2 and one at x=4 of width 1. The for loop's x++ then steps past the key
			// pixel that ended each run.
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					if (bitmap.GetPixel(x, y) == colorKey)
						continue;

					int start = x;

					while (x < width && bitmap.GetPixel(x, y) != colorKey)
						x++;

					path.AddRectangle(new Rectangle(start, y, x - start, 1));
				}
			}

			return new Region(path);
		}
	}
}
