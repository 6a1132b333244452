/*
 * Renders a WebDateChooser as plain HTML: a one-row table holding a text input and a drop button
 * link that posts back "ToggleDropDown", followed by an absolutely positioned div for the
 * drop-down panel. Names, styles and button settings come from the chooser's drop-down rp, and all
 * markup goes through the base writers w, wl and wf. VisitObjects writes everything in one pass
 * and renders the panel's content only when ShowDropDown is true. ImagePath resolves the button
 * image through WebCalendar.ImagePath.
 */
using System;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using System.Drawing;
using Infragistics.WebUI.WebDropDown;
using System.Web.UI;
using System.Globalization;
using Infragistics.Shared;
using System.Web.Compilation;
using Infragistics.WebUI.Shared;
using Infragistics.Shared;

namespace Infragistics.WebUI.WebSchedule 
{
	internal class RenderDownLevelDateChooser : ComboRendererBase
    {
        private WebDateChooser dateChooser;

        /// <summary>
        /// The base renderer is built on the chooser's DropDown.rp, so every rp used below refers
        /// to that object.
        /// </summary>
        public RenderDownLevelDateChooser(WebDateChooser dateChooser) : base(dateChooser.DropDown.rp)
        {
            this.dateChooser = dateChooser;                            
        }

        /// <summary>
        /// Returns no script, so this renderer adds no control-specific JavaScript.
        /// </summary>
        public override string RenderSpecificJavaScript()
        {
            return String.Empty;
        }

