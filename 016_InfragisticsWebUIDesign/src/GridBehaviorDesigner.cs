using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Base class for behavior designers. The Behavior must be assigned through the property,
    /// because the constructor that takes a behavior does not store it.
    /// </summary>
    public abstract class GridBehaviorDesigner
    {
        // Private Members
        private Infragistics.Web.UI.GridControls.GridBehavior _behavior;

        #region Constructors

        public GridBehaviorDesigner()
        {
        }
        /// <summary>
        /// Creates a new instance of the designer.
        /// </summary>
        /// <param name="behavior"></param>
        public GridBehaviorDesigner(GridBehavior behavior)
        {
        }

        #endregion


        #region Public Properties

        public GridBehavior Behavior
        {
            get { return _behavior; }
            set { _behavior = value; }
        }

        #endregion

        /// <summary>
        /// Initializes the designer.
        /// </summary>
        public abstract void Initialize();

        public virtual void Refresh()
        {
        }
    }
}
