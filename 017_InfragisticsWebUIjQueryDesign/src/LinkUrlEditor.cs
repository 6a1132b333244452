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
    /// This class wraps the UrlEditor in order to support the editing of the link url property for banners in a VideoPlayrSource.
    /// </summary>
    public class LinkUrlEditor : UrlEditor
    {
        /// <summary>
        /// Invokes the standard UrlEditor for the banners' property of the VideoPlayerSource, LinkedSource , EmbeddedCommercials and RelatedVideo.
        /// </summary>
        /// <returns>The newly edited value of the file location</returns>
        /// <param name="context">The type descriptor context.</param>
        /// <param name="provider">Instance of GridItem</param>
        /// <param name="value">The value of the Link Url</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            GridItem gridItem = provider as GridItem;

            // The grandparent grid item is the owner of the link URL; only the four video player
            // types take the custom path.
            if (gridItem.Parent.Parent == null || (!(gridItem.Parent.Parent.Value is VideoPlayerBanner) && !(gridItem.Parent.Parent.Value is VideoPlayerLinkedSource) && 
                !(gridItem.Parent.Parent.Value is VideoPlayerEmbeddedCommercial) && !(gridItem.Parent.Parent.Value is VideoPlayerRelatedVideo)))
            {
                return base.EditValue(context, provider, value);
            }
            if (gridItem.Parent.Parent.Value is VideoPlayerBanner)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerBanner)gridItem.Parent.Parent.Value).Control;
                // Each branch opens the URL picker on the player's site; here a missing player or
                // a cancelled dialog keeps the original value.
                if (lc != null)
                    return UrlBuilder.BuildUrl(lc.Site,
                        //do not set it as the following controls the dialog modal option!
                        // checkbox "Enable server server controls".
                        null,
                          (string)value,
                          this.Caption,
                          this.Filter,
                          this.Options) ?? value;
                else return value;

            }
            else if (gridItem.Parent.Parent.Value is VideoPlayerLinkedSource)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerLinkedSource)gridItem.Parent.Parent.Value).Control;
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
            else if (gridItem.Parent.Parent.Value is VideoPlayerEmbeddedCommercial)
            {
                WebVideoPlayer lc = (WebVideoPlayer)((VideoPlayerEmbeddedCommercial)gridItem.Parent.Parent.Value).Control;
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
            else if (gridItem.Parent.Parent.Value is VideoPlayerRelatedVideo)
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

            // Unreachable when one of the four branches above matched, since each of them returns.
            return null;
        }
    }
}