        public override void VisitObjects(HtmlTextWriter o)
        {
            writeHiddenDataField();

            // TABLE MAIN
            w("<table id='"); w(rp.Name); w("' cellpadding=\"0\" cellspacing=\"0\" hspace=\"0\" vspace=\"0\""); w(" style='" + writeStyles(dateChooser.ControlStyle));

   			// Building a new Style with CopyFrom lets the border, padding and width defaults below
   			// be set on main without assigning to EditStyleResolved.
   			Infragistics.WebUI.Shared.Style main = new Infragistics.WebUI.Shared.Style();
   			main.CopyFrom(dateChooser.EditStyleResolved);

			Color mainBgc = this.dateChooser.ControlStyle.BackColor;

			// A background is written here only when the control style has none: the resolved edit
			// style's back color is tried first, then white.
			if (mainBgc.IsEmpty)
            {
				mainBgc = main.BackColor;

                if (mainBgc.IsEmpty)
                {
                    mainBgc = Color.White;
                }

                w("background-color:"); w(ColorTranslator.ToHtml(mainBgc));w(";");
			}

			// Without a width in the control style, the table defaults to 120px.
			if (dateChooser.ControlStyle.Width.IsEmpty)
				{ w("width:120px;"); }

			// Every inline CSS entry of the chooser is appended to the table's style attribute,
			// after the height and width adjustments below.
			if (dateChooser.Attributes.CssStyle!=null)
			{
				foreach (string name in dateChooser.Attributes.CssStyle.Keys)
				{
					if (name.ToLower(CultureInfo.InvariantCulture) == "height")
					{
						// The height is read from the CSS style and may carry a unit such as "px".
						// Heights under 22 are raised to "22px", which changes the control's
						// attributes and not just the output.
						Unit height = Unit.Parse(dateChooser.Attributes.CssStyle[name], CultureInfo.InvariantCulture);
						if (height.Type == UnitType.Pixel && height.Value < 22)
							{ dateChooser.Attributes[name]="22px"; }
					}
					if (name.ToLower(CultureInfo.InvariantCulture) == "width")
					{
						// A width attribute that parses as empty is replaced with 120px.
						if (Unit.Parse(dateChooser.Attributes[name]).IsEmpty)
							{ dateChooser.Attributes[name]="120px"; }
					}
					w(name); w(":"); w(dateChooser.Attributes.CssStyle[name]); w(";");
				}
			}

			

			wl("'>");

      // Tbl body
                        


			wl("<TR >");

            // Input
			wf("<TD valign=\"bottom\" style='width:100%;{0}' align='left'>", "");
			// The input's id and name are rp.Name plus "_input", so the posted value arrives under
			// that key.
			string input = rp.Name + "_input";

			// The text is attribute-encoded, and the input is readonly unless rp is editable and
			// not read-only.
			wf("<input type=\"text\" id='{0}' name='{0}' value='{1}' {2} ", input, System.Web.HttpUtility.HtmlAttributeEncode(dateChooser.Text), rp.Editable && !rp.ReadOnly ? "" : " readonly ");
            // A TabIndex of -1 means no tabindex attribute is written.
            if (dateChooser.TabIndex != -1)
            {
                wf("tabindex='{0}' ", dateChooser.TabIndex);
            }
			if (dateChooser.ToolTip!=null && dateChooser.ToolTip.Length > 0)
			{
				wf("title=\"{0}\"", dateChooser.ToolTip.Replace("\"", "&quot;"));
			}
		    
			// The border is specified on the parent table, so input shouldn't have a border.
			if (main.BorderStyle == BorderStyle.NotSet)
				{ main.BorderStyle = BorderStyle.None; }

			// A 3px padding on all four sides is applied only when the edit style sets no padding.
			if (main.Padding.IsEmpty())
			{
				main.Padding.Left = Unit.Pixel(3);
				main.Padding.Right = Unit.Pixel(3);
				main.Padding.Top = Unit.Pixel(3);
				main.Padding.Bottom = Unit.Pixel(3);
			}

			// Make the width 100% so it fills the table
			if (main.Width.IsEmpty)
				{ main.Width = Unit.Percentage(100); }

			wf("style='{0}'", writeStyles(main, ""));
						
			wl(" />");
			wl("</TD>");

			// Drop Button

			wl("<TD align=\"right\" >");
            
            string icEL = this.rp.Name + "_img";

			// The drop button is a postback link with argument "ToggleDropDown", so opening and
			// closing the panel is decided on the server.
			w("<a href=\""); w(this.dateChooser.Page.ClientScript.GetPostBackClientHyperlink(this.dateChooser, "ToggleDropDown")); w("\" onclick=\"\">"); // href + onlick prop enables standard link behavior on iap

			w("<img id='"); w(icEL);
			w("' alt=\""); w(rp.DropButton.AlternateText.Replace("\"", "&quot;")); w("\" ");

			// Enabled0 chooses between the normal and the disabled image.
			string img = this.dateChooser.Enabled0 ? rp.DropButton.ImageUrl1 : rp.DropButton.ImageUrlDisabled;

			// The built-in resource image is used only when no button image, no ImageDirectory and
			// no configured script directory exist.
			if (img.Length == 0 &&
                this.dateChooser.ImageDirectory.Length == 0 &&
                !Infragistics.WebUI.Shared.Util.ClientScript.IsScriptDirectoryDefinedInConfig(this.dateChooser))
					 img = "Infragistics.WebUI.WebSchedule.DateChooser.Res.igsch_xpblueup.gif";

			wf("src='{0}' style='{1}' /></a>", ImagePath(img), writeStyles(rp.DropButton.Style, ""));

			wl("</TD>");

			// Tbl close

			wl("</TR>");

			wl("</TABLE>");

            // Panel Div

            //DateChooser panel is always 100% of the editor
            this.rp.combo._panel.Width = Unit.Percentage(100);
			// s is rp.PanelStyle itself, so the width fallbacks below (panel width, then combo
			// width, then 120px) stay set on it.
			Infragistics.WebUI.Shared.Style s = rp.PanelStyle;

			// HONOUR PANEL STYLE WIDTH OVER COMBO WIDTH
			if (s.Width.IsEmpty)
                { s.Width = rp.combo.Width; }
			if (s.Width.IsEmpty)
				{ s.Width = Unit.Pixel(120); }

			// The panel's top is the combo's TOP plus its height, with a minimum height of 22: TOP
			// 10px and height 15 give 32, height 30 gives 40.
			Unit topUnit = new Unit(rp.combo.Attributes.CssStyle["TOP"]);
			double top = topUnit.Value + (rp.combo.Height.Value < 22 ? 22 : rp.combo.Height.Value);
			topUnit = new Unit(top);

			Unit leftUnit = new Unit(rp.combo.Attributes.CssStyle["LEFT"]);
			double left = leftUnit.Value;

			// Line up the dd panel edge with the edit by default
			// HONOUR ALIGNMENT		
			if (s.Width.Value < rp.combo.Width.Value)
			{
				if (rp.DropDownAlignment == DropDownAlignment.Right) 
					{ left = left + rp.combo.Width.Value - s.Width.Value; }
				else if (rp.DropDownAlignment == DropDownAlignment.Center)
					{ left = left + ((rp.combo.Width.Value - s.Width.Value) / 2); }
			}
			


			leftUnit = new Unit(left);

			// DropDown Panel
			string panelName = rp.Name + "_container";
			wf("<div id='{0}' style='z-index:10000;position:absolute;", panelName);

            // TOP and LEFT are written only at design time.
            if (rp.combo.Page != null && rp.combo.Page.Site != null && rp.combo.Page.Site.DesignMode)
            {
                wf("TOP:{0};LEFT:{1};", topUnit, leftUnit);
            }
			
			wl(writeStyles(s));

			// With ShowDropDown off, the div is hidden and left empty.
			if (!dateChooser.ShowDropDown)
			{
				w("display:none;visibility:hidden;");
			}

			wl("'>");
			
			// DROP DOWN PANEL CONTENT
			if (dateChooser.ShowDropDown)
			{
				// Any error while rendering the panel is rethrown as an Exception that keeps the
				// original as its inner exception.
				try { this.rp.combo._panel.RenderControl(o);}
				catch (Exception ex) {throw new Exception("There was an error creating the child controls:", ex);}
			}

			wl("</div>");
		}

        /// <summary>
        /// Null or empty names yield an empty string, a leading "/ig_common/images/" is removed
        /// before WebCalendar.ImagePath resolves the name, and a null result becomes empty.
        /// </summary>
        protected override string ImagePath(string img)
        {
            if (img == null || img.Length == 0)
            {
                return String.Empty;
            }

            if (img.StartsWith("/ig_common/images/"))
            {
                img = img.Substring("/ig_common/images/".Length);
            }

            img = WebCalendar.ImagePath(img, dateChooser);           

            if (img != null)
            {
                return img;
            }
            return String.Empty;
        }
	}
}
