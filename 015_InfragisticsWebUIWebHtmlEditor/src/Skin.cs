/*
 * Saves a WebHtmlEditor's appearance settings to an XML skin file and loads such a file back onto
 * the editor. SaveSkin walks the editor and each of its style objects in a fixed order, writing
 * one text element per property under a skin root that carries the name, image directory and
 * preview image attributes. LoadSkin reads those attributes, then hands each child of the
 * WebHtmlEditor element to ParseNode, which recurses by depth to work out which object and
 * property a leaf belongs to. InvokeProperty maps that object name to the live style object and
 * sets the property by reflection, using ReturnType to turn the text back into the property's
 * type. The element names written on save must therefore equal public property names for the load
 * to work.
 */
namespace Infragistics.WebUI.WebHtmlEditor
{
    using System;
    using System.Xml;
    using System.Web.UI.WebControls;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Globalization;
    using System.ComponentModel;

    /// <summary>
    /// Represents the Skin object that is created by the ASP.NET Skin Level Editor application provided with WebHtmlEditor.
    /// </summary>
    internal class Skin
    {

     	/* Member Variables */
        #region Member Variables

        private WebHtmlEditor _HBox;
        /// <summary>
        /// Written as the root's ImageDirectory attribute; stays "images" until LoadSkin or the
        /// ImageDirectory property replaces it.
        /// </summary>
        private string _ImageDirectory = "images";
        /// <summary>
        /// Like _PreviewImage below, written verbatim as a root attribute by SaveSkin and replaced
        /// from the file by LoadSkin.
        /// </summary>
        private string _Name = "";
        /// <summary>
        /// An empty string still produces the attribute, so LoadSkin finds it present when it reads
        /// the file back.
        /// </summary>
        private string _PreviewImage = "";

		#endregion //Member Variables

        /// <summary>
        /// Instance of a the HtmlBox object that will take the visual shape of the skin
        /// </summary>
        public Skin(WebHtmlEditor htmlBox)
        {
            // Only the reference is kept. SaveSkin reads current values from this editor, and
            // LoadSkin writes into it and its style sub-objects, so changes made elsewhere between
            // calls are seen by both.
            _HBox = htmlBox;
        }

        #region Skin XML generator

