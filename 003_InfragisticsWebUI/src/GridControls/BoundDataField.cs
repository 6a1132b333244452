using System;
using Infragistics.Web.UI;
using System.ComponentModel;
using System.Web.UI;

using System.Collections;
using System.Web;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework.Data;
 
namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Base column in <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> data is bound. <seealso cref="Infragistics.Web.UI.GridControls.GridField"/>.
	/// </summary>
	/// <remarks>
	/// <para class="importantNote">
	/// <span class="importantText">Note: </span>
	/// This is a new control and part of the Infragistics WebDataGrid as of release 9.2.
	/// <seealso cref="Infragistics.Web.UI.GridControls.WebDataGrid"/>.</para>
	/// </remarks>
	public class BoundDataField : FormattedGridField
	{
		private const string DataFieldNameProp = "BDF0";
		private const string DataTypeProp = "BDF3";




		private DataField _dataField;




		/// <summary>
		/// Base constructor for <see cref="Infragistics.Web.UI.GridControls.BoundDataField"/>
		/// </summary>
		public BoundDataField()
		{
		}




		/// <summary>
		/// Base constructor for <see cref="Infragistics.Web.UI.GridControls.BoundDataField"/>
		/// </summary>
		public BoundDataField(bool trackViewState)
			: base(trackViewState)
		{
		}




		/// <summary>
		/// Gets/sets the field name of the data field in the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> data source bound to the <see cref="Key"/> field.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_BDF_DataFieldName")]
		public string DataFieldName
		{
			get
			{
				string value = GetValue(DataFieldNameProp, String.Empty);




				// If no field name is stored, the column's Key is used as the field name.
				if (value.Length == 0)
					value = this.Key;




				return value;
			}
			set
			{
				SetValue(DataFieldNameProp, value, String.Empty);




                // Keeps the paired column in the grid's other collection in sync, so both copies
                // bind to the same field name.
                if (Grid != null)
                {
                    BoundDataField match = null;

                    if (this.Grid.HasColumnsInternal && this.Grid.ColumnsContains(this))
                        match = this.Grid.FindInternalColumn(this.Key) as BoundDataField;
                    else if (this.Grid.Columns.Contains(this) && this.Grid.Fields.Count > 0)
                        match = this.Grid.Fields.FromKey(this.Key) as BoundDataField;

                    if (match != null)
                        match.DataFieldName = value;
                }
			}
		}




		/// <summary>
		/// Gets/sets the data source field matching the <see cref="Infragistics.Web.UI.GridControls.BoundDataField.DataFieldName"/>.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DataField DataSourceField
		{
			get
			{
				return this._dataField;
			}
			set
			{
				this._dataField = value;

				// Stores the field name along with the field, so DataFieldName follows a newly
				// assigned source field. Assigning null clears the name.
				if ( this._dataField == null)
					SetValue(DataFieldNameProp, String.Empty, String.Empty);
				else
					SetValue(DataFieldNameProp, this._dataField.Name, String.Empty);




                if (Grid != null)
                {
                    BoundDataField match = null;

                    if (this.Grid.HasColumnsInternal && this.Grid.ColumnsContains(this))
                        match = this.Grid.FindInternalColumn(this.Key) as BoundDataField;
                    else if (this.Grid.Columns.Contains(this) && this.Grid.Fields.Count > 0)
                        match = this.Grid.Fields.FromKey(this.Key) as BoundDataField;
                    else if (this.Grid.Fields.Contains(this) && this.Grid.Columns.Count > 0)
                        match = this.Grid.Columns.FromKey(this.Key) as BoundDataField;

                    // This check runs after the chain above and replaces its result whenever the
                    // field is in the internal columns.
                    if (this.Grid.HasColumnsInternal && this.Grid.ColumnsInternalContains(this))
                        match = this.Grid.FindColumn(this.Key) as BoundDataField;

                    if (match != null)
                        match._dataField = value;
                }
			}
		}

		/// <summary>
		/// Gets/sets the name of the data type of the field, used when no data source field is available.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.DataTypeEditor, Ixnelia.Web.Design.v13.2, Version=13.2.20132.2109, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_BDF_P_DataType")]
		public virtual string DataType
		{
			get
			{
				return GetValue(DataTypeProp, String.Empty);
			}
			set
			{
				SetValue(DataTypeProp, value);
			}
		}


		public override Type Type
		{
			get
			{
				// Any type set explicitly, other than String, wins. String counts as unset, so it
				// falls through to the source field and then to DataType.
				if (base.Type != typeof(String))
					return base.Type;

				if (this.DataSourceField != null)
					return this.DataSourceField.Type;
				
				if (!String.IsNullOrEmpty(this.DataType))
				{
					// If the DataType name cannot be resolved, that is ignored and the base type
					// is returned.
					Type t = Type.GetType(this.DataType);

					if (t != null)
						return t;
				}

				return base.Type;
			}
			set
			{
				base.Type = value;
			}
		}


		/// <summary>
		/// This works like Type, but can also ask the grid's data schema. Unlike Type, it returns
		/// null when DataType names a type that cannot be resolved.
		/// </summary>
		internal Type TypeResolved
		{
			get
			{
				if (base.Type != typeof(String))
					return base.Type;

				if (this.DataSourceField != null)
					return this.DataSourceField.Type;

				if (!String.IsNullOrEmpty(this.DataType))
				{
					return Type.GetType(this.DataType);
				}

				if (Grid != null)
				{


					DataFieldCollection schema = Grid.GetDataView().DataAdapter.Schema;


					// With no schema yet, the data adapter builds it for the lookup below.
					if (schema == null)
					{
						Grid.GetDataView().DataAdapter.InitSchema(new DataSourceSelectArguments());
						schema = Grid.GetDataView().DataAdapter.Schema;
					}




					if (schema != null)
					{
						DataField dfield = schema.Find(DataFieldName, true);


						if (dfield != null)
						{
							return dfield.Type;
						}
					}
				}

				return base.Type;
			}
		}

		/// <summary>
		/// ReadOnly [Browsable(false)] Indicates whether the column allows for NULLs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowDBNulls
		{
			get
			{
				return this.DataSourceField != null && this.DataSourceField.AllowDBNull;
			}
		}

		/// <summary>
		/// ReadOnly [Browsable(false)] Indicates whether the column allows for NULLs.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool IsNullable
		{
			get
			{
				return base.IsNullable || this.AllowDBNulls;
			}
		}


		/// <summary>
		/// Copies state to the specified field definition.
		/// </summary>
		/// <param name="field"></param>
		public override void CopyPropertiesTo(ControlDataField field)
		{
			this.CopyPropertiesTo(field, true);
		}
		internal override void CopyPropertiesTo(ControlDataField field, bool track)
		{
			base.CopyPropertiesTo(field, track);




			BoundDataField bf = field as BoundDataField;




			if (bf != null)
			{
				bf.DataFormatString = this.DataFormatString;
				bf.DataFieldName = this.DataFieldName;

				// Only assigns when the value differs, so an unchanged DataType is not marked as
				// modified in the target's state.
				if (bf.DataType != this.DataType)
					bf.DataType = this.DataType;
			}
		}




        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();
            this.WriteClientOnlyProperty("dfn", this.DataFieldName);
        }




		public override string FormatValue(object value)
		{
			return this.FormatValue(value, true);
		}
		internal override string FormatValue(object value, bool htmlEncode)
		{
			string result = base.FormatValue(value, htmlEncode);




			// The base class returned null, so this field formats the value itself. A null value
			// stays null through every step below.
			if (result == null)
			{
				if (value != null)
				{
					// A non-empty DataFormatString overrides all type-specific formatting,
					// including the date and byte-array cases below.
					if (this.DataFormatString.Length > 0)
						result = String.Format(this.DataFormatString, value);
					else
					{




						// With no format string, dates show only the short date pattern of the
						// current culture, and the time part is dropped.
						if (value is DateTime)
							result = ((DateTime)value).ToString("d");





						else if (value is byte[])
						{
							byte[] bytes = (byte[])value;
							// Writes the bytes as one hex literal, with the separator dashes
							// removed. For example, bytes 0x0A, 0xFF give "0x0AFF".
							result = "0x" + BitConverter.ToString(bytes).Replace("-", String.Empty);
						}





						else
							result = value.ToString();
					}
				}




				// Encoding happens before the newline replacement, so the "<br />" tags added
				// below are not escaped.
				if (htmlEncode && this.HtmlEncode && result != null)
					result = HttpUtility.HtmlEncode(result);




				// This runs after HTML encoding, so the inserted break tags stay as markup. Only
				// "\n" is replaced, and any "\r" is left in place.
				if (this.EnableMultiline && result != null)
					result = result.Replace("\n", "<br />");




				// A null result tells the caller to use the value's default text. So any result
				// equal to value.ToString() is dropped, except for date columns, whose short-date
				// text has to be kept.
				if ( result != null && value != null )
					if (this.Type != typeof(DateTime) && this.Type != typeof(Nullable<DateTime>))
						if (result.Equals(value.ToString()))
							result = null;
			}




			return result;
		}




		/// <summary>
		/// Saves any state that has been modified after the TrackViewState method is invoked.
		/// </summary>
		protected override object SaveViewState()
		{
			ArrayList baseState = new ArrayList();




			baseState.Add(base.SaveViewState());

			if (this.Grid != null && this.Grid.EnableDataViewState == true)
			{
				// The source field's state round-trips only when the grid keeps data in view
				// state. Otherwise a null placeholder keeps the list at two entries.
				baseState.Add( this._dataField == null ? null : ((IStateManager)this.DataSourceField).SaveViewState() );
			}
			else
				baseState.Add( null );



			return baseState;
		}




		/// <summary>
		/// Loads the state previously saved by the SaveViewState method.
		/// </summary>
		protected override void LoadViewState(object state)
		{
			// Expects the two-entry list written by SaveViewState, with the base state at index 0
			// and the source field at index 1.
			ArrayList baseState = (ArrayList)state;




			base.LoadViewState(baseState[0]);




			if (baseState[1] != null && this.Grid != null && this.Grid.EnableDataViewState == true)
			{
				DataField dataField = new DataField();
				((IStateManager)dataField).LoadViewState(baseState[1]);
				// Goes through the property setter, so the field name is restored too and the
				// paired column is updated.
				this.DataSourceField = dataField;
			}
		}
	}

	/// <summary>
	/// A bound field of true and false values, which the designer makes for a field of the data
	/// of that type.
	/// </summary>
	public class BoundCheckBoxField : BoundDataField
	{
	}
}
