// Plain stand-in for the web chart control and its rendering engine (Infragistics.WebUI.UltraWebChart,
// Infragistics.UltraChart.Resources), which are not rebuilt: the chart control with the settings
// that its designer and wizard pane read and write, reached by dotted paths as the engine's
// IChartComponent does; a preset of it as one "path=value" line per setting; its image as a blank
// of its size with its top title; and the appearance objects, enums and scrollbar skin that the
// designers name. Compiled into the library like Gauge/, as the chart's data classes are there.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.WebUI.UltraWebChart
{
	[Designer(typeof(Infragistics.UltraChart.Design.UltraWebChartDesigner))]
	public class UltraChart : WebControl, IChartComponent
	{
		/// <summary>The settings that a preset carries.</summary>
		private static readonly string[] PresetPaths = { "ChartType", "TitleTop.Text", "TitleBottom.Text", "TitleLeft.Text", "TitleRight.Text",
			"Legend.Visible", "Legend.Location", "ColorModel.ModelStyle", "ColorModel.Scaling", "Data.SwapRowsAndColumns", "Data.ZeroAligned",
			"Data.UseRowLabelsColumn", "Data.RowLabelsColumn", "Tooltips.Display", "EnableCrossHair", "EnableScrollBar" };

		private readonly CompositeChartAppearance composite = new CompositeChartAppearance();

		public UltraChart()
		{
			Version = string.Empty;
			ChartImagesPath = "ChartImages";
			ChartType = ChartType.ColumnChart;
			Width = Unit.Pixel(400);
			Height = Unit.Pixel(300);
			ColumnChart = new ChartTypeAppearance(); BarChart = new ChartTypeAppearance(); AreaChart = new ChartTypeAppearance();
			LineChart = new ChartTypeAppearance(); PieChart = new ChartTypeAppearance(); BubbleChart = new ChartTypeAppearance();
			ScatterChart = new ChartTypeAppearance(); HeatMapChart = new ChartTypeAppearance();
			ProbabilityChart = new ScatterChartAppearance(); FunnelChart = new HierarchicalChartAppearance(); PyramidChart = new HierarchicalChartAppearance();
			TitleTop = new TitleAppearance(); TitleBottom = new TitleAppearance(); TitleLeft = new TitleAppearance(); TitleRight = new TitleAppearance();
			Legend = new LegendAppearance(); ColorModel = new ColorAppearance(); Data = new DataAppearance(); Axis = new ChartGridAppearance();
			Tooltips = new WebTooltipAppearance(); ChartScrollBar = new ScrollBarAppearance();
		}

		[DefaultValue("")] public string Version { get; set; }
		public string ChartImagesPath { get; set; }
		public ChartType ChartType { get; set; }
		public bool EnableCrossHair { get; set; }
		public bool EnableScrollBar { get; set; }
		public ChartTypeAppearance ColumnChart { get; private set; }
		public ChartTypeAppearance BarChart { get; private set; }
		public ChartTypeAppearance AreaChart { get; private set; }
		public ChartTypeAppearance LineChart { get; private set; }
		public ChartTypeAppearance PieChart { get; private set; }
		public ChartTypeAppearance BubbleChart { get; private set; }
		public ChartTypeAppearance ScatterChart { get; private set; }
		public ChartTypeAppearance HeatMapChart { get; private set; }
		public ChartTypeAppearance ProbabilityChart { get; private set; }
		public ChartTypeAppearance FunnelChart { get; private set; }
		public ChartTypeAppearance PyramidChart { get; private set; }
		public TitleAppearance TitleTop { get; private set; }
		public TitleAppearance TitleBottom { get; private set; }
		public TitleAppearance TitleLeft { get; private set; }
		public TitleAppearance TitleRight { get; private set; }
		public LegendAppearance Legend { get; private set; }
		public ColorAppearance ColorModel { get; private set; }
		public DataAppearance Data { get; private set; }
		public ChartGridAppearance Axis { get; private set; }
		public WebTooltipAppearance Tooltips { get; private set; }
		public ScrollBarAppearance ChartScrollBar { get; private set; }

		/// <summary>The object at the end of a dotted path of properties.</summary>
		public object GetProperty(string path)
		{
			object target = this;
			foreach (string name in path.Split('.'))
				target = target.GetType().GetProperty(name).GetValue(target, null);
			return target;
		}

		public void SetProperty(string path, object value)
		{
			int last = path.LastIndexOf('.');
			object target = last < 0 ? this : GetProperty(path.Substring(0, last));
			target.GetType().GetProperty(path.Substring(last + 1)).SetValue(target, value, null);
		}

		public ChartAppearance GetChartAppearance(ChartAppearanceTypes type)
		{
			return composite;
		}

		/// <summary>The properties that don't apply to the chart as it is set: every one applies here.</summary>
		public object GetComponentInfo()
		{
			return new ArrayList();
		}

		/// <summary>
		/// The body is empty in this stub, which keeps no rendered image; the Infragistics chart
		/// drops its cached rendering so that the chart is drawn again.
		/// </summary>
		public void Invalidate(CacheLevel level)
		{
		}

		public void SavePreset(TextWriter writer, string name, string desc, Infragistics.WebUI.PresetType presetType)
		{
			// Only the settings in PresetPaths are written, one invariant "path=value" line each,
			// and name, desc and presetType are ignored; the Infragistics chart saves the preset's
			// name and description with it.
			foreach (string path in PresetPaths)
				writer.WriteLine(path + "=" + TypeDescriptor.GetConverter(GetProperty(path)).ConvertToInvariantString(GetProperty(path)));
		}

		public void LoadPreset(TextReader reader, bool reset)
		{
			for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
			{
				int split = line.IndexOf('=');
				Type type = GetProperty(line.Substring(0, split)).GetType();
				SetProperty(line.Substring(0, split), TypeDescriptor.GetConverter(type).ConvertFromInvariantString(line.Substring(split + 1)));
			}
		}

		/// <summary>The chart's image: a blank of its size with its top title.</summary>
		public void SaveTo(Stream stream, ImageFormat format)
		{
			// Unlike the Infragistics chart, which renders its series, axes and legend, this stub
			// draws only a white image with the top title in the upper-left corner. Width and
			// Height are read as pixel counts whatever their unit, and a size under one becomes
			// one.
			using (Bitmap image = new Bitmap(Math.Max(1, (int)Width.Value), Math.Max(1, (int)Height.Value)))
			{
				using (Graphics g = Graphics.FromImage(image))
				{
					g.Clear(Color.White);
					g.DrawString(TitleTop.Text, SystemFonts.DefaultFont, Brushes.Black, 0, 0);
				}
				image.Save(stream, format);
			}
		}

		public void SaveTo(string fileName, ImageFormat format)
		{
			using (FileStream stream = File.Create(fileName))
				SaveTo(stream, format);
		}
	}
}

