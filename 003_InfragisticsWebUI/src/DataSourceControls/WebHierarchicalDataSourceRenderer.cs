/*
 * Declares an internal renderer for the hierarchical data source that adds no members of its own
 * beyond RendererBase.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI; 
using Infragistics.Web.UI.Framework.Util;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.DataSourceControls
{
		internal class WebHierarchicalDataSourceRenderer : RendererBase
		{
			/// <summary>
			/// Does no setup beyond the parameterless base constructor.
			/// </summary>
			public WebHierarchicalDataSourceRenderer()
			{
			}
		}
	}
