using System;
using System.Linq;
using Infragistics.Web.UI.Framework.Data;
using System.Web.UI.Design;
using System.Web.UI;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// A DataSourceObjectView that can be used separately from the DataSource.
    /// </summary>
    public class DataSourceDesignerObjectView : DataSourceObjectView
    {
        /// <summary>
        /// The DataSourceDesignerObjectView constructor.
        /// </summary>
        public DataSourceDesignerObjectView()
            : base()
        {
        }

        /// <summary>
        /// The DataSourceDesignerObjectView constructor.
        /// </summary>
        public DataSourceDesignerObjectView(
            DataSourceObject owner,          
            string viewName )
            :base( owner, viewName, String.Empty, true, false, false, false, null, null, false )
        {                          
        }
    }
}
