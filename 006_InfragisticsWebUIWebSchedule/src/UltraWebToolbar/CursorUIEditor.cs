/*
 * Design-time property editor that shows a drop-down list of eight fixed CSS cursor names and
 * returns the one picked. EditValue gets the Windows Forms editor service, builds the list and
 * blocks in DropDownControl. The drop-down closes when OnListClick runs, on a click or on Enter,
 * which the nested list box turns into a click. A selected name becomes the new value; otherwise
 * the old value is returned.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    /// <summary>
    /// CursorUIEditor class.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class CursorUIEditor : UITypeEditor
    {
        /// <summary>
        /// CursorUIEditor constructor.
        /// </summary>
        public CursorUIEditor()
        {
        }
        /// <summary>
        /// Kept from the latest EditValue call so OnListClick can close the drop-down that call
        /// opened.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        private ListBox CreateListBox(ITypeDescriptorContext context, object value)
        {
            CursorEditorListBox listBox = new CursorEditorListBox(this);
            listBox.Click += new EventHandler(this.OnListClick);
            // The list box is not pre-selected with the current value, so closing without a choice
            // leaves no item selected.
            this.FillValues(listBox, context, (string)value);
            return listBox;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
        {
            // Without a context instance or a service provider, no list is shown and the value is
            // returned unchanged.
            if ((context != null) && (context.Instance != null) && (provider != null)) 
            {
                this.edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (this.edSvc != null) 
                {
                    ListBox listBox = this.CreateListBox(context, value);

                    this.edSvc.DropDownControl(listBox);

                    // Dismissing the drop-down without picking an item gives null here, and then
                    // the old value is kept.
                    if (listBox.SelectedItem != null)
                    {
                        value = listBox.SelectedItem;
                    }

                }
            }
            return value;
        }

        private void FillValues(ListBox listBox, ITypeDescriptorContext context, string value) {
            listBox.Items.Add("auto");
            listBox.Items.Add("hand");
            listBox.Items.Add("default");
            listBox.Items.Add("move");
            listBox.Items.Add("crosshair");
            listBox.Items.Add("text");
            listBox.Items.Add("wait");
            listBox.Items.Add("help");
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
        {
            // The drop-down style is offered only for a real instance, matching the checks in
            // EditValue; otherwise the base style applies.
            if ((context != null) && (context.Instance != null)) 
            {
                return UITypeEditorEditStyle.DropDown;
            }
            return base.GetEditStyle(context);
        }

        private void OnListClick(object sender, EventArgs e) 
        {
            if (this.edSvc != null) 
            {
                this.edSvc.CloseDropDown();
            }
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // No preview is drawn next to the value in the property grid.
            return false;
        }

        private class CursorEditorListBox : ListBox
        {
            internal CursorEditorListBox(CursorUIEditor editor)
            {
                this.editor=editor;
                this.Visible = true;
                // With IntegralHeight off, the host can size the list to any height instead of
                // snapping to whole rows.
                this.IntegralHeight = false;
                this.BorderStyle = BorderStyle.None;
            }

            protected override bool IsInputKey(Keys keyData)
            {
                // Claiming Return as an input key keeps the host from handling it as a dialog key,
                // so the key reaches OnKeyDown.
                if(keyData == Keys.Return) 
                {
                    return true;
                }
                return base.IsInputKey(keyData);	
            }

            protected override void OnKeyDown(KeyEventArgs e) 
            {	
                if (e.KeyCode == Keys.Return) 
                {
                    // Raising Click runs OnListClick, which closes the drop-down and leaves the
                    // highlighted item as the selection that EditValue returns.
                    this.OnClick(EventArgs.Empty);
                    return;
                }
                base.OnKeyDown(e);
            }

            private CursorUIEditor editor;
        }
    }
}
