/*
 * Supplies the dropdown list of field names shown when a band property is edited in a property
 * grid. EditValue locates the grid's designer through the designer host and stores it in _designer
 * before the base dropdown editor runs and asks ProvideItemList for items. Field names are taken
 * from the data source schema when the designer yields one that is non-empty and not sample data.
 * Otherwise they come from the data field names of the band's bound columns.
 */
using System.Collections;
using System.ComponentModel;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.GridControls;
using System;

namespace Infragistics.Web.UI.Design
{
    internal class BandSchemaDropDownUITypeEditor : DropDownUITypeEditor
    {
        /// <summary>
        /// Written on each EditValue call that finds a host; it is null when the host has no
        /// designer of this type, and then only band columns feed the list.
        /// </summary>
        private WebHierarchicalDataGridDesigner _designer;

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            IBand band = (IBand)context.Instance;
            WebHierarchicalDataGrid grid;
            if (band is WebHierarchicalDataGrid)
            {
                grid = (WebHierarchicalDataGrid)band;
            }
            else
            {
                grid = ((Band)band).Owner;
            }

            System.ComponentModel.Design.IDesignerHost host = null;
            if (typeof(System.ComponentModel.Design.IDesignerHost).IsAssignableFrom(grid.Site.Container.GetType()))
            {
                host = (System.ComponentModel.Design.IDesignerHost)grid.Site.Container;
            }
            else if (grid.Page != null && grid.Page.Site != null &&
                typeof(System.ComponentModel.Design.IDesignerHost).IsAssignableFrom(grid.Page.Site.Container.GetType()))
            {
                host = (System.ComponentModel.Design.IDesignerHost)grid.Page.Site.Container;
            }

            if (host != null)
            {
                // The designer has to be stored before the base call, because the base editor's
                // item request reads it.
                _designer = host.GetDesigner(grid) as WebHierarchicalDataGridDesigner;
                return base.EditValue(context, provider, value);
            }
            return null;
        }

        protected override ArrayList ProvideItemList()
        {
            // Instance is the object being edited, which this editor expects to be a band or the
            // grid itself.
            IBand band = Instance as IBand;
            

            ArrayList fields = GetFieldsFromDataSource(band);
            
            // An empty list from the schema is treated the same as no schema, so the band's
            // columns are used instead.
            if (fields == null || fields.Count == 0)
            {
                fields = GetFieldsFromBandColumns(band);               
            }               

            return fields;

        }

        private ArrayList GetFieldsFromBandColumns(IBand band) 
        {
            ArrayList list = new ArrayList(band.Columns.Count);
            foreach (GridField field in band.Columns)
            {
                // Only bound fields with a non-empty data field name are listed; for example,
                // columns bound to "A", bound with an empty name, and unbound give just one entry,
                // "A".
                if (field is BoundDataField)
                {
                    BoundDataField bField = field as BoundDataField;
                    if (!string.IsNullOrEmpty(bField.DataFieldName))
                    {
                        list.Add(bField.DataFieldName);
                    }
                }
            }
            return list;
        }

        private ArrayList GetFieldsFromDataSource(IBand band) 
        {
            if (_designer == null)
            {
                return null;
            }
            DataFieldCollection schema = null;
            try
            {
                // The grid without a DataMember reads the root view named by an empty string, and
                // any band with a DataMember asks the schema provider for that member's view. A
                // child band with no DataMember gets no schema.
                if (band is WebHierarchicalDataGrid && string.IsNullOrEmpty(band.DataMember))
                {
                    IHierarchicalSchemaView hview = _designer.GetHierarchicalSchemaView("");

                    if (hview != null) schema = hview.Fields;
                }
                else if (!string.IsNullOrEmpty(band.DataMember))
                {
                    IHierarchicalSchemaProvider provider = _designer.GetHierarchicalSchemaProvider();
                    if (provider != null)
                    {
                        schema = provider.GetViewSchema(band.DataMember);
                    }
                }
                
            }
            catch {
                // If reading the schema throws, a schema cached earlier for the same DataMember is
                // used when one exists.
                if (_designer.SchemaCache.ContainsKey(band.DataMember))
                {
                    schema = _designer.SchemaCache[band.DataMember];
                }
            }
            // Sample-data and empty schemas yield null, so ProvideItemList falls back to the
            // band's columns.
            if (schema != null && !_designer.IsSampleData(schema) && schema.Count > 0)
            {
                ArrayList list = new ArrayList(schema.Count);
                foreach (DataField field in schema)
                    list.Add(field.Name);
                return list;
            }

            return null;
        }  

       
    }
}