namespace Infragistics.UltraChart.Shared.Styles
{
	public enum ChartType { ColumnChart, BarChart, AreaChart, LineChart, PieChart, BubbleChart, ScatterChart, HeatMapChart, Composite }
	public enum LegendLocation { Top, Bottom, Left, Right }
	public enum TooltipDisplay { Never, MouseMove, MouseClick }
	public enum ColorModels { LinearRange, CustomLinear, PureRandom, Grayscale }
	public enum ColorScaling { None, Increasing, Decreasing, Oscillating }
}

namespace Infragistics.UltraChart.Resources
{
	public enum ChartAppearanceTypes { Composite }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>A part of a chart's look, which knows its chart.</summary>
	public class ChartAppearance
	{
		public IChartComponent ChartComponent { get; private set; }
		public void SetComponent(IChartComponent component) { ChartComponent = component; }
	}

	public class ChartTextCollection : CollectionBase { }

	/// <summary>The look of one chart type, with its data labels.</summary>
	public class ChartTypeAppearance : ChartAppearance
	{
		private readonly ChartTextCollection chartText = new ChartTextCollection();
		public ChartTextCollection ChartText { get { return chartText; } }
	}

	public class ScatterChartAppearance : ChartTypeAppearance { }
	public class HierarchicalChartAppearance : ChartTypeAppearance { }

	public class CompositeChartAppearance : ChartAppearance
	{
		public readonly ArrayList ChartLayers = new ArrayList(), Series = new ArrayList(), Legends = new ArrayList();
	}

	public class TitleAppearance : ChartAppearance
	{
		private string text = string.Empty;
		public string Text { get { return text; } set { text = value ?? string.Empty; } }
	}

	public class LegendAppearance : ChartAppearance
	{
		public bool Visible { get; set; }
		public LegendLocation Location { get; set; }
	}

	public class ColorAppearance : ChartAppearance
	{
		public ColorModels ModelStyle { get; set; }
		public ColorScaling Scaling { get; set; }
	}

	public class DataAppearance : ChartAppearance
	{
		public object DataSource { get; set; }
		public bool SwapRowsAndColumns { get; set; }
		public bool ZeroAligned { get; set; }
		public bool UseRowLabelsColumn { get; set; }
		public int RowLabelsColumn { get; set; }
		/// <summary>The stand-in draws no data, so binding keeps nothing of it.</summary>
		public void DataBind() { }
	}

	public class AxisMarginAppearance : ChartAppearance { }

	public class AxisAppearance : ChartAppearance
	{
		public AxisAppearance() { Visible = true; Margin = new AxisMarginAppearance(); }
		public bool Visible { get; set; }
		public AxisMarginAppearance Margin { get; set; }
	}

	public class ChartGridAppearance : ChartAppearance
	{
		public ChartGridAppearance()
		{
			X = new AxisAppearance(); Y = new AxisAppearance(); Z = new AxisAppearance();
			X2 = new AxisAppearance(); Y2 = new AxisAppearance(); Z2 = new AxisAppearance();
		}
		public AxisAppearance X { get; private set; }
		public AxisAppearance Y { get; private set; }
		public AxisAppearance Z { get; private set; }
		public AxisAppearance X2 { get; private set; }
		public AxisAppearance Y2 { get; private set; }
		public AxisAppearance Z2 { get; private set; }
	}

	public class WebTooltipAppearance : ChartAppearance
	{
		public TooltipDisplay Display { get; set; }
	}

	/// <summary>The scrollbar; without a skin it has no images to write.</summary>
	public class ScrollBarAppearance : ChartAppearance
	{
		public object ScrollbarSkin { get; set; }
	}

	/// <summary>A skin: named images.</summary>
	public class ASkin
	{
		public string[] Keys;
		public PaintElement[] Elements;
	}

	public class TileSkin : ASkin { }

	public class PaintElement
	{
		public System.Drawing.Image Image { get; set; }
	}

	public class Annotation { }
	public class AxisSettings { }
}

namespace Infragistics.UltraChart.Core.Primitives
{
	public class ScrollBar
	{
		public ScrollBar(bool vertical) { }
	}

	public class Box { }
}
