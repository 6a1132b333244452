using System.Collections.Generic;
using System.Linq;
using Infragistics.Web.UI.Framework.Data;
using System.Web.UI.Design;
using System.Web.UI;
using System.Collections;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Internal, represents a DataSourceObject that can be used separately from the control
    /// by the internal data source designers.
    /// </summary>
    public class DataSourceDesignerObject : DataSourceObject, IEnumerable
    {
        /// <summary>
        /// Set only by the designer-owner constructor; it stays null when the control-owner
        /// constructor is used.
        /// </summary>
        FlatDataBoundControlDesigner owner;

        /// <summary>
        /// The DataSourceDesignerObject constructor.
        /// </summary>
        public DataSourceDesignerObject( )
        {
        }

        /// <summary>
        /// The DataSourceDesignerObject constructor.
        /// </summary>
        /// <param name="owner">The designer which owns the DataSourceObject.</param>
        /// <param name="dataSource">The data source for the private DataSourceObject</param>
        public DataSourceDesignerObject( FlatDataBoundControlDesigner owner, object dataSource)
            :base(owner.Component as FlatDataBoundControl, null)
        {
            this.owner = owner;
            this.DataSource = dataSource;
        }

        /// <summary>
        /// The DataSourceDesignerObject constructor.
        /// </summary>
        /// <param name="owner">The control which owns the DataSourceObject.</param>
        /// <param name="dataSource">The data source for the private DataSourceObject</param>
        public DataSourceDesignerObject( FlatDataBoundControl owner, object dataSource )
            :base(owner, null)
        {
            this.DataSource = dataSource;
        }
                                 

        /// <summary>
        /// The designer which owns the DataSourceObject.
        /// </summary>
        public FlatDataBoundControlDesigner Owner
        {
            get
            {
                return owner;
            }
        }
        
        /// <summary>
        /// Creates a new DataSourceDesignerObjectView.
        /// </summary>
        /// <param name="owner">The data source.</param>
        /// <param name="viewName">The name of the view to be created.</param>
        /// <param name="dataKeyFields">The DataKeyFields.</param>
        /// <param name="analyze">Determines whether the schema should be analyzed.</param>
        /// <returns></returns>
        protected override DataSourceObjectView CreateDataSourceObjectView( DataSourceObject owner, string viewName,
                                                                            string dataKeyFields, bool analyze)
        {
            // dataKeyFields and analyze are ignored; every view is built with the fixed settings
            // of DataSourceDesignerObjectView.
            return new DataSourceDesignerObjectView( owner, viewName );
        }

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            if ( this.dataSourceObjectView == null || this.dataSourceObjectView.DataAdapter == null )
            {
                return Enumerable.Empty<object>().GetEnumerator();
            }

            return this.dataSourceObjectView.DataAdapter.Records.GetEnumerator();
        }
        #endregion
    }
}
