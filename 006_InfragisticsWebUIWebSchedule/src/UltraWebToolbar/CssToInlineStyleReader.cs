/*
 * Reads HTML text line by line and rewrites it so that CSS class references carry matching inline
 * style attributes. Lines inside a <style type='text/css'> block are parsed into a table of class
 * name to declarations and returned as empty strings. At </style> the table is topped up with the
 * provider's parsed styles. From then on, every line passes through, and each class="..."
 * attribute in it gets a style attribute built from the rules of its classes. The parser expects
 * the selector, the opening brace and the closing brace each on a line of their own, without
 * spaces.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    internal class CssToInlineStyleReader : StreamReader
    {
        /// <summary>
        /// Each state is a bit mask tested with (state &amp; mask) == mask. The in-block states 6,
        /// 10 and 18 all contain bit 2, so ReadLine returns an empty string for their lines, and
        /// the &lt;/style&gt; check runs in any of them. DONE (33) and the starting state contain
        /// bit 1, so their lines pass through. Example: in state 10, 10 &amp; 2 == 2, so the line
        /// is blanked.
        /// </summary>
        [Flags] enum ParseState
        {
            WAITING_OPEN_STYLE_TAG   =1, // 00000001 00000001
            CONTENT_PASSTHRU         =1, // 00000001 00000001
            WAITING_CLOSE_STYLE_TAG  =2, // 00000010 00000010
            CONTENT_DEVOURED         =2, // 00000010 00000010
            WAITING_CSS_DECLARATION  =1+1+4,
            WAITING_START_CSS_DEF    =1+1+4+4,
            COLLECTING_CSS_DEF       =2+16,
            WAITING_END_CSS_DEF      =2+16,
            DONE                     =1+32
        }

        private ParseState state = ParseState.WAITING_OPEN_STYLE_TAG;
        string cssDecl, cssDefn;
        string CRLF = System.Environment.NewLine;
        private const string CLASS_START_ATTRIBUTE="class=\"";
        private const string CLASS_END_ATTRIBUTE="\"";
        StringBuilder buf = new StringBuilder(256);
        /// <summary>
        /// Maps a class name (the selector without its leading dot) to its declaration text. It is
        /// filled from the style block first and then from the provider's parsed styles.
        /// </summary>
        Hashtable css = new Hashtable();
        Infragistics.WebUI.Shared.IProvideStyleSheet styleSheetProvider;
        Infragistics.WebUI.Shared.ParsedStyleCollection parsedStyles;
        string designCssPath = null;

        public CssToInlineStyleReader(Stream instream):base(instream){}
        public CssToInlineStyleReader(Stream instream, Infragistics.WebUI.Shared.IProvideStyleSheet styleSheetProvider, string designCssPath):this(instream)
        {
            // Only the provider's parsed styles are kept. The one-argument constructor leaves
            // parsedStyles null, so no provider styles are added there.
            if(styleSheetProvider!= null)
                this.parsedStyles = styleSheetProvider.ParsedStyles;
            else throw new System.ArgumentNullException("styleSheetProvider");
            this.designCssPath = designCssPath;
        }

        private bool SaveStyleDefinition()
        {
            // A rule is stored only when both a selector and a body exist. cssDefn is cleared
            // afterwards so the same body isn't stored again under the next selector, while
            // cssDecl stays until it is replaced.
            bool rv = cssDecl != null && cssDefn != null;
            if(rv)
            {
                css[cssDecl] = cssDefn;
                cssDefn = null;
            }
            return rv;
        }

        public override string ReadLine()
        {
            string rv = base.ReadLine();
            if(rv==null)
                return null;
            if((state & ParseState.COLLECTING_CSS_DEF)==ParseState.COLLECTING_CSS_DEF)
            {
                // A line counts as the closing brace only if it starts with '}' and contains no
                // space. The collected body becomes cssDefn and is stored when the next selector
                // or </style> arrives.
                if(rv.StartsWith("}") && rv.IndexOf(' ')==-1)
                {
                    state &= ~ParseState.COLLECTING_CSS_DEF;
                    state |= ParseState.WAITING_CSS_DECLARATION;
                    // switch to the next state: WAITING_CSS_DECLARATION 
                    // or WAITING_END_STYLE, depending on what we hit first
                    cssDefn = buf.ToString();
                    buf.Remove(0, buf.Length);
                }
                else
                    buf.Append(this.Normalize(rv)); 
            }
            else if((state & ParseState.WAITING_START_CSS_DEF)==ParseState.WAITING_START_CSS_DEF)
            {
                // Only a bare '{' line starts the body. Any other line in this state is blanked
                // and otherwise ignored.
                if(rv.StartsWith("{") && rv.IndexOf(' ')==-1)
                {
                    state &= ~ParseState.WAITING_START_CSS_DEF;
                    state |= ParseState.COLLECTING_CSS_DEF;
                }
            }
            else if((state & ParseState.WAITING_CSS_DECLARATION)==ParseState.WAITING_CSS_DECLARATION)
            {
                // A selector line must start with '.' and contain no space. For example, ".btnHot"
                // gives cssDecl "btnHot".
                if(rv.StartsWith(".") && rv.IndexOf(' ')==-1)
                {
                    // The previous rule is stored before the new selector is taken; a repeated
                    // selector replaces the earlier rule.
                    this.SaveStyleDefinition();
                    cssDecl = rv.Substring(1, rv.Length-1).TrimEnd(null);
                    state &= ~ParseState.WAITING_CSS_DECLARATION;
                    state |= ParseState.WAITING_START_CSS_DEF;
                }
            }

            if((state & ParseState.DONE)==ParseState.DONE)
            {
                int pos = 0;
                // When no attribute remains, IndexOf returns -1, which makes pos 6. That is one
                // less than the attribute length, so the loop ends.
                pos = rv.IndexOf(CLASS_START_ATTRIBUTE, pos) + CLASS_START_ATTRIBUTE.Length;
                while(pos >= CLASS_START_ATTRIBUTE.Length)
                {
                    int end = rv.IndexOf(CLASS_END_ATTRIBUTE, pos);
                    // An empty value such as class="" gives end == pos and is left unchanged.
                    if(end > pos)
                    {
                        StringBuilder sb = new StringBuilder();

                        // go through each class that this element is defined with
                        string[] classes = rv.Substring(pos, end-pos).Split(null);

                        foreach(string cl in classes)
                        {
                            if(cl.Length>0 && css.ContainsKey(cl))
                            {
                                sb.Append((string)css[cl]);
                                // A ';' is added after each matched body unless one of its last
                                // two characters is already ';'. The body usually ends in the
                                // space Normalize appends, so this keeps declarations from several
                                // classes apart.
                                if(sb.Length>2 && sb[sb.Length-1]!=';' && sb[sb.Length-2]!=';')
                                    sb.Append(';');
                            }
                        }
                        // The text is inserted before the closing quote, so class="a b" becomes
                        // class="a b" style="...". Line breaks become spaces, and when no class
                        // has a rule the result is style="".
                        rv = rv.Insert(end, String.Format("{1} style={0}{2}", CLASS_END_ATTRIBUTE,CLASS_END_ATTRIBUTE, sb.Replace('\r', ' ').Replace('\n', ' ').ToString()));
                    }
                    // The search resumes from end, which now lies inside the inserted text, so the
                    // next class=" found is further along the line. When end is -1 or too close to
                    // the line's end, the loop stops.
                    if(end >= 0 && rv.Length>end+CLASS_START_ATTRIBUTE.Length)
                        pos = rv.IndexOf(CLASS_START_ATTRIBUTE, end) + CLASS_START_ATTRIBUTE.Length;
                    else pos = -1;
                }
            }
            else if((state & ParseState.WAITING_OPEN_STYLE_TAG)==ParseState.WAITING_OPEN_STYLE_TAG)
            {
                // The opening tag must start the line and match exactly, including the single
                // quotes. The tag line itself is blanked, because the new state 6 contains bit 2.
                if(rv.StartsWith("<style type='text/css'>"))
                {
                    state &= ~ParseState.WAITING_OPEN_STYLE_TAG;
                    state |= ParseState.WAITING_CSS_DECLARATION;
                }
            }
            else if((state & ParseState.WAITING_CLOSE_STYLE_TAG)==ParseState.WAITING_CLOSE_STYLE_TAG)
            {
                if(rv.IndexOf("</style>") != -1)
                {
                    // The last rule is stored before the provider styles are merged, so it wins
                    // over a provider style of the same name. The closing line is blanked, and
                    // every later line goes through class rewriting.
                    this.SaveStyleDefinition();
                    this.IncorporateParsedStyles(this.parsedStyles);
                    state &= ~ParseState.WAITING_CLOSE_STYLE_TAG;
                    state |= ParseState.DONE;
                    rv = string.Empty;
                }
            }

            if((state & ParseState.WAITING_OPEN_STYLE_TAG)==ParseState.WAITING_OPEN_STYLE_TAG)
                return rv;
            else if((state & ParseState.WAITING_CLOSE_STYLE_TAG)==ParseState.WAITING_CLOSE_STYLE_TAG)
                return String.Empty;
            else return rv;
        }

        private string Normalize(string rawText)
        {
            // Collapses each run of whitespace to its first character and appends a space so
            // bodies from consecutive lines stay separated. Example: "color:red;  " is trimmed to
            // "color:red;" and returned as "color:red; ".
            rawText = rawText.Trim(null);
            StringBuilder sb = new StringBuilder(rawText).Append(' ');
            // Scans from the end so removing a character doesn't shift the indexes still to be
            // checked; the scan uses the trimmed text, so the indexes match sb.
            for(int i = rawText.Length-1; i>1;i--)
            {
                if(char.IsWhiteSpace(rawText[i])
                    && char.IsWhiteSpace(rawText[i-1]))
                    sb.Remove(i, 1);
            }
            return sb.ToString();
        }

        private string FixImageUrl(string styleStr)
        {
            // Values that are null or shorter than two characters become empty, so they add
            // nothing to a style attribute.
            if(styleStr == null || styleStr.Length < 2)
                return string.Empty;

            if(this.designCssPath!=null && this.designCssPath.Length>0)
            {
                int pos = styleStr.IndexOf("url(");
                // Only the first url( is examined, and only when more than six characters come
                // before it. A relative path such as url(img/a.gif) gets designCssPath inserted
                // after "url(". A path with ':' before the ')' or one starting with '/' is left as
                // is.
                if(pos > 6)
                {
                    int end = styleStr.IndexOf(")", pos);
                    if(end > pos && styleStr.IndexOf(":", pos, end-pos)<0 && styleStr["url(".Length+pos]!='/')
                        styleStr = styleStr.Insert("url(".Length+pos, this.designCssPath);
                }
            }

            return styleStr;
        }

        private void IncorporateParsedStyles(Infragistics.WebUI.Shared.ParsedStyleCollection parsedStyles)
        {
            if(parsedStyles != null)
            {
                foreach(Infragistics.WebUI.Shared.ParsedStyle st in parsedStyles)
                {
                    // Names already taken from the style block are skipped, so block rules take
                    // precedence over provider styles.
                    if(!css.ContainsKey(st.Name))
                        css.Add(st.Name, this.FixImageUrl(st.Value));
                }
            }
        }
    }
}
