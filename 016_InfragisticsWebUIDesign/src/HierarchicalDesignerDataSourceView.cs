/*
 * Provides the designer-side views of the hierarchical data source. The hierarchical view builds
 * sample data from each DataView's underlying source, and the flat view serves the first root
 * DataView's data and schema. Both views reach the control and other data sources through the
 * owning HierarchicalDataSourceDesigner.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.Design;
using System.Collections;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Design
{
    public class HierarchicalDesignerDataSourceView : DesignerHierarchicalDataSourceView
    {
        private HierarchicalDataSourceDesigner _owner;

        public HierarchicalDesignerDataSourceView(HierarchicalDataSourceDesigner owner, string viewPath)
            : base(owner, viewPath)
        {
            _owner = owner;
        }

        public override IDataSourceSchema Schema
        {
            get
            {
                DataSourceControls.WebHierarchicalDataSource rt = _owner.GetDesignTimeHierarchicalDataSource();
                if (rt == null)
                    return null;

                return new HierarchicalDataSchema(_owner, rt);
            }
        }

        /// <summary>
        /// With an empty Path the root DataViews are used; otherwise only the view whose ID equals
        /// Path is used, and an unknown ID throws. For each view, design-time data of at least
        /// three rows is taken from its DataSourceID's designer view and wrapped in a
        /// DataSourceObject for the view's DataMember. Each selected record becomes a
        /// DesignerHierarchyData tagged with the view ID.
        /// </summary>
        public override IHierarchicalEnumerable GetDesignTimeData(out bool isSampleData)
        {
            List<DataSourceControls.DataView> dataViews;
            DataSourceControls.WebHierarchicalDataSource rt = _owner.GetDesignTimeHierarchicalDataSource();

            if (!string.IsNullOrEmpty(this.Path))
            {
                DataSourceControls.DataView dv = rt.DataViews.FindByID(Path);

                if (dv == null)
                    throw new Exception(string.Format("DataView {0} cannot be found in the DataViews collection of this datasource control.", Path));

                dataViews = new List<DataSourceControls.DataView>(1);
                dataViews.Add(dv);
            }
            else
            {
                dataViews = rt.GetRootDataViews();
            }

            DataSourceControls.WebHierarchicalEnumerable wwii = new DataSourceControls.WebHierarchicalEnumerable();

            foreach (DataSourceControls.DataView dv in dataViews)
            {
                DesignerDataSourceView dsDesignerView = _owner.GetDesignerView(dv.DataSourceID);

                Infragistics.Web.UI.Framework.Data.DataSourceObject dso =
                    new DataSourceObject(dsDesignerView.GetDesignTimeData(3, out isSampleData), dv.DataMember, string.Empty);

                Infragistics.Web.UI.Framework.Data.DataSourceObjectView dsoView = dso.GetView() as DataSourceObjectView;

                foreach (DataRecord dataItem in dsoView.DataAdapter.Select(DataSourceSelectArguments.Empty))
                    wwii.Add(new DesignerHierarchyData(dataItem, dv.ID, rt, _owner));
            }
            // Set after the loop because the loop may run zero times and the out parameter must
            // still be assigned; the result is always reported as sample data.
            isSampleData = true;

            return wwii;
        }
    }

    public class HierarchicalDesignerFlatDataSourceView : DesignerDataSourceView
    {
        private HierarchicalDataSourceDesigner _owner;

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchicalDesignerFlatDataSourceView"/> class.
        /// </summary>
        /// <param name="owner">Owner</param>
        /// <param name="viewName">Name of the view.</param>
        public HierarchicalDesignerFlatDataSourceView(HierarchicalDataSourceDesigner owner, string viewName)
            : base(owner, viewName)
        {
            _owner = owner;
        }

        public override IDataSourceViewSchema Schema
        {
            get 
            {
                DataSourceControls.WebHierarchicalDataSource rt = _owner.GetDesignTimeHierarchicalDataSource();
                if (rt == null)
                    return null;

                // Only the first view schema is exposed, or null when there is none.
                IDataSourceViewSchema[] schemas = new HierarchicalDataSchema(_owner, rt).GetViews();
                if( schemas != null && schemas.Length > 0 )
                    return schemas[0];
                else
                    return null; 
            }
        }

        public override System.Collections.IEnumerable GetDesignTimeData(int minimumRows, out bool isSampleData)
        {
            DataSourceControls.WebHierarchicalDataSource htds = _owner.GetDesignTimeHierarchicalDataSource();
            // Any exception, including an empty root list that makes dataViews[0] fail, falls back
            // to the base class's design-time data.
            try
            {
                List<DataSourceControls.DataView> dataViews = htds.GetRootDataViews();
                return _owner.GetDesignerView(dataViews[0].DataSourceID).GetDesignTimeData(minimumRows, out isSampleData);
            }
            catch { return base.GetDesignTimeData(minimumRows, out isSampleData); }
        }
    }
}
