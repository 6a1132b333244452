/*
 * Base class for the week view's UI elements: it stores the WeekViewRenderContext passed at
 * construction and exposes it read-only through Context.
 */
using Infragistics.WebUI.Shared.Render;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
    internal class WeekViewUieBase : UIElement
    {
        private WeekViewRenderContext context;

        protected WeekViewUieBase(WeekViewRenderContext context, object target) : base(target)
        {
            this.context = context;
        }

        public WeekViewRenderContext Context
        {
            get { return this.context; }
        }
    }
}
