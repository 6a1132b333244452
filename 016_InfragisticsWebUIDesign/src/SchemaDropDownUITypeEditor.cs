/*
 * Drop-down type editor that lists field names for a WebDataGrid property. EditValue records the
 * property and the grid's WebDataGridDesigner before the base editor runs, so ProvideItemList can
 * use them. The list comes from the designer's data-source schema when that schema is real and not
 * empty. Otherwise it falls back to the DataFieldName values of the grid's bound columns.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
	internal class SchemaDropDownUITypeEditor : DropDownUITypeEditor
	{
		#region Member Vars

		private System.ComponentModel.PropertyDescriptor _property;
		private WebDataGridDesigner _gridDesigner;

		#endregion //Member Vars

		#region Constructor

		public SchemaDropDownUITypeEditor( )
		{
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region EditValue

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			// save the property
			_property = context.PropertyDescriptor;

			IDesignerHost iDesignerHost = (IDesignerHost)context.GetService ( typeof ( IDesignerHost ) );
			System.ComponentModel.IComponent component = (System.ComponentModel.IComponent)context.Instance;

			// Without a host, the designer field keeps whatever value it held before, which may be
			// null.
			if ( iDesignerHost != null )
				_gridDesigner = iDesignerHost.GetDesigner ( component ) as WebDataGridDesigner;

			return base.EditValue(context, provider, value);
		}
		#endregion //EditValue

		#region ProvideItemList
		
		protected override ArrayList ProvideItemList()
		{
			ArrayList list = new ArrayList( 2 );

			WebDataGrid grid = this.Instance as WebDataGrid;

			if (_gridDesigner != null)
			{
				DataFieldCollection schema = null;

				schema = _gridDesigner.GetDataSourceSchema( );

				// A schema the designer reports as sample data, or an empty one, falls through to
				// the column scan.
				if ( ( schema != null ) && !_gridDesigner.IsSampleData( schema ) && schema.Count > 0 )
				{
					foreach (DataField field in schema)
					{
						list.Add( field.Name );
					}
	
					// we found a schema from the data source so no new items are required
					return list;
				}
			}

			if (grid != null)
			{
				foreach (GridField col in grid.Columns)
				{
					if (col is BoundDataField)
					{
						BoundDataField bndcol = col as BoundDataField;

						// Bound columns with a null or empty DataFieldName are left out, and other
						// column types are ignored.
						if (!string.IsNullOrEmpty(bndcol.DataFieldName))
							list.Add(bndcol.DataFieldName);
					}
				}
			}

			return list;
		}
		#endregion //ProvideItemList

		#endregion //Base Class Overrides
	}
}
