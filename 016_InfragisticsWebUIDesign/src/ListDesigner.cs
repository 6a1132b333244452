/*
 * Base designer for list controls that keeps the control's item binding in step with its data
 * source. When the schema is refreshed, a designer transaction copies the current view schema into
 * the binding, and then the design-time HTML is redrawn.
 */
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.ListControls;
using ListControl = Infragistics.Web.UI.ListControls.ListControl;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Base designer for data bound list controls.
	/// </summary>
	public class ListDesigner : FlatDataBoundControlDesigner
	{
		public ListDesigner() : base() {}

		#region Others

		/// <remarks>
		///     Used internally
		/// </remarks>
		private IDataSourceViewSchema GetDataSourceSchema()
		{
			DesignerDataSourceView dataSourceView = this.DesignerView;

			if (dataSourceView != null)
				return dataSourceView.Schema;
			else
				return null;
		}
		
		/// <remarks>
		///     Used internally
		/// </remarks>
		protected override void OnSchemaRefreshed()
		{
			InvokeTransactedChange(this.Component, new TransactedChangeCallback(SchemaRefreshedCallback), null, "SchemaRefreshedTransaction");
			UpdateDesignTimeHtml();
		}

		/// <remarks>
		///     Used internally
		/// </remarks>
		private bool SchemaRefreshedCallback(object context)
		{
			IDataSourceViewSchema schema = GetDataSourceSchema();
			

			// The copy is skipped when no DataSourceID is set or the view has no schema, so the
			// binding keeps whatever schema it had; the callback returns true either way.
			if (this.DataSourceID.Length > 0 && schema != null)
			{
				((IDataSourceViewSchemaAccessor)((ListControl)this.Component).ItemBinding).DataSourceViewSchema = schema;
			}
			return true;
		}
		#endregion //Others
	}
}
