using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Provides the base implementation for a ListBox style drop down UI Type editor.
	/// </summary>
	[ComVisible( false )]
	public abstract class UITypeEditorListBase : UITypeEditor
	{
		/// <summary>
		/// Kept as a field so the click handler can close the drop-down opened in EditValue. It is
		/// overwritten on each edit.
		/// </summary>
		private IWindowsFormsEditorService edSvc = null;

		#region Abstract methods

		#region GetListItems
		/// <summary>
		/// Returns the items for the list box.
		/// </summary>
		protected abstract object[] GetListItems( ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry );
		#endregion

		#region ValidateEditItem
		/// <summary>
		/// Application specific validation of the selected entry.
		/// </summary>
		protected abstract object ValidateEditItem( ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry );
		#endregion

		#endregion

		#region EditValue

        /// <summary>
        /// Edits the specified object value using the editor style indicated by the GetEditStyle method.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <param name="provider">An IServiceProvider that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>The new value of the object. If the value of the object has not changed, this should return the same object it was passed.</returns>
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			ListBox listbox = null;
			// Without a context, an instance or a provider, no list is shown and the value comes
			// back unchanged.
			if ( null != context && null != context.Instance && null != provider )
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );
				if ( null != edSvc )
				{
					object currentEntry = null;
					// The derived class fills currentEntry with the item to preselect. It may
					// leave it null.
					object[] items = this.GetListItems( context, provider, value, ref currentEntry );
					listbox = CreateListBox( value, ref currentEntry, items );

					// resize to content
					if ( listbox.PreferredHeight < listbox.Height )
						listbox.Height = listbox.PreferredHeight;
					// This blocks until the drop-down closes, either by a click in the list or by
					// losing focus.
					edSvc.DropDownControl( listbox );

					// The preselected entry also counts as a selection. So a drop-down dismissed
					// without a click still passes the preselected entry to ValidateEditItem.
					if ( listbox.SelectedItem != null )
					{
						object item = listbox.SelectedItem;
						return this.ValidateEditItem( context, provider, value, item );
					}
				}
			}
			return value;
		}

		#endregion

		#region GetEditStyle
		/// <summary>
		/// Returns the zero or more styles this editor can support.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		#endregion // GetEditStyle

		#region CreateListbox
		private ListBox CreateListBox( object value, ref object currentEntry, object[] items )
		{
			ListBox listbox = null;

			listbox = new ListBox();
			listbox.Items.AddRange( items );
			// If the entry is null or not among the items, the list starts with nothing selected.
			listbox.SelectedItem = currentEntry;
			
			listbox.SelectionMode = SelectionMode.One;
			
			// add event handlers
			listbox.Click += new System.EventHandler( this.OnListClick );

			// The derived hook runs after the defaults, so it can override the selection mode or
			// add handlers.
			this.InitializeListBox( listbox );
			return listbox;
		}

		#endregion

		#region InitializeListBox

		/// <summary>
		/// Notifies the derived class to allow it to perform its own initialization of the listbox.
		/// </summary>
		protected virtual void InitializeListBox( ListBox listbox )
		{
		}

		#endregion

		#region OnListClick
		/// <summary>
		/// Any click closes the drop-down. The selection made by that click is then read back in
		/// EditValue.
		/// </summary>
		private void OnListClick( object sender, System.EventArgs e )
		{
			if ( null != edSvc )
			{
				edSvc.CloseDropDown();
			}
		}
		#endregion

	}
}
