/*
 * Supplies a property-grid category whose display text is looked up by key through SR rather than
 * shown as the raw key passed in.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    [AttributeUsage(AttributeTargets.All, Inherited=true, AllowMultiple=false)]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category) : base(category)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this when the category text is first read; a null result leaves
        /// the key itself as the category text.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return SR.GetString(value);
        }
    }
}
