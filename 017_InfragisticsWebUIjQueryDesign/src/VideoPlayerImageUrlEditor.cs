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
    /// This class wraps the UrlEditor in order to support the editing of the image url property for sources in a VideoPlayrSource.
    /// 
    /// </summary>
    public class VideoPlayerImageUrlEditor : ImageUrlEditor
    {
        /// <summary>
        /// Invokes the standard ImageUrlEditor for the sources, related videos and banner properties of the VideoPlayerSource, LinkedSource and Banner.
        /// </summary>
        /// <returns>The new value  of the Image URL</returns>
        /// <param name="context">The ITypeDescriptorContext.</param>
        /// <param name="provider">Intance of GridItem</param>
        /// <param name="value">The original value  of the Image URL</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The provider must be a GridItem; with any other provider gridItem is null and the
            // next line throws.
            GridItem gridItem = provider as GridItem;

            // Two levels up in the grid is the object that owns the URL; owners other than these
            // three use the standard image URL dialog.
            if (gridItem.Parent.Parent == null || (!(gridItem.Parent.Parent.Value is VideoPlayerSource) && 
                !(gridItem.Parent.Parent.Value is VideoPlayerRelatedVideo) && !(gridItem.Parent.Parent.Value is VideoPlayerBanner)))
            {
                return base.EditValue(context, provider, value);
            }

            if (gridItem.Parent.Parent.Value is VideoPlayerSource)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerSource)gridItem.Parent.Parent.Value).Control;
                // The URL dialog is opened against the player's site; with no owning player the
                // property is set to null.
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
            if (gridItem.Parent.Parent.Value is VideoPlayerBanner)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerBanner)gridItem.Parent.Parent.Value).Control;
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
            if (gridItem.Parent.Parent.Value is VideoPlayerRelatedVideo)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerRelatedVideo)gridItem.Parent.Parent.Value).Control;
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
    }
}
