namespace Infragistics.Web.UI.jQuery.Design
{
    using System;
    using System.Windows.Forms; //GridItem
    using System.Drawing; //Image
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Reflection;

    using System.Web.UI;
    using System.Web.UI.Design;
    using Infragistics.Web.UI.Design;

    using Infragistics.Web.UI.DisplayControls;

    /// <summary>
    /// This class creates a new dropdown list in the designer for the linkedsource collection of the videoplayer.
    /// </summary>
    public class LinkedSourceItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Invokes the collection editor for the linkedsource collection of the VideoPlayer.
        /// </summary>
        /// <returns>The newly edited value of the items</returns>
        /// <param name="context">The ITypeDescriptorContext &lt;context&gt;.</param>
        /// <param name="provider">The <see cref="T:System.IServiceProvider"/>.</param>
        /// <param name="value">The value to edit </param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The host service is asked of the property grid context first; the component's site
            // is only a fallback when the context offers none.
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            IComponent comp = context.Instance as IComponent;

            VideoPlayerCommercials cont = context.Instance as VideoPlayerCommercials;

            // When the grid shows a commercials object rather than the player, the owning player
            // is reached through its Control property.
            if (comp == null)
            {
                comp = cont.Control;
            }

            // The cast happens before the null check, so a component that is not a WebVideoPlayer
            // throws here instead of falling through to return null.
            WebVideoPlayer wvp = (WebVideoPlayer)comp;

            if (comp != null)
            {
                if (host == null)
                {
                    // Looks first at the component's own site container and then at the page's
                    // site container, so a host can be found in either place.
                    if (typeof(IDesignerHost).IsAssignableFrom(
                        comp.Site.Container.GetType()))
                    {
                        host = (IDesignerHost)comp.Site.Container;
                    }
                    else if ((wvp.Page != null) &&
                        (wvp.Page.Site != null) &&
                        typeof(IDesignerHost).IsAssignableFrom(
                        wvp.Page.Site.Container.GetType()))
                    {
                        host = (IDesignerHost)wvp.Page.Site.Container;
                    }
                }

                if (host != null)
                {
                    WebVideoPlayerDesigner designer =
                        host.GetDesigner(comp) as WebVideoPlayerDesigner;
                    // The editor always works on the linked commercials of the player, whatever
                    // value the grid passed in.
                    LinkedSourceCollectionDesignerInfo linkedSourceInfo = new LinkedSourceCollectionDesignerInfo(wvp, wvp.Commercials.LinkedCommercials, designer);

                    if (designer != null)
                    {
                        // The designer's result becomes the new property value; when no matching
                        // designer is found, null is returned instead.
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditLinkedSourcesCollection, linkedSourceInfo);
                    }
                }
            }
            return null;
        }
    }
}
