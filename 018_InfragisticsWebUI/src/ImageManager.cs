/*
 * Renders two hidden HTML div blocks of img tags for a control. Each src is the base directory
 * joined directly to a listed file name. The first block holds the main image list. The second
 * block holds the auxiliary list and is written only when that list has entries. The indexer reads
 * the main list by position, in the same order the images are rendered.
 */
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI
{
    public class ImageManager
    {
        private string[] _imageList;
        private string _baseDirectory;
        private IList<string> _auxImages; //holds the images that are not used from client but needed server-side when saving and loading a view.

        public ImageManager(string baseDirectory, string[] imageList, IList<string> auxImages)
        {
            // The arrays and lists are stored by reference, so later changes the caller makes to
            // them show up in both the indexer and the rendered output.
            _baseDirectory = baseDirectory;
            _imageList = imageList;
            _auxImages = auxImages;
        }

        public string this[int index]
        {
            get
            {
                // An index outside 0 to length minus one throws IndexOutOfRangeException, with no
                // fallback value.
                return _imageList[index];
            }
        }

        /// <summary>
        /// Example: clientID "tree1", base directory "img/" and entry "a.gif" produce a hidden div
        /// with id "tree1_Images" that contains an img tag with src "img/a.gif".
        /// </summary>
        public void RenderImages(HtmlTextWriter writer, string clientID)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, clientID + "_Images");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // The main list must not be null, because only the auxiliary list is checked before it
            // is looped over.
            foreach (string str in _imageList)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, _baseDirectory + str);
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                writer.Write(writer.NewLine);
            }
            // The main div is closed before the auxiliary check, so the early return still leaves
            // balanced markup.
            writer.RenderEndTag();

            //AuxImages
            if (this._auxImages == null || this._auxImages.Count == 0)
                return;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, clientID + "_AuxImages");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            foreach (string str in _auxImages)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, _baseDirectory + str);
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                writer.Write(writer.NewLine);
            }
            writer.RenderEndTag();
        }
    }
}
