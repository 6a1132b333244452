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
    using Infragistics.Web.UI.EditorControls;

    /// <summary>
    /// Creates new dropdown list in the designer for the extension collection of the webuploader.
    /// </summary>
    /// <exclude/>
    public class ExtensionItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Invokes the custom designer for the extension collection of the webuploader
        /// </summary>
        /// <returns>a modified collected value if edited.</returns>
        /// <param name="context">The context where the editor will work</param>
        /// <param name="provider">The provider</param>
        /// <param name="value">The value</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Same host lookup as the linked source editor: the context comes first, then the
            // component's site container or the page's site container.
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            FileUploadExtensionCollection f = null;
            IComponent comp = context.Instance as IComponent;
            // A non-component instance is assumed to be a FileUploadExtensionIcon; any other type
            // throws at the cast.
            if (comp == null)
            {
                // originated from Collection
                FileUploadExtensionIcon f1 = (FileUploadExtensionIcon)context.Instance;
                // When editing comes from an icon entry, that icon's own extensions are edited
                // instead of the uploader's allowed extensions.
                f = f1.Extensions;
                comp = f1.Control;
            }
            // This cast runs before the null check, so an owner that is not a WebUpload throws
            // rather than returning null.
            WebUpload wu = (WebUpload)comp;

            if (comp != null)
            {
                if (host == null)
                {
                    if (typeof(IDesignerHost).IsAssignableFrom(
                        comp.Site.Container.GetType()))
                    {
                        host = (IDesignerHost)comp.Site.Container;
                    }
                    else if ((wu.Page != null) &&
                        (wu.Page.Site != null) &&
                        typeof(IDesignerHost).IsAssignableFrom(
                        wu.Page.Site.Container.GetType()))
                    {
                        host = (IDesignerHost)wu.Page.Site.Container;
                    }
                }

                if (host != null)
                {
                    WebUploadDesigner designer =
                        host.GetDesigner(comp) as WebUploadDesigner;
                    // No icon entry supplied a collection, so the uploader-level AllowedExtensions
                    // list is the one edited.
                    if (f == null)
                    {
                        f = wu.AllowedExtensions;
                    }
                    FileExtensionItemDesignerInfo info = new FileExtensionItemDesignerInfo(wu, f, designer);

                    if (designer != null)
                    {
                        // The designer decides what is returned; when no WebUploadDesigner is
                        // found, the method returns null.
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditExtensionsCollection, info);
                    }
                }
            }
            return null;
        }

    }
    /// <summary>
    /// Creates new dropdown list in the designer for the extensionicons collection of the webuploader.
    /// </summary>
    /// <exclude/>
    public class ExtensionIconsItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Invokes the custom designer for the extensionicons collection of the webuploader
        /// </summary>
        /// <returns>a modified collected value if edited.</returns>
        /// <param name="context">The context where the editor will work</param>
        /// <param name="provider">The provider</param>
        /// <param name="value">The value</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The host from the context wins; the site containers are consulted only when it is
            // null.
            IDesignerHost host = (IDesignerHost)context.GetService(typeof(IDesignerHost));
            FileUploadExtensionIconCollection f = null;
            // Unlike the extension editor, this one accepts only a WebUpload instance; any other
            // instance throws at the cast.
            IComponent comp = (IComponent)context.Instance;
            WebUpload wu = (WebUpload)context.Instance;

            if (comp != null)
            {
                if (host == null)
                {
                    if (typeof(IDesignerHost).IsAssignableFrom(
                        comp.Site.Container.GetType()))
                    {
                        host = (IDesignerHost)comp.Site.Container;
                    }
                    else if ((wu.Page != null) &&
                        (wu.Page.Site != null) &&
                        typeof(IDesignerHost).IsAssignableFrom(
                        wu.Page.Site.Container.GetType()))
                    {
                        host = (IDesignerHost)wu.Page.Site.Container;
                    }
                }

                if (host != null)
                {
                    WebUploadDesigner designer =
                        host.GetDesigner(comp) as WebUploadDesigner;
                    // Always edits the uploader's FileExtensionIcons, ignoring the value passed in
                    // by the grid.
                    f = wu.FileExtensionIcons;
                    FileExtensionIconItemDesignerInfo info = new FileExtensionIconItemDesignerInfo(wu, f, designer);

                    if (designer != null)
                    {
                        // Returns null whenever no WebUploadDesigner is attached to the component.
                        return designer.InvokeDesignerEditor(ComponentEditorCommand.EditExtensionIconsCollection, info);
                    }
                }
            }
            return null;
        }

    }
}
