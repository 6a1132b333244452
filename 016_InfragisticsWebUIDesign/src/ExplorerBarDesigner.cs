using System.Web.UI;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// The designer of the WebExplorerBar: the hierarchical data-bound control designer, whose
	/// sample data, with no data source, is three groups of three items.
	/// </summary>
	public class ExplorerBarDesigner : HierararchicalDataBoundControlMainDesigner
	{
		protected override IHierarchicalEnumerable GetSampleDataSource()
		{
			return new ExplorerBarSampleDataSource();
		}
	}
}
