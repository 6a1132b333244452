using Infragistics.Web.UI.DataSourceControls.Design;
using Infragistics.Web.UI.DataSourceControls;


namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// IDataSchema implementation for a WebHierarchicalDataSource.
	/// </summary>
    public sealed class HierarchicalDataSchema : System.Web.UI.Design.IDataSourceSchema
    {
	    private HierarchicalDataSourceDesigner _owner;
	    private System.Web.UI.Design.IDataSourceViewSchema[] _viewSchemas;
	    private WebHierarchicalDataSource _dataSource;

        #region Constructor
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner">Owning designer instance.</param>
        /// <param name="dataSource">Reference to associated WebHierarchicalDataSource.</param>
	    public HierarchicalDataSchema(HierarchicalDataSourceDesigner owner, WebHierarchicalDataSource dataSource)
	    {
		    this._owner = owner;
		    this._dataSource = dataSource;
	    }
        #endregion //Constructor

        #region Methods

        #region Public
        
        /// <summary>
        /// Returns collection of <see cref="IDataSourceViewSchema"/> objects that correspond to each WebDataView in the DataViews collection of the WebHierarchicalDataSource.
        /// </summary>
        /// <returns>IDataSourceViewSchema[]</returns>
	    public System.Web.UI.Design.IDataSourceViewSchema[] GetViews()
	    {
		    // Schemas are built once on first request and cached; views added to DataViews later
		    // are not reflected in the returned array.
		    if (this._viewSchemas == null)
		    {
			    // The array is sized from DataViews, so one schema is made for each data view in
			    // collection order, and none when the collection is empty.
			    this._viewSchemas = new System.Web.UI.Design.IDataSourceViewSchema[this._dataSource.DataViews.Count];

			    for (int i = 0; i < this._viewSchemas.Length; i++)
			    {
				    DataView dataView = this._dataSource.DataViews[i];

                    this._viewSchemas[i] = new HierarchicalDataViewSchema(this._owner ,dataView);
				    }
		    }
		    return this._viewSchemas;
	    }

        #endregion //Public

        #endregion //Methods
    }
}
