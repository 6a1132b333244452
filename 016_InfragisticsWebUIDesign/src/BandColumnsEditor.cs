/*
 * Adapts the data-fields editor to edit the columns of one band of the hierarchical grid. With a
 * group field supplied, column reads and additions go through the base editor, and added group
 * fields are tied to this band. Without one, columns are read from and added straight to the
 * band's Columns collection. The designer decides what counts as sample data, and no data source
 * schema is offered.
 */
using System.Data.SqlClient;
using System.Web.UI;
using System.Windows.Forms;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Design.Util;
using Infragistics.WebUI.Design.Win;
namespace Infragistics.Web.UI.Design
{
    public class BandColumnsEditor : ControlDataFieldsEditor
    {
        WebHierarchicalDataGridDesigner _designer;
        IBand _band;
        /// <summary>
        /// The base editor receives null, so the band and designer passed here are the source for
        /// columns and sample-data checks.
        /// </summary>
        public BandColumnsEditor(WebHierarchicalDataGridDesigner designer, IBand band) : base(null) {
            _designer = designer;
            _band = band;
        }
        public BandColumnsEditor(WebHierarchicalDataGridDesigner designer, IBand band, GroupField grpField) : base(null)
        {
            _designer = designer;
            _band = band;
            _groupField = grpField;
        }
        
        protected override bool IsSampleData(DataFieldCollection schema) {
            return _designer.IsSampleData(schema);
        }

        protected override DataFieldCollection GetDataSourceSchema()
        {
            // Returning null means the editor gets no schema fields from the data source.
            return null;
        }

        protected override GridFieldCollection GetColumns() {
            // When a group field is being edited, its own columns come from the base editor
            // instead of the band.
            if (_groupField != null)
                return base.GetColumns();
            return _band.Columns;
        }        

        // no sample layout when we are editing band columns
        protected override void EnsureTemplates() {
        }

        protected override void AddColumn(ControlDataField field, string key, string headerText)
        {
            if (_groupField != null)
            {
                base.AddColumn(field, key, headerText);
                // A group field added inside another group is attached to this band so it belongs
                // to the same band.
                if (field is GroupField)
                    ((GroupField)field).Band = _band;
            }
            else
            {
                // The key is set before the field is added to the collection, and the header
                // caption only afterwards.
                field.Key = key;
                _band.Columns.Add(field);
                field.HeaderCaption.Text = headerText;
            }
        }
    }
}
