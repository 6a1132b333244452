using System;

namespace Infragistics.Web.UI.Design
{
	using System.Web;
	using System.Web.UI;
	
	using Infragistics.Web;
	using Infragistics.Web.UI;
	using Infragistics.Web.UI.Framework;
	using Infragistics.Web.UI.Framework.Data;
	using Infragistics.Web.UI.DataSourceControls;

	/// <summary>
	/// DesignerHierarchyData
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// DesignerHierarchyData implementation of HierarchyData. Returns the child levels of a record using the design-time data of the related data views.
	/// </para>
	/// </remarks>
	public class DesignerHierarchyData : WebHierarchyData
	{
		private HierarchicalDataSourceDesigner _ownerDesigner;

        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DesignerHierarchyData"/> class.
        /// </summary>
        /// <param name="dataRecord">The DataRecord item that owns the hierarhical level</param>
        /// <param name="viewId">Id of the view that constructs this level</param>
        /// <param name="ownerDataSource">WebHierarchicalDataSource that owns this hierarchy</param>
        /// <param name="ownerDesigner">HierarchicalDataSourceDesigner of the owning ds control</param>
		public DesignerHierarchyData (DataRecord dataRecord, string viewId, WebHierarchicalDataSource ownerDataSource, HierarchicalDataSourceDesigner ownerDesigner)
			:base (dataRecord, viewId, ownerDataSource, null)
		{			
			this._ownerDesigner = ownerDesigner;
		}
        #endregion //Constructor

        #region Properties

        #region Overridden
        #region HasChildren
        /// <summary>
        /// Returns whether this level has children levels in it's hierarchy.
        /// </summary>
        public override bool HasChildren 
		{
			// In spite of the variable name, this looks for any relation that is not
			// self-referencing; only those lead to child levels, which matches GetChildren.
			get 
			{
				DataRelation relToSelf = this.Relations.Find(delegate(DataRelation dr)
				{		return	!dr.IsSelfReferencing;	});

				return relToSelf != null;
			}
		}
        #endregion //HasChildren
        #endregion //Overridden

        #endregion // Properties

        #region Methods

        #region Public

        #region Overridden
        #region GetChildren
        /// <summary>
        /// Returns the current child levels of this level.
        /// </summary>
        /// <returns>Instance of WebHierarchicalEnumerable holding the child items.</returns>
        public override IHierarchicalEnumerable	GetChildren()
		{
			WebHierarchicalEnumerable result = new WebHierarchicalEnumerable ();
			foreach (DataRelation rel in this.Relations)
			{			
				if (!rel.IsSelfReferencing)
				{
					DataView childDv = this.OwnerDataSource.DataViews.FindByID(rel.ChildDataViewID);
					// A relation naming a data view that does not exist is treated as a
					// configuration error rather than being skipped.
					if (childDv == null)
						throw new Exception(String.Format("DataView {0} cannot be found in the DataViews collection of this datasource control.",rel.ChildDataViewID));

                    bool dataObjectIsDefaultValue;

                    // Takes up to 3 design-time sample rows from the child view's data source
                    // designer, wraps them for the view's DataMember and selects every record.
                    // Each record becomes a child level of the relation's child view.
                    DataRecordCollection  childDs = (new Infragistics.Web.UI.Framework.Data.DataSourceObject(this._ownerDesigner.GetDesignerView(childDv.DataSourceID).GetDesignTimeData(3, out dataObjectIsDefaultValue), childDv.DataMember, string.Empty).GetView() as Infragistics.Web.UI.Framework.Data.DataSourceObjectView).DataAdapter.Select(DataSourceSelectArguments.Empty);

					if (childDs != null)
					{					
						foreach (DataRecord childDr in childDs)
						{
							// Child items carry the same owner data source and designer, so deeper
							// levels resolve their own children the same way.
							result.Add(new DesignerHierarchyData(childDr, rel.ChildDataViewID, this.OwnerDataSource, this._ownerDesigner));
						}				
					}
				}			
			}		
			return result;
		}
		#endregion //GetChildren
        #endregion //Overridden
        #endregion //Public

        #endregion //Methods
    }
}