        /// <summary>
        /// Saves all of the values in HtmlBox to an XML file
        /// </summary>
        public void SaveSkin(string filepath)
        {
            // Creating the writer on a path creates the file or overwrites an existing one, and
            // the chosen encoding is the one named in the XML declaration written below.
            XmlTextWriter writer = new XmlTextWriter(filepath, System.Text.Encoding.Default);
            //create the print formatting
            writer.Formatting = Formatting.Indented;
            // Writes the XML declaration. Every WriteStartElement below is paired with a
            // WriteEndElement, so the nesting matches the depths ParseNode expects on load.
            writer.WriteStartDocument();
            // The root element itself is never parsed as a property: LoadSkin reads only its three
            // attributes and then looks up the WebHtmlEditor element.
            writer.WriteStartElement("skin");
            writer.WriteAttributeString("name", _Name);
            writer.WriteAttributeString("ImageDirectory", _ImageDirectory);
            writer.WriteAttributeString("previewimage", _PreviewImage);
            // Everything inside this element is what LoadSkin passes to ParseNode. Its direct
            // children become depth-1 nodes, and a leaf at that depth is applied to the editor
            // itself.
            writer.WriteStartElement("WebHtmlEditor");

            //write values for the top-level properties in the software skin
			writer.WriteElementString("ButtonMode",_HBox.ButtonMode.ToString());
			// Enum values are written by ToString, which gives the member name. ReturnType turns
			// that name back with a case-insensitive Enum.Parse when the property's type is one of
			// the enums it lists.
			writer.WriteElementString("UseDefaultStyles", _HBox.UseDefaultStyles.ToString());
            writer.WriteElementString("TabStripDisplay", _HBox.TabStripDisplay.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("BackgroundImageName",_HBox.BackgroundImageName);
			// ColorTranslator.ToHtml yields a color name or a #RRGGBB string, for example
			// "#FF0000". An empty color gives an empty string, which becomes an element with no
			// text, so LoadSkin leaves that color as it was.
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.BackColor)));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.ForeColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.BorderStyle.ToString());
			// BorderWidth is a Unit. The invariant culture keeps the decimal separator fixed, so a
			// width such as "1.5px" is read back by Unit.Parse under the same culture in
			// ReturnType.
			writer.WriteElementString("BorderWidth",_HBox.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.CssClass);
			writer.WriteElementString("Width",_HBox.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("TopMargin",_HBox.TopMargin.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("BottomMargin",_HBox.BottomMargin.ToString(System.Globalization.CultureInfo.InvariantCulture));
            //write out the Font object
			writer.WriteStartElement("Font");
			// XmlConvert writes lowercase "true" or "false". ReturnType's Boolean case lowercases
			// the text and matches "true", so the value round-trips.
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.Font.Italic));
			// Font names are joined with commas, e.g. {"Arial","Verdana"} becomes "Arial,Verdana",
			// and split on commas again on load, so a name containing a comma would come back as
			// two names.
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.Font.Overline));
            // Size is a FontUnit written under the invariant culture, e.g. "10pt", and read back
            // with FontUnit.Parse under the same culture.
            writer.WriteElementString("Size", _HBox.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.Font.Strikeout));
			// Closes the editor's own Font. On load its leaves are met at depth 2 under a parent
			// named Font, which sends them to the editor's FontInfo with the grandparent
			// WebHtmlEditor as owner.
			writer.WriteEndElement();
            //write out the ButtonStyle object
			writer.WriteStartElement("ButtonStyle");
			writer.WriteElementString("MouseDownBackColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.MouseDownBackColor)));
			writer.WriteElementString("MouseDownBorderColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.MouseDownBorderColor)));
			writer.WriteElementString("MouseDownBorderStyle",_HBox.ButtonStyle.MouseDownBorderStyle.ToString());
			writer.WriteElementString("MouseOverBackColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.MouseOverBackColor)));
			writer.WriteElementString("MouseOverBorderColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.MouseOverBorderColor)));
			writer.WriteElementString("MouseOverBorderStyle",_HBox.ButtonStyle.MouseOverBorderStyle.ToString());
			writer.WriteElementString("Cursor",_HBox.ButtonStyle.Cursor.ToString());
			writer.WriteElementString("MouseUpBackColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.MouseUpBackColor)));
			writer.WriteElementString("MouseUpBorderColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.MouseUpBorderColor)));
			writer.WriteElementString("MouseUpBorderStyle",_HBox.ButtonStyle.MouseUpBorderStyle.ToString());
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.ButtonStyle.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.ButtonStyle.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.ButtonStyle.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.ButtonStyle.CssClass);
			writer.WriteElementString("Width",_HBox.ButtonStyle.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.ButtonStyle.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			// ButtonStyle gets no Font child, so all its leaves are depth-2 nodes whose parent
			// name selects the ButtonStyle branch in InvokeProperty.
			writer.WriteEndElement();

            //write out the DialogStyle object
            writer.WriteStartElement("DialogStyle");
			writer.WriteElementString("TitlebarBackColor",(ColorTranslator.ToHtml(_HBox.DialogStyle.TitlebarBackColor)));
			writer.WriteElementString("TitlebarForeColor",(ColorTranslator.ToHtml(_HBox.DialogStyle.TitlebarForeColor)));
            writer.WriteElementString("TitlebarFontSize", _HBox.DialogStyle.TitlebarFontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("TitlebarFontName",_HBox.DialogStyle.TitlebarFontName);
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.DialogStyle.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.DialogStyle.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.DialogStyle.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.DialogStyle.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.DialogStyle.CssClass);
			writer.WriteElementString("Width",_HBox.DialogStyle.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.DialogStyle.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.DialogStyle.ForeColor)));
            //write out the DialogStyle Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.DialogStyle.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.DialogStyle.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.DialogStyle.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.DialogStyle.Font.Overline));
            writer.WriteElementString("Size", _HBox.DialogStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.DialogStyle.Font.Strikeout));
			// The first end closes the nested Font and the second closes DialogStyle. Font leaves
			// here sit at depth 3, where ParseNode uses the grandparent's name to reach
			// DialogStyle.Font.
			writer.WriteEndElement();
			writer.WriteEndElement();

            //write out the DropDownStyle object
            writer.WriteStartElement("DropDownStyle");
			// On load, DropDownStyle leaves are set through properties looked up on the Style
			// type, so only element names that are Style properties can be read back.
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.DropDownStyle.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.DropDownStyle.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.DropDownStyle.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.DropDownStyle.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.DropDownStyle.CssClass);
			writer.WriteElementString("Width",_HBox.DropDownStyle.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.DropDownStyle.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.DropDownStyle.ForeColor)));
            //write out the DropDownStyle Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.DropDownStyle.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.DropDownStyle.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.DropDownStyle.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.DropDownStyle.Font.Overline));
            writer.WriteElementString("Size", _HBox.DropDownStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.DropDownStyle.Font.Strikeout));
			writer.WriteEndElement();
			// Closes DropDownStyle after its Font, keeping its font leaves at depth 3 like the
			// other styles.
			writer.WriteEndElement();

            //write out the MenuStyle object
            writer.WriteStartElement("MenuStyle");
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.MenuStyle.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.MenuStyle.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.MenuStyle.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.MenuStyle.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.MenuStyle.CssClass);
			writer.WriteElementString("Width",_HBox.MenuStyle.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.MenuStyle.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.MenuStyle.ForeColor)));
			// ImageColumnColor and MouseOverColor appear only under MenuStyle; on load they are
			// looked up on the MenuStyle type, which is the type InvokeProperty reflects on for
			// this element.
			writer.WriteElementString("ImageColumnColor",(ColorTranslator.ToHtml(_HBox.MenuStyle.ImageColumnColor)));
			writer.WriteElementString("MouseOverColor",(ColorTranslator.ToHtml(_HBox.MenuStyle.MouseOverColor)));
            //write out the MenuStyle Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.MenuStyle.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.MenuStyle.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.MenuStyle.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.MenuStyle.Font.Overline));
            writer.WriteElementString("Size", _HBox.MenuStyle.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.MenuStyle.Font.Strikeout));
			writer.WriteEndElement();
			writer.WriteEndElement();

            //write out the TabStrip object
            writer.WriteStartElement("TabStrip");
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.TabStrip.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.TabStrip.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.TabStrip.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.TabStrip.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.TabStrip.CssClass);
			writer.WriteElementString("Width",_HBox.TabStrip.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.TabStrip.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.TabStrip.ForeColor)));
			writer.WriteElementString("HighlightBackColor",(ColorTranslator.ToHtml(_HBox.TabStrip.HighlightBackColor)));
			writer.WriteElementString("HighlightBorderColor",(ColorTranslator.ToHtml(_HBox.TabStrip.HighlightBorderColor)));
			writer.WriteElementString("HighlightForeColor",(ColorTranslator.ToHtml(_HBox.TabStrip.HighlightForeColor)));
			writer.WriteElementString("HighlightBorderStyle",_HBox.TabStrip.HighlightBorderStyle.ToString());
			// An image name is written as raw text; an empty name produces an element with no
			// text, which LoadSkin skips, leaving the current value.
			writer.WriteElementString("BackgroundImage",_HBox.TabStrip.BackgroundImage);
            //write out the TabStrip Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.TabStrip.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.TabStrip.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.TabStrip.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.TabStrip.Font.Overline));
            writer.WriteElementString("Size", _HBox.TabStrip.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.TabStrip.Font.Strikeout));
			writer.WriteEndElement();
			writer.WriteEndElement();

            //write out the ProgressBar object
            writer.WriteStartElement("ProgressBar");
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.ProgressBar.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.ProgressBar.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.ProgressBar.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.ProgressBar.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.ProgressBar.CssClass);
			writer.WriteElementString("Width",_HBox.ProgressBar.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.ProgressBar.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.ProgressBar.ForeColor)));
            writer.WriteElementString("Display", _HBox.ProgressBar.Display.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("BoxBackColor",(ColorTranslator.ToHtml(_HBox.ProgressBar.BoxBackColor)));
			writer.WriteElementString("BoxBorderColor",(ColorTranslator.ToHtml(_HBox.ProgressBar.BoxBorderColor)));
            writer.WriteElementString("BoxBorderWidth", _HBox.ProgressBar.BoxBorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			// BoxBorderStyle is another BorderStyle enum, parsed back by name ignoring case.
			writer.WriteElementString("BoxBorderStyle",_HBox.ProgressBar.BoxBorderStyle.ToString());
            //write out the ProgressBar Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.ProgressBar.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.ProgressBar.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.ProgressBar.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.ProgressBar.Font.Overline));
            writer.WriteElementString("Size", _HBox.ProgressBar.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.ProgressBar.Font.Strikeout));
			writer.WriteEndElement();
			writer.WriteEndElement();

            //write out the TextWindow object
            writer.WriteStartElement("TextWindow");
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.TextWindow.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.TextWindow.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.TextWindow.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.TextWindow.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.TextWindow.CssClass);
			writer.WriteElementString("Width",_HBox.TextWindow.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.TextWindow.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.TextWindow.ForeColor)));
			writer.WriteElementString("BackgroundImageName",_HBox.TextWindow.BackgroundImageName);
			// ShowWindowBorder and Transparent use the same lowercase true/false form as the font
			// flags.
			writer.WriteElementString("ShowWindowBorder",XmlConvert.ToString(_HBox.TextWindow.ShowWindowBorder));
			writer.WriteElementString("Transparent",XmlConvert.ToString(_HBox.TextWindow.Transparent));
            //write out the TextWindow Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.TextWindow.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.TextWindow.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.TextWindow.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.TextWindow.Font.Overline));
            writer.WriteElementString("Size", _HBox.TextWindow.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.TextWindow.Font.Strikeout));

			// This end closes TextWindow's Font and the next one closes TextWindow itself.
			writer.WriteEndElement();
			writer.WriteEndElement();

            //write out the Toolbar object
            writer.WriteStartElement("Toolbar");
			writer.WriteElementString("BackColor",(ColorTranslator.ToHtml(_HBox.Toolbar.BackColor)));
			writer.WriteElementString("BorderColor",(ColorTranslator.ToHtml(_HBox.Toolbar.BorderColor)));
			writer.WriteElementString("BorderStyle",_HBox.Toolbar.BorderStyle.ToString());
			writer.WriteElementString("BorderWidth",_HBox.Toolbar.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("CssClass",_HBox.Toolbar.CssClass);
			writer.WriteElementString("Width",_HBox.Toolbar.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Height",_HBox.Toolbar.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("ForeColor",(ColorTranslator.ToHtml(_HBox.Toolbar.ForeColor)));
			writer.WriteElementString("BackgroundImageForRow",_HBox.Toolbar.BackgroundImageForRow);
			writer.WriteElementString("BackgroundImage",_HBox.Toolbar.BackgroundImage);
            //write out the Toolbar Font object
			writer.WriteStartElement("Font");
			writer.WriteElementString("Bold",XmlConvert.ToString(_HBox.Toolbar.Font.Bold));
			writer.WriteElementString("Italic",XmlConvert.ToString(_HBox.Toolbar.Font.Italic));
			writer.WriteElementString("Names",ConvertArrayToString(_HBox.Toolbar.Font.Names));
			writer.WriteElementString("Overline",XmlConvert.ToString(_HBox.Toolbar.Font.Overline));
            writer.WriteElementString("Size", _HBox.Toolbar.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteElementString("Strikeout",XmlConvert.ToString(_HBox.Toolbar.Font.Strikeout));
			writer.WriteEndElement();
			// Layout sits inside Toolbar after its Font, so on load it is a depth-2 leaf applied
			// to the Toolbar object rather than to a font.
			writer.WriteElementString("Layout", _HBox.Toolbar.Layout);
			writer.WriteEndElement();

            //write ending elements for the remaining objects in the software skin
			writer.WriteEndElement();
			// Closes the skin root, which must be the last element so the document has a single
			// root.
			writer.WriteEndElement();
			// Close flushes buffered output to the file and releases it; until then the file may
			// be incomplete.
			writer.Close();
        }
        #endregion SaveSkin

        #region String Array Convert
        /// <summary>
        /// Converts a string Array to a string separated by commas; used by the XML writer
        /// </summary>
        private string ConvertArrayToString(string[] al) 
        {
            // Starting from null means an empty array returns null, which the writer then emits as
            // an element with no text.
            string str = null;
	        for (int x=0 ; x < al.Length ; x++)
	        {
		        // The last item is appended without a trailing comma and returned at once. For
		        // {"Arial","Verdana"}, pass 0 gives "Arial," and pass 1 returns "Arial,Verdana"; a
		        // one-item array returns just that item.
		        if (x == al.Length - 1) 
		        {
			        return str = str + al[x];
		        }
                str = str + al[x] + ",";
	        }
	        return str;
        }
        #endregion ConvertArrayToString	
                
        #region XML Controller

        /// <summary>
        /// Loads an XML file and parses the properties into an HtmlBox
        /// </summary>
		public void LoadSkin(string filepath)
		{
			XmlNode xPrimaryNode;

            //create the document
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external resources the file refers to, such as an external DTD,
			// are not fetched during Load.
			xmlDoc.XmlResolver = null;
			//load the XML file
			xmlDoc.Load(filepath);
            //Select the single node docroot
			XmlNode xPrimaryRoot = xmlDoc.DocumentElement;

			// All three root attributes must exist: each Value is read directly, and
			// Attributes[...] gives null for a missing one.
			_Name = xPrimaryRoot.Attributes["name"].Value;
			_ImageDirectory = xPrimaryRoot.Attributes["ImageDirectory"].Value;
            // Only here is the image directory pushed to the editor; setting the ImageDirectory
            // property of this class changes just the local field.
            _HBox.ImageDirectory = _ImageDirectory;
			_PreviewImage = xPrimaryRoot.Attributes["previewimage"].Value;

			//select the node where all of the properties lie
			xPrimaryNode = xmlDoc.SelectSingleNode ("//WebHtmlEditor");
			
            // A file without a WebHtmlEditor element still updates the name, image directory and
            // preview image, but no editor property. The // path picks the first such element
            // anywhere in the document.
            if(xPrimaryNode != null) 
            {
                //get all the child nodes of the WebHtmlEditor node
                XmlNodeList nodes = xPrimaryNode.ChildNodes;
                //parse each node recursively
                foreach(XmlNode node in nodes) 
                {
                    // Depth 1 marks a direct child of WebHtmlEditor. ParseNode uses the depth to
                    // decide whether the parent or the grandparent names the object that owns the
                    // property.
                    ParseNode(node, 1);
                }
			}
	    }
        #endregion xmlController

		#region Parser
		/// <summary>
		/// Walks one element: an element with exactly one text child is a property value, one with
		/// several children is a container whose children are walked one level deeper, and anything
		/// else is ignored. The saved file is indented, but XmlDocument drops that whitespace by
		/// default, so container child counts are element counts. A container with a single child
		/// element falls into the single-child case and is skipped, as is a value held in CDATA,
		/// since its node type is not Text.
		/// </summary>
		private void ParseNode(XmlNode node, int depth)
		{
			bool isFont = false;
			// Empty elements, such as an unset CssClass or an empty color, have no children and
			// leave the matching property unchanged.
			if (node.ChildNodes.Count == 0)
				return;//there are no children
			if (node.ChildNodes.Count == 1) 
			{
				if (node.FirstChild.NodeType == XmlNodeType.Text) 
				{
					switch(depth) 
					{
						case 1:
							// Depth 1: the parent is WebHtmlEditor itself, so <ButtonMode> becomes
							// owner "WebHtmlEditor", property "ButtonMode".
							InvokeProperty(node.ParentNode.LocalName, node.LocalName, node.FirstChild.InnerText, false);
							break;
						case 2:
							// Depth 2 is either a leaf of the editor's own Font, applied with the
							// grandparent WebHtmlEditor as owner and isFont set, or a leaf of a
							// style element such as ButtonStyle, or Toolbar's Layout.
							if (node.ParentNode.LocalName == "Font") 
							{
								isFont = true;
								InvokeProperty(node.ParentNode.ParentNode.LocalName, node.LocalName, node.FirstChild.InnerText, isFont);
							} 
							else 
							{
								InvokeProperty(node.ParentNode.LocalName, node.LocalName, node.FirstChild.InnerText, isFont);
							}
							break;
						// Depth 3 occurs for style fonts: WebHtmlEditor/DialogStyle/Font/Bold
						// gives owner "DialogStyle", property "Bold", isFont true. The grandparent
						// is used even when the parent is not Font, and nodes deeper than 3 match
						// no case and are dropped.
						case 3:
							if (node.ParentNode.LocalName == "Font")
								isFont = true;
							InvokeProperty(node.ParentNode.ParentNode.LocalName, node.LocalName, node.FirstChild.InnerText, isFont);
							break;
					}
				} 
			} else 
			{
				foreach(XmlNode x in node.ChildNodes)
				{
					// Depth grows by one per nesting level and is the value the switch above
					// reads.
					int y = depth + 1;
					ParseNode(x, y);
				}
			}
		}

		/// <summary>
		/// Chooses the live object from the owner name and sets the named property on it through
		/// reflection, converting the text with ReturnType according to the property's declared
		/// type. With isFont set, the target is that owner's FontInfo instead of the owner. An
		/// owner name outside the listed cases throws ArgumentException carrying all four inputs.
		/// </summary>
		private void InvokeProperty(string obj, string prop, string val, bool isFont)
		{
			// An empty value leaves the property untouched instead of being converted.
			if(val == "") 
			{
				return;
			}
			FontInfo myFont;
			switch(obj) 
			{
				case "WebHtmlEditor":
					if (isFont) 
					{
						myFont = this._HBox.Font;
						// The element name is looked up as a public FontInfo property; e.g.
						// "Names" has type System.String[], so ReturnType splits the comma-joined
						// list into the array that is set.
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        // SetProperty calls the setter on the editor's FontInfo instance, passing
                        // the converted value as the single argument.
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						// Top-level leaves are looked up on the WebHtmlEditor type; e.g.
						// "BackColor" has type System.Drawing.Color and is converted by
						// ColorTranslator.FromHtml.
						PropertyInfo myPropInfo = typeof(Infragistics.WebUI.WebHtmlEditor.WebHtmlEditor).GetProperty(prop);
                        typeof(Infragistics.WebUI.WebHtmlEditor.WebHtmlEditor).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				
				case "ButtonStyle":
					// SaveSkin writes no Font under ButtonStyle, so this case sets only
					// ButtonStyle's own properties and does not look at isFont.
					PropertyInfo myPropInfoHB = typeof(ButtonStyle).GetProperty(prop);
                    typeof(ButtonStyle).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.ButtonStyle, new object[]{ReturnType(val, myPropInfoHB.PropertyType.FullName)});
					break;
				case "DialogStyle":
					if (isFont) 
					{
						myFont = this._HBox.DialogStyle.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						PropertyInfo myPropInfo = typeof(DialogStyle).GetProperty(prop);
                        typeof(DialogStyle).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.DialogStyle, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "DropDownStyle":
					if (isFont) 
					{
						myFont = this._HBox.DropDownStyle.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						// Non-font DropDownStyle leaves are looked up on Style, so only members
						// declared on Style or its base types are reachable here.
						PropertyInfo myPropInfo = typeof(Style).GetProperty(prop);
                        typeof(Style).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.DropDownStyle, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "MenuStyle":
					if (isFont) 
					{
						myFont = this._HBox.MenuStyle.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						PropertyInfo myPropInfo = typeof(MenuStyle).GetProperty(prop);
                        typeof(MenuStyle).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.MenuStyle, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "TabStrip":
					if (isFont) 
					{
						myFont = this._HBox.TabStrip.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						// Non-font TabStrip leaves, including the Highlight colors and
						// BackgroundImage, are looked up on HtmlBoxTabStrip.
						PropertyInfo myPropInfo = typeof(HtmlBoxTabStrip).GetProperty(prop);
                        typeof(HtmlBoxTabStrip).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.TabStrip, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "ProgressBar":
					if (isFont) 
					{
						myFont = this._HBox.ProgressBar.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						PropertyInfo myPropInfo = typeof(HtmlBoxProgressBar).GetProperty(prop);
                        typeof(HtmlBoxProgressBar).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.ProgressBar, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "TextWindow":
					if (isFont) 
					{
						myFont = this._HBox.TextWindow.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						PropertyInfo myPropInfo = typeof(HtmlBoxTextWindow).GetProperty(prop);
                        typeof(HtmlBoxTextWindow).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.TextWindow, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "Toolbar":
					if (isFont) 
					{
						myFont = this._HBox.Toolbar.Font;
						PropertyInfo myPropInfoV = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                        typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoV.PropertyType.FullName)});
					} 
					else 
					{
						PropertyInfo myPropInfo = typeof(Toolbar).GetProperty(prop);
                        typeof(Toolbar).InvokeMember(prop, BindingFlags.SetProperty, null, this._HBox.Toolbar, new object[]{ReturnType(val, myPropInfo.PropertyType.FullName)});
					}
					break;
				case "Font":
					// Reached only when a depth-3 leaf's grandparent element is named Font; isFont
					// is not consulted, and the editor's own FontInfo is the target.
					myFont = this._HBox.Font;
					PropertyInfo myPropInfoHT = typeof(System.Web.UI.WebControls.FontInfo).GetProperty(prop);
                    typeof(System.Web.UI.WebControls.FontInfo).InvokeMember(prop, BindingFlags.SetProperty, null, myFont, new object[]{ReturnType(val, myPropInfoHT.PropertyType.FullName)});
					break;
				default:
					// Any other owner name, such as a misspelled style element, stops the load
					// here; properties already set by earlier nodes keep their new values.
					throw new ArgumentException("The following XML data can't be parsed: Object:" + obj + " Property:" + prop + " Value:" + val + " Is a Font:" + isFont.ToString(CultureInfo.InvariantCulture));
			}
		}
		#endregion Parser		

		#region ReturnType
        /// <summary>
        /// Turns element text into a value of the type whose full name is given. Numeric and
        /// DateTime parses use the current culture, while Unit and FontUnit use the invariant
        /// culture SaveSkin wrote them with. Enums are matched by name ignoring case, and a type
        /// name not listed returns null.
        /// </summary>
        private object ReturnType(string val, string myPropInfo)
		{
			// based on the type (passed in), return the object after having cast it properly
            switch (myPropInfo)
			{
                case "System.Byte":
                    return Byte.Parse(val);
				case "System.Char":
					return Char.Parse(val);
				case "System.Decimal":
					return Decimal.Parse(val);

				case "System.Double":
					return Double.Parse(val);

				case "System.Int16":
					return Int16.Parse(val);

				case "System.Int32":
					return Int32.Parse(val);

				case "System.Int64":
					return Int64.Parse(val);

				case "System.SByte":
					return SByte.Parse(val);

				case "System.Single":
					return Single.Parse(val);

				case "System.UInt16":
					return UInt16.Parse(val);

				case "System.UInt32":
					return UInt32.Parse(val);

				case "System.UInt64":
					return UInt64.Parse(val);

                case "System.DateTime":
                    return DateTime.Parse(val);
	
				case "System.String":
					return val;

                case "System.String[]":
                    // Splits the comma-joined form, so "Arial,Verdana" gives {"Arial","Verdana"};
                    // spaces around names are kept as written.
                    return val.Split(",".ToCharArray());

                	// expanded this from true/false to many more options for a bool
				case "System.Boolean":
                    // Case is folded first, so "True", "YES" and "On" all give true. Any text not
                    // in the list, including "false" or "0", gives false rather than an error.
                    string conv = val.ToLower(CultureInfo.InvariantCulture);
                    switch (conv) 
                    {
                        case "true":
                        case "yes":
                        case "y":
                        case "t":
                        case "1":
                        case "on":
                        case "+":
                        case "ok":
                        case "right":
                            return true;
                        default:
                            return false;
                    }

				case "Infragistics.WebUI.WebHtmlEditor.ButtonMode":
					// Accepts the member name in any case; a name that is not a member makes
					// Enum.Parse throw, which stops the load.
					return Enum.Parse(typeof(ButtonMode),val,true);

				case "Infragistics.WebUI.WebHtmlEditor.UseDefaultStyles":
					return Enum.Parse(typeof(UseDefaultStyles),val,true);

                case "Infragistics.WebUI.Shared.Cursors":
                    return Enum.Parse(typeof(Infragistics.WebUI.Shared.Cursors), val, true);

                case "System.Web.UI.WebControls.BorderStyle":
                    return Enum.Parse(typeof(System.Web.UI.WebControls.BorderStyle), val, true);

				case "System.Drawing.Color":
					// Reads names and #RRGGBB strings as produced by ColorTranslator.ToHtml in
					// SaveSkin, so "#FF0000" gives red.
					return ColorTranslator.FromHtml(val);

				case "System.Web.UI.WebControls.Unit":
					// The invariant culture matches the writer, so "1.5px" reads back as 1.5
					// pixels whatever the server culture is.
					return Unit.Parse(val, CultureInfo.InvariantCulture);	

				case "System.Web.UI.WebControls.FontUnit":
					return FontUnit.Parse(val, CultureInfo.InvariantCulture);
			 }

			// Unlisted types fall through to null, and InvokeProperty then passes that null to the
			// property's setter.
			return null;

		}
		#endregion ReturnType

		#region Properties
        /// <summary>
        /// Returns the ImageDirectory property
        /// </summary>
        public string ImageDirectory
        {
            // Changing this affects only what SaveSkin writes; unlike LoadSkin, it does not update
            // the editor's own ImageDirectory.
            get { return _ImageDirectory; }
            set { _ImageDirectory = value; }
        }
        /// <summary>
        /// Returns the Name property
        /// </summary>
        public string Name
        {
            // Written as the root's name attribute and overwritten by LoadSkin from the file.
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Returns the PreviewImage property
        /// </summary>
        public string PreviewImage
        {
            // Stored and written as text only; this class neither reads nor checks the image it
            // names.
            get { return _PreviewImage; }
            set { _PreviewImage = value; }
        }
		#endregion Properties
    }
}
