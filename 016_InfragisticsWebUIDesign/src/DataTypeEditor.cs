/*
 * Shows a drop-down list of fixed type names for a BoundDataField's DataType in the property grid.
 * EditValue stores the context, the field and the editor service in fields, builds a
 * CursorEditorListBox filled with the names and hands it to the editor service. Picking an item
 * raises OnSelectedValueChanged, which writes the name straight into DataType, reports the change
 * and closes the drop-down. When the drop-down closes, EditValue returns the selected item, or the
 * incoming value if nothing was picked. The nested list box turns Return into a click instead of
 * letting it close the drop-down.
 */
using System;
using Infragistics.Web.UI.GridControls;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Runtime.InteropServices;

namespace Infragistics.Web.UI.Design
{
    public sealed class DataTypeEditor : UITypeEditor
    {
        /// <summary>
        /// These three fields are set by EditValue and read by OnSelectedValueChanged, so they
        /// describe the drop-down that is currently open.
        /// </summary>
        IWindowsFormsEditorService            edSvc;
        ITypeDescriptorContext                    context;
        BoundDataField                            column;

        public DataTypeEditor()
        {
        }

        private ListBox CreateListBox( ITypeDescriptorContext context, object value )
        {
            // The selection handler is attached before the items are added.
            CursorEditorListBox listBox = new CursorEditorListBox( this );
            listBox.SelectedValueChanged += new EventHandler( this.OnSelectedValueChanged );

            this.FillValues( listBox, context, (string)value );

            return listBox;
        }

        [ComVisible( false )]
        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            // Without a context, an instance and a provider, value comes back unchanged and no
            // drop-down appears.
            if( context != null && context.Instance != null && provider != null )
            {
                this.context    = context;
                // column is null when the instance is not a BoundDataField; the list still
                // appears, but the handler then skips the write.
                column            = context.Instance as BoundDataField;
                edSvc            = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );

                if( edSvc != null )
                {
                    ListBox listBox = this.CreateListBox( context, value );
                    // DropDownControl blocks until CloseDropDown is called, here from
                    // OnSelectedValueChanged, or until the user dismisses the list.
                    edSvc.DropDownControl( listBox );

                    // If the user dismisses without choosing, SelectedItem is null and the
                    // incoming value is kept.
                    if( listBox.SelectedItem != null )
                        value            = listBox.SelectedItem;
                }
            }

            return value;
        }

        /// <summary>
        /// Adds seventeen full System type names in alphabetical order; the chosen string is
        /// written to DataType unchanged.
        /// </summary>
        private void FillValues( ListBox listBox, ITypeDescriptorContext context, string value )
        {
            listBox.Items.Add( "System.Boolean" );
            listBox.Items.Add( "System.Byte" );
            listBox.Items.Add( "System.Char" );
            listBox.Items.Add( "System.DateTime" );
            listBox.Items.Add( "System.Decimal" );
            listBox.Items.Add( "System.Double" );
            listBox.Items.Add( "System.Guid" );
            listBox.Items.Add( "System.Int16" );
            listBox.Items.Add( "System.Int32" );
            listBox.Items.Add( "System.Int64" );
            listBox.Items.Add( "System.Object" );
            listBox.Items.Add( "System.SByte" );
            listBox.Items.Add( "System.Single" );
            listBox.Items.Add( "System.String" );
            listBox.Items.Add( "System.UInt16" );
            listBox.Items.Add( "System.UInt32" );
            listBox.Items.Add( "System.UInt64" );
        }

        [ComVisible( false )]
        public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
        {
            // DropDown is used only when there is an instance to edit; otherwise the base style
            // applies.
            if( context != null && context.Instance != null )
            {
                return UITypeEditorEditStyle.DropDown;
            }

            return base.GetEditStyle( context );
        }

        [ComVisible( false )]
        public override bool GetPaintValueSupported( ITypeDescriptorContext context )
        {
            // No preview image is drawn beside the value in the property grid.
            return false;
        }

        private void OnSelectedValueChanged( object sender, EventArgs e )
        {
            if( edSvc != null )
            {
                // The sender is the list built by CreateListBox, which holds only the type-name
                // strings.
                string value = (string)((ListBox)sender).SelectedItem;

                if( column!= null )
                    column.DataType = value;

                // The change is reported through the context even when column is null.
                context.OnComponentChanged( );
                // Closing ends the blocking DropDownControl call in EditValue, which then reads
                // SelectedItem.
                edSvc.CloseDropDown( );
            
            }
        }

        /// <summary>
        /// Draws nothing; because GetPaintValueSupported returns false, the property grid does not
        /// request painting.
        /// </summary>
        public void PaintValue(object value, 
            Graphics graphics, System.Drawing.Rectangle rectangle)
        {
        }

        #region CursorEditorListBox
        /// <summary>
        /// List box shown inside the drop-down: it has no border, and IntegralHeight is off so its
        /// height is not snapped to whole rows.
        /// </summary>
        private class CursorEditorListBox : ListBox
        {
            private DataTypeEditor            editor;

            internal CursorEditorListBox(DataTypeEditor editor)
            {
                this.editor                        = editor;
                this.Visible = true;

                IntegralHeight = false;

                // Set a border style
                BorderStyle                = BorderStyle.None;
            }

            [ComVisible( false )]
            protected override bool IsInputKey(Keys keyData)
            {
                //  Process Return as an input key rather than closing the dropdown
                if ( Keys.Return == keyData )
                    return true;

                return base.IsInputKey (keyData);
            }

            [ComVisible( false )]
            protected override void OnKeyDown( KeyEventArgs e )
            {
                if( Keys.Return == e.KeyCode )
                {
                    // If the user presses Return, then set the current item
                    // to the selected item in the dropdown.
                    this.OnClick( EventArgs.Empty );
                }
                else
                {
                    // Other keys keep the normal list navigation.
                    base.OnKeyDown (e);
                }
            }
        }
        #endregion
    }
}
