using System.Web.UI;
using System.Collections.Generic;
using Infragistics.Web.UI.NavigationControls;

namespace Infragistics.Web.UI
{
    /// <summary>
    /// Manages the <see cref="DataTree"/> control images
    /// </summary>
    public class ImageManager
    {
        #region Private Members

        /// <summary>
        /// Collection of images.
        /// </summary>
        private string[] _imageList;
        /// <summary>
        /// This prefix is joined to each image name by plain concatenation, so it must end with its
        /// own path separator.
        /// </summary>
        private string _baseDirectory;
        /// <summary>
        /// The auxiliary list may be null or empty, and in that case no auxiliary container is
        /// written.
        /// </summary>
        private IList<string> _auxImages;

        #endregion Private Members

        #region Constructor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageManager"/> class.
        /// </summary>
        /// <param name="baseDirectory"></param>
        /// <param name="imageList"></param>
        /// <param name="auxImages"></param>
        public ImageManager(string baseDirectory, string[] imageList, IList<string> auxImages)
        {
            this._baseDirectory = baseDirectory;
            this._imageList = imageList;
            this._auxImages = auxImages;
        }

        #endregion Constructor

        #region Public Methods
        
        /// <summary>
        /// The indexer returning the appropriate image based on the index
        /// </summary>
        /// <param name="index">The index of an image.</param>
        public string this[int index]
        {
            get
            {
                // The index goes straight into the array, so a value out of range throws
                // IndexOutOfRangeException.
                return this._imageList[index];
            }
        }
        #endregion //Public Methods

        #region Methods
        
        /// <summary>
        /// Renders the list of images used in output.
        /// </summary>
        /// <param name="writer">HtmlTextWriter used to render images.</param>
        /// <param name="clientID">Control's client ID.</param>
        public void RenderImages(HtmlTextWriter writer, string clientID)
        {
            //render images
            writer.AddAttribute(HtmlTextWriterAttribute.Id, clientID + "_Images");
            // The images sit in a hidden div so that they load with the page without being shown.
            // The container id is built from the client id.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // The main list is iterated with no null check, so a null imageList throws here. An
            // empty list still writes an empty hidden div.
            foreach (string img in this._imageList )
            {
                // Attributes must be added before RenderBeginTag, because that call is what writes
                // the pending attributes onto the tag.
                writer.AddAttribute(HtmlTextWriterAttribute.Src, this._baseDirectory + img);
                // An empty alt attribute is written on every image.
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                writer.Write(writer.NewLine);
            }
            writer.RenderEndTag();

            //render aux images
            if(this._auxImages != null && this._auxImages.Count > 0)
            {
                // This uses a separate id suffix so that the auxiliary images can be found apart
                // from the main list.
                writer.AddAttribute(HtmlTextWriterAttribute.Id, clientID + "_AuxImages");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                foreach(string img in this._auxImages)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, this._baseDirectory + img);
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                    writer.Write(writer.NewLine);
                }
                writer.RenderEndTag();
            }
        }
        #endregion //Methods
    }
      
}
