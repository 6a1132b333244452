/*
 * Shows a list box under a property in the property grid and writes the chosen item straight to
 * that property. EditValue records the edited instance and property descriptor, fills the list
 * from the subclass's ProvideItemList, preselects the entry equal to the current value and opens
 * the drop-down. Picking an entry raises the list box's change event. OnValueChanged then sets the
 * property through its descriptor and closes the drop-down, while EditValue itself hands back the
 * value it was given.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    //Create our own UIEditor, as Microsoft's ListBoxEditor is internal
    internal abstract class DropDownUITypeEditor : UITypeEditor
    {
        /// <summary>
        /// A single list box per editor instance is cleared and refilled on each EditValue call.
        /// </summary>
        private ListBox _list = new ListBox();
        //Need a field for setting the selectedIndex, since the SelectedIndex of our List
        //will have been set when our EventHandler is called.
        private int _oldSelectedIndex = -1;
        private IWindowsFormsEditorService _edSvc;
        private object _instance;
        private PropertyDescriptor _property;
        //Constructor of our UITypeEditor
        public DropDownUITypeEditor()
        {
            _list.BorderStyle = BorderStyle.None;
            // Each selection change is routed to OnValueChanged with the last recorded index.
            _list.SelectedValueChanged += new EventHandler(ValueChanged);
        }

        //protected so inheritors can reference our ListBox
        protected ListBox List
        {
            get
            {
                return _list;
            }
        }

        protected object Instance
        {
            get
            {
                return _instance;
            }
        }

        protected PropertyDescriptor PropertyDescriptor
        {
            get
            {
                return _property;
            }
        }

        // Must be overridden by inheritors
        protected abstract ArrayList ProvideItemList();

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            //set our _instance
            _instance = context.Instance;
            _property = context.PropertyDescriptor;
            // Without a Windows Forms editor service nothing is shown and the value comes back
            // unchanged.
            _edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (_edSvc != null)
            {
                _list.Items.Clear();
                // The current value is read from the descriptor, so the entry equal to it is
                // preselected; a null value selects nothing.
                object selected = this.PropertyDescriptor.GetValue(this.Instance);
                foreach (object item in this.ProvideItemList())
                {
                    int index = _list.Items.Add(item);
                    //Set selected index if in our Array matches the value
                    if (selected != null && selected.Equals(item))
                    {
                        _list.SelectedIndex = index;
                        _oldSelectedIndex = index;

                    }
                }

                // This call returns only after the drop-down is closed.
                _edSvc.DropDownControl(_list);

            }

            // The original value is returned; a new choice has already been stored by SetValue in
            // OnValueChanged.
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        private void ValueChanged(object sender, System.EventArgs e)
        {
            this.OnValueChanged( _oldSelectedIndex );
        }

        protected virtual void OnValueChanged(int oldSelectedIndex)
        {
            // A cleared selection (index -1) changes nothing.
            if (this._list.SelectedIndex < 0)
                return;
            object newValue = this._list.Items[this._list.SelectedIndex];

            // close the dropdown
            if (this._edSvc != null)
            {
                // The value is written through the property descriptor, then the drop-down is
                // closed.
                this.PropertyDescriptor.SetValue(this.Instance, newValue);
                this._edSvc.CloseDropDown();
            }

            // The new index is kept for the next change; overrides receive the previous one as
            // oldSelectedIndex.
            _oldSelectedIndex = this._list.SelectedIndex;
        }
    }

}
