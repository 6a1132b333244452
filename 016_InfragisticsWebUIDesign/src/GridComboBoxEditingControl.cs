using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Represents a grid view combo box column with the possibility to draw items with icons.
	/// </summary>
	internal class CustomGridViewComboBoxColumn : DataGridViewComboBoxColumn
	{
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CustomGridViewComboBoxColumn()
		{
			// Swapping the cell template gives every cell in this column the custom cell type.
			CellTemplate = new CustomGridComboBoxCell();
		}
	}

	/// <summary>
	/// A combo cell of the column above, edited by the icon-drawing editing control.
	/// </summary>
	internal class CustomGridComboBoxCell : DataGridViewComboBoxCell
	{
		public override Type EditType
		{
			get { return typeof(CustomGridComboBoxEditingControl); }
		}

		/// <summary>
		/// Whether an item of the cell shows the text.
		/// </summary>
		public bool ContainsItem(string text)
		{
			foreach (object item in Items)
				if (item.ToString() == text)
					return true;
			return false;
		}
	}

	/// <summary>
	/// Represents the editing controls for a combo cell in an associated data grid view.
	/// </summary>
	internal class CustomGridComboBoxEditingControl : DataGridViewComboBoxEditingControl
	{
		/// <summary>
		/// Class constructor.
		/// </summary>
		public CustomGridComboBoxEditingControl()
		{
			// Owner drawing is needed so OnDrawItem can paint icons. DropDownList stops free text
			// from being typed.
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// Draws an item of the underlying ComboBox.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();

			// An index of -1 happens while nothing is selected; with no item to cast, only the
			// base drawing runs.
			if (e.Index < 0 || e.Index >= Items.Count)
			{
				base.OnDrawItem(e);
				return;
			}

			Rectangle newRectangle = e.Bounds;
			// Every entry must be a CustomGridComboBoxItem, or this cast throws.
			CustomGridComboBoxItem item = (CustomGridComboBoxItem)Items[e.Index];
			// With no image list, or an index of -1, the item is drawn as text only.
			if (null != item.ImageList && -1 != item.ImageIndex)
			{
				// Get the image size
				Size imageSize = item.ImageList.ImageSize;
				item.ImageList.Draw(e.Graphics, newRectangle.Left, newRectangle.Top, item.ImageIndex);

				// Draw the string
				e.Graphics.DrawString(item.Text, e.Font, new SolidBrush(e.ForeColor), newRectangle.Left + imageSize.Width, newRectangle.Top);
			}
			else
			{
				e.Graphics.DrawString(item.Text, e.Font, new SolidBrush(e.ForeColor), newRectangle.Left, newRectangle.Top);
			}
			
			base.OnDrawItem(e);
		}
	}
	
	/// <summary>
	/// Defines a class for the CustomGridComboBoxEditingControl items.
	/// </summary>
	internal class CustomGridComboBoxItem
	{
		private string _text;
		private ImageList _imageList;
		private int _imageIndex;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public CustomGridComboBoxItem() : this("")
		{
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="text">Text to be displayed.</param>
		public CustomGridComboBoxItem(string text) : this(text, null, -1)
		{
		}


		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="text">Text to be displayed.</param>
		/// <param name="imageList">ImageList that contains images for the item.</param>
		/// <param name="imageIndex">Index of the image to be displayed.</param>
		public CustomGridComboBoxItem(string text, ImageList imageList, int imageIndex)
		{
			_text = text;
			_imageList = imageList;
			_imageIndex = imageIndex;
		}

		/// <summary>
		/// Gets or sets the text for the item.
		/// </summary>
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// Gets or sets the ImageList for the images.
		/// </summary>
		public ImageList ImageList
		{
			get { return _imageList; }
			set { _imageList = value; }
		}

		/// <summary>
		/// Gets or sets the image index of the item's image.
		/// </summary>
		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		/// <summary>
		/// Overriden ToString()
		/// </summary>
		/// <returns>Text of the item.</returns>
		public override string ToString()
		{
			// The combo uses this text wherever it does not draw the item itself, such as the
			// value shown in the cell.
			return _text;
		}
	}
}
