using System;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Provides data for the slider <see cref="Infragistics.Web.UI.EditorControls.WebSlider.FormatTickmarkLabel"/> event.
    /// </summary>
    public class SliderFormatTickmarkLabelEventArgs : EventArgs
    {
        /// <summary>
        /// Fields are filled by Initialize rather than by the constructor, so one instance can be
        /// refilled for each tickmark label.
        /// </summary>
        private object _value;
        private string _label;
        private double _percent;
		private int _labelID;
		private bool _leftTop;

        internal SliderFormatTickmarkLabelEventArgs()
        {
        }

        /// <summary>
        /// Each call overwrites every field. No state from the previous tickmark is kept.
        /// </summary>
        internal void Initialize(object value, string label, double percent, int labelID, bool leftTop)
        {
            _value = value;
            _label = label;
            _percent = percent;
			_labelID = labelID;
			_leftTop = leftTop;
        }

        /// <summary>
        /// Value of the underlying <see cref="Infragistics.Web.UI.EditorControls.WebSlider"/>.
        /// </summary>
        public object Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Tickmark label text (leave as is or change if needed).
        /// </summary>
        public string Label
        {
            get { return this._label; }
            // A null label is stored as an empty string, so Label never returns null to later
            // formatting code.
            set { this._label = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Position of the tickmark as a percent (0..100 value type, can be negative).
        /// </summary>
        public double Percent
        {
            get
            {
                // The value is not clamped to 0..100, so handlers must accept values outside that
                // range, including negative ones.
                return this._percent;
            }
        }

		/// <summary>
		/// ID client side for the label.
		/// </summary>
		public int LabelID
		{
			get
			{
				return this._labelID;
			}
		}

		/// <summary>
		/// True if the tickmark will be above/left (when vertical) of the graduated bar.
		/// </summary>
		public bool LeftTop
		{
			get
			{
				return this._leftTop;
			}
		}
    }
}
