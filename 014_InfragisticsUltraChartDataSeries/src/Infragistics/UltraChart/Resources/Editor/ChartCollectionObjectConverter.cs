using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Shows a chart collection object in the property grid with its properties expanded.
	/// </summary>
	public class ChartCollectionObjectConverter : ExpandableObjectConverter
	{
	}
}
