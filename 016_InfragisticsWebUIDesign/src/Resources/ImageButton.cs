using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Infragistics.Web.UI.Design.Resources
{
	/// <summary>
	/// Implementation of System.Windows.Forms.Button that can be used to create custom buttons using Images 
	/// created in Photoshop, Fireworks, etc.
	/// </summary>    
	[System.ComponentModel.ToolboxItem(false)]	
	internal class ImageButton : Button
	{
		#region Private Members

		/// <summary>
		/// _drawText is never set here, so OnPaint never draws the text.
		/// </summary>
		private bool _drawText;
		private bool _mousePressed;
		private bool _useImages = true;

		private string _backgroundImageName;
		private string _pressedImageName;
		private string _hotTrackImageName;
		private string _disabledImageName;

		/// <summary>
		/// _paintImage is the image for the current state. It is null when the state has no image,
		/// and OnPaint then falls back to the background.
		/// </summary>
		private Image _paintImage;
		private Image _pressedImage;
		private Image _hotTrackImage;
		private Image _disabledImage;

		private bool _offsetTextOnPress = true;
		private int _pressedTextOffsetX = 2;
		private int _pressedTextOffsetY = 2;
		
		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="ImageButton"/>
		/// </summary>
		public ImageButton()
		{
		}
		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Gets/sets whether to use the assigned images or not.
		/// </summary>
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
				// Clears the background and region even when images are turned back on. The image
				// names have to be set again to reload them.
				_useImages = value;

				// clear the image and the region
				this.BackgroundImage = null;
				this.Region = null;
			}
		}

		/// <summary>
		/// Overrides the semantic of Button.Enabled in order to invalidate the paintImage and
		/// have it use the image specified for the disabled state
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}

			set
			{
				base.Enabled = value;

				// clear the paintImage since we are changing states. This is necessary since
				// we are actually dealing with 2 different Image objects
				_paintImage = null;

				// invalidate the area
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets/sets the name of the resource that will be used by the button.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Images")]
		public string BackgroundImageName
		{
			get 
			{
				return _backgroundImageName;
			}
			// When images are in use the button is resized to the image, so any size set earlier
			// is lost.
			set
			{
				_backgroundImageName = value;

				if ( _useImages == false )
					return;

				// clear out the image if no name is set
				if ( string.IsNullOrEmpty(_backgroundImageName) )
				{
					this.BackgroundImage = null;
					return;
				}				

				// get the background image from the embedded resource 
				this.BackgroundImage = this.GetLocalizedImage(_backgroundImageName);

				// make the button the exact same size as the background image
				Rectangle rect = new Rectangle(0,0, this.BackgroundImage.Width, this.BackgroundImage.Height);
				this.Width = rect.Width;
				this.Height = rect.Height;

			}
		}

		/// <summary>
		/// Gets/sets the image to be displayed when the user hovers over the control.
		/// </summary>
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

				if ( _useImages == false )
					return;

				if ( string.IsNullOrEmpty(_hotTrackImageName) )
				{
					_hotTrackImage = null;
					return;
				}				

				_hotTrackImage = this.GetLocalizedImage(_hotTrackImageName);
			}
		}

		/// <summary>
		/// Gets/sets the image to be displayed when the control is pressed.
		/// </summary>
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

				if ( _useImages == false )
					return;

				if ( string.IsNullOrEmpty(_pressedImageName) )
				{
					_pressedImage = null;
					return;
				}				

				// get the Pressed image from the embedded resource 
				_pressedImage = this.GetLocalizedImage(_pressedImageName);

			}
		}

		/// <summary>
		/// Gets/sets the image to be displayed when the control is disabled.
		/// </summary>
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

				if ( _useImages == false )
					return;

				if ( string.IsNullOrEmpty(_disabledImageName) )
				{
					_disabledImage = null;
					return;
				}				

				// get the Disabled image from the embedded resource 
				_disabledImage = this.GetLocalizedImage(_disabledImageName);
			}
		}

		#endregion // Public Properties

		#region Private/Internal Methods

		/// <summary>
		/// Looks in the satellite assembly for the current neutral culture first, for example "de"
		/// from "de-DE". If the satellite is missing or the stream load fails, it reads the
		/// embedded resource from the main assembly. The fallback can still throw when the name
		/// does not exist.
		/// </summary>
		private Bitmap GetLocalizedImage ( string resourceName )
		{
			Type localizationType = this.GetType();
			try
			{
				// Only the two-letter language is used, so regional satellites are never found.
				System.Globalization.CultureInfo cultureToUse = 
                    System.Globalization.CultureInfo.GetCultureInfo(
                    System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

				// And get the resourceman
				System.Reflection.Assembly satelliteAssembly = 
					localizationType.Assembly.GetSatelliteAssembly(cultureToUse, new Version("16.2.0.0"));

				if (satelliteAssembly != null)
				{
					return new Bitmap(satelliteAssembly.GetManifestResourceStream(localizationType, resourceName));
				}
				else
				{
					return new Bitmap(localizationType, resourceName);
				}

			}
			catch
			{
				return new Bitmap(localizationType, resourceName);
			}

		}
		#endregion // Private/Internal Methods

		#region Base Class Overrides

		/// <summary>
		/// Override the Paint method in order to center any text in the middle of the image.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// When images are off, this falls through to normal Button painting.
			if ( _useImages == false )
			{
				base.OnPaint(e);
				return;
			}

			// Enabled is checked on every paint, so a null disabled image falls back to the
			// background image.
			if ( this.Enabled == false )
				_paintImage = _disabledImage;

			// use the background image if we don't have an image
			if ( _paintImage == null && this.BackgroundImage != null )
				_paintImage = this.BackgroundImage;

			// give the button the exact shape of the disaplyed image
			Bitmap paintBitmap = _paintImage as Bitmap;
			// The region is rebuilt on every paint, with the top-left pixel as the transparent
			// colour. A null image gives a null region, which is the full rectangle.
			this.Region = this.GetRegionFromBitmap(paintBitmap, paintBitmap != null ? paintBitmap.GetPixel(0,0) : Color.Empty );

			if ( _paintImage != null )
			{
				e.Graphics.DrawImage( _paintImage, 0, 0);

				if ( _drawText )
				{
					// see if to offset the text when the button is pressed
					SizeF textSize = e.Graphics.MeasureString( this.Text, this.Font );
				
					// Centres the text in the clip bounds. For example, a 100-wide clip and
					// 40-wide text give an x offset of 30, plus 2 while the button is pressed.
					float offsetX	= (e.Graphics.ClipBounds.Width - textSize.Width)/2;
					float offsetY	= (e.Graphics.ClipBounds.Height - textSize.Height)/2;

					if ( this.Enabled && _mousePressed && _offsetTextOnPress )
					{
						offsetX += _pressedTextOffsetX;
						offsetY += _pressedTextOffsetY;
					}
					e.Graphics.DrawString( this.Text , this.Font , Brushes.Black, offsetX, offsetY);
				}
			}
			else
			{
				base.OnPaint (e);
			}

		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// show the hot track image
			_paintImage = _hotTrackImage;
			this.Invalidate();

			// Let the base class raise MouseEnter.
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// restore the background image and repaint the control
			_paintImage = this.BackgroundImage;
			this.Invalidate();

			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// A null pressed image makes OnPaint fall back to the background.
			_paintImage = _pressedImage;
			_mousePressed = true;
			this.Invalidate();

			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			_paintImage = this.BackgroundImage;
			_mousePressed = false;
			this.Invalidate();

			base.OnMouseUp(e);
		}

		/// <summary>
		/// The background and disabled images are not disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( _pressedImage != null )
				_pressedImage.Dispose();

			if ( _hotTrackImage != null )
				_hotTrackImage.Dispose();
		
			base.Dispose(disposing);
		}

		#endregion // Base Class Overrides

		/// <summary>
		/// Returns a region for a given bitmap that shows only the non-colorKey pixels.
		/// </summary>
		/// <param name="bitmap">The bitmap to investigate</param>
		/// <param name="colorKey">The color to not include in the region. This color is usually set as the transparancy color in the original image file</param>
		/// <returns>Region</returns>
		public Region GetRegionFromBitmap(Bitmap bitmap, Color colorKey)
		{
			// Scans one row at a time and adds a 1-pixel-high rectangle for each run of non-key
			// pixels. For example, a row "KxxK" adds a rectangle at column 1 with width 2.
			// GetPixel is slow, so the cost grows with width times height.
			if ( bitmap == null )
				return null;

			// This size of the output
			const int blockHeight = 1;

			// Get the bitmap size
			int width = bitmap.Width;
			int height = bitmap.Height;

			GraphicsPath path = new GraphicsPath();

			// For each row
			for (int row=0 ; row<height ; row+=blockHeight)
			{
				// For each pixel
				for (int col=0 ; col<width ; col++)
				{
					// Skip pixel if key color
					if (bitmap.GetPixel(col,row) == colorKey)
					{
						continue;
					}

					// remember the starting column
					int colStart = col;

					// Keep moving across the bitmap until a key color is found
					// OR the end of the bitmap is reached (ie are we at the end?
					for (; col<width && bitmap.GetPixel(col,row) != colorKey; col++)
					{
					}

					// Add a rect for this bit
					path.AddRectangle(new Rectangle(colStart, row, col - colStart, 1));
				}
			}

			// Return our region
			return new Region(path);
		}

	}
}
