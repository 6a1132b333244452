/*
 * Drop-down editors for the property grid. StringListWithPipesUITypeEditor stores a list as one
 * pipe-separated string. It shows each item on its own line of a multiline text box and escapes
 * literal pipes inside items as "&pipe;" in both directions. UITypeEditorListBase is an abstract
 * base: subclasses supply the items and the preselected entry, then turn the chosen item into the
 * new value, and the base shows the items in a list box that closes on a click. The editor service
 * is kept in a field so that the click handler can close the drop-down that EditValue opened.
 */
namespace Infragistics.Web.UI.jQuery.Design
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Text;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handles string splitting on pipes ('|') in the Property Grid.
    /// </summary>
    [ComVisible( false )]
    public class StringListWithPipesUITypeEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// Overridden method <see cref="System.Drawing.Design.UITypeEditor.EditValue(IServiceProvider, object)"/>
        /// </summary>
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            // If the context, instance, provider or editor service is missing, the value comes
            // back unchanged.
            if ( context != null && context.Instance != null && provider != null )
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );
                if ( edSvc != null )
                {
                    TextBox textBox = new TextBox();
                    textBox.BorderStyle = BorderStyle.None;
                    textBox.Multiline = true;
                    textBox.WordWrap = false;
                    textBox.ScrollBars = ScrollBars.Both;
                    textBox.MinimumSize = new Size( 120, 220 );
                    textBox.AcceptsReturn = true;

                    this.FillList( textBox, value as string );

                    // Blocks until the drop-down closes, and whatever the text box then holds
                    // becomes the new value.
                    edSvc.DropDownControl( textBox );

                    return this.GetList( textBox );
                }
            }
            return value;
        }

        private void FillList( TextBox textBox, string list )
        {
            if ( list == null || list.Length == 0 )
                return;

            // For example, "a|b&pipe;c" splits into "a" and "b&pipe;c", and the loop then turns
            // the second part into "b|c", giving two lines.
            string[] splitted = list.Split( '|' );

            for ( int i = 0; i < splitted.Length; i++ )
                splitted[i] = splitted[i].Replace( "&pipe;", "|" );

            textBox.Lines = splitted;
        }

        /// <summary>
        /// Overridden method <see cref="System.Drawing.Design.UITypeEditor.GetEditStyle(ITypeDescriptorContext)"/>
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Overridden method <see cref="System.Drawing.Design.UITypeEditor.GetPaintValueSupported(ITypeDescriptorContext)"/>
        /// </summary>
        public override bool GetPaintValueSupported( ITypeDescriptorContext context )
        {
            return false;
        }

        private string GetList( TextBox textBox )
        {
            string[] splitted = textBox.Lines;
            // With zero or one line, the whole text is returned with its pipes escaped, so a typed
            // "x|y" becomes "x&pipe;y".
            if ( splitted == null || splitted.Length < 2 )
                return textBox.Text.Replace( "|", "&pipe;" );

            StringBuilder builder = new StringBuilder();

            // Lines are joined again with '|' and pipes inside each line are escaped, so the lines
            // "a" and "b|c" give back "a|b&pipe;c".
            for ( int i = 0; i < splitted.Length; i++ )
            {
                if ( i > 0 )
                    builder.Append( '|' );

                builder.Append( splitted[i].Replace( "|", "&pipe;" ) );
            }

            return builder.ToString();
        }

    }

    /// <summary>
    /// A base class for list TypeEditors that contain lists.
    /// </summary>
    [ComVisible( false )]
    public abstract class UITypeEditorListBase : UITypeEditor
    {
        /// <summary>
        /// Set on each EditValue call and read by OnListClick to close the open drop-down.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        /// <summary>
        /// Returns the items to list and may set currentEntry to the item to preselect.
        /// </summary>
        protected abstract object[] GetListItems( ITypeDescriptorContext context, IServiceProvider provider, object value, ref object currentEntry );

        /// <summary>
        /// Receives the chosen item, and its result becomes the new property value.
        /// </summary>
        protected abstract object ValidateEditItem( ITypeDescriptorContext context, IServiceProvider provider, object value, object selectedEntry );

        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            if ( context != null && context.Instance != null && provider != null )
            {
                edSvc = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );
                if ( edSvc != null )
                {
                    object currentEntry = null;
                    object[] items = GetListItems( context, provider, value, ref currentEntry );
                    ListBox listbox = CreateListBox( value, ref currentEntry, items );
                    // Only shrinks the list, when its items need less than the default height.
                    if ( listbox.PreferredHeight < listbox.Height )
                    {
                        listbox.Height = listbox.PreferredHeight;
                    }
                    edSvc.DropDownControl( listbox );
                    // A preselected entry stays selected if the drop-down closes without a click,
                    // so it is passed on as well; with nothing selected, the value is returned
                    // unchanged.
                    if ( listbox.SelectedItem != null )
                    {
                        object entry = listbox.SelectedItem;

                        return ValidateEditItem( context, provider, value, entry );                        

                    }
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            return UITypeEditorEditStyle.DropDown;
        }

        private ListBox CreateListBox( object value, ref object currentEntry, object[] items )
        {
            ListBox result = null;
            result = new ListBox();
            result.Items.AddRange( items );
            result.SelectedItem = currentEntry;
            result.SelectionMode = SelectionMode.One;

            // A single click commits the choice by closing the drop-down.
            result.Click += new EventHandler( this.OnListClick );

            this.InitializeListBox( result );

            return result;
        }

        /// <summary>
        /// Runs after the items, selection and click handler are set, so subclasses can adjust the
        /// list box.
        /// </summary>
        protected virtual void InitializeListBox( ListBox listbox )
        {

        }

        private void OnListClick( object sender, EventArgs e )
        {
            if ( this.edSvc != null )
                this.edSvc.CloseDropDown();
        }
    }

}
