/*
 * Hosts the chart wizard's editing surface and moves chart settings between a target chart
 * component and the internal preview chart ultraChart1. Setting Component copies the target's
 * state into the preview: a preset round trip for web charts, then named GetProperty reads for
 * margins, axis visibility, legend and tooltips. It then fills the wizard's list boxes, titles,
 * checkboxes and radio buttons from the preview. ApplySettings runs the path backwards, saving the
 * preview as a preset, loading it into the target by reflection and writing the remaining values
 * through SetProperty. ApplySettings does nothing until Component has been given an
 * IChartComponent.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

using Infragistics.WebUI.UltraWebChart;
using Infragistics.WebUI;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using UltraTabHelpers = Infragistics.UltraChart.Resources;
using System.Reflection;
using System.Text.RegularExpressions;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Design
{
	[ToolboxItem(false)]
	public partial class ChartWizardPane : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TabControl tabControl1;

		#region data members
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel10;

		private NewLabelControl newLabelControl1;

		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;

		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.Panel panel19;

		private RoundBorderListBox listBox1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;

		private System.Windows.Forms.Panel panel20;
		
		private System.Windows.Forms.CheckBox checkBox4;
		
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel panel24;
		private NewLabelControl newLabelControl2;

		private TitleWithFont titleWithFont1;
		private TitleWithFont titleWithFont2;
		private TitleWithFont titleWithFont3;
		private TitleWithFont titleWithFont4;
		
		private NewLabelControl newLabelControl3;
		private NewLabelControl newLabelControl4;
		private NewLabelControl newLabelControl5;

		private System.Windows.Forms.Panel panel25;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.Panel panel28;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.TabPage charttype;
		private System.Windows.Forms.TabPage chartdata;
		private System.Windows.Forms.TabPage charttitle;
		private System.Windows.Forms.TabPage colormodel;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.Panel panel31;
		private System.Windows.Forms.Panel panel32;
		private System.Windows.Forms.Panel panel33;
		private System.Windows.Forms.Panel panel34;
		private System.Windows.Forms.Panel panel35;

		private System.Windows.Forms.Splitter splitter4;
		private System.Windows.Forms.Panel panel36;
		private RoundBorderListBox listBox2;
		private NewLabelControl newLabelControl6;

		private NewLabelControl newLabelControl7;
		private NewLabelControl newLabelControl8;
		private NewLabelControl newLabelControl9;
		private System.Windows.Forms.TabPage axes;

		private System.Windows.Forms.Splitter splitter6;
		private System.Windows.Forms.Splitter splitter7;
		private System.Windows.Forms.Panel panel41;
		private System.Windows.Forms.Panel panel42;
		private System.Windows.Forms.Panel panel43;
		private System.Windows.Forms.Splitter splitter8;
		private System.Windows.Forms.Panel panel44;
		private System.Windows.Forms.Panel panel45;
		private System.Windows.Forms.Panel panel46;
		private System.Windows.Forms.Panel panel47;
		private System.Windows.Forms.Panel panel48;
		private NewLabelControl newLabelControl12;

		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private NewLabelControl newLabelControl13;

		private System.Windows.Forms.Panel panel54;

		private System.Windows.Forms.Panel panel55;
		private System.Windows.Forms.Panel panel56;
		private System.Windows.Forms.Panel panel57;
		private System.Windows.Forms.Panel panel58;
		private System.Windows.Forms.Splitter splitter9;
		private System.Windows.Forms.Panel panel59;
		private System.Windows.Forms.CheckBox showLegend;
		private NewLabelControl newLabelControl14;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.Panel panel60;
		private System.Windows.Forms.Panel panel61;
		private System.Windows.Forms.Panel panel62;
		private System.Windows.Forms.Panel panel63;
		private System.Windows.Forms.Panel panel64;
		private System.Windows.Forms.Splitter splitter12;
		private System.Windows.Forms.Panel panel65;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.CheckBox checkBox12;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraButton cmdUnbindFromDataSource2;
		private Infragistics.Shared.UltraPropPagePropertyGrid propertyGrid1;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Splitter splitter5;
		private RoundBorderListBox listBox3;
		private RoundRectGroupBox roundRectGroupBox2;
		private RoundRectTextBox roundRectTextBox1;

		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label5;
		private UltraColorPicker colorBeginEditor;
		private UltraColorPicker colorEndEditor;

		private System.Windows.Forms.TabPage datalabels;
		private System.Windows.Forms.TabPage legend;
		private RoundRectGroupBox roundRectGroupBox3;
		private UltraButton ultraButton1;
		private RoundRectGroupBox roundRectGroupBox4;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Panel panel37;
		private System.Windows.Forms.Panel panel38;

		/// <summary>
		/// The chart being edited; because the setter returns early on null, this keeps the last
		/// non-null value assigned.
		/// </summary>
		private object _Component;
		#endregion

		/// <summary>
		/// True when the component's type namespace does not end with "UltraWebChart", in which
		/// case a WinPropPack is built for it.
		/// </summary>
		private bool _WinComponent;
		/// <summary>
		/// Null for web components; otherwise wraps the component for the property grid, and
		/// ApplySettings copies its DataSource and DataMember back onto the component.
		/// </summary>
		private IPropPack _IPropPack;
		private System.Windows.Forms.PictureBox pictureBox15;
		private System.Windows.Forms.Label label6;
		#region Data Labels support


		private UltraTabHelpers.Appearance.PaintElement _TextPropBarPE;
		private RoundBorderListBox listBox4;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl axisWizardTabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private GridControl gridControl1;

		/// <summary>
		/// The component's own tooltip and crosshair settings, held here while the preview has them
		/// switched off, and written back by ApplySettings.
		/// </summary>
		private TooltipDisplay tooltipDisplay;
		private bool enableCrossHair;

		#endregion

		#region Properties to support Designer Properties

		/// <summary>
		/// True only while the Component setter assigns the chart type list's index, so code run by
		/// that selection change can tell it was set from the component.
		/// </summary>
		private bool freezeChartType = false;
		
		/// <summary>
		/// Exposes the property grid as the service provider for designer services; hidden from
		/// serialization so it never reaches generated code.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		
		public System.IServiceProvider DesignSite
		{
			get
			{
				return this.propertyGrid1;
			}
		}
		#endregion

		private ChartWizard _WizardForm;
		private Box b1;
		private Box b2;
		private Box b3;
		private AxisSettings[][] mAxesName;
		private bool chartImageDirty;
		private Brush br;
		private TileSkin chartImages;
		private ChartAppearance appearanceUnderobservation;
		private Regex datValFormat;
		private Regex rowLabelFormat;
		private Regex colLabelFormat;
		private Regex percentFormat;

		#region Form Handling

		/// <summary>
		/// Passing false does nothing. Because a WinForms control has one parent, adding
		/// chartPictureBox here moves it into panel7 from wherever it was hosted.
		/// </summary>
		public void SetActive(bool active)
		{
			if (active)
				this.panel7.Controls.Add(chartPictureBox);
		}

		/// <summary>
		/// Assigning a component loads its whole state into the preview and the wizard controls;
		/// the getter returns the stored object unchanged.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object Component
		{
			get
			{
				return _Component;
			}
			set
			{
				// A null assignment is ignored and leaves the previous component and all control
				// state in place.
				if (value == null)
					return;
				_Component = value;
				propertyGrid1.Initialize(value as System.ComponentModel.IComponent);
				// Every chart text collection on the preview is emptied before the preset loads;
				// probability, funnel and pyramid appearances are cast to reach their ChartText.
				ultraChart1.ColumnChart.ChartText.Clear();
				ultraChart1.BarChart.ChartText.Clear();
				ultraChart1.AreaChart.ChartText.Clear();
				ultraChart1.LineChart.ChartText.Clear();
				ultraChart1.PieChart.ChartText.Clear();
				ultraChart1.BubbleChart.ChartText.Clear();
				ultraChart1.ScatterChart.ChartText.Clear();
				ultraChart1.HeatMapChart.ChartText.Clear();
				((ScatterChartAppearance)ultraChart1.ProbabilityChart).ChartText.Clear();
				((HierarchicalChartAppearance)ultraChart1.FunnelChart).ChartText.Clear();
				((HierarchicalChartAppearance)ultraChart1.PyramidChart).ChartText.Clear();

				//
				// propack
				//
				if (value.GetType().Namespace.EndsWith("UltraWebChart"))
				{
					// Web charts hide panel37 and use the web wording for label1; every other
					// component type takes the Win branch below.
					_IPropPack = null;
					panel37.Visible = false;
					_WinComponent = false;
					label1.Text = StringResources.GetString("DS_DataSource_Text1_Web");
				}
				else
				{
					// The prop pack is shown in the property grid in place of the component
					// itself.
					_IPropPack = new WinPropPack(_Component as IComponent);
					((PropertyGrid) propertyGrid1).SelectedObject = _IPropPack;
					panel37.Visible = true;
					_WinComponent = true;
					label1.Text = StringResources.GetString("DS_DataSource_Text1");
				}

				//
				// preset manipulation
				//
				StringWriter strm = new StringWriter();
				// Only a web UltraChart is saved as a preset here; the string written is then read
				// back into the preview chart.
				if (_Component is Infragistics.WebUI.UltraWebChart.UltraChart)
				{
					( (Infragistics.WebUI.UltraWebChart.UltraChart) _Component ).SavePreset(strm, "saved", "saved", PresetType.All);
				}
				StringReader sstrm = new StringReader(strm.GetStringBuilder().ToString());
				ultraChart1.LoadPreset(sstrm, true);
				// The preview shows demo data chosen for its chart type rather than the
				// component's real data.
				ultraChart1.Data.DataSource = DemoDataSourceForChartType(ultraChart1.ChartType);
				ultraChart1.Data.DataBind();

				// accessor problems
				GetMargins( _Component as IChartComponent, ultraChart1 );
				// Margins and axis visibility are copied from the component by property path, one
				// axis at a time, after the preset has loaded.
				GetAxisVisibility( _Component as IChartComponent, ultraChart1 );
				// Composite charts leave the chart type list untouched. For other types, a type
				// missing from OrderedChartTypes gives IndexOf -1, which clears the list
				// selection.
				if(ultraChart1.ChartType != ChartType.Composite)
				{
					// The flag brackets only this one assignment and is reset straight after it.
					freezeChartType = true;
					listBox1.L.SelectedIndex = Array.IndexOf( ChartTypeCtrl.OrderedChartTypes,
						ultraChart1.ChartType );
					freezeChartType = false;
				}
				// The enum values are used directly as indices, so these lists' items must stay in
				// the same order as ColorModelStyle and Scaling values.
				listBox2.L.SelectedIndex = (int)ultraChart1.ColorModel.ModelStyle;
				listBox3.L.SelectedIndex = (int)ultraChart1.ColorModel.Scaling;
				// The data label list always starts at its first entry.
				listBox4.L.SelectedIndex = 0;
				titleWithFont1.SelectedObject = ultraChart1.TitleTop;
				titleWithFont2.SelectedObject = ultraChart1.TitleBottom;
				titleWithFont3.SelectedObject = ultraChart1.TitleLeft;
				titleWithFont4.SelectedObject = ultraChart1.TitleRight;

				// Checkboxes mirror the preview's data settings after the preset load.
				checkBox1.Checked = ultraChart1.Data.SwapRowsAndColumns;
				checkBox2.Checked = ultraChart1.Data.ZeroAligned;
				checkBox4.Checked = ultraChart1.Data.UseRowLabelsColumn;
				// NumericUpDown throws if RowLabelsColumn falls outside its Minimum and Maximum.
				numericUpDown1.Value = ultraChart1.Data.RowLabelsColumn;

				// data label
				((ChartAppearance) this.DatApp).SetComponent( (IChartComponent) _Component );

				// The casts unbox the returned values, so a missing or differently typed property
				// throws here.
				showLegend.Checked = (bool) ( (IChartComponent) _Component ).GetProperty( "Legend.Visible" );
				LegendLocation pos = (LegendLocation) ( (IChartComponent ) _Component ).
					GetProperty( "Legend.Location" );
				// All four radios are cleared first, so at most one ends up checked; a location
				// other than the four listed leaves none checked.
				radioButton1.Checked = radioButton2.Checked = radioButton3.Checked = radioButton4.Checked = false;
				switch( pos )
				{
					case LegendLocation.Bottom:
						radioButton1.Checked = true;
						break;
					case LegendLocation.Left:
						radioButton2.Checked = true;
						break;
					case LegendLocation.Right:
						radioButton3.Checked = true;
						break;
					case LegendLocation.Top:
						radioButton4.Checked = true;
						break;
					default:
						break;
				}

				// tooltips
				IChartComponent ichart = (IChartComponent) _Component;
				// The component's values are kept in fields and the preview's tooltips and
				// crosshair are turned off, so hovering the preview shows neither while the wizard
				// is open.
				tooltipDisplay = (TooltipDisplay) ichart.GetProperty( "Tooltips.Display" );
				enableCrossHair = (bool) ichart.GetProperty( "EnableCrossHair" );
				ultraChart1.Tooltips.Display = TooltipDisplay.Never;
				ultraChart1.EnableCrossHair = false;

				// Runs last so the format string and checkboxes reflect the fully loaded preview
				// state.
				UpdateFormatString();
				UpdateCheckboxes();
			}
		}

		/// <summary>
		/// Reads each axis margin from the component by property path and assigns it to the
		/// preview; does nothing if either argument is null.
		/// </summary>
		private void GetMargins(IChartComponent chartComponent, Infragistics.WebUI.UltraWebChart.UltraChart chart)
		{
			if (chart == null || chartComponent == null)
				return;

			ChartGridAppearance axis = chart.Axis;
			axis.X.Margin = (AxisMarginAppearance) chartComponent.GetProperty( "Axis.X.Margin" );
			axis.Y.Margin = (AxisMarginAppearance) chartComponent.GetProperty( "Axis.Y.Margin" );
			axis.Z.Margin = (AxisMarginAppearance) chartComponent.GetProperty( "Axis.Z.Margin" );
			axis.X2.Margin = (AxisMarginAppearance) chartComponent.GetProperty( "Axis.X2.Margin" );
			axis.Y2.Margin = (AxisMarginAppearance) chartComponent.GetProperty( "Axis.Y2.Margin" );
			axis.Z2.Margin = (AxisMarginAppearance) chartComponent.GetProperty( "Axis.Z2.Margin" );
		}

		/// <summary>
		/// Same pattern as GetMargins for the Visible flag of all six axes; each value is unboxed,
		/// so a non-bool result throws.
		/// </summary>
		private void GetAxisVisibility(IChartComponent chartComponent, Infragistics.WebUI.UltraWebChart.UltraChart chart)
		{
			if (chart == null || chartComponent == null)
				return;

			ChartGridAppearance axis = chart.Axis;
			axis.X.Visible = (bool) chartComponent.GetProperty( "Axis.X.Visible" );
			axis.Y.Visible = (bool) chartComponent.GetProperty( "Axis.Y.Visible" );
			axis.Z.Visible = (bool) chartComponent.GetProperty( "Axis.Z.Visible" );
			axis.X2.Visible = (bool) chartComponent.GetProperty( "Axis.X2.Visible" );
			axis.Y2.Visible = (bool) chartComponent.GetProperty( "Axis.Y2.Visible" );
			axis.Z2.Visible = (bool) chartComponent.GetProperty( "Axis.Z2.Visible" );
		}

		/// <summary>
		/// Mirror of GetAxisVisibility, writing the preview's six Visible flags back to the
		/// component.
		/// </summary>
		private void SetAxisVisibility(IChartComponent chartComponent, Infragistics.WebUI.UltraWebChart.UltraChart chart)
		{
			if (chart == null || chartComponent == null)
				return;

			ChartGridAppearance axis = chart.Axis;
			chartComponent.SetProperty( "Axis.X.Visible", axis.X.Visible );
			chartComponent.SetProperty( "Axis.Y.Visible", axis.Y.Visible );
			chartComponent.SetProperty( "Axis.Z.Visible", axis.Z.Visible );
			chartComponent.SetProperty( "Axis.X2.Visible", axis.X2.Visible );
			chartComponent.SetProperty( "Axis.Y2.Visible", axis.Y2.Visible );
			chartComponent.SetProperty( "Axis.Z2.Visible", axis.Z2.Visible );
		}

		/// <summary>
		/// Mirror of GetMargins, writing the preview's six margin objects to the component's
		/// matching paths.
		/// </summary>
		private void SetMargins(IChartComponent chartComponent, Infragistics.WebUI.UltraWebChart.UltraChart chart)
		{
			if (chart == null || chartComponent == null)
				return;

			ChartGridAppearance axis = chart.Axis;
			chartComponent.SetProperty( "Axis.X.Margin", axis.X.Margin );
			chartComponent.SetProperty( "Axis.Y.Margin", axis.Y.Margin );
			chartComponent.SetProperty( "Axis.Z.Margin", axis.Z.Margin );
			chartComponent.SetProperty( "Axis.X2.Margin", axis.X2.Margin );
			chartComponent.SetProperty( "Axis.Y2.Margin", axis.Y2.Margin );
			chartComponent.SetProperty( "Axis.Z2.Margin", axis.Z2.Margin );
		}

		private static Hashtable surrogateTableData;
		/// <summary>
		/// Writes the wizard's result into the component; a component that is not an
		/// IChartComponent makes this a no-op.
		/// </summary>
		public void ApplySettings()
		{
			IChartComponent ichart = _Component as IChartComponent;
			// Returns before any change, so a failed cast never leaves the component half updated.
			if (ichart == null)
				return;

			//
			// Clear out the old chart text collections
			//
			ChartTextCollection[] ctc = new ChartTextCollection[]
				{
					ichart.GetProperty("ColumnChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("BarChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("AreaChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("LineChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("PieChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("BubbleChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("ScatterChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("HeatMapChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("ProbabilityChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("FunnelChart.ChartText") as ChartTextCollection,
					ichart.GetProperty("PyramidChart.ChartText") as ChartTextCollection
				};
			// A property missing or of another type comes back null from the as cast and is
			// skipped.
			for( int i=0;i<ctc.Length;i++)
			{
				if (ctc[i] != null)
					ctc[i].Clear();
			}
			
			//
			// Load preset "manipulation"
			//
			StringWriter sw = new StringWriter();
			// The preview's whole state becomes a preset string that the component loads below.
			ultraChart1.SavePreset(sw, "DesignerGenerated", "Designer Generated Preset", PresetType.All);
			Infragistics.WebUI.UltraWebChart.UltraChart c = this.Component as Infragistics.WebUI.UltraWebChart.UltraChart;
			// For a web chart the current Width and Height are taken before the preset load and
			// written back after it, so the control keeps its size whatever the preset holds.
			// Other components keep default Units that are never applied.
			System.Web.UI.WebControls.Unit w = new System.Web.UI.WebControls.Unit();
			System.Web.UI.WebControls.Unit h = new System.Web.UI.WebControls.Unit();
			if (c != null)
			{
				w = ((System.Web.UI.WebControls.WebControl) c).Width;
				h = ((System.Web.UI.WebControls.WebControl) c).Height;
			}
			StringReader sr = new StringReader(sw.GetStringBuilder().ToString());
			// The composite appearance's layers, series and legends are emptied first, so none
			// from the component's earlier state remain beside what the preset brings.
			CompositeChartAppearance cca = (CompositeChartAppearance) ichart.GetChartAppearance(ChartAppearanceTypes.Composite);
			cca.ChartLayers.Clear();
			cca.Series.Clear();
			cca.Legends.Clear(); 
			// LoadPreset is found on the runtime type with a (TextReader, bool) signature, so web
			// and Win components take the same call without a compile-time type.
			this.Component.GetType().GetMethod("LoadPreset",new System.Type[]{typeof(System.IO.TextReader), typeof(bool)}).Invoke(
				this.Component, BindingFlags.InvokeMethod, null,
				new object[]{sr, true}, System.Globalization.CultureInfo.CurrentCulture);

			// Restores the size captured before the load; only web charts reach this.
			if (c != null)
			{
				((System.Web.UI.WebControls.WebControl) c).Width = w;
				((System.Web.UI.WebControls.WebControl) c).Height = h;
			}
			//
			// Hand off data members that needed special accessor attention
			//
			SetMargins( ichart, ultraChart1 );
			// Margins and axis visibility are set after the preset load so these explicit values
			// are the ones the component ends with.
			SetAxisVisibility( ichart, ultraChart1 );
			// Puts back the tooltip and crosshair values read when Component was set, undoing the
			// preview's disabled settings.
			ichart.SetProperty( "Tooltips.Display", tooltipDisplay );
			ichart.SetProperty( "EnableCrossHair", enableCrossHair );

			// Only Win components have a prop pack; its DataSource and DataMember are set on the
			// component by reflection, DataSource first.
			if( this._IPropPack != null )
			{
				this._Component.GetType().InvokeMember( "DataSource", BindingFlags.SetProperty, null,
					this._Component, new object[] { this._IPropPack.DataSource } );
				this._Component.GetType().InvokeMember( "DataMember", BindingFlags.SetProperty, null,
					this._Component, new object[] {this._IPropPack.DataMember} );
			}
		}


		#endregion
	}
}
