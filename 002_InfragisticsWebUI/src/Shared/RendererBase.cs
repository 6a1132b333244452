using System;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
    /// Base class for all renderers for controls and/or widgets.
	/// </summary>
	public abstract class RendererBase
	{
        /// <summary>
        /// A string used for indentation.
        /// </summary>
        public string inchar = "\t";

		/// <summary>
		/// The string to end lines with; default is "\r\n".
        /// </summary>
		public string newLine = "\r\n";

		/// <summary>
		/// HtmlTextWriter object.
		/// </summary>
		public HtmlTextWriter o;

		/// <summary>
        /// Level of indentation for indent/outdent methods.
		/// </summary>
		public int level;

        private System.Drawing.Color[] colors = new System.Drawing.Color[4];

        private Unit[] widths = new Unit[4];

        private BorderStyle[] styles = new BorderStyle[4];

        private Unit pixel0 = Unit.Pixel( 0 );

        private Unit pixel1 = Unit.Pixel( 1 );

		/// <summary>
        /// The method that defines how the widget or control is rendered.
		/// </summary>
		public abstract void VisitObjects( HtmlTextWriter output );

        /// <summary>
        /// Calls the VisitObjects method, which defines how the widget or control is rendered.
        /// </summary>
        public virtual void Render( HtmlTextWriter output )
        {
            // Stored so the helper writers (w, wl, wi and so on) can reach the writer;
            // VisitObjects must not write through o before Render has run.
            o = output;
            this.VisitObjects( output );
        }

		/// <summary>
		/// indents and renders (uses String.Write to produce the end output.)
		/// </summary>
		protected virtual void iw(string t )
		{
            wi();
            o.Write(t);
		}

		/// <summary>
		/// renders (uses String.Write to produce the end output.)
		/// </summary>
		protected virtual void w( string t )
		{
            o.Write(t);
		}

		/// <summary>
		/// renders with newline appended
		/// </summary>
		protected virtual void wl( string t )
		{
			o.Write(t);
			// Uses the writer's own NewLine, not the newLine field, so this line ending can differ
			// from the one used inside style strings.
			o.Write(o.NewLine);
		}

        /// <summary>
        /// renders with newline appended
        /// </summary>
        protected virtual void wl()
        {
            o.Write(o.NewLine);
        }

        /// <summary>
        /// renders with newline appended
        /// </summary>
        protected virtual void wl(StringBuilder sb, string t)
        {
            sb.Append(t);
            // Needs o to be set even though it writes to the StringBuilder, because the line
            // ending is taken from the writer.
            sb.Append(o.NewLine);
        }

        /// <summary>
        /// renders with newline appended
        /// </summary>
        protected virtual void wl(StringBuilder sb)
        {
            sb.Append(o.NewLine);
        }

		/// <summary>
		/// indents and renders with newline appended. 
		/// </summary>
		protected virtual void iwl( string t )
		{
			wi();
			wl(t);
		}

		/// <summary>
		/// indents and renders with newline appended. 
		/// </summary>
        protected virtual void iwl(StringBuilder sb, string t)
        {
            wi(sb);
            wl(sb, t);
        }

		/// <summary>
		/// Increments the 'indent' value, indents.
		/// </summary>
		protected virtual void indent()
		{
			level++;
		}

		/// <summary>
		/// Decrements the 'indent' value, indents
		/// </summary>
		protected virtual void outdent()
		{
			level--;
		}

		/// <summary>
		/// indent
		/// </summary>
		protected virtual void wi()
		{
			// Nothing here stops level going negative after extra outdent calls; a negative level
			// just writes no indentation.
			for ( int i = 0; i < level; i++ )
				o.Write( inchar );
		}

		/// <summary>
		/// indent
		/// </summary>
        protected virtual void wi( StringBuilder sb )
		{
			for ( int i = 0; i < level; i++ )
                sb.Append(inchar);
		}

		/// <summary>
		/// renders formatted string
		/// </summary>
		protected virtual void wf( string t, params Object[] p)
		{
            w(string.Format(t, p));
		}

        /// <summary>
        /// Writes out the styles for WebControls.
        /// </summary>
        /// <param name="style">The style object that is to be written out.</param>
        /// <param name="newLine">For another rendering pass use this value to suppress or adjust newline addition.</param>
        /// <param name="control">Used to resolve images in the style.</param>
        /// <returns>A string that represents the writing changes in a buffer.</returns>
        protected virtual string writeStyles(Style style, string newLine, WebControl control)
        {
            // A null separator turns into an empty string, so the declarations follow each other
            // on one line.
            if (newLine == null)
            {
                newLine = string.Empty;
            }

            // Overwrites the shared field, so WriteRect, WriteCursor and later calls with no
            // separator argument keep using this separator after this call returns.
            this.newLine = newLine;
            StringBuilder s = new StringBuilder();
            // A null style gives an empty string, but the newLine field has already been changed
            // above.
            if (style == null)
            {
                return string.Empty;
            }

            if (!style.IsFontEmpty())
            {
                WriteFont(s, style.Font);
                // WriteFont ends every declaration with ';' and adds no separator of its own, so
                // one separator follows the whole font block.
                s.Append(newLine);
            }

            string Value;
            Color c = style.BackColor;
            if (!c.IsEmpty )
            {
                s.Append("background-color:").Append(System.Drawing.ColorTranslator.ToHtml(c)).Append( ';' ).Append(newLine);
            }

            // This overload returns true on every path, so a separator is always added after the
            // border part, even when nothing was written.
            if (this.WriteBorder( s, style, this.newLine ))
                s.Append( this.newLine );

            c = style.ForeColor;
            if ( !c.IsEmpty )
                s.Append( "color:" ).Append(System.Drawing.ColorTranslator.ToHtml(c) ).Append( ';' ).Append( this.newLine );

            if ( !style.Width.IsEmpty )
                s.Append( "width:" ).Append( style.Width.ToString() ).Append( ';' ).Append( this.newLine );

            if ( !style.Height.IsEmpty )
                s.Append( "height:").Append(style.Height.ToString()).Append( ';' ).Append( this.newLine );
			
            if (this.WriteRect( s, style.Margin ))
                s.Append( this.newLine );

            if (this.WriteRect( s, style.Padding ))
                s.Append( this.newLine );

            // WriteCursor adds its own separator, so none is added here.
            if ( style.Cursor != Cursors.NotSet )
                this.WriteCursor( s, style.Cursor );

            Value = style.BackgroundImage;
            if (Value != null && Value.Length > 0)
            {
                // "none" is written as the CSS keyword, not resolved as an image path.
                if (Value.Equals("none"))
                    s.Append("background-image:none;").Append(this.newLine);
                else
                    s.Append( "background-image:url(" ).Append( this.ResolveImagePath(Value, control, style) ).Append( ");" ).Append( this.newLine );
            }

            Value = style.CustomRules;
            if ( Value != null && Value.Length > 0 )
            {
                // Rules are split on ';' and trimmed, and empty pieces are dropped, so "a:1;;b:2;"
                // becomes "a:1;" and "b:2;", each followed by a separator.
                foreach(string rule in style.CustomRules.Split(';'))
                {
                    string r = rule.Trim();
                    if (r.Length > 0)
                    {
                        s.Append(r).Append(';').Append(this.newLine);
                    }
                }
            }

            // InternalRules is copied as it stands, without splitting or adding ';', so it must
            // already be valid CSS.
            Value = style.InternalRules;
            if ( Value != null && Value.Length > 0 )
                s.Append( Value ).Append( this.newLine );

            return s.ToString();
        }

        /// <summary>
        /// The control's resolver wins over the style's designer owner; if neither provides one,
        /// the URL is resolved against the control through the client-script helper.
        /// </summary>
        private string ResolveImagePath(string imageUrl, WebControl control, Style style)
        {
            // Get the original image directory from either the control or from the style
            Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution dirProvider = control as Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution;
            if (dirProvider == null) dirProvider = style.designerOwner as Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution;
            if (dirProvider != null)
                return dirProvider.ResolveImageUrl(imageUrl);
            else
                return Util.ClientScript.ResolveUrl(imageUrl, control);
        }

        /// <summary>
        /// Writes out the styles for WebControls.
        /// </summary>
        protected virtual string writeStyles(Style style, string newLine)
        {
            return writeStyles( style, newLine, null );
        }

		private void WriteCursor( StringBuilder s, Cursors cursor )
		{
            s.Append(BuildCursorString(cursor));
		}

		private void WriteCursor( System.IO.TextWriter s, Cursors cursor )
		{
            s.Write(BuildCursorString(cursor));
		}

        private string BuildCursorString(Cursors cursor)
        {
            StringBuilder s = new StringBuilder(32);

            if (cursor != Cursors.NotSet)
            {
                s.Append("cursor:");
                s.Append(GetCrossBrowserCompatibleCursorName(cursor));
                s.Append(';');
                s.Append(this.newLine);
            }

            return s.ToString();
        }

        /// <summary>
        /// Every cursor except Hand is written as its enum name, so that name must match a CSS
        /// cursor keyword.
        /// </summary>
        internal static string GetCrossBrowserCompatibleCursorName(Cursors cursor)
        {
            // for some reason the cursor with known name 'Hand' in .NET, 
            // which is actually the finger cursor used for hyperlinks, 
            // should be rendered as 'pointer'
            if (cursor == Cursors.Hand)
            {
                return "pointer";
            }

            return cursor.ToString();
        }

        /// <summary>
        /// Writes out the font information for WebControls.
        /// </summary>
        /// <param name="font">The FontInfo object that is to be written out.</param>
        /// <param name="newLine">The string used to end lines.</param>
        protected virtual string WriteFont(FontInfo font, string newLine)
        {
            StringBuilder s = new StringBuilder();
            WriteFont(s, font);
            s.Append(newLine);
            return s.ToString();
        }

		/// <summary>
		/// Returns string representation of the BorderStyle.
		/// </summary>
		protected string borderStyleToString( BorderStyle bs )
		{
			return bs.ToString();
		}
		
		/// <summary>
		/// Protected method to return string representation of color property for DynamicItem.
		/// </summary>
		private string writeColor(Color color)
		{
            return System.Drawing.ColorTranslator.ToHtml(color);
		}

		/// <summary>
		/// Writes out the font information needed by WebControl styles.
		/// </summary>
		protected virtual void WriteFont(StringBuilder str, FontInfo font)
		{
			// A null font writes nothing, not even the separator from the caller.
			if ( font == null )
				return;
			WriteFontName( str, font, "font-family:", ";" );
			if (!font.Size.IsEmpty )
				str.Append( "font-size:" ).Append( font.Size.ToString( System.Globalization.CultureInfo.InvariantCulture ) ).Append( ';' );
			if ( font.Bold )
				str.Append( "font-weight:bold;" );
			if ( font.Italic )
				str.Append( "font-style:italic;" );
			if ( font.Underline || font.Overline || font.Strikeout )
			{
				str.Append( "text-decoration:" );
				if ( font.Underline )
					str.Append( "underline" );
				if ( font.Overline )
					str.Append( " overline" );
				if ( font.Strikeout )
					str.Append( " line-through" );
				str.Append( ';' );
			}
		}

		/// <summary>
		/// Writes the font name(s) for the BorderInfo's.
		/// </summary>
		protected virtual void WriteFontName( StringBuilder str, FontInfo f, string start, string end )
		{
			// Despite its name, 'first' becomes true once a name has been written, and from then
			// on a comma goes before each later name.
			bool first = false;
			for (int i = 0; i < f.Names.Length; i++)
			{
				// Names of zero or one character are skipped.
				if (f.Names[i].Length > 1)
				{
					// The prefix is only written when index 0 is a kept name; if Names[0] is
					// skipped, the later names are written with no prefix but still get the
					// closing string.
					if (i == 0) str.Append(start);
					if (first == true) str.Append(',');
					str.Append(f.Names[i]);
					first = true;
				}
			}
			if (first == true) str.Append(end);
		}

        /// <summary>
        /// Writes the rectangle for margin and/or border.
        /// </summary>
        /// <param name="str">The StringBuilder.</param>
        /// <param name="r">The rectangle to write.</param>
        /// <returns>True if the rectangle was written otherwise false is returned.</returns>
        protected virtual bool WriteRect( StringBuilder str, Rectangle r )
        {
            // A missing or fully empty rectangle writes nothing and returns false, so the caller
            // adds no separator.
            if ( r == null || r.IsEmpty() )
                return false;
            // Any Rectangle that is not Padding is written as margin.
            string prefix = r is Padding ? "padding" : "margin";
            // If any side is unset, each set side is written as its own longhand; the four-value
            // shorthand is only used when all four sides are set, for example "margin:1px 2px 3px
            // 4px;".
            if ( r.Top.IsEmpty || r.Left.IsEmpty || r.Bottom.IsEmpty || r.Right.IsEmpty )
            {
                if (!r.Top.IsEmpty)
                    str.Append(prefix + "-top:" + 
                        r.Top.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';').Append(this.newLine);
                if (!r.Right.IsEmpty)
                    str.Append(prefix + "-right:" + 
                        r.Right.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';').Append(this.newLine);
                if (!r.Bottom.IsEmpty)
                    str.Append(prefix + "-bottom:" + 
                        r.Bottom.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';').Append(this.newLine);
                if (!r.Left.IsEmpty)
                    str.Append(prefix + "-left:" + 
                        r.Left.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';').Append(this.newLine);
            }
            else
            {
                // The shorthand order is top, right, bottom, left, which is the CSS order, and it
                // writes no separator of its own.
                str.Append( prefix ).Append( ':' );
                str.Append( r.Top.ToString( System.Globalization.CultureInfo.InvariantCulture ) )
                    .Append( ' ' );
                str.Append( r.Right.ToString( System.Globalization.CultureInfo.InvariantCulture ) )
                    .Append( ' ' );
                str.Append( r.Bottom.ToString( System.Globalization.CultureInfo.InvariantCulture ) )
                    .Append( ' ' );
                str.Append( r.Left.ToString( System.Globalization.CultureInfo.InvariantCulture ) )
                    .Append( ';' );
            }
            return true;
        }

        /// <summary>
        /// Writes out the border information for WebControl styles
        /// </summary>
        /// <remarks>
        /// Call this if you are trying to write out webcontrol
        /// values.
        /// </remarks>
        /// <param name="s">The StringBuilder.</param>
        /// <param name="basestyle">base style to use</param>
		/// <param name="newLine">The new line string.</param>
		/// <returns>True if a styling has written.</returns>
        protected virtual bool WriteBorder(StringBuilder s, System.Web.UI.WebControls.Style basestyle, string newLine)
        {
            Color c = basestyle.BorderColor;
            
            if (!c.IsEmpty)
                s.Append("border-color:").Append(System.Drawing.ColorTranslator.ToHtml(c)).Append(';').Append(newLine);

            BorderStyle bs = basestyle.BorderStyle;
            if (bs != BorderStyle.NotSet)
                s.Append("border-style:").Append(bs.ToString()).Append(';').Append(newLine);

            Unit w = basestyle.BorderWidth;
            if (!w.IsEmpty)
                s.Append("border-width:").Append(w.ToString()).Append(';').Append(newLine);
            
            // Adds the per-side details from BorderDetails after the general border properties, so
            // a per-side value set here takes precedence over the shorthand in CSS.
            Style bs2 = basestyle as Style;
            // Returns true even when no general border properties were written.
            if (bs2 == null || !bs2.HasBorderDetails)
                return true;

            c = bs2.BorderDetails.ColorLeft;
            if (!c.IsEmpty)
                s.Append("border-left-color:").Append(System.Drawing.ColorTranslator.ToHtml(c)).Append(';').Append(newLine);

            c = bs2.BorderDetails.ColorTop;
            if (!c.IsEmpty)
                s.Append("border-top-color:").Append(System.Drawing.ColorTranslator.ToHtml(c)).Append(';').Append(newLine);

            c = bs2.BorderDetails.ColorRight;
            if (!c.IsEmpty)
                s.Append("border-right-color:").Append(System.Drawing.ColorTranslator.ToHtml(c)).Append(';').Append(newLine);

            c = bs2.BorderDetails.ColorBottom;
            if (!c.IsEmpty)
                s.Append("border-bottom-color:").Append(System.Drawing.ColorTranslator.ToHtml(c)).Append(';').Append(newLine);

            w = bs2.BorderDetails.WidthLeft;
            if (!w.IsEmpty)
                s.Append("border-left-width:").Append(w.ToString()).Append(';').Append(newLine);

            w = bs2.BorderDetails.WidthTop;
            if (!w.IsEmpty)
                s.Append("border-top-width:").Append(w.ToString()).Append(';').Append(newLine);

            w = bs2.BorderDetails.WidthRight;
            if (!w.IsEmpty)
                s.Append("border-right-width:").Append(w.ToString()).Append(';').Append(newLine);

            w = bs2.BorderDetails.WidthBottom;
            if (!w.IsEmpty)
                s.Append("border-bottom-width:").Append(w.ToString()).Append(';').Append(newLine);

            bs = bs2.BorderDetails.StyleLeft;
            if (bs != BorderStyle.NotSet)
                s.Append("border-left-style:").Append(bs.ToString()).Append(';').Append(newLine);

            bs = bs2.BorderDetails.StyleTop;
            if (bs != BorderStyle.NotSet)
                s.Append("border-top-style:").Append(bs.ToString()).Append(';').Append(newLine);

            bs = bs2.BorderDetails.StyleRight;
            if (bs != BorderStyle.NotSet)
                s.Append("border-right-style:").Append(bs.ToString()).Append(';').Append(newLine);

            bs = bs2.BorderDetails.StyleBottom;
            if (bs != BorderStyle.NotSet)
                s.Append("border-bottom-style:").Append(bs.ToString()).Append(';').Append(newLine);

            return true;
        }

        /// <summary>
        /// Writes out the border information for WebControl styles
        /// </summary>
        /// <remarks>
        /// Call this if you are trying to write out webcontrol
        /// values.
        /// </remarks>
        /// <param name="s">The StringBuilder.</param>
        /// <param name="basestyle">base style to use</param>
		/// <returns>True if a styling has written.</returns>
        protected virtual bool WriteBorder(StringBuilder s, System.Web.UI.WebControls.Style basestyle)
        {
           return WriteBorder(s, basestyle, this.newLine );
        }

		/// <summary>
		/// Writes out the border information for WebControl styles
		/// </summary>
		/// <remarks>
		/// Call this if you are trying to write out webcontrol
		/// values.
		/// </remarks>
		/// <param name="str">The StringBuilder.</param>
		/// <param name="style">The WebControl style.</param>
		/// <param name="bd">Border Details object.</param>
        /// <returns>True if a styling has written.</returns>
        [Obsolete("Please use WriteBorder(StringBuilder s, System.Web.UI.WebControls.Style style) instead.")]
        protected virtual bool WriteBorder( StringBuilder str, System.Web.UI.WebControls.Style style, BorderDetails bd, bool onePixel )
		{
			Color color = style.BorderColor; 
			// Transparent counts as no color, so it can set neither the width nor a solid style.
			if (color.Equals(Color.Transparent)) 
				color = Color.Empty;
			Unit width = style.BorderWidth;
			BorderStyle bstyle = style.BorderStyle;

			// With no width set: style None gives 0px; a set style, a set color or onePixel gives
			// 1px; anything else gives 0px.
			if (width.IsEmpty)
			{
				if (bstyle == BorderStyle.None)
					width = pixel0;
				else
					if ((bstyle != BorderStyle.NotSet || !color.IsEmpty) || onePixel)
						width = pixel1;
					else
						width = pixel0;
			}

			// A style that is not set becomes Solid once a width exists; because the width is
			// always filled in above, it becomes None only when the width was left empty.
			if (bstyle == BorderStyle.NotSet)
				bstyle = color.IsEmpty && width.IsEmpty ? BorderStyle.None : BorderStyle.Solid;

			colors[0] = color;
			widths[0] = width;
			styles[0] = bstyle;

			bool useFourColors = false;
			bool useFourWidths = false;
			bool useFourStyles = false;

            // Border details from the style are only used when none are passed in.
            if (bd == null && style is Style)
                bd = ((Style)style).BorderDetails;

            if ( bd != null )
			{
				colors[0] = bd.ColorTop;
				colors[1] = bd.ColorRight;
				colors[2] = bd.ColorBottom;
				colors[3] = bd.ColorLeft;

				widths[0] = bd.WidthTop;
				widths[1] = bd.WidthRight;
				widths[2] = bd.WidthBottom;
				widths[3] = bd.WidthLeft;

				styles[0] = bd.StyleTop;
				styles[1] = bd.StyleRight;
				styles[2] = bd.StyleBottom;
				styles[3] = bd.StyleLeft;

				// Each unset side takes the general value; the four-value form is used only where
				// a side differs from the top side.
				for (int i=0; i < 4; ++i)
				{
					if (colors[i].IsEmpty || colors[i].Equals(Color.Transparent))
						colors[i] = color;

					if (!colors[0].Equals(colors[i]))
						useFourColors = true;

					if (widths[i].IsEmpty)
						widths[i] = width;

					if (!widths[0].Equals(widths[i]))
						useFourWidths = true;

					if (styles[i] == BorderStyle.NotSet)
						styles[i] = bstyle;

					if (styles[0] != styles[i])
						useFourStyles = true;
				}

				if (!useFourColors) color = colors[0];
				if (!useFourWidths) width = widths[0];
				if (!useFourStyles) bstyle = styles[0];
			}

			// Writes nothing and returns false when the common width is 0 or the common style is
			// None, so no declarations are left partly written.
			if ((!useFourWidths && width.Value == 0) ||
				(!useFourStyles && bstyle == BorderStyle.None))
				return false;

			// Border Widths
			str.Append("border-width:");
			if (!useFourWidths)
				str.Append(widths[0].ToString( System.Globalization.CultureInfo.InvariantCulture ));
			else
			{
				for (int i=0; i < 4; ++i)
				{
					str.Append(widths[i].ToString( System.Globalization.CultureInfo.InvariantCulture ));
					if (i < 3) str.Append(' ');
				}
			}
			str.Append(';');


			// Border Styles
			str.Append("border-style:");
			if (!useFourStyles)
				str.Append(bstyle.ToString(System.Globalization.CultureInfo.InvariantCulture));
			else
			{
				for (int i=0; i < 4; ++i)
				{
					str.Append(styles[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
					if (i < 3) str.Append(' ');
				}
			}
			str.Append(';');

			// Border Colors
			if (useFourColors || !color.IsEmpty || onePixel)
			{
				str.Append("border-color:");
				if (!useFourColors)
				{
					// With onePixel and no color, the color falls back to gray.
					str.Append( System.Drawing.ColorTranslator.ToHtml( color.IsEmpty ? Color.Gray : color ) );
				}
				else
				{
					for (int i=0; i < 4; ++i)
					{
						str.Append( System.Drawing.ColorTranslator.ToHtml( colors[i] ) );

                        if (i < 3)
                            str.Append(' ');
					}
				}
				str.Append(';');
			}

			return true;
		}
		
		/// <summary>
		/// Method to render the web control attributes.
		/// </summary>
		protected virtual void RenderAttributes(StringBuilder str, WebControl c)
		{
			if ( c == null || c.Attributes == null )
				return;
			CssStyleCollection atts = c.Attributes.CssStyle;
			// Inline CSS attributes are added after whatever is already in str, with no separators
			// between them.
			if ( atts == null || atts.Count < 1 )
				return;
			foreach ( string n in atts.Keys )
			{
				str.Append(n).Append(':').Append( atts[n] ).Append(';');
			}
		}
		
		/// <summary>
		/// Output a font tag tht uses style elements so it nests and outputs text.
		/// </summary>
		/// <remarks>
		/// The default behavior is to render out the full font element as &lt;font></font>. If
		/// the text is nested, then this does not behave as expected. Instead let the style do
		/// it (&lt;font style="font-weight: bold">text in &lt;b>bold&lt;/b>.</font>).
		/// </remarks>
		protected virtual void DrawText( System.Web.UI.WebControls.Style style, string text )
		{
			FontInfo fi = style.Font;

			StringBuilder sb = new StringBuilder( "<font" );
			// Empty text still gets the font-size but not the face, color or tags; it renders as a
			// non-breaking space.
			if (text.Length > 0)
			{
				WriteFontName(sb, fi, " face=\"", "\"");
			}
			sb.Append(" style=\"");
			if ( !fi.Size.IsEmpty )
				sb.Append( "font-size:" ).Append( fi.Size.ToString( System.Globalization.CultureInfo.InvariantCulture ) ).Append( ';' );
			if (text.Length > 0)
			{
				Color forecolor = style.ForeColor;
				if ( !forecolor.IsEmpty )
					sb.Append( "color:" ).Append(System.Drawing.ColorTranslator.ToHtml(forecolor) ).Append( ';' );
				
				WriteFontName(sb, fi, "font-face:", ";");
				
				if ( fi.Underline ) 
				{
					sb.Append("text-decoration:underline;");
				}
			}
			sb.Append("\">");
			if (text.Length > 0)
			{
				if ( fi.Bold )
					sb.Append( "<b>" );
				if ( fi.Italic )
					sb.Append( "<i>" );
			}
			// The text is written without HTML encoding and is padded with a space on each side.
			sb.Append(" ").Append( text.Length == 0 ? "&nbsp;" : text ).Append(" ");
			if (text.Length > 0)
			{
				if ( fi.Italic )
					sb.Append( "</i>" );
				if ( fi.Bold )
					sb.Append( "</b>" );
			}
			sb.Append("</font>");
			this.w( sb.ToString() );
		}
	}
}
