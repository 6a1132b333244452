/*
 * Renders a toolbar as HTML markup: a style block, then a div that wraps a one-row table whose
 * cells hold the toolbar items. RenderItems calls StartRender, which writes the trial notice and
 * the CSS text from WriteCssStyles, opens the container markup, then walks the item list and hands
 * each item to a helper chosen by its runtime type. Every helper writes through the base writers
 * (w, wl, iw, iwl), and indent/outdent change an indentation level that all helpers share, so each
 * indent must be matched by an outdent. Buttons post back through __doPostBack with an argument of
 * the form clientID_buttonID:DOWN, or clientID_buttonID:GROUP:DOWN for group members.
 */
using System;
using Infragistics.Shared;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    internal class RenderDownLevelToolbar : ToolBarRendererBase
    {
        /// <summary>
        /// Incremented once for each button group handed to RenderCheckButton in StartRender; only
        /// the constructor resets it, so repeated StartRender calls on one instance keep adding to
        /// it.
        /// </summary>
        internal int gcount;
        /// <summary>
        /// Counts rendered items of the other recognized kinds; a button is counted even when it is
        /// invisible and skipped, because the increment sits outside the Visible check.
        /// </summary>
        private int itemcount;
        /// <summary>
        /// Added to cells and group divs so a click on the toolbar does not start a text selection;
        /// the trailing space lets the next attribute follow directly.
        /// </summary>
        private string cancelSelection = "onselectstart='javascript:{return false;}' ";

        #region Constructors
        public RenderDownLevelToolbar(RenderProps  props):base(props)
        {
            this.gcount = 0;
            this.itemcount = 0;
        }
        #endregion Constructors

        #region Render helpers

        /// <summary>
        /// Writes the style tag and the selector for id to the output, but returns the declarations
        /// from writeStyles instead of writing them; the closing brace and &lt;/style&gt; are not
        /// written here.
        /// </summary>
        internal string WriteCssStyles (Style style, string newLine, string id)
        {
            this.wl("");
            this.iwl("<style type=\"text/css\">");
            this.iw("."); 
            this.w( id ); 
            this.wl("{");
            string imageDir = this.rp.ImageDirectory;
            return writeStyles( style, newLine, imageDir );
        }

        /// <summary>
        /// This renderer adds no shared script, so the result is always empty.
        /// </summary>
        public override string RenderGeneralJavaScript ()
        {
            return "";
        }

        public override void RenderItems()
        {
            this.StartRender(this.rp.items);
        }	

        /// <summary>
        /// The cast replaces the label built on the line before, so the item at i must be a TBLabel
        /// or an InvalidCastException is thrown.
        /// </summary>
        internal void RenderLabel(Items bt, int i)
        {
            TBLabel tbtn = new TBLabel();
            tbtn = (TBLabel) bt[i];

            // The tag is left open so that optional tabIndex and title attributes can follow; both
            // branches of the ToolTip test close it.
            iwl( "<td class='" + tbtn.GetDefStyleClsName() + "' " + this.cancelSelection );
            if ( tbtn.TabIndex != -1 ) { w(" tabIndex='"); w( tbtn.TabIndex.ToString() ); w("'"); }			
            if ( tbtn.ToolTip != null )
            { w(" title='"); w( tbtn.ToolTip.ToString()) ; wl("'> "); }
            else
                wl(">");

            this.indent();
            // The image, if there is one, is written before the label text inside the same cell.
            if ( tbtn.Image != null ) 
            {
                iw( "<img src='" + this.resolveImage(tbtn.Image) ); w ("'"); 
                w(" align='" + tbtn.ImageAlign.ToString() + "'"); 
                wl("/>");
            }
            iwl( tbtn.Text );
            this.outdent();

            iwl( "");
        }

        #region RenderButton
        /// <summary>
        /// The cell id is clientID_buttonID and the image id adds _img, so the same button gives
        /// the same ids on every render.
        /// </summary>
        internal void RenderButton( TBarButton button, int i)
        {
            //Render individual toolbar button
            string clientID = this.rp.tbar.ClientID;
            string styleCls = button.GetDefStyleClsName();

            bool bOverriden = this.rp.tbar.IsOverriden;

            // The selected class is used only for an enabled, selected button whose selected class
            // name is not "NONE" in any letter case; for example a selected name "none" keeps the
            // default class.
            if ( button.Enabled && button.Selected && 
               String.Compare( button.GetSelStyleClsName(), "NONE", true, 
                                System.Threading.Thread.CurrentThread.CurrentCulture) != 0 )
            	styleCls = button.GetSelStyleClsName();

            bool groupMember = button.Parent is TBButtonGroup;

            iw( "<td id=\"" + clientID + "_" + button.ID + "\" " + cancelSelection );
            // This test is case-sensitive, unlike the one above, so only the exact text "NONE"
            // suppresses the class attribute.
            if ( styleCls != "NONE" )
            		w( "class=\"" + styleCls + "\" ");//classname
            // iwl puts tabIndex on its own indented line inside the still open tag.
            if (button.TabIndex != -1)
                iwl("tabIndex=\"" + button.TabIndex + "\"");

            wl(">");
			
            // A button without text gets its anchor before the image, so the image is the link;
            // this anchor always posts back, whatever the PostBackButton flags say.
            if (button.Text == null || button.Text.Length == 0)
            { //render just image
                iw( "<a href='");
                w( ((button.TargetURL != null && button.TargetURL.Length > 0) ? button.TargetURL : "#") + "' "); 
                if ( button.TargetFrame != null && button.TargetFrame.Length > 0)
                    w( "target='" + button.TargetFrame + "'"); 
                w( " onclick=\"javascript:__doPostBack('" + clientID + "','" + clientID + "_" + button.ID + (groupMember?":GROUP:DOWN'":":DOWN'") +")\"");
                wl(">");
            }
			
            // The selected image wins when the button is selected and has one, even if it is
            // disabled; otherwise the default image needs an enabled button. A disabled,
            // unselected button falls through to the disabled image, or to no image when
            // DisabledImage is empty.
            if ((button.Enabled && button.HasDefaultImage) || 
                (button.Selected && button.HasSelectedImage)) 
            {				
                iw("<img src=\"" + (button.Selected && button.HasSelectedImage ? this.resolveImage(button.SelectedImage, bOverriden) : this.resolveImage(button.Image, bOverriden)) + "\" ");
				
                // Alt text for this image is written only in 508 mode, is always read from the
                // default image entry even when the selected image is shown, and has & and "
                // escaped for use in an attribute.
                if (this.rp.Section508Compliant)
                {
                    string atext = button.Images.DefaultImage.AlternateText;							
                    if (atext != null && atext.Length > 0)
                        iw("alt=\"" + atext.Replace("&", "&amp;").Replace("\"", "&quot;") + "\" ");					
                }				
                wl("align=\"" + button.ImageAlign.ToString() + "\" id=\"" + clientID + "_" + button.ID + "_img\" />" );
            } 
            else if(button.DisabledImage != null && button.DisabledImage.Length > 0) 
            {				
                iw("<img src=\"" + this.resolveImage(button.DisabledImage, bOverriden) + "\" ");
				
                // Here alt text is written whenever the disabled image entry has any, with no 508
                // check.
                string atext = button.Images.DisabledImage.AlternateText;
                if (atext != null && atext.Length > 0)
                    iw("alt=\"" + atext.Replace("&", "&amp;").Replace("\"", "&quot;") + "\" ");				
                wl("align=\"" + button.ImageAlign.ToString() + "\" id=\"" + clientID + "_" + button.ID + "_img\" />" );
            }
			
            // A button with text opens its anchor after the image, so only the text is the link; a
            // postback is attached only when the toolbar flag for this kind of button, group or
            // plain, is set.
            if ( button.Text != null && button.Text.Length > 0 ) 
            {	
                iw( "<a href='");
                w( ((button.TargetURL != null && button.TargetURL.Length > 0) ? button.TargetURL : "#") + "' "); 
                if ( button.TargetFrame != null && button.TargetFrame.Length > 0)
                    w( "target='" + button.TargetFrame + "'"); 
                if (this.rp.tbar.PostBackButton && ! groupMember)
                    w (" onclick=\"javascript:__doPostBack('" + clientID + "','" + clientID + "_" + button.ID + ":DOWN')\"" ); 
                if (this.rp.tbar.PostBackGroupButton && groupMember)
                    w (" onclick=\"javascript:__doPostBack('" + clientID + "','" + clientID + "_" + button.ID + ":GROUP:DOWN')\"" ); 
                
				wl(">");
                iwl(button.Text);
            }
			
            // Exactly one of the two anchor branches ran, because Text is either empty or not, so
            // this closes that anchor.
            iwl("</a>" );
            iwl("");
        }
        #endregion RenderButton

        internal void RenderCustom(Items bt, int i)
        {
            TBCustom custom = (TBCustom) bt[i];
            // A custom item with no child controls writes no cell at all.
            if ( custom.Children != null && custom.Children.Count > 0)
            {
                iwl("<td>");
                this.indent();

                // Child controls render straight into the base writer o, between the indent and
                // outdent of this cell.
                custom.RenderControl( base.o );

                this.outdent();
                iwl("");
            }
        }

        #region RenderCheckButton

        internal void RenderCheckButton( Items bt, int index)
        {
            TBButtonGroup check = (TBButtonGroup) bt[index];
            // The group becomes a div with id clientID_groupID; each visible button in it goes
            // through RenderButton, which picks the group postback suffix from the button's
            // Parent.
            iwl("<div id=\"" + this.rp.tbar.ClientID + "_" + check.ID + "\" " + cancelSelection + ">" );

            TBarButton tbtn;
            // The child count is read once, before the loop.
            for (int i=0, nchild=check.Buttons.Count; i<nchild; i++)
            {
                tbtn = ((TBarButton) check.Buttons[ i ]);                
                if (tbtn.Visible)
                    this.RenderButton( tbtn, i );
            }
			
            iwl("</div>");
        }
		
        #endregion RenderCheckButton

        internal void RenderTextBox(Items bt, int i)
        {
            TBTextBox textbox = (TBTextBox) bt[i];

            string styleCls = textbox.GetDefStyleClsName();

            // When GetCollapsableWidth, fed the text box and toolbar default styles, gives no
            // width, the cell gets no width and the field is made 100% wide.
            System.Web.UI.WebControls.Unit width = GetCollapsableWidth(textbox.DefaultStyle, textbox.ToolBar.DefaultStyle);

            if ( !width.IsEmpty)			
                iwl("<td style=\"width:" + width + ";\">");				
            else
            {
                iwl("<td>");
                width = System.Web.UI.WebControls.Unit.Percentage(100);
            }

            this.indent();
            // Multi-line mode opens a textarea with optional cols and rows; single-line and
            // password open an input, and only they get maxlength and size.
            switch (textbox.TextMode)
            {
                case ( System.Web.UI.WebControls.TextBoxMode.MultiLine ):
                    iw("<textarea");

                    if (textbox.Columns > 0)
                        w(" cols=\"" + textbox.Columns + "\"");
                    if (textbox.Rows > 0)
                        w(" rows=\"" + textbox.Rows + "\"");
                break;
                case ( System.Web.UI.WebControls.TextBoxMode.SingleLine ):
                case ( System.Web.UI.WebControls.TextBoxMode.Password ):
                    if ( System.Web.UI.WebControls.TextBoxMode.Password == textbox.TextMode)
                        iw("<input type=\"password\"");
                    else
                        iw("<input type=\"text\"");

                    // On a disabled toolbar maxlength=0 is written so nothing can be typed, and
                    // this overrides any MaxLength.
                    if ( !this.rp.tbar.Enabled )
                        w(" maxlength=0");
                    else if (textbox.MaxLength > 0)
                        w(" maxlength = \"" + textbox.MaxLength + "\"");

                    if (textbox.Columns > 0)
                        w(" size=\"" + textbox.Columns + "\"");
                break;
            }

            // The blur handler igtbar_textBoxChange is attached to every mode; id and name are the
            // same clientID_textboxID, so the posted value is keyed by that name.
            w(" OnBlur=\"igtbar_textBoxChange(this)\"");
            w(" id=\"" + this.rp.tbar.ClientID + "_" + textbox.ID + "\" ");
            w(" name=\"" + this.rp.tbar.ClientID + "_" + textbox.ID + "\" ");
            w(" style=\"width:" + width.ToString() +";\" " );
            if ( (String.Compare(styleCls, "NONE", true, System.Threading.Thread.CurrentThread.CurrentCulture) != 0))
                w(" class=\""+ styleCls + "\" ");
            if (textbox.TabIndex != -1)
            {
                w(" tabIndex=\""); w(textbox.TabIndex.ToString()); w( "\"");
            }
            if (textbox.ToolTip != null)
            {
                w(" title=\""); w(textbox.ToolTip.ToString()); w( "\" ");
            }
				
            // Single-line and password text goes into an attribute-encoded value attribute;
            // multi-line text is HTML-encoded into the textarea body below.
            if (textbox.Text != null && textbox.TextMode != System.Web.UI.WebControls.TextBoxMode.MultiLine)
            {	
                w(" value=\"");
                w( System.Web.HttpUtility.HtmlAttributeEncode(textbox.Text) );

                w("\"");
            }
            w(">");

            if (textbox.TextMode == System.Web.UI.WebControls.TextBoxMode.MultiLine)
            { 
                wl(System.Web.HttpUtility.HtmlEncode(textbox.Text) + "</TEXTAREA>");
            }			
            wl("");
            outdent();
            iwl("");
        }
		
        internal void RenderSeparator(Items bt, int i)
        {
            TBSeparator separator = new TBSeparator();
            separator = (TBSeparator) bt[i];

            // Without an image the separator is a pipe character; with one the image is resolved
            // using the toolbar's IsOverriden flag, as for buttons.
            if (separator.Image ==null || separator.Image.Length == 0)
            {//Image is null get the width
                iwl("<td " + this.cancelSelection + ">" );
                iwl("|");
                iwl("");
            }else {
                iwl("<td " + this.cancelSelection + ">" );
                iw("<img src= \"" + this.resolveImage(separator.Image, this.rp.tbar.IsOverriden) );
                wl("\"/>");
                iwl("");
            }
        }
        #endregion Render helpers



        #region StartRender and WriteCssStyles
        /// <summary>
        /// Writes, in order, the trial notice, the CSS block, the container div, the table and its
        /// single row, then one cell per item.
        /// </summary>
        private void StartRender(Items bt)
        {
            //Render custom styles
            string imageDir    = this.rp.ImageDirectory;
			
			ShowTrial();

            this.wl( this.WriteCssStyles() );		

            //Render children
            this.wl( "" );
            Style parentStyle = this.rp.tbar.ControlStyle;
            iw("<div id=\"" + this.rp.tbar.ClientID + "\"");
            // The container's inline style comes from the toolbar's ControlStyle, with an empty
            // separator so that it stays on one line.
            w(" style=\"" + writeStyles( parentStyle, "", imageDir ) + "\"");
            wl(">");
            indent();
				
            iw( "<table border=\"0\" style=\"width:100%;\"");
            // A disabled toolbar marks the whole table disabled, besides the per-field maxlength
            // handling.
            if ( ! this.rp.tbar.Enabled)
                w(" disabled='true'");				
            wl(" cellpadding=\"" + this.rp.ItemPadding + "\" cellspacing=\"" + this.rp.ItemSpacing + "\" >");
            indent();
                
            iwl("<tr>");                
            indent();
            // Each type check is a separate if, not else-if, so an item whose type matched several
            // checks would be rendered once per match; items of any other type are skipped without
            // output.
            for (int i=0, count=bt.Count; i<count; i++)
            {
                if ( bt[i] is TBarButton)
                {
                    TBarButton button = bt[i] as TBarButton;
                    if (button.Visible)
                        this.RenderButton( (TBarButton) bt[i], i );
					
                    itemcount++;
                }

                if ( bt[i] is TBTextBox ) 
                {
                    this.RenderTextBox( bt, i );
                    itemcount++;
                }

                if ( bt[i] is TBCustom ) 
                {
                    this.RenderCustom( bt, i );
                    itemcount++;
                }
				
                if ( bt[i] is TBButtonGroup ) 
                { 
                    this.RenderCheckButton( bt, i );
                    gcount++;
                }

                if ( bt[i] is TBSeparator ) 
                {
                    this.RenderSeparator( bt, i  );
                    itemcount++;
                }

                if ( bt [i] is TBLabel )
                {
                    this.RenderLabel( bt, i );
                    itemcount++;
                }
            }
            outdent();
            iwl(""); 
            outdent();
            iwl("</table>");
            outdent();
            
            iwl("</div>");
        }

        /// <summary>
        /// Builds the whole style block in a StringBuilder, with the toolbar's default, selected
        /// and hover classes followed by each item's own styles, and returns it without writing to
        /// the output.
        /// </summary>
        internal string WriteCssStyles()
        {
            string imageDir = this.rp.ImageDirectory;

            // Using StringBuilder to reduce the number of string concatenations
            System.Text.StringBuilder buffer = new System.Text.StringBuilder( 128 );

            // Render root tag style
            buffer.Append("\n"); 

            buffer.Append("<style type=\"text/css\">\n"); 

            buffer.Append("." + this.rp.tbar.GetDefStyleClsName() );
            buffer.Append( "\n" );

            buffer.Append( "{\n" );
            
			buffer.Append( this.writeStyles( rp.tbar.DefaultStyle, "\n", imageDir ));
            buffer.Append( "}\n" );

            //Render temporary state styles for whole toolbar
            buffer.Append( "\n" );
            buffer.Append( "." + this.rp.tbar.GetSelStyleClsName() + "\n" );
            buffer.Append( "{\n" );            
			buffer.Append( writeStyles(rp.tbar.SelectedStyle, "\n", imageDir) );
            buffer.Append("}\n");

            buffer.Append( "\n" );
            buffer.Append( "." + this.rp.tbar.GetHovStyleClsName() + "\n" );
            buffer.Append( "{\n" );

            buffer.Append( writeStyles(rp.tbar.HoverStyle, "\n", imageDir ) );
            buffer.Append( "}\n");

			
            // Loop Render styles of all children
            for ( int i=0; i<this.rp.Items.Count; i++ )
            {
                object child = this.rp.Items[i];
                // Entries that are not TBObject instances add no styles.
                if ( child is TBObject)
					buffer.Append( ((TBObject)child).WriteStyles(this, "\n") );
            }

            buffer.Append( "</style>\n" );

            return buffer.ToString();
        }

        #endregion StartRender and WriteCssStyles
    }
}
