// Plain stand-in for the chart engine's design library (Infragistics.UltraChart.Design and its
// Resources.Editor), which is not rebuilt: its strings (a string's text is its name), the default
// preset, the tag-prefix types, the chart designer's action list (sets the chart's type and top
// title), the designer dialog (a property grid over the chart), the chart wizard (a dialog around
// the part's ChartWizardPane, applying it on OK), and the wizard controls that the pane lays out,
// each a plain Windows Forms control with the members that the pane calls.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Design
{
	using UltraChart = Infragistics.WebUI.UltraWebChart.UltraChart;

	public static class StringResources
	{
		public static string GetString(string name) { return name; }
	}

	public static class DefaultPreset
	{
		/// <summary>The look of a chart newly dropped on a page.</summary>
		public static void LoadDefaultPreset(UltraChart chart)
		{
			chart.ChartType = ChartType.ColumnChart;
			chart.Legend.Visible = true;
		}
	}

	public static class DesignUtil
	{
		/// <summary>The types whose namespaces the page registers tag prefixes for.</summary>
		public static Type GetResourcesAppearancePlaceHolderType() { return typeof(ChartAppearance); }
		public static Type GetDataPlaceHolderType() { return typeof(Infragistics.UltraChart.Data.Series.NumericSeries); }
	}

	public class UltraChartDesignerActionList : DesignerActionList
	{
		public UltraChartDesignerActionList(IComponent component) : base(component) { }

		public ChartType ChartType
		{
			get { return ((UltraChart)Component).ChartType; }
			set { TypeDescriptor.GetProperties(Component)["ChartType"].SetValue(Component, value); }
		}

		public string Title
		{
			get { return ((UltraChart)Component).TitleTop.Text; }
			set { ((UltraChart)Component).TitleTop.Text = value; }
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("ChartType", "Chart Type"), new DesignerActionPropertyItem("Title", "Title") };
		}
	}

	public class ChartDesignerDialog : Form
	{
		public readonly UltraChart chart;

		public ChartDesignerDialog(UltraChart chart, object designer, string caption)
		{
			this.chart = chart;
			Text = caption;
			Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = chart });
		}
	}

	/// <summary>The chart wizard: the wizard pane over the chart, applied to it on OK.</summary>
	public class ChartWizard : Form
	{
		private readonly ChartWizardPane pane = new ChartWizardPane { Dock = DockStyle.Fill };

		public ChartWizard()
		{
			Size = new Size(640, 480);
			Button ok = new Button { Text = "Finish", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(pane);
			Controls.Add(ok);
			AcceptButton = ok;
		}

		public DialogResult ShowDialogOutOfBox(object component, IUIService uiService)
		{
			return ShowDialog(component, uiService);
		}

		public DialogResult ShowDialog(object component, IUIService uiService)
		{
			pane.Component = component;
			pane.SetActive(true);
			DialogResult result = uiService != null ? uiService.ShowDialog(this) : ShowDialog();
			if (result == DialogResult.OK)
				pane.ApplySettings();
			return result;
		}
	}

	/// <summary>The chart types in the order that the wizard lists them.</summary>
	public static class ChartTypeCtrl
	{
		public static readonly ChartType[] OrderedChartTypes = { ChartType.ColumnChart, ChartType.BarChart, ChartType.AreaChart, ChartType.LineChart,
			ChartType.PieChart, ChartType.BubbleChart, ChartType.ScatterChart, ChartType.HeatMapChart };
	}

	/// <summary>A Windows Forms chart's data source and member, edited apart from the chart.</summary>
	public class WinPropPack : IPropPack
	{
		public WinPropPack(IComponent component) { }
		public object DataSource { get; set; }
		public string DataMember { get; set; }
	}

	/// <summary>A label in two parts.</summary>
	public class NewLabelControl : Label
	{
		public string Text1 { get; set; }
		public string Text2 { get; set; }
	}

	/// <summary>A list box in a border; L is the list.</summary>
	public class RoundBorderListBox : Panel
	{
		public readonly ListBox L = new ListBox { Dock = DockStyle.Fill };
		public RoundBorderListBox() { Controls.Add(L); }
	}

	/// <summary>Edits the text of a title.</summary>
	public class TitleWithFont : TextBox
	{
		private TitleAppearance title;
		public object SelectedObject
		{
			get { return title; }
			set { title = (TitleAppearance)value; Text = title.Text; }
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (title != null)
				title.Text = Text;
		}
	}

	public class RoundRectGroupBox : GroupBox { }
	public class RoundRectTextBox : TextBox { }
	public class GridControl : DataGridView { }

	public sealed class CompositeChartBrowsableAttribute : Attribute { }
}
