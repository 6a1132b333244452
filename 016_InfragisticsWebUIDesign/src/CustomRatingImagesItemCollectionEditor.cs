using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Design;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Editor for RatingImageItem type in CustomImages collection of WebRating.
    /// </summary>
    public class CustomRatingImagesItemCollectionEditor : UITypeEditor
    {
        /// <summary>
        /// Gets the type editor edit style.
        /// </summary>
        /// <param name="context">The context in which this style is used.</param>
        /// <returns>A <see cref="System.Drawing.Design.UITypeEditorEditStyle"/> enumeration.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal: the collection editor opens as a dialog, not a drop-down.
            return UITypeEditorEditStyle.Modal;
        }      

        /// <summary>
        /// Edits the specified object's value using the editor style indicated by GetEditStyle.
        /// </summary>
        /// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="provider">An <see cref="System.IServiceProvider"/> interface that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>The new value of the object. If the value of the object has not changed, this should return the same object it was passed.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The host is first looked up through the context; the site's container, then the
            // page's, is tried after that.
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            IComponent component = (IComponent)context.Instance;
            // Both casts need context.Instance to be a WebRating; anything else throws
            // InvalidCastException before the null check.
            WebRating rating = (WebRating)context.Instance;

            if (component != null)
            {
                // component.Site is used without a null check, so an unsited component reaches
                // this line with no host and throws.
                if (host == null && typeof(IDesignerHost).IsAssignableFrom(component.Site.Container.GetType()))
                    host = (IDesignerHost)component.Site.Container;
                else if (host == null && rating.Page != null && rating.Page.Site != null && typeof(IDesignerHost).IsAssignableFrom(rating.Page.Site.Container.GetType()))
                    host = (IDesignerHost)rating.Page.Site.Container;

                if (host != null)
                {
                    WebRatingDesigner designer = host.GetDesigner(component) as WebRatingDesigner;
                    // Built before the designer check, so the constructor's ControlMain setup runs
                    // even when no WebRatingDesigner is found.
                    CutomImagesCollectionDesignerInfo cdi = new CutomImagesCollectionDesignerInfo(rating, rating.CustomImages, designer);

                    if (designer != null)
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditItemCollection, cdi);
                }
            }           

            // A null return means no host or designer was found, so nothing was edited.
            return null;
        }
    }
}
