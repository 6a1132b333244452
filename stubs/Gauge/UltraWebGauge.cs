// Plain stand-in for the gauge control and its rendering engine (Infragistics.WebUI.UltraWebGauge,
// Infragistics.UltraGauge.Resources), which are not rebuilt: the gauge control with what its
// designers call, drawing its background only; the image pipe page control; colour stops, as
// the gradient brushes of the engine keep them; and the engine's gauge wizard as a property grid
// over the gauge. Compiled into the library like WebDesign/, as the gauge control is one of its
// smart web controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>The base of the gauge controls.</summary>
	public abstract class UltraGaugeBase : Infragistics.WebUI.WebControls.SmartWebControl
	{
		/// <summary>Drops the rendered image, so the gauge is drawn anew; the stand-in keeps none.</summary>
		public void Invalidate()
		{
		}
	}

	/// <summary>A colour at a position, from 0 to 1, along a gradient.</summary>
	public class ColorStop
	{
		public Color Color { get; set; }
		public float Stop { get; set; }
	}

	/// <summary>The colour stops of a gradient brush of a gauge.</summary>
	public class ColorStopCollection : Collection<ColorStop>
	{
		private readonly UltraGaugeBase gaugeComponent;

		public ColorStopCollection()
		{
		}

		public ColorStopCollection(UltraGaugeBase gaugeComponent)
		{
			this.gaugeComponent = gaugeComponent;
		}

		/// <summary>The gauge whose brush has these stops.</summary>
		public UltraGaugeBase GaugeComponent
		{
			get { return this.gaugeComponent; }
		}

		/// <summary>Adds a stop at the position, in the colour that the gradient has there.</summary>
		public ColorStop Add(float stop)
		{
			this.Sort();
			Color color = this.Count == 0 ? Color.Black : this[0].Color;
			foreach (ColorStop colorStop in this)
				if (colorStop.Stop <= stop)
					color = colorStop.Color;
			ColorStop added = new ColorStop { Color = color, Stop = stop };
			this.Add(added);
			return added;
		}

		public void Sort()
		{
			((List<ColorStop>)this.Items).Sort((a, b) => a.Stop.CompareTo(b.Stop));
		}

		/// <summary>Puts each stop between 0 and 1, and the stops in order.</summary>
		public void Fix()
		{
			foreach (ColorStop colorStop in this)
				colorStop.Stop = Math.Max(0f, Math.Min(1f, colorStop.Stop));
			this.Sort();
		}

		/// <summary>The colours of a colour blend, from the start of the gradient to its end.</summary>
		public Color[] GetColorArray()
		{
			List<Color> colors = new List<Color>();
			foreach (ColorStop colorStop in this.Ends())
				colors.Add(colorStop.Color);
			return colors.ToArray();
		}

		/// <summary>The positions of a colour blend: 0, the stops, 1.</summary>
		public float[] GetStopArray()
		{
			List<float> stops = new List<float>();
			foreach (ColorStop colorStop in this.Ends())
				stops.Add(colorStop.Stop);
			return stops.ToArray();
		}

		// The stops with the first and last colours carried to the ends of the gradient.
		private List<ColorStop> Ends()
		{
			List<ColorStop> stops = new List<ColorStop>(this);
			if (stops.Count > 0 && stops[0].Stop > 0f)
				stops.Insert(0, new ColorStop { Color = stops[0].Color, Stop = 0f });
			if (stops.Count > 0 && stops[stops.Count - 1].Stop < 1f)
				stops.Add(new ColorStop { Color = stops[stops.Count - 1].Color, Stop = 1f });
			return stops;
		}

		/// <summary>The stops as rows of their colour and position.</summary>
		public DataTable GetTable()
		{
			DataTable table = new DataTable("ColorStops");
			table.Columns.Add("Color", typeof(Color));
			table.Columns.Add("Stop", typeof(float));
			foreach (ColorStop colorStop in this)
				table.Rows.Add(colorStop.Color, colorStop.Stop);
			return table;
		}
	}
}

namespace Infragistics.WebUI.UltraWebGauge
{
	using Infragistics.UltraGauge.Resources;

	public enum GaugeImageType { Png, Jpeg, Gif, Bmp }

	public enum ImageDeploymentMode { FileSystem, DynamicImages }

	/// <summary>How the gauge's image reaches the browser.</summary>
	public class DeploymentScenario
	{
		public DeploymentScenario()
		{
			this.ImagePipeURL = "GaugeImage.aspx";
		}

		public ImageDeploymentMode Mode { get; set; }

		/// <summary>The page that streams the images in the dynamic images mode.</summary>
		public string ImagePipeURL { get; set; }
	}

	/// <summary>The gauge control.</summary>
	[Designer(typeof(Infragistics.UltraGauge.Design.UltraWebGaugeDesigner))]
	public class UltraGauge : UltraGaugeBase
	{
		private readonly DeploymentScenario deploymentScenario = new DeploymentScenario();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DeploymentScenario DeploymentScenario
		{
			get { return this.deploymentScenario; }
		}

		/// <summary>The image's size: the control's, or 250 pixels a side where it has none.</summary>
		public Size GetRunTimeImageSize()
		{
			return new Size(this.Width.IsEmpty ? 250 : (int)this.Width.Value, this.Height.IsEmpty ? 250 : (int)this.Height.Value);
		}

		/// <summary>The attributes of the gauge's element: its id and its size.</summary>
		public string GetCommonProps(bool includeId, bool includeSize)
		{
			Size size = this.GetRunTimeImageSize();
			return (includeId ? " id=\"" + this.ClientID + "\"" : string.Empty)
				+ (includeSize ? string.Format(CultureInfo.InvariantCulture, " style=\"width:{0}px;height:{1}px;\"", size.Width, size.Height) : string.Empty);
		}

		/// <summary>Draws the gauge: the engine isn't here, so only its background.</summary>
		public void Render(Graphics graphics, Size size)
		{
			using (Brush brush = new SolidBrush(this.BackColor.IsEmpty ? Color.White : this.BackColor))
				graphics.FillRectangle(brush, new Rectangle(Point.Empty, size));
		}

		public void SaveTo(string fileName, GaugeImageType imageType, Size size)
		{
			using (Bitmap image = new Bitmap(size.Width, size.Height))
			{
				using (Graphics graphics = Graphics.FromImage(image))
					this.Render(graphics, size);
				ImageFormat format = imageType == GaugeImageType.Jpeg ? ImageFormat.Jpeg
					: imageType == GaugeImageType.Gif ? ImageFormat.Gif
					: imageType == GaugeImageType.Bmp ? ImageFormat.Bmp : ImageFormat.Png;
				image.Save(fileName, format);
			}
		}
	}

	/// <summary>The control of the page that streams the gauges' images.</summary>
	[Designer(typeof(Infragistics.UltraGauge.Design.GaugeImagePipeDesigner))]
	public class GaugeImagePipe : WebControl
	{
		public GaugeImageType ImageType { get; set; }

		public bool PragmaNoCache { get; set; }
	}

	/// <summary>Holds the resources that the gauges of a page share.</summary>
	public class ResourcesPlaceHolderControl : System.Web.UI.Control
	{
	}

	/// <summary>The engine's gauge wizard: the gauge's properties, edited in place.</summary>
	public class UltraGaugeWizardForm2 : Form
	{
		public UltraGaugeWizardForm2(UltraGauge gauge)
		{
			this.Text = "Gauge Wizard";
			PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = gauge };
			System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			this.Controls.Add(grid);
			this.Controls.Add(ok);
			this.AcceptButton = ok;
		}
	}
}
