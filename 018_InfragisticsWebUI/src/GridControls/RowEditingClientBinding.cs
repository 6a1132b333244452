using System;
using System.ComponentModel;
using System.Security.Permissions;

using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.GridControls
{
	#region RowEditingClientBinding

    /// <summary>
    /// <b>RowEditingClientBinding</b> object defines links between server templated columns and client side for updating back. 
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// The Infragistics HtmlGridView provides templated columns. Template has linking with database field. 
    /// </para>
    /// <para class="body">
    /// This linking is created at the server side using custom server user controls. 
    /// If user controls have to change user client controls in templated columns, they can use HtmlGridView client API methods 
    /// such as <b>getValue( key )</b>, <b>setValue( key, newValue )</b>, where <b>key</b> is a key of edit row collection 
    /// element implemented by user control. At the server-side user controls can use the <b>RowEditingClientBinding object</b> 
    /// as following:
    /// </para>
    /// <para class="body">
    /// <b>GetValueJavaScript</b> is a script to extract value from client control.
    /// </para>
    /// <para class="body">
    /// <b>SetValueJavaScript</b> is a script to inject value into client control.
    /// </para>
    /// <para class="body"><em>
    /// If a binding is made with the client side <em>HtmlInputHidden</em> control it also has reserved <em>currentValue</em>, 
    /// <em>oldValue</em> and <em>editValue</em> properties. The <em>currentValue</em> property corresponds to 
    /// the current database value, editValue to the new value provided by the editor and oldValue to the value 
    /// which the editor recieved from the database. All three properties allow to read and write their 
    /// corresponded values.
    /// </em>
    /// </para>
    /// </remarks>
	public class RowEditingClientBinding : ObjectBase, ICollectionObject
	{
		#region Member Variables

		private RowEditingClientBindingCollection _parentCollection;
		#endregion Member Variables

		#region Properties


        #region ColumnKey

        /// <summary>
        /// Gets/Sets the column key. 
        /// </summary>
        /// <remarks>
        /// <p class="body">Template column has "key" property as a key of collection of HTMLCellElement instances in HTML row element.</p>
        /// </remarks>
		[
		NotifyParentProperty( true ),
		DefaultValue( "" ),
		LocalizedDescription( "LD_WDG_B_ERT_P_ColumnKey" )
		]
		public string ColumnKey
		{
			get
			{
				return this.GetValue<string>((int)RowEditingClientBindingPropertyIds.ColumnKey, string.Empty);
			}
			set
			{
				this.SetValue((int)RowEditingClientBindingPropertyIds.ColumnKey, value);
			}
		}
		#endregion ColumnKey

        #region ControlID

        /// <summary>
        /// Gets/Sets the client control id.
        /// </summary>
        /// <remarks>
        /// <p class="body">Template column is HTMLCellElement object in TD DOM element. Client control has to be a part of this template.</p>
        /// </remarks>
		[
		NotifyParentProperty( true ),
		DefaultValue( "" ),
		LocalizedDescription( "LD_WDG_B_ERT_P_ControlID" )
		]
		public string ControlID
		{
			get
			{
				return this.GetValue<string>((int)RowEditingClientBindingPropertyIds.ControlID, string.Empty);
			}
			set
			{
				this.SetValue((int)RowEditingClientBindingPropertyIds.ControlID, value);
			}
		}
		#endregion ControlID

        #region GetValueJavaScript

        /// <summary>
        /// Gets/Sets the JavaScript function to extract value from client control.
        /// </summary>
        /// <remarks>
        /// <p class="body">The JavaScript function is automatically called by the HtmlGridView. The variables <em>{ClientID}</em> and <em>{UniqueID}</em> will be replased by client control ID at runtime.</p>
        /// <p class="code">getValue = GetValueJavaScript</p>
        /// </remarks>
		[
		NotifyParentProperty( true ),
		DefaultValue( "" ),
		LocalizedDescription( "LD_WDG_B_ERT_P_GetValueJavaScript" )
		]
		public string GetValueJavaScript
		{
			get
			{
				return this.GetValue<string>((int)RowEditingClientBindingPropertyIds.GetValueJavaScript, string.Empty);
			}
			set
			{
				this.SetValue((int)RowEditingClientBindingPropertyIds.GetValueJavaScript, value);
			}
		}
		#endregion GetValueJavaScript

        #region SetValueJavaScript

        /// <summary>
        /// Gets/Sets the JavaScript function to inject value into client control.
        /// </summary>
        /// <remarks>
        /// <p class="body">The JavaScript function is automatically called by the HtmlGridView. The variables <em>{ClientID}</em>, <em>{UniqueID}</em> and <em>{value}</em> will be replased by client control ID and required value by the HtmlGridView at runtime.</p>
        /// <p class="code">SetValueJavaScript = SetValueJavaScript</p>
        /// </remarks>
		[
		NotifyParentProperty( true ),
		DefaultValue( "" ),
		LocalizedDescription( "LD_WDG_B_ERT_P_SetValueJavaScript" )
		]
		public string SetValueJavaScript
		{
			get
			{
				return this.GetValue<string>((int)RowEditingClientBindingPropertyIds.SetValueJavaScript, string.Empty);
			}
			set
			{
				this.SetValue((int)RowEditingClientBindingPropertyIds.SetValueJavaScript, value);
			}
		}
        #endregion SetValueJavaScript
		#endregion Properties

		#region Base class overrides

		protected override int PropCount
		{
			get
			{ 
				// Must equal the number of RowEditingClientBindingPropertyIds used here:
				// ColumnKey, ControlID, GetValueJavaScript and SetValueJavaScript.
				return 4;
			}
		}

		
		/// <summary>
		/// Identifies the binding by its column key, so two bindings with the same key share the
		/// same address.
		/// </summary>
		internal protected override string FullAddress
		{
			get
			{ 
				return ColumnKey; 
			}
		}

        /// <summary>
        /// Sends the found control's rendered client and unique IDs to the client, which uses them
        /// for {ClientID} and {UniqueID}. If the control cannot be found, neither is written.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Needs the binding to be in a collection that has a template; a detached binding
            // makes _parentCollection null and throws.
            System.Web.UI.Control ctrl = this._parentCollection.RowEditing.FindControlInTemplate(this.ControlID);
            if (ctrl != null)
            {
                this.WriteClientOnlyProperty("cid",ctrl.ClientID);
                this.WriteClientOnlyProperty("uid",ctrl.UniqueID);
            }

            base.SaveClientProperties();
        }
		#endregion Base class overrides

		#region ICollectionObject implementation

		string
		Infragistics.Web.UI.Framework.ICollectionObject.GetObjectType()
		{
			return "RowEditingClientBinding";
		}

		void
		Infragistics.Web.UI.Framework.ICollectionObject.OnRemovedFromCollection(Infragistics.Web.UI.Framework.ObjectCollection owner)
		{
			// Clears the parent link so that Index returns -1 once the binding is removed.
			this._parentCollection = null;
		}

		void
		Infragistics.Web.UI.Framework.ICollectionObject.OnAddedToCollection(Infragistics.Web.UI.Framework.ObjectCollection owner)
		{
			this._parentCollection = owner as Infragistics.Web.UI.GridControls.RowEditingClientBindingCollection;
		}

		/// <summary>
		/// Left empty on purpose; changes are tracked through the base property store instead.
		/// </summary>
		void
		Infragistics.Web.UI.Framework.ICollectionObject.SetDirty()
		{
		}

		int
		Infragistics.Web.UI.Framework.ICollectionObject.Index
		{
			get
			{
				if(this._parentCollection != null)
				{
					return this._parentCollection.IndexOf(this);
				}
				return -1;
			}
		}
		#endregion ICollectionObject implementation
	}
	#endregion RowEditingClientBinding
}
