using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.jQuery.Design
{
	/// <summary>
	/// Represents a form for an extension.
	/// </summary>
	public sealed class ExtensionEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc;
		private ITypeDescriptorContext context;
        private FileUploadExtension extension;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExtensionEditor"/> class.
		/// </summary>
		public ExtensionEditor()
		{
		}

		private System.Windows.Forms.ListBox CreateListBox(ITypeDescriptorContext context, object value)
		{
			CursorEditorListBox list = new CursorEditorListBox(this);
			list.SelectedValueChanged += new EventHandler(this.OnSelectedValueChanged);
			// The current value is passed in but not used to select an item.
			this.FillValues(list, context, (string)value);
			return list;
		}

		/// <summary>
		/// Edits the specified object's value using the editor style provided by <see cref="M:System.Drawing.Design.UITypeEditor.GetEditStyle"/>.
		/// </summary>
		/// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
		/// <param name="provider">An <see cref="T:System.IServiceProvider"/> that this editor can use to obtain services.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>
		/// The new value of the object. If the value of the object has not changed, this should return the same object it was passed.
		/// </returns>
		[ComVisible(false)]
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if ((context != null) && (context.Instance != null) && (provider != null))
			{
				this.context = context;
				this.extension = context.Instance as FileUploadExtension;
				this.edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (this.edSvc != null)
				{
					ListBox lb = this.CreateListBox(context, value);
					this.edSvc.DropDownControl(lb);
					// The selected item is null when the drop-down closes without a choice, so
					// the existing value is kept.
					if (lb.SelectedItem != null)
					{
						value = lb.SelectedItem;
					}
				}
			}
			return value;
		}

        private void FillValues(ListBox listBox, ITypeDescriptorContext context, string value)
		{
			// Sorted with the current culture's comparer; "mp4" appears twice and is added twice.
			List<string> extensions = new List<string> { "exe", "app", "gif", "jpg", "jpeg", "png", "bmp", "yuv", "tif", "thm", "psd", "mp3", "wav", "mp4", "aac", "wma", "ra", "iff", "aif", "m3u", "mpa", "doc", "docx", "xls", "xlsx", "txt", "ppt", "pptx", "pdf", "3gp", "asf", "asx", "avi", "flv", "mov", "mp4", "mpg", "rm", "swf", "vob", "wmv" };
			extensions.Sort();

            foreach (string ft in extensions )
            {
                listBox.Items.Add(ft);
            }
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"/> method.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <returns>
        /// A <see cref="T:System.Drawing.Design.UITypeEditorEditStyle"/> value that indicates the style of editor used by <see cref="M:System.Drawing.Design.UITypeEditor.EditValue(System.IServiceProvider,System.Object)"/>. If the <see cref="T:System.Drawing.Design.UITypeEditor"/> does not support this method, this method will return <see cref="F:System.Drawing.Design.UITypeEditorEditStyle.None"/>.
        /// </returns>
		[ComVisible(false)]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance != null))
            {
                return UITypeEditorEditStyle.DropDown;
            }
            return base.GetEditStyle(context);
        }

        /// <summary>
        /// Indicates whether the specified context supports painting a representation of an object's value within the specified context.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <returns>
        /// true if the <see cref="M:System.Drawing.Design.UITypeEditor.PaintValue(System.Object,System.Drawing.Graphics,System.Drawing.Rectangle)"/> method is implemented; otherwise, false. This default implementation returns false.
        /// </returns>
		[ComVisible(false)]
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        private void OnSelectedValueChanged(object sender, EventArgs e)
        {
            if (this.edSvc != null)
            {
                // The property is set here directly, and OnComponentChanged notifies the designer
                // before the drop-down closes.
                string str = (string)((ListBox)sender).SelectedItem;
                if (this.extension != null)
				{
				    this.extension.Extension = str;
                }


                this.context.OnComponentChanged();
                this.edSvc.CloseDropDown();
            }
        }

		/// <summary>
		/// Paints a representative value of the given object to the provided canvas.
		/// </summary>
		/// <param name="value">The object to paint a representative value for.</param>
		/// <param name="graphics">The <see cref="T:System.Drawing.Graphics"/> to paint with.</param>
		/// <param name="rectangle">The <see cref="T:System.Drawing.Rectangle"/> that represents the total area available for painting.</param>
		public void PaintValue(object value, Graphics graphics, Rectangle rectangle)
		{
		}

		private class CursorEditorListBox : System.Windows.Forms.ListBox
		{
			private ExtensionEditor editor;

			internal CursorEditorListBox(ExtensionEditor editor)
			{
				this.editor = editor;
				this.Visible = true;
				this.IntegralHeight = false;
				this.BorderStyle = BorderStyle.None;
			}

			[ComVisible(false)]
			protected override bool IsInputKey(Keys keyData)
			{
				// Treating Return as an input key lets OnKeyDown get it instead of the drop-down
				// host.
				if (keyData == Keys.Return)
				{
					return true;
				}
				return base.IsInputKey(keyData);
			}

			[ComVisible(false)]
			protected override void OnKeyDown(KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Return)
				{
					// Return acts like a click to commit the highlighted item.
					this.OnClick(EventArgs.Empty);
				}
				else
				{
					base.OnKeyDown(e);
				}
			}
		}
	}
}
