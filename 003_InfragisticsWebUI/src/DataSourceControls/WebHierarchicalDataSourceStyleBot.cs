using System.Web.UI;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Resources;

namespace Infragistics.Web.UI.DataSourceControls
{
	/// <summary>
	/// This class provides stylist information for the <see cref="WebHierarchicalDataSource"/> UI web control. 
	/// </summary>
	internal class WebHierarchicalDataSourceStyleBot : StyleBot
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WebHierarchicalDataSourceStyleBot class. 
		/// </summary>
		/// <param name="control">The control to which the stylist information applies.</param>
		/// <param name="iProvideAppStyling">The provider of the app styling information.</param>
        public WebHierarchicalDataSourceStyleBot(Control control, IProvideAppStyling iProvideAppStyling)
            : base(control, iProvideAppStyling)
        {
        }
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Responds to the scenario where a user-defined style file is specified in the UI web control. 
		/// </summary>
		public override void HandleInitializeStyles()
        {
        }

		/// <summary>
		/// Applies stylist information to the UI web control. 
		/// </summary>
		/// <param name="control">A web control for which to apply stylist information.</param>
		public override void HandleOnInit(WebControl control)
        {
        }

		/// <summary>
		/// Applies stylist information to the UI web control. 
		/// </summary>
		public override void HandlePreRender()
        {
        }

		/// <summary>
		/// Applies the stylist information during a paint event. 
		/// </summary>
		/// <param name="htmlWriter">An Html text writer object</param>
		public override void HandleRender(HtmlTextWriter htmlWriter)
        {
        }
		#endregion Methods
	}
}
