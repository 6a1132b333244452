#region Using directives

using System;
using System.Drawing.Design;
using System.Resources;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;

using Infragistics.WebUI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion // Using directives

namespace Infragistics.WebUI.Shared
{
	#region class AboutDialogEditor

	/// <summary>
	/// Editor for product information.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class AboutDialogEditor : UITypeEditor
	{
		/// <summary>
		/// Returns the edit style for this editor.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that specifies the context.</param>
		/// <returns>Modal</returns>
		[ComVisible(false)]
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Shows product information in a message box.
		/// </summary>
		/// <param name="context">An <see cref="ITypeDescriptorContext"/> that specifies the context.</param>
		/// <param name="provider">An <see cref="IServiceProvider"/> that specifies the provider.</param>
		/// <param name="value">Value to edit.</param>
		/// <returns>Value.</returns>
		[ComVisible(false)]
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Only components that implement IUltraLicensedComponent get the dialog; any other
			// instance shows nothing.
			IUltraLicensedComponent ulc = context.Instance as IUltraLicensedComponent;

			if (ulc != null)
			{
				// The dialog is disposed right after the modal call returns, so it never outlives
				// this edit.
				AboutDialog ui = new AboutDialog( ulc );
				ui.ShowDialog();
				ui.Dispose();
			}
			// Returning null rather than value means the edited property is not meant to keep a
			// value from this editor.
			return null;
		}
	}


	#endregion // class AboutDialogEditor

	#region UITypeEditorListBase Class
	/// <summary>
	/// Abstract base class for UITypeEditors that use a list box for the drop-down. 
	/// </summary>
	[ComVisible(false)]
	public abstract class UITypeEditorListBase: UITypeEditor
	{
		#region Private variables

		// service for handling the drop down UI for an editor
		IWindowsFormsEditorService edSvc;

		#endregion // Private variables

		#region Abstract methods

		/// <summary>
		/// Returns the items in the list box for the editor.
		/// </summary>
		/// <param name="context">See <see cref="ITypeDescriptorContext"/> for more information.</param>
		/// <param name="provider">The service provider.</param>
		/// <param name="value">Current value for the item.</param>
		/// <param name="currentEntry">Returns the current entry based on the value.</param>
		/// <returns>Array of strings.</returns>
		protected abstract object[] GetListItems(ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry);

		/// <summary>
		/// Validate the object selected in the listbox.
		/// </summary>
		/// <param name="context">See <see cref="ITypeDescriptorContext"/> for more information.</param>
		/// <param name="provider">The service provider.</param>
		/// <param name="value">Current value for the item.</param>
		/// <param name="selectedEntry">Selected item in the listbox.</param>
		/// <returns>Validated value.</returns>
		protected abstract object ValidateEditItem(ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry);

		#endregion // Abstract methods

		#region Base class overrides

		/// <summary>
		/// Displays the UI for value selection.
		/// </summary>
		/// <param name="context">See <see cref="ITypeDescriptorContext"/> for more information.</param>
		/// <param name="provider">The service provider.</param>
		/// <param name="value">Current value for the item to edit.</param>
		/// <returns>The new value for the object.</returns>
		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider, object value)
		{
			
			// Without a context instance or a provider there is no drop-down to show, so the
			// incoming value is returned unchanged.
			if (context != null && context.Instance != null && provider != null)
			{
				// The service is kept in a field so the list's click handler can close the
				// drop-down it opened.
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc != null)
				{
					// Derived classes set currentEntry through the ref parameter; null leaves the
					// list with no preselected item.
					object currentEntry = null;
					// get items for the listbox and the currently selected item.
					object[] items = GetListItems(context, provider, value, ref currentEntry);

					// create the listbox control
					ListBox listBox = CreateListBox(value, ref currentEntry, items);

					// This only shrinks the list when its items need less room than the default
					// height; it never grows it.
					if (listBox.PreferredHeight < listBox.Height)
						listBox.Height = listBox.PreferredHeight;

					// show the list box as a drop-down
					edSvc.DropDownControl(listBox);

					// if the user selected an entry, return it and save it.
					if( listBox.SelectedItem != null )
					{
						// SelectedItem is null when the drop-down is closed without a pick, and
						// then the original value is kept.
						object selectedEntry = listBox.SelectedItem;
						return ValidateEditItem(context, provider, value, selectedEntry);
					}
				}
			}

			return value;
		}

		/// <summary>
		/// Enables a drop-down list bx for the UI.
		/// </summary>
		/// <param name="context">See <see cref="ITypeDescriptorContext"/> for more information.</param>
		/// <returns>Returns <see cref="UITypeEditorEditStyle"/>.DropDown.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// The value parameter is not read here; only items and currentEntry shape the list.
		/// </summary>
		private ListBox CreateListBox( object value, ref object currentEntry, object[] items )
		{
			ListBox listBox = null;
			listBox = new ListBox();
			listBox.Items.AddRange(items);
			// Selection is set before the click handler is attached, so the preselection cannot
			// close the drop-down.
			listBox.SelectedItem = currentEntry;
			listBox.SelectionMode = SelectionMode.One;
			listBox.Click += new EventHandler(OnListClick);

			// allow others to initialize the list box
			InitializeListBox( listBox );

			return listBox;
		}

		/// <summary>
		/// initializes the list box.
		/// </summary>
		/// <param name="listbox"><see cref="ListBox"/> control created.</param>
		protected virtual void InitializeListBox(ListBox listbox)
		{
		}

		// close the drop down on a click.
		private void OnListClick( object sender, EventArgs e )
		{
			// A click on any item commits it at once by closing the drop-down that DropDownControl
			// is waiting on.
			if ( edSvc != null )
				edSvc.CloseDropDown();
		}			

		#endregion // Base class overrides
	}
	#endregion
}
