using System.Text;
using Infragistics.Web.UI;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// An object that can be used to configure the options for automatically performing a post back when events occur at client-side.
    /// </summary>
    public class SliderAutoPostBackFlags : ObjectBase
    {
        #region Constants

        /// <summary>
        /// This key identifies where the ValueChanged setting is stored in the object's state.
        /// Changing it orphans values that were saved under the old key.
        /// </summary>
        private const string VALUECHANGED_ID = "A";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructs an empty <b>SliderAutoPostBackFlags</b> object to help define the client-side to server-side behavior of the control.
        /// </summary>
        /// <param name="trackViewState">A flag determining whether the object keeps track of the view state settings of its members.</param>
        public SliderAutoPostBackFlags(bool trackViewState)
            : base(trackViewState)
        {
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Specifies if and when a change to the slider's value results in an automatic postback.
        /// The postback will trigger the ValueChanged event on the server.
        /// Set this property to <b>AutoPostBackFlag.On </b> to enable automatic post back when the user
        /// releases the mouse over the thumb with the new slider value or bases on a time interval (recommended).
        /// Set this property to <b>AutoPostBackFlag.Off</b> to disable automatic post back.
        /// Use in combination with the <b>ValueChangeInterval</b> property.
        /// </summary>
        [LocalizedDescription("LD_SliderAutoPostBackFlags_P_ValueChanged")]
        [DefaultValue(AutoPostBackFlag.Off)]
        [NotifyParentProperty(true)]
        public AutoPostBackFlag ValueChanged
        {
            // The flag is stored as an int. When it was never set, 0 is read back and cast to
            // AutoPostBackFlag.
            get { return (AutoPostBackFlag)this.GetValue(VALUECHANGED_ID, 0); }
            // The setter stores the int form so the getter's cast round-trips.
            set { this.SetValue(VALUECHANGED_ID, (int)value); }
        }

        #endregion Properties

        #region Methods

        #region Protected

        #region IsEmpty

        /// <summary>
        /// Gets a value indicating whether the object is in its default state.
        /// </summary>
        /// <value>Returns true if the object is in its' default state (i.e. has no data set, etc).</value>
        public override bool IsEmpty
        {
            get
            {
                // Only the ValueChanged flag is tracked, so this object counts as empty exactly
                // when that flag is Off.
                return (this.ValueChanged == AutoPostBackFlag.Off);
            }
        }

        #endregion IsEmpty

        #endregion Protected

        #region ToString

        /// <summary>
        /// Returns a string that represents the current <see cref="SliderAutoPostBackFlags"/>.
        /// </summary>
        /// <returns>A string that represents the current SliderAutoPostBackFlags.</returns>
        public override string ToString()
        {
            // An empty object shows as blank text.
            if (this.IsEmpty)
                return string.Empty;

            // The localized "has data" text is preferred. The literal below is used only when the
            // resource lookup returns null or an empty string.
            string hasData = SR.GetString("LD_HasData");
            if (hasData != null && hasData.Length != 0)
                return hasData;

            return "(Has Data)";
        }

        #endregion ToString

        #endregion Methods
    }
}
