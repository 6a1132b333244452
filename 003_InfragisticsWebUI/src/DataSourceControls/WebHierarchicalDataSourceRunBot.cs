using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework.Resources;
using Infragistics.Web.UI.Framework.Util;

namespace Infragistics.Web.UI.DataSourceControls
{
	/// <summary>
	/// This class manages and controls the web control rendering of the <see cref="WebHierarchicalDataSource"/> control. 
	/// </summary>
	public class WebHierarchicalDataSourceRunBot : RunBot
    {
		#region Fields

        /// <summary>
        /// Holds the main control typed as the data source, or null when the cast fails.
        /// </summary>
        private WebHierarchicalDataSource _dataSource;
		#endregion Fields
        #region Constructor

		/// <summary>
		/// Initializes a new instance of the WebHierarchicalDataSourceRunBot class. 
		/// </summary>
		/// <param name="iControlMain">An interface that provides click interactions with various parts of a run bot.</param>
        public WebHierarchicalDataSourceRunBot(IControlMain iControlMain)
            : base(iControlMain)
        {
            // The "as" cast leaves the field null instead of throwing when the main control is not
            // a WebHierarchicalDataSource, so any code reading it must allow for null.
            _dataSource = iControlMain as WebHierarchicalDataSource;
        }
        #endregion Constructor

        #region Methods

		/// <summary>
		/// Initializes style information prior to rendering. 
		/// </summary>
		public override void InitializeStyles()
        {
        }

		/// <summary>
		/// Registers script descriptors used for client-side control instantiation. 
		/// </summary>
		public override void RegisterScriptDescriptors()
        {
        }

		/// <summary>
		/// Returns a <see cref="StyleBot"/> object. 
		/// </summary>
		/// <returns><see cref="StyleBot"/> object.</returns>
        protected override StyleBot CreateStyleBot()
        {
            // Passes this run bot as the app styling provider, so the style bot reads styling
            // through it. The returned style bot's handlers are empty, which keeps the styling
            // pipeline connected without applying any styles.
            return new WebHierarchicalDataSourceStyleBot(Control, this);
        }


        #endregion Methods
    }
}
