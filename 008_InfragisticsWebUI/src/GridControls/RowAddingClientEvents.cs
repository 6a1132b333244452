using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Client events for the row adding behavior
    /// </summary>
    public class RowAddingClientEvents : EditableClientEvents
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowAddingClientEvents"/> class.
        /// </summary>
        /// <param name="owner">WebDataGrid</param>
        /// <param name="trackViewState">If true, the properties of this RowAddingClientEvents instance are persisted.</param>
        public RowAddingClientEvents(WebDataGrid owner, bool trackViewState)
            : base(owner, trackViewState)
        {
        }
    } 
}
