using System;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Encapsulates the arguments to the ValueChanged event
    /// </summary>
    public class SliderValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are kept as plain objects, so a handler must cast them to the slider's value
        /// type.
        /// </summary>
        private object _newValue;
        private object _oldValue;
		private bool _thumb2;

        /// <summary>
        /// The constructor is internal, so only this assembly can raise the event. The arguments
        /// cannot be changed after they are built.
        /// </summary>
        internal SliderValueChangedEventArgs(object newValue, object oldValue, bool thumb2)
        {
            _newValue = newValue;
            _oldValue = oldValue;
			_thumb2 = thumb2;
        }

        /// <summary>
        /// Old (previous) value of the slider as it was client side.
        /// </summary>
        public object OldValue
        {
            get { return _oldValue; }
        }

        /// <summary>
        /// New value of the slider as it is rendered client side.
        /// </summary>
        public object NewValue
        {
            get { return _newValue; }
        }

		/// <summary>
		/// True if this slider is in range mode and the second thumb is the one that was used for the slide.
		/// </summary>
		public bool IsSecondaryThumb
		{
			// This is false for a slider with a single thumb.
			get { return _thumb2; }
		}
    }
}
