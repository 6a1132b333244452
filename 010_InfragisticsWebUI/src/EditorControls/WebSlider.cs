/*
 * Implements a server slider control. WebSlider keeps its min, max, value and tickmark count
 * through its RunBot. Its postback flags, track and two buttons are sub-objects created on first
 * use, and their view state is saved, loaded and tracked in one fixed order. On postback,
 * SliderRunBot parses the posted value, clamps it through Value, and queues a ValueChanged entry
 * only when the result differs from the old value; the queued entries are raised later in
 * RaisePostDataChangedEvent. SliderRenderer writes nested divs marked for the client, placing the
 * fill and thumb at the value's percent of the range and asking the control for each tickmark
 * label.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A slider: a thumb on a track between a min and a max value, buttons that step it, and
	/// labelled tickmarks. The value that the client moves it to comes back on postback.
	/// </summary>
	[Designer("Infragistics.Web.UI.Design.SliderDesigner," + AssemblyRef.Design)]
	[ToolboxData("<{0}:WebSlider runat=\"server\"></{0}:WebSlider>")]
	[UltraLicense("WebSlider")]
	[DefaultEvent("ValueChanged")]
	public class WebSlider : ControlMain
	{
		/// <summary>
		/// Keys under which the run bot stores the four values; each must differ from the others.
		/// </summary>
		private const string MinValueID = "A";
		private const string MaxValueID = "B";
		private const string ValueID = "C";
		private const string TickmarkCountID = "D";
		private const string ServerEvent_ValueChanged = "ValueChanged";
		private const string ServerEvent_FormatTickmarkLabel = "FormatTickmarkLabel";

		/// <summary>
		/// These stay null until their property is first read, and SaveAdditionalViewState takes a
		/// null one as having nothing to save.
		/// </summary>
		private SliderAutoPostBackFlags _autoPostBackFlags;
		private SliderTrack _track;
		private SliderButton _increaseButton, _decreaseButton;

		protected override RunBot CreateRunBot()
		{
			return new SliderRunBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new SliderRenderer();
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new SliderClientEvents(this, this.IsTrackingViewState);
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderClientEvents ClientEvents
		{
			get { return (SliderClientEvents)this.GetClientEventsObject(); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderAutoPostBackFlags AutoPostBackFlags
		{
			// The new object is told whether the control already tracks view state when it is
			// created.
			get { return _autoPostBackFlags ?? (_autoPostBackFlags = new SliderAutoPostBackFlags(this.IsTrackingViewState)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderTrack Track
		{
			get { return _track ?? (_track = new SliderTrack(this.IsTrackingViewState)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderButton IncreaseButton
		{
			get { return _increaseButton ?? (_increaseButton = new SliderButton(this.IsTrackingViewState)); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SliderButton DecreaseButton
		{
			get { return _decreaseButton ?? (_decreaseButton = new SliderButton(this.IsTrackingViewState)); }
		}

		[DefaultValue(0.0)]
		public double MinValue
		{
			get { return this.RunBot.GetValue(MinValueID, 0.0); }
			set { this.RunBot.SetValue(MinValueID, value); }
		}

		[DefaultValue(100.0)]
		public double MaxValue
		{
			get { return this.RunBot.GetValue(MaxValueID, 100.0); }
			set { this.RunBot.SetValue(MaxValueID, value); }
		}

		/// <summary>
		/// The min and max as text, as the designer edits them.
		/// </summary>
		[Browsable(false)]
		public string MinValueAsString
		{
			get { return this.MinValue.ToString(CultureInfo.InvariantCulture); }
			// double.Parse throws on text that is not an invariant number, and on null.
			set { this.MinValue = double.Parse(value, CultureInfo.InvariantCulture); }
		}

		[Browsable(false)]
		public string MaxValueAsString
		{
			get { return this.MaxValue.ToString(CultureInfo.InvariantCulture); }
			set { this.MaxValue = double.Parse(value, CultureInfo.InvariantCulture); }
		}

		[DefaultValue(System.Web.UI.WebControls.Orientation.Horizontal)]
		public System.Web.UI.WebControls.Orientation Orientation
		{
			get { object value = this.ViewState["Orientation"]; return value == null ? System.Web.UI.WebControls.Orientation.Horizontal : (System.Web.UI.WebControls.Orientation)value; }
			set { this.ViewState["Orientation"] = value; }
		}

		/// <summary>
		/// The value of the thumb, kept within the min and max.
		/// </summary>
		[DefaultValue(0.0), Bindable(true)]
		public double Value
		{
			get { return this.RunBot.GetValue(ValueID, 0.0); }
			// Clamps against the min and max as they are now, so set those first. With min 0 and
			// max 100, 150 becomes 100 and -5 becomes 0. If min exceeds max, min wins: min 10, max
			// 5 and value 7 give Max(10, Min(5, 7)) = 10.
			set { this.RunBot.SetValue(ValueID, Math.Max(this.MinValue, Math.Min(this.MaxValue, value))); }
		}

		/// <summary>
		/// The number of labelled tickmarks, spread evenly from the min to the max; none below two.
		/// </summary>
		[DefaultValue(0)]
		public int TickmarkCount
		{
			get { return this.RunBot.GetValue(TickmarkCountID, 0); }
			set { this.RunBot.SetValue(TickmarkCountID, value); }
		}

		public event EventHandler<SliderValueChangedEventArgs> ValueChanged
		{
			add { this.Events.AddHandler(ServerEvent_ValueChanged, value); }
			remove { this.Events.RemoveHandler(ServerEvent_ValueChanged, value); }
		}

		/// <summary>
		/// Raised for each tickmark label as it renders; the handler may change the label.
		/// </summary>
		public event EventHandler<SliderFormatTickmarkLabelEventArgs> FormatTickmarkLabel
		{
			add { this.Events.AddHandler(ServerEvent_FormatTickmarkLabel, value); }
			remove { this.Events.RemoveHandler(ServerEvent_FormatTickmarkLabel, value); }
		}

		protected internal virtual void OnValueChanged(SliderValueChangedEventArgs e)
		{
			EventHandler<SliderValueChangedEventArgs> handler = this.Events[ServerEvent_ValueChanged] as EventHandler<SliderValueChangedEventArgs>;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// The label of a tickmark: its value, as the FormatTickmarkLabel handlers leave it.
		/// </summary>
		internal string GetTickmarkLabel(int labelID, double value, double percent)
		{
			SliderFormatTickmarkLabelEventArgs e = new SliderFormatTickmarkLabelEventArgs();
			// The label starts as the value in the current culture; each handler may replace
			// e.Label, and the last one's text is the one returned.
			e.Initialize(value, value.ToString(CultureInfo.CurrentCulture), percent, labelID, true);
			EventHandler<SliderFormatTickmarkLabelEventArgs> handler = this.Events[ServerEvent_FormatTickmarkLabel] as EventHandler<SliderFormatTickmarkLabelEventArgs>;
			if (handler != null)
				handler(this, e);
			return e.Label;
		}

		protected override object SaveAdditionalViewState()
		{
			object[] state = new object[]
			{
				_autoPostBackFlags == null ? null : ((IStateManager)_autoPostBackFlags).SaveViewState(),
				_track == null ? null : ((IStateManager)_track).SaveViewState(),
				_increaseButton == null ? null : ((IStateManager)_increaseButton).SaveViewState(),
				_decreaseButton == null ? null : ((IStateManager)_decreaseButton).SaveViewState()
			};
			// Slot order must match LoadAdditionalViewState. When no sub-object exists or none has
			// state, null is returned so that nothing is stored.
			return Array.TrueForAll(state, o => o == null) ? null : state;
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			object[] state = savedState as object[];
			// State that is not an array, or has fewer than four slots, is ignored. Otherwise the
			// properties create any missing sub-object before loading its slot.
			if (state == null || state.Length < 4)
				return;
			((IStateManager)this.AutoPostBackFlags).LoadViewState(state[0]);
			((IStateManager)this.Track).LoadViewState(state[1]);
			((IStateManager)this.IncreaseButton).LoadViewState(state[2]);
			((IStateManager)this.DecreaseButton).LoadViewState(state[3]);
		}

		protected override void TrackViewState()
		{
			// The base tracks first, then each sub-object, so later changes to any of them are
			// recorded.
			base.TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
			((IStateManager)this.Track).TrackViewState();
			((IStateManager)this.IncreaseButton).TrackViewState();
			((IStateManager)this.DecreaseButton).TrackViewState();
		}
	}

	/// <summary>
	/// The run bot of the slider: takes the value the client posts back and raises ValueChanged
	/// with the old and the new value.
	/// </summary>
	internal class SliderRunBot : RunBot
	{
		private WebSlider _slider;

		public SliderRunBot(WebSlider slider) : base(slider)
		{
			_slider = slider;
		}

		protected override bool DeferLoadPostDataProcessing
		{
			get { return false; }
		}

		/// <summary>
		/// The state is the posted value, as an invariant number.
		/// </summary>
		protected override void LoadAdditionalClientState(object state)
		{
			double value;
			// The state is turned into invariant text before parsing. A null or unparsable state
			// leaves the value unchanged and queues no event.
			if (state == null || !double.TryParse(Convert.ToString(state, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return;
			double old = _slider.Value;
			// Setting through Value clamps the posted number to the min and max.
			_slider.Value = value;
			// The comparison follows the clamp, so a post clamped back to the old value raises
			// nothing. With max 100, an old value of 100 and a post of 120, no event is queued;
			// otherwise the args carry the clamped new value and the old one.
			if (_slider.Value != old)
				this.EventList.Add(new Pair("ValueChanged", new SliderValueChangedEventArgs(_slider.Value, old, false)));
		}

		protected override void RaisePostDataChangedEvent()
		{
			// Raises the queued entries in the order they were added. Only ValueChanged entries
			// are acted on.
			foreach (Pair pair in this.EventList)
			{
				if ("ValueChanged".Equals(pair.First))
					_slider.OnValueChanged((SliderValueChangedEventArgs)pair.Second);
			}
		}
	}

	/// <summary>
	/// Writes the slider: the decrease button, the track with its value fill and thumb, the
	/// increase button, and the tickmark labels, each marked for the client.
	/// </summary>
	internal class SliderRenderer : RendererBase
	{
		/// <summary>
		/// Opens a div that the caller must close with RenderEndTag. The position goes into width
		/// for the "fill" marker and into left for any other marker; a null left writes no style.
		/// </summary>
		private static void Begin(HtmlTextWriter writer, string marker, string css, string left)
		{
			writer.AddAttribute(ClientAttributeMarker, marker);
			if (!string.IsNullOrEmpty(css))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (left != null)
				writer.AddStyleAttribute(marker == "fill" ? "width" : "left", left);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
		}

		private static string Percent(double percent)
		{
			// Uses invariant text with at most two decimals, so css always gets a dot: 33.333
			// gives "33.33%".
			return percent.ToString("0.##", CultureInfo.InvariantCulture) + "%";
		}

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebSlider slider = (WebSlider)this.Control;
			double range = slider.MaxValue - slider.MinValue;
			// Gives the value's place in the range as a percent: min 0, max 200 and value 50 give
			// 25. A zero or negative range gives 0 rather than dividing by it.
			double percent = range > 0 ? (slider.Value - slider.MinValue) * 100 / range : 0;
			SliderTrackCssClasses css = slider.Track.CssClasses;

			writer.AddAttribute(HtmlTextWriterAttribute.Id, slider.ClientID);
			if (slider.CssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, slider.CssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			// Default images are set just before each button renders.
			slider.DecreaseButton.SetupDefaultImages(this.StyleBot.ResolveImageUrl("igsli_decrease.gif"), null, null);
			Begin(writer, "decrease", slider.DecreaseButton.CssClass, null);
			slider.DecreaseButton.Render(writer);
			writer.RenderEndTag();

			// The fill and thumb are siblings inside the track, each closed at once, and the track
			// is closed after them.
			Begin(writer, "track", css.CssClass, null);
			Begin(writer, "fill", css.ValueFillCssClass, Percent(percent));
			writer.RenderEndTag();
			Begin(writer, "thumb", null, Percent(percent));
			writer.RenderEndTag();
			writer.RenderEndTag();

			slider.IncreaseButton.SetupDefaultImages(this.StyleBot.ResolveImageUrl("igsli_increase.gif"), null, null);
			Begin(writer, "increase", slider.IncreaseButton.CssClass, null);
			slider.IncreaseButton.Render(writer);
			writer.RenderEndTag();

			int count = slider.TickmarkCount;
			// Fewer than two tickmarks writes no labels, since one tickmark would divide by count
			// - 1 = 0.
			if (count > 1)
			{
				Begin(writer, "labels", null, null);
				for (int i = 0; i < count; i++)
				{
					// Labels run evenly from 0% to 100%. With count 5, min 0 and max 100, i = 2
					// gives p = 50 and a label value of 50.
					double p = i * 100.0 / (count - 1);
					writer.AddAttribute(ClientAttributeMarker, "label");
					writer.AddStyleAttribute("left", Percent(p));
					writer.RenderBeginTag(HtmlTextWriterTag.Span);
					// The label is HTML-encoded, so text set by a handler is written as text.
					writer.WriteEncodedText(slider.GetTickmarkLabel(i, slider.MinValue + range * i / (count - 1), p));
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
			// Closes the outer div opened with the slider's client id.
			writer.RenderEndTag();
		}
	}
}
