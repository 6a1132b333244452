namespace Infragistics.Web.UI.jQuery.Design
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Web.UI.Design;
    using System.Web.UI;
    using Infragistics.Web.UI.DisplayControls;

    /// <summary>
    /// This class wraps the UrlEditor in order to support the editing of the source url property for sources in a VideoPlayrSource.
    /// </summary>
    public class SourceImageUrlEditor : UrlEditor
    {
        /// <summary>
        /// It determines whether the Source file name needs to be edited by the VideoPlayrSourceImageUrlEditor.
        /// Invokes the standard UrlEditor.
        /// </summary>
        /// <returns>The newly edited value of the file location</returns>
        /// <param name="context">Specifies the context in which the object will appear.</param>
        /// <param name="provider">Provides a mechanism for service lookup.</param>
        /// <param name="value">The current value of the source URL.</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            GridItem gridItem = provider as GridItem;

            // Only VideoPlayerSource owners get the custom path; every other owner falls back to
            // the standard UrlEditor with this filter.
            if (gridItem.Parent.Parent == null || !(gridItem.Parent.Parent.Value is VideoPlayerSource))
            {
                return base.EditValue(context, provider, value);
            }

            if (gridItem.Parent.Parent.Value is VideoPlayerSource)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerSource)gridItem.Parent.Parent.Value).Control;
                // A source without an owning player returns null, which clears the property.
                if (lc != null)
                    return UrlBuilder.BuildUrl(lc.Site,
                        //do not set it as the following controls the dialog modal option!
                        // checkbox "Enable server server controls".
                        null,
                          (string)value,
                          this.Caption,
                          this.Filter,
                          this.Options) ?? value;
                else return null;
            }

            return null;
        }

        /// <summary>
        /// Determines what file types will be displayed in the file browser.
        /// </summary>
        protected override string Filter
        {
            get
            {
                // This filter applies to the fallback dialog as well as to the custom one, because
                // both read this.Filter.
                return SR.GetString("EditorDesigner_SourcesFilter");
            }
        }
    }
}
