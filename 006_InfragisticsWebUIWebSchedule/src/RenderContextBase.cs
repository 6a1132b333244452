using System.Web.UI;

using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Holds the view and renderer shared by the rendering elements, and resolves the image
	/// directory either from the view or from a value cached here.
	/// </summary>
	public abstract class RenderContextBase
	{
		protected RenderContextBase ()
		{
            // call our cached delegate the 'View' isn't available in the ctor
            this.getImageDirectory = new ImageDirectoryAccessorDelegate( GetImageDirectoryFromView );
		}

		public SmartWebControl View
		{
			get{ return this.view; }
			set{ this.view = value; }
		}

		public SmartRenderer Renderer
		{
			get{ return this.renderer; }
			set{ this.renderer = value; }
		}

		public string ImageDirectory 
		{
            get 
            { 
                // Call our cached delegate instead of checking if we have our view. If we have our view, this will not change.
                // If we don't, this is a little quicker.
                return this.getImageDirectory();
            }
            set
            {
                // if we don't yet have a view or the view's directory is different then cached it (else refer to the view);
                if ( this.view == null || this.view.ImageDirectory != value )
                {
                    this.getImageDirectory = new ImageDirectoryAccessorDelegate( GetImageDirectoryFromCache );
                    this.cachedImagePath = value;
                }
                else
                    this.getImageDirectory = new ImageDirectoryAccessorDelegate( GetImageDirectoryFromView );
            }
		}

		/// <summary>
		/// These properties dereference the view, so they need View to be set first.
		/// </summary>
		public bool IsFirefox
		{
			get { return this.view.Client.IsFirefox; }
		}

		public bool IsNetscape
		{
			get { return this.view.Client.IsNetscape; }
		}

        public bool IsChrome
        {
            get { return this.view.Client.IsChrome; }
        }

        private delegate string ImageDirectoryAccessorDelegate();

        private string GetImageDirectoryFromView() { return this.view.ImageDirectory; }
        private string GetImageDirectoryFromCache() { return this.cachedImagePath; }

		protected string ImageUrlToPath(string imageFilename)
		{
			return ((IProvideImageDirectoryResolution)this.view).ResolveImageUrl(imageFilename);
		}

		private SmartWebControl view = null;
		private SmartRenderer renderer = null;
        private ImageDirectoryAccessorDelegate getImageDirectory = null;
        private string cachedImagePath = string.Empty;
	}
}
