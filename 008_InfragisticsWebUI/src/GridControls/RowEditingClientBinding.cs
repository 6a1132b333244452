using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Represents information used in binding the get/set Value functionality of a 
	/// client editing control defined in a column's edit row template (<see cref="RowEditingTemplate.EditingTemplate">EditingTemplate</see>)
	/// to a particular column (<see cref="ColumnBase.Key">Key</see>).
	/// </summary>
	/// <remarks>
	/// 	<para class="body">
	/// You configure each column to be edited with a template by creating a control inside 
	/// the <see cref="RowEditingTemplate.EditingTemplate">EditingTemplate</see> and creating a <b>RowEditingClientBinding</b>
	/// that specifies what property and client function to access of the control for the value in the <see cref="UnboundDataRecord">UnboundDataRecord</see>
	/// during edit mode.
	/// </para>
	/// 
	/// 	<para class="body">
	/// Control Properties - It is possible to bind to every type of control available in .net,
	/// however only a few control types are supported in this feature due to the UI completeness of the grid.
	/// The supported controls are:
	/// <ul>
	/// <li>Label</li>
	/// <li>TextBox, SingleLine mode only</li>
	/// <li>CheckBox</li>
	/// <li>DropDownList, supports any data source control or databind method with columns set.</li>
	/// <li>All controls inheriting from this control (like Spinner, DatePicker, ComboBox)</li>
	/// </ul>
	/// </para>
	/// <para class="body">
	/// Control JavaScript Functions - The actual client api function used or the jsut a script block which will 
	/// return the value from the client and second with what value to set it to, see the examples for more information.
	/// </para>
	/// <para class="body">
	/// Binding Management - For this feature there is no viewstate binding persitence on the server, instead the bindings are
	/// reestablished on every request, also any auto postback properties set in the source control is supressed on the edit control to improve performance.
	/// </para>
	/// 	<para class="body">
	/// See the help topic on the <see cref="RowEditingTemplate">parent RowEditingTemplate class</see> for an example of all of this together.
	/// </para>
	/// </remarks>
    public class RowEditingClientBinding : ObjectBase, ICollectionObject
    {
        private RowEditingClientBindingCollection _parentCollection;

        /// <summary>
        /// Get or set the ColumnKey for which this binding applies to.
        /// </summary>
        /// <remarks>
        /// <para class="body">When this binding is used within a <see cref="RowEditingTemplate"/> the ColumnKey corresponds with the <see cref="ColumnBase.Key"/> property and is required.</para>
        /// 
        /// </remarks>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")]
        public string ColumnKey
        {
            get
            {
                // Slot indexes 0 to 3 must stay distinct and below PropCount (4). ColumnKey uses
                // 0, ControlID 1, GetValueJavaScript 2 and SetValueJavaScript 3.
                return GetValue<string>(0, string.Empty);
            }
            set
            {
                SetValue<string>(0, value);
            }
        }

        /// <summary>
        /// Gets or sets the ID of the control that we are setting the value of from the UnboundDataRecord.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_WDG_B_ERT_P_ControlID")]
        public string ControlID
        {
            get
            {
                return GetValue<string>(1, string.Empty);
            }
            set
            {
                SetValue<string>(1, value);
            }
        }

        /// <summary>
        /// Gets or sets the JavaScript to run on the client to get the value of the control on the client to set the unbound data value to from a function on the client.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")]
        public string GetValueJavaScript
        {
            get
            {
                return GetValue<string>(2, string.Empty);
            }
            set
            {
                SetValue<string>(2, value);
            }
        }

        /// <summary>
        /// Gets or sets the JavaScript to run on the client to set the value on the client from the unbound data record.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")]
        public string SetValueJavaScript
        {
            get
            {
                return GetValue<string>(3, string.Empty);
            }
            set
            {
                SetValue<string>(3, value);
            }
        }

        /// <summary>
        /// Returns the number of properties.
        /// </summary>
        protected override int PropCount
        {
            get { return 4; }
        }

        /// <summary>
        /// Gets the full address of this instance of the RowEditingClientBinding.
        /// </summary>
        protected internal override string FullAddress
        {
            get
            {
                // The binding is addressed by its column key, so two bindings with the same
                // ColumnKey share an address.
                return this.ColumnKey;
            }
        }

        /// <summary>
        /// Saves additional client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Needs a parent collection. Before the binding is added, or after it is removed,
            // _parentCollection is null and this line throws.
            Control myControl = this._parentCollection.RowEditing.FindControlInTemplate( this.ControlID );

            // When ControlID matches no control in the template, the client ids are left out and
            // only the base properties are sent.
            if ( myControl != null)
            {
                // The client id is for finding the element in the page, and the unique id is for
                // its postback name.
                this.WriteClientOnlyProperty( "cid" , myControl.ClientID );
                this.WriteClientOnlyProperty(  "uid",  myControl.UniqueID );
            }

            base.SaveClientProperties();
        }

        #region Implementation of ICollectionObject interface

        string ICollectionObject.GetObjectType()
        {
            return "RowEditingClientBinding";
        }

        void ICollectionObject.OnRemovedFromCollection( ObjectCollection owner )
        {
            this._parentCollection = null;
        }

        void ICollectionObject.OnAddedToCollection( ObjectCollection owner )
        {
            // If the owner is not a RowEditingClientBindingCollection, this is null, and
            // SaveClientProperties and Index then lose their parent.
            this._parentCollection = owner as RowEditingClientBindingCollection;
        }

        void ICollectionObject.SetDirty()
        {
        }


        int ICollectionObject.Index
        {
            get
            {
                if ( this._parentCollection != null )
                    return this._parentCollection.IndexOf( this );
                // A binding that is not in a collection reports -1.
                return -1;
            }
        }
        #endregion // Implementation of ICollectionObject interface
    }
}
