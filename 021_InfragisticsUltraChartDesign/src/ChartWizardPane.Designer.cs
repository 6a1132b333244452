using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Design
{
	/// <summary>
	/// The pane's controls: a tab for each step of the wizard, each edit made on the preview chart,
	/// which ApplySettings hands on to the edited chart.
	/// </summary>
	public partial class ChartWizardPane
	{
		private readonly Infragistics.WebUI.UltraWebChart.UltraChart ultraChart1 = new Infragistics.WebUI.UltraWebChart.UltraChart();
		private readonly PictureBox chartPictureBox = new PictureBox { Dock = DockStyle.Fill };
		private readonly ChartAppearance DatApp = new ChartAppearance();

		public ChartWizardPane()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl { Dock = DockStyle.Fill };
			this.charttype = new TabPage("charttype");
			this.chartdata = new TabPage("chartdata");
			this.charttitle = new TabPage("charttitle");
			this.colormodel = new TabPage("colormodel");
			this.legend = new TabPage("legend");
			this.datalabels = new TabPage("datalabels");
			this.tabControl1.TabPages.AddRange(new TabPage[] { charttype, chartdata, charttitle, colormodel, legend, datalabels });
			this.panel7 = new Panel { Dock = DockStyle.Right, Width = 200 };
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel7);

			this.listBox1 = AddList(charttype, ChartTypeCtrl.OrderedChartTypes);
			this.listBox1.L.SelectedIndexChanged += delegate
			{
				if (!freezeChartType && listBox1.L.SelectedIndex >= 0)
					ultraChart1.ChartType = ChartTypeCtrl.OrderedChartTypes[listBox1.L.SelectedIndex];
			};

			this.propertyGrid1 = new Infragistics.Shared.UltraPropPagePropertyGrid { Dock = DockStyle.Fill };
			this.panel37 = new Panel { Dock = DockStyle.Bottom };
			this.label1 = new Label { Dock = DockStyle.Top };
			this.checkBox1 = AddCheck(chartdata, "SwapRowsAndColumns", v => ultraChart1.Data.SwapRowsAndColumns = v);
			this.checkBox2 = AddCheck(chartdata, "ZeroAligned", v => ultraChart1.Data.ZeroAligned = v);
			this.checkBox4 = AddCheck(chartdata, "UseRowLabelsColumn", v => ultraChart1.Data.UseRowLabelsColumn = v);
			this.numericUpDown1 = new NumericUpDown { Dock = DockStyle.Top };
			this.numericUpDown1.ValueChanged += delegate { ultraChart1.Data.RowLabelsColumn = (int)numericUpDown1.Value; };
			this.chartdata.Controls.AddRange(new Control[] { numericUpDown1, label1, panel37, propertyGrid1 });

			this.titleWithFont1 = AddTitle("titleWithFont1");
			this.titleWithFont2 = AddTitle("titleWithFont2");
			this.titleWithFont3 = AddTitle("titleWithFont3");
			this.titleWithFont4 = AddTitle("titleWithFont4");

			this.listBox2 = AddList(colormodel, Enum.GetNames(typeof(ColorModels)));
			this.listBox2.L.SelectedIndexChanged += delegate { ultraChart1.ColorModel.ModelStyle = (ColorModels)listBox2.L.SelectedIndex; };
			this.listBox3 = AddList(colormodel, Enum.GetNames(typeof(ColorScaling)));
			this.listBox3.L.SelectedIndexChanged += delegate { ultraChart1.ColorModel.Scaling = (ColorScaling)listBox3.L.SelectedIndex; };

			this.showLegend = AddCheck(legend, "showLegend", v => ultraChart1.Legend.Visible = v);
			this.radioButton1 = AddLocation(LegendLocation.Bottom);
			this.radioButton2 = AddLocation(LegendLocation.Left);
			this.radioButton3 = AddLocation(LegendLocation.Right);
			this.radioButton4 = AddLocation(LegendLocation.Top);

			this.listBox4 = AddList(datalabels, new[] { "DataValue", "RowLabel", "ColumnLabel", "Percentage" });
		}

		private static RoundBorderListBox AddList(TabPage page, System.Collections.IEnumerable items)
		{
			RoundBorderListBox list = new RoundBorderListBox { Dock = DockStyle.Left };
			foreach (object item in items)
				list.L.Items.Add(item);
			page.Controls.Add(list);
			return list;
		}

		private CheckBox AddCheck(TabPage page, string name, Action<bool> set)
		{
			CheckBox box = new CheckBox { Name = name, Text = name, Dock = DockStyle.Top };
			box.CheckedChanged += delegate { set(box.Checked); };
			page.Controls.Add(box);
			return box;
		}

		private TitleWithFont AddTitle(string name)
		{
			TitleWithFont title = new TitleWithFont { Name = name, Dock = DockStyle.Top };
			this.charttitle.Controls.Add(title);
			return title;
		}

		private RadioButton AddLocation(LegendLocation location)
		{
			RadioButton button = new RadioButton { Text = location.ToString(), Dock = DockStyle.Top };
			button.CheckedChanged += delegate { if (button.Checked) ultraChart1.Legend.Location = location; };
			this.legend.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// A few rows of made-up figures, with a label column, for the preview.
		/// </summary>
		private static DataTable DemoDataSourceForChartType(ChartType chartType)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Label", typeof(string));
			table.Columns.Add("Value1", typeof(double));
			table.Columns.Add("Value2", typeof(double));
			for (int i = 1; i <= 3; i++)
				table.Rows.Add("Item " + i, i * 10.0, i * 5.0);
			return table;
		}

		/// <summary>
		/// The data labels' format strings; the preview draws no data labels, so none are shown.
		/// </summary>
		private void UpdateFormatString()
		{
		}

		/// <summary>
		/// The data labels' check boxes, which follow the format strings.
		/// </summary>
		private void UpdateCheckboxes()
		{
		}
	}
}
