#region using
using System;
using System.Collections.Generic;
#endregion // using

namespace Infragistics.WebUI.WebHtmlEditor
{

    #region XHTMLConverter Class
    /// <summary>
    /// Class to convert to XHTML 1.0
    /// </summary>
    internal class XHTMLConverter
    {
        #region ENUM

        #region Elements ENUM

        /// <summary>
        /// Enumeration controlling document element
        /// </summary>
        private enum Elements
        {
            Text,           // Text context
            Tag,            // Inside a tag
            ClosingTag,     // Inside a closing tag

            AttributeText,  // Text in an attribute
            Script,         // Script or style tag's content
            EndScript,      // Possibly inside script's ending </script> tag

            SpecialTag,     // Opening of a special tag
            Comment,        // Inside a comment
            SkipCDATA,      // Inside a <![CDATA[

            Entity,         // Found an "&",
            NamedEntity,    // A numeric (&#...;) entity
            NumericEntity,  // A named (&...;) entity
            HexaEntity,     // A hexadecimal (&#x...;) entity

            TillGt,         // Till a ">"
            TillQuote,      // Till a quote sign
            TillInst,       // Processing instruction - <?...?>
            AndGt,          // Possibly finishing an instructions tag
        }

        #endregion // Elements ENUM

        #endregion // ENUM


        #region Variable Declarations

        private string inputHtml;

        private Dictionary<string, int> charNamesAndCodes = new Dictionary<string, int>();
        private List<string> tags = new List<string>();
        private readonly Dictionary<string, List<string>> singleTags = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();

        #endregion // Variable Declarations


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="XHTMLConverter"/> class.
        /// </summary>
        /// <param name="html"></param>
        internal XHTMLConverter(string html)
        {
            // CR is removed and LF becomes a space, so the parser sees one line and line breaks in
            // text end up as spaces. Null or empty input becomes empty, and Convert then returns
            // an empty string.
            this.inputHtml = string.IsNullOrEmpty(html) ? string.Empty : html.Replace("\r", "").Replace("\n", " ");
        }

        #endregion // Constructor


        #region InitializeContstants

        /// <summary>
        /// Initializes the contstants.
        /// </summary>
        internal void InitializeContstants()
        {
            #region HTML Entities
            this.charNamesAndCodes.Add("AElig", 198);  // latin capital letter AE = latin capital ligature AE, U+00C6 ISOlat1
            this.charNamesAndCodes.Add("Aacute", 193);  // latin capital letter A with acute, U+00C1 ISOlat1
            this.charNamesAndCodes.Add("Acirc", 194);  // latin capital letter A with circumflex, U+00C2 ISOlat1
            this.charNamesAndCodes.Add("Agrave", 192);  // latin capital letter A with grave = latin capital letter A grave, U+00C0 ISOlat1
            this.charNamesAndCodes.Add("Alpha", 913);  // greek capital letter alpha, U+0391
            this.charNamesAndCodes.Add("Aring", 197);  // latin capital letter A with ring above = latin capital letter A ring, U+00C5 ISOlat1
            this.charNamesAndCodes.Add("Atilde", 195);  // latin capital letter A with tilde, U+00C3 ISOlat1
            this.charNamesAndCodes.Add("Auml", 196);  // latin capital letter A with diaeresis, U+00C4 ISOlat1
            this.charNamesAndCodes.Add("Beta", 914);  // greek capital letter beta, U+0392
            this.charNamesAndCodes.Add("Ccedil", 199);  // latin capital letter C with cedilla, U+00C7 ISOlat1
            this.charNamesAndCodes.Add("Chi", 935);  // greek capital letter chi, U+03A7
            this.charNamesAndCodes.Add("Dagger", 8225);  // double dagger, U+2021 ISOpub
            this.charNamesAndCodes.Add("Delta", 916);  // greek capital letter delta, U+0394 ISOgrk3
            this.charNamesAndCodes.Add("ETH", 208);  // latin capital letter ETH, U+00D0 ISOlat1
            this.charNamesAndCodes.Add("Eacute", 201);  // latin capital letter E with acute, U+00C9 ISOlat1
            this.charNamesAndCodes.Add("Ecirc", 202);  // latin capital letter E with circumflex, U+00CA ISOlat1
            this.charNamesAndCodes.Add("Egrave", 200);  // latin capital letter E with grave, U+00C8 ISOlat1
            this.charNamesAndCodes.Add("Epsilon", 917);  // greek capital letter epsilon, U+0395
            this.charNamesAndCodes.Add("Eta", 919);  // greek capital letter eta, U+0397
            this.charNamesAndCodes.Add("Euml", 203);  // latin capital letter E with diaeresis, U+00CB ISOlat1
            this.charNamesAndCodes.Add("Gamma", 915);  // greek capital letter gamma, U+0393 ISOgrk3
            this.charNamesAndCodes.Add("Iacute", 205);  // latin capital letter I with acute, U+00CD ISOlat1
            this.charNamesAndCodes.Add("Icirc", 206);  // latin capital letter I with circumflex, U+00CE ISOlat1
            this.charNamesAndCodes.Add("Igrave", 204);  // latin capital letter I with grave, U+00CC ISOlat1
            this.charNamesAndCodes.Add("Iota", 921);  // greek capital letter iota, U+0399
            this.charNamesAndCodes.Add("Iuml", 207);  // latin capital letter I with diaeresis, U+00CF ISOlat1
            this.charNamesAndCodes.Add("Kappa", 922);  // greek capital letter kappa, U+039A
            this.charNamesAndCodes.Add("Lambda", 923);  // greek capital letter lambda, U+039B ISOgrk3
            this.charNamesAndCodes.Add("Mu", 924);  // greek capital letter mu, U+039C
            this.charNamesAndCodes.Add("Ntilde", 209);  // latin capital letter N with tilde, U+00D1 ISOlat1
            this.charNamesAndCodes.Add("Nu", 925);  // greek capital letter nu, U+039D
            this.charNamesAndCodes.Add("OElig", 338);  // latin capital ligature OE, U+0152 ISOlat2
            this.charNamesAndCodes.Add("Oacute", 211);  // latin capital letter O with acute, U+00D3 ISOlat1
            this.charNamesAndCodes.Add("Ocirc", 212);  // latin capital letter O with circumflex, U+00D4 ISOlat1
            this.charNamesAndCodes.Add("Ograve", 210);  // latin capital letter O with grave, U+00D2 ISOlat1
            this.charNamesAndCodes.Add("Omega", 937);  // greek capital letter omega, U+03A9 ISOgrk3
            this.charNamesAndCodes.Add("Omicron", 927);  // greek capital letter omicron, U+039F
            this.charNamesAndCodes.Add("Oslash", 216);  // latin capital letter O with stroke = latin capital letter O slash, U+00D8 ISOlat1
            this.charNamesAndCodes.Add("Otilde", 213);  // latin capital letter O with tilde, U+00D5 ISOlat1
            this.charNamesAndCodes.Add("Ouml", 214);  // latin capital letter O with diaeresis, U+00D6 ISOlat1
            this.charNamesAndCodes.Add("Phi", 934);  // greek capital letter phi, U+03A6 ISOgrk3
            this.charNamesAndCodes.Add("Pi", 928);  // greek capital letter pi, U+03A0 ISOgrk3
            this.charNamesAndCodes.Add("Prime", 8243);  // double prime = seconds = inches, U+2033 ISOtech
            this.charNamesAndCodes.Add("Psi", 936);  // greek capital letter psi, U+03A8 ISOgrk3
            this.charNamesAndCodes.Add("Rho", 929);  // greek capital letter rho, U+03A1
            this.charNamesAndCodes.Add("Scaron", 352);  // latin capital letter S with caron, U+0160 ISOlat2
            this.charNamesAndCodes.Add("Sigma", 931);  // greek capital letter sigma, U+03A3 ISOgrk3
            this.charNamesAndCodes.Add("THORN", 222);  // latin capital letter THORN, U+00DE ISOlat1
            this.charNamesAndCodes.Add("Tau", 932);  // greek capital letter tau, U+03A4
            this.charNamesAndCodes.Add("Theta", 920);  // greek capital letter theta, U+0398 ISOgrk3
            this.charNamesAndCodes.Add("Uacute", 218);  // latin capital letter U with acute, U+00DA ISOlat1
            this.charNamesAndCodes.Add("Ucirc", 219);  // latin capital letter U with circumflex, U+00DB ISOlat1
            this.charNamesAndCodes.Add("Ugrave", 217);  // latin capital letter U with grave, U+00D9 ISOlat1
            this.charNamesAndCodes.Add("Upsilon", 933);  // greek capital letter upsilon, U+03A5 ISOgrk3
            this.charNamesAndCodes.Add("Uuml", 220);  // latin capital letter U with diaeresis, U+00DC ISOlat1
            this.charNamesAndCodes.Add("Xi", 926);  // greek capital letter xi, U+039E ISOgrk3
            this.charNamesAndCodes.Add("Yacute", 221);  // latin capital letter Y with acute, U+00DD ISOlat1
            this.charNamesAndCodes.Add("Yuml", 376);  // latin capital letter Y with diaeresis, U+0178 ISOlat2
            this.charNamesAndCodes.Add("Zeta", 918);  // greek capital letter zeta, U+0396
            this.charNamesAndCodes.Add("aacute", 225);  // latin small letter a with acute, U+00E1 ISOlat1
            this.charNamesAndCodes.Add("acirc", 226);  // latin small letter a with circumflex, U+00E2 ISOlat1
            this.charNamesAndCodes.Add("acute", 180);  // acute accent = spacing acute, U+00B4 ISOdia
            this.charNamesAndCodes.Add("aelig", 230);  // latin small letter ae = latin small ligature ae, U+00E6 ISOlat1
            this.charNamesAndCodes.Add("agrave", 224);  // latin small letter a with grave = latin small letter a grave, U+00E0 ISOlat1
            this.charNamesAndCodes.Add("alpha", 945);  // greek small letter alpha, U+03B1 ISOgrk3
            this.charNamesAndCodes.Add("and", 8743);  // logical and = wedge, U+2227 ISOtech
            this.charNamesAndCodes.Add("ang", 8736);  // angle, U+2220 ISOamso
            this.charNamesAndCodes.Add("aring", 229);  // latin small letter a with ring above = latin small letter a ring, U+00E5 ISOlat1
            this.charNamesAndCodes.Add("asymp", 8776);  // almost equal to = asymptotic to, U+2248 ISOamsr
            this.charNamesAndCodes.Add("atilde", 227);  // latin small letter a with tilde, U+00E3 ISOlat1
            this.charNamesAndCodes.Add("auml", 228);  // latin small letter a with diaeresis, U+00E4 ISOlat1
            this.charNamesAndCodes.Add("bdquo", 8222);  // double low-9 quotation mark, U+201E ISOnum
            this.charNamesAndCodes.Add("beta", 946);  // greek small letter beta, U+03B2 ISOgrk3
            this.charNamesAndCodes.Add("brvbar", 166);  // broken bar = broken vertical bar, U+00A6 ISOnum
            this.charNamesAndCodes.Add("bull", 8226);  // bullet = black small circle, U+2022 ISOpub
            this.charNamesAndCodes.Add("cap", 8745);  // intersection = cap, U+2229 ISOtech
            this.charNamesAndCodes.Add("ccedil", 231);  // latin small letter c with cedilla, U+00E7 ISOlat1
            this.charNamesAndCodes.Add("cedil", 184);  // cedilla = spacing cedilla, U+00B8 ISOdia
            this.charNamesAndCodes.Add("cent", 162);  // cent sign, U+00A2 ISOnum
            this.charNamesAndCodes.Add("chi", 967);  // greek small letter chi, U+03C7 ISOgrk3
            this.charNamesAndCodes.Add("circ", 710);  // modifier letter circumflex accent, U+02C6 ISOpub
            this.charNamesAndCodes.Add("clubs", 9827);  // black club suit = shamrock, U+2663 ISOpub
            this.charNamesAndCodes.Add("cong", 8773);  // approximately equal to, U+2245 ISOamsr
            this.charNamesAndCodes.Add("copy", 169);  // copyright sign, U+00A9 ISOnum
            this.charNamesAndCodes.Add("crarr", 8629);  // downwards arrow with corner leftwards = carriage return, U+21B5 ISOamsn
            this.charNamesAndCodes.Add("cup", 8746);  // union = cup, U+222A ISOtech
            this.charNamesAndCodes.Add("curren", 164);  // currency sign, U+00A4 ISOnum
            this.charNamesAndCodes.Add("dagger", 8224);  // dagger, U+2020 ISOpub
            this.charNamesAndCodes.Add("darr", 8595);  // downwards arrow, U+2193 ISOnum
            this.charNamesAndCodes.Add("deg", 176);  // degree sign, U+00B0 ISOnum
            this.charNamesAndCodes.Add("delta", 948);  // greek small letter delta, U+03B4 ISOgrk3
            this.charNamesAndCodes.Add("diams", 9830);  // black diamond suit, U+2666 ISOpub
            this.charNamesAndCodes.Add("divide", 247);  // division sign, U+00F7 ISOnum
            this.charNamesAndCodes.Add("eacute", 233);  // latin small letter e with acute, U+00E9 ISOlat1
            this.charNamesAndCodes.Add("ecirc", 234);  // latin small letter e with circumflex, U+00EA ISOlat1
            this.charNamesAndCodes.Add("egrave", 232);  // latin small letter e with grave, U+00E8 ISOlat1
            this.charNamesAndCodes.Add("empty", 8709);  // empty set = null set, U+2205 ISOamso
            this.charNamesAndCodes.Add("emsp", 8195);  // em space, U+2003 ISOpub
            this.charNamesAndCodes.Add("ensp", 8194);  // en space, U+2002 ISOpub
            this.charNamesAndCodes.Add("epsilon", 949);  // greek small letter epsilon, U+03B5 ISOgrk3
            this.charNamesAndCodes.Add("equiv", 8801);  // identical to, U+2261 ISOtech
            this.charNamesAndCodes.Add("eta", 951);  // greek small letter eta, U+03B7 ISOgrk3
            this.charNamesAndCodes.Add("eth", 240);  // latin small letter eth, U+00F0 ISOlat1
            this.charNamesAndCodes.Add("euml", 235);  // latin small letter e with diaeresis, U+00EB ISOlat1
            this.charNamesAndCodes.Add("euro", 8364);  // euro sign, U+20AC NEW
            this.charNamesAndCodes.Add("exist", 8707);  // there exists, U+2203 ISOtech
            this.charNamesAndCodes.Add("fnof", 402);  // latin small f with hook = function = florin, U+0192 ISOtech
            this.charNamesAndCodes.Add("forall", 8704);  // for all, U+2200 ISOtech
            this.charNamesAndCodes.Add("frac12", 189);  // vulgar fraction one half = fraction one half, U+00BD ISOnum
            this.charNamesAndCodes.Add("frac14", 188);  // vulgar fraction one quarter = fraction one quarter, U+00BC ISOnum
            this.charNamesAndCodes.Add("frac34", 190);  // vulgar fraction three quarters = fraction three quarters, U+00BE ISOnum
            this.charNamesAndCodes.Add("gamma", 947);  // greek small letter gamma, U+03B3 ISOgrk3
            this.charNamesAndCodes.Add("ge", 8805);  // greater-than or equal to, U+2265 ISOtech
            this.charNamesAndCodes.Add("harr", 8596);  // left right arrow, U+2194 ISOamsa
            this.charNamesAndCodes.Add("hearts", 9829);  // black heart suit = valentine, U+2665 ISOpub
            this.charNamesAndCodes.Add("hellip", 8230);  // horizontal ellipsis = three dot leader, U+2026 ISOpub
            this.charNamesAndCodes.Add("iacute", 237);  // latin small letter i with acute, U+00ED ISOlat1
            this.charNamesAndCodes.Add("icirc", 238);  // latin small letter i with circumflex, U+00EE ISOlat1
            this.charNamesAndCodes.Add("iexcl", 161);  // inverted exclamation mark, U+00A1 ISOnum
            this.charNamesAndCodes.Add("igrave", 236);  // latin small letter i with grave, U+00EC ISOlat1
            this.charNamesAndCodes.Add("infin", 8734);  // infinity, U+221E ISOtech
            this.charNamesAndCodes.Add("int", 8747);  // integral, U+222B ISOtech
            this.charNamesAndCodes.Add("iota", 953);  // greek small letter iota, U+03B9 ISOgrk3
            this.charNamesAndCodes.Add("iquest", 191);  // inverted question mark = turned question mark, U+00BF ISOnum
            this.charNamesAndCodes.Add("isin", 8712);  // element of, U+2208 ISOtech
            this.charNamesAndCodes.Add("iuml", 239);  // latin small letter i with diaeresis, U+00EF ISOlat1
            this.charNamesAndCodes.Add("kappa", 954);  // greek small letter kappa, U+03BA ISOgrk3
            this.charNamesAndCodes.Add("lambda", 955);  // greek small letter lambda, U+03BB ISOgrk3
            this.charNamesAndCodes.Add("laquo", 171);  // left-pointing double angle quotation mark = left pointing guillemet, U+00AB ISOnum
            this.charNamesAndCodes.Add("larr", 8592);  // leftwards arrow, U+2190 ISOnum
            this.charNamesAndCodes.Add("lceil", 8968);  // left ceiling = apl upstile, U+2308 ISOamsc
            this.charNamesAndCodes.Add("ldquo", 8220);  // left double quotation mark, U+201C ISOnum
            this.charNamesAndCodes.Add("le", 8804);  // less-than or equal to, U+2264 ISOtech
            this.charNamesAndCodes.Add("lfloor", 8970);  // left floor = apl downstile, U+230A ISOamsc
            this.charNamesAndCodes.Add("lowast", 8727);  // asterisk operator, U+2217 ISOtech
            this.charNamesAndCodes.Add("loz", 9674);  // lozenge, U+25CA ISOpub
            this.charNamesAndCodes.Add("lrm", 8206);  // left-to-right mark, U+200E NEW RFC 2070
            this.charNamesAndCodes.Add("lsaquo", 8249);  // single left-pointing angle quotation mark, U+2039 ISO proposed
            this.charNamesAndCodes.Add("lsquo", 8216);  // left single quotation mark, U+2018 ISOnum
            this.charNamesAndCodes.Add("macr", 175);  // macron = spacing macron = overline = APL overbar, U+00AF ISOdia
            this.charNamesAndCodes.Add("mdash", 8212);  // em dash, U+2014 ISOpub
            this.charNamesAndCodes.Add("micro", 181);  // micro sign, U+00B5 ISOnum
            this.charNamesAndCodes.Add("middot", 183);  // middle dot = kana conjunktiivi, U+00B7 ISOnum
            this.charNamesAndCodes.Add("minus", 8722);  // minus sign, U+2212 ISOtech
            this.charNamesAndCodes.Add("mu", 956);  // greek small letter mu, U+03BC ISOgrk3
            this.charNamesAndCodes.Add("nabla", 8711);  // nabla = backward difference, U+2207 ISOtech
            this.charNamesAndCodes.Add("nbsp", 160);  // no-break space = non-breaking space, U+00A0 ISOnum
            this.charNamesAndCodes.Add("ndash", 8211);  // en dash, U+2013 ISOpub
            this.charNamesAndCodes.Add("ne", 8800);  // not equal to, U+2260 ISOtech
            this.charNamesAndCodes.Add("ni", 8715);  // contains as member, U+220B ISOtech
            this.charNamesAndCodes.Add("not", 172);  // not sign, U+00AC ISOnum
            this.charNamesAndCodes.Add("notin", 8713);  // not an element of, U+2209 ISOtech
            this.charNamesAndCodes.Add("nsub", 8836);  // not a subset of, U+2284 ISOamsn
            this.charNamesAndCodes.Add("ntilde", 241);  // latin small letter n with tilde, U+00F1 ISOlat1
            this.charNamesAndCodes.Add("nu", 957);  // greek small letter nu, U+03BD ISOgrk3
            this.charNamesAndCodes.Add("oacute", 243);  // latin small letter o with acute, U+00F3 ISOlat1
            this.charNamesAndCodes.Add("ocirc", 244);  // latin small letter o with circumflex, U+00F4 ISOlat1
            this.charNamesAndCodes.Add("oelig", 339);  // latin small ligature oe, U+0153 ISOlat2
            this.charNamesAndCodes.Add("ograve", 242);  // latin small letter o with grave, U+00F2 ISOlat1
            this.charNamesAndCodes.Add("oline", 8254);  // overline = spacing overscore, U+203E NEW
            this.charNamesAndCodes.Add("omega", 969);  // greek small letter omega, U+03C9 ISOgrk3
            this.charNamesAndCodes.Add("omicron", 959);  // greek small letter omicron, U+03BF NEW
            this.charNamesAndCodes.Add("oplus", 8853);  // circled plus = direct sum, U+2295 ISOamsb
            this.charNamesAndCodes.Add("or", 8744);  // logical or = vee, U+2228 ISOtech
            this.charNamesAndCodes.Add("ordf", 170);  // feminine ordinal indicator, U+00AA ISOnum
            this.charNamesAndCodes.Add("ordm", 186);  // masculine ordinal indicator, U+00BA ISOnum
            this.charNamesAndCodes.Add("oslash", 248);  // latin small letter o with stroke, = latin small letter o slash, U+00F8 ISOlat1
            this.charNamesAndCodes.Add("otilde", 245);  // latin small letter o with tilde, U+00F5 ISOlat1
            this.charNamesAndCodes.Add("otimes", 8855);  // circled times = vector product, U+2297 ISOamsb
            this.charNamesAndCodes.Add("ouml", 246);  // latin small letter o with diaeresis, U+00F6 ISOlat1
            this.charNamesAndCodes.Add("para", 182);  // pilcrow sign = paragraph sign, U+00B6 ISOnum
            this.charNamesAndCodes.Add("part", 8706);  // partial differential, U+2202 ISOtech
            this.charNamesAndCodes.Add("permil", 8240);  // per mille sign, U+2030 ISOtech
            this.charNamesAndCodes.Add("perp", 8869);  // up tack = orthogonal to = perpendicular, U+22A5 ISOtech
            this.charNamesAndCodes.Add("phi", 966);  // greek small letter phi, U+03C6 ISOgrk3
            this.charNamesAndCodes.Add("pi", 960);  // greek small letter pi, U+03C0 ISOgrk3
            this.charNamesAndCodes.Add("piv", 982);  // greek pi symbol, U+03D6 ISOgrk3
            this.charNamesAndCodes.Add("plusmn", 177);  // plus-minus sign = plus-or-minus sign, U+00B1 ISOnum
            this.charNamesAndCodes.Add("pound", 163);  // pound sign, U+00A3 ISOnum
            this.charNamesAndCodes.Add("prime", 8242);  // prime = minutes = feet, U+2032 ISOtech
            this.charNamesAndCodes.Add("prod", 8719);  // n-ary product = product sign, U+220F ISOamsb
            this.charNamesAndCodes.Add("prop", 8733);  // proportional to, U+221D ISOtech
            this.charNamesAndCodes.Add("psi", 968);  // greek small letter psi, U+03C8 ISOgrk3
            this.charNamesAndCodes.Add("radic", 8730);  // square root = radical sign, U+221A ISOtech
            this.charNamesAndCodes.Add("raquo", 187);  // right-pointing double angle quotation mark = right pointing guillemet, U+00BB ISOnum
            this.charNamesAndCodes.Add("rarr", 8594);  // rightwards arrow, U+2192 ISOnum
            this.charNamesAndCodes.Add("rceil", 8969);  // right ceiling, U+2309 ISOamsc
            this.charNamesAndCodes.Add("rdquo", 8221);  // right double quotation mark, U+201D ISOnum
            this.charNamesAndCodes.Add("reg", 174);  // registered sign = registered trade mark sign, U+00AE ISOnum
            this.charNamesAndCodes.Add("rfloor", 8971);  // right floor, U+230B ISOamsc
            this.charNamesAndCodes.Add("rlm", 8207);  // right-to-left mark, U+200F NEW RFC 2070
            this.charNamesAndCodes.Add("rsaquo", 8250);  // single right-pointing angle quotation mark, U+203A ISO proposed
            this.charNamesAndCodes.Add("rsquo", 8217);  // right single quotation mark, U+2019 ISOnum
            this.charNamesAndCodes.Add("sbquo", 8218);  // single low-9 quotation mark, U+201A NEW
            this.charNamesAndCodes.Add("scaron", 353);  // latin small letter s with caron, U+0161 ISOlat2
            this.charNamesAndCodes.Add("sdot", 8901);  // dot operator, U+22C5 ISOamsb
            this.charNamesAndCodes.Add("sect", 167);  // section sign, U+00A7 ISOnum
            this.charNamesAndCodes.Add("shy", 173);  // soft hyphen = discretionary hyphen, U+00AD ISOnum
            this.charNamesAndCodes.Add("sigma", 963);  // greek small letter sigma, U+03C3 ISOgrk3
            this.charNamesAndCodes.Add("sigmaf", 962);  // greek small letter final sigma, U+03C2 ISOgrk3
            this.charNamesAndCodes.Add("sim", 8764);  // tilde operator = varies with, U+223C ISOtech
            this.charNamesAndCodes.Add("spades", 9824);  // black spade suit, U+2660 ISOpub
            this.charNamesAndCodes.Add("sub", 8834);  // subset of, U+2282 ISOtech
            this.charNamesAndCodes.Add("sube", 8838);  // subset of or equal to, U+2286 ISOtech
            this.charNamesAndCodes.Add("sum", 8721);  // n-ary sumation, U+2211 ISOamsb
            this.charNamesAndCodes.Add("sup", 8835);  // superset of, U+2283 ISOtech
            this.charNamesAndCodes.Add("sup1", 185);  // superscript one = superscript digit one, U+00B9 ISOnum
            this.charNamesAndCodes.Add("sup3", 179);  // superscript three = superscript digit three, U+00B3 ISOnum
            this.charNamesAndCodes.Add("supe", 8839);  // superset of or equal to, U+2287 ISOtech
            this.charNamesAndCodes.Add("szlig", 223);  // latin small letter sharp s = ess-zed, U+00DF ISOlat1
            this.charNamesAndCodes.Add("tau", 964);  // greek small letter tau, U+03C4 ISOgrk3
            this.charNamesAndCodes.Add("there4", 8756);  // therefore, U+2234 ISOtech
            this.charNamesAndCodes.Add("theta", 952);  // greek small letter theta, U+03B8 ISOgrk3
            this.charNamesAndCodes.Add("thetasym", 977);  // greek small letter theta symbol, U+03D1 NEW
            this.charNamesAndCodes.Add("thinsp", 8201);  // thin space, U+2009 ISOpub
            this.charNamesAndCodes.Add("thorn", 254);  // latin small letter thorn with, U+00FE ISOlat1
            this.charNamesAndCodes.Add("tilde", 732);  // small tilde, U+02DC ISOdia
            this.charNamesAndCodes.Add("times", 215);  // multiplication sign, U+00D7 ISOnum
            this.charNamesAndCodes.Add("trade", 8482);  // trade mark sign, U+2122 ISOnum
            this.charNamesAndCodes.Add("uacute", 250);  // latin small letter u with acute, U+00FA ISOlat1
            this.charNamesAndCodes.Add("uarr", 8593);  // upwards arrow, U+2191 ISOnum
            this.charNamesAndCodes.Add("ucirc", 251);  // latin small letter u with circumflex, U+00FB ISOlat1
            this.charNamesAndCodes.Add("ugrave", 249);  // latin small letter u with grave, U+00F9 ISOlat1
            this.charNamesAndCodes.Add("uml", 168);  // diaeresis = spacing diaeresis, U+00A8 ISOdia
            this.charNamesAndCodes.Add("sup2", 178);
            this.charNamesAndCodes.Add("upsih", 978);  // greek upsilon with hook symbol, U+03D2 NEW
            this.charNamesAndCodes.Add("upsilon", 965);  // greek small letter upsilon, U+03C5 ISOgrk3
            this.charNamesAndCodes.Add("uuml", 252);  // latin small letter u with diaeresis, U+00FC ISOlat1
            this.charNamesAndCodes.Add("xi", 958);  // greek small letter xi, U+03BE ISOgrk3
            this.charNamesAndCodes.Add("yacute", 253);  // latin small letter y with acute, U+00FD ISOlat1
            this.charNamesAndCodes.Add("yen", 165);  // yen sign = yuan sign, U+00A5 ISOnum
            this.charNamesAndCodes.Add("yuml", 255);  // latin small letter y with diaeresis, U+00FF ISOlat1
            this.charNamesAndCodes.Add("zeta", 950);  // greek small letter zeta, U+03B6 ISOgrk3
            this.charNamesAndCodes.Add("zwj", 8205);  // zero width joiner, U+200D NEW RFC 2070
            this.charNamesAndCodes.Add("zwnj", 8204);  // zero width non-joiner, U+200C NEW RFC 2070
            #endregion // HTML Entities

            #region Single Closing tags
            // Void elements. They are written self-closed as "<br/>" and never pushed onto the
            // open-tag stack, so no closing tag is ever produced for them.
            this.tags.Add("area");
            this.tags.Add("base");
            this.tags.Add("basefont");
            this.tags.Add("br");
            this.tags.Add("col");
            this.tags.Add("frame");
            this.tags.Add("hr");
            this.tags.Add("img");
            this.tags.Add("input");
            this.tags.Add("isindex");
            this.tags.Add("link");
            this.tags.Add("meta");
            this.tags.Add("param");
            #endregion // Single Closing tags

            #region Single Closing/Reopening tags
            // Each key is a tag whose opening implicitly closes the open tag on top of the stack
            // when that tag is in its list. For example, "<li>a<li>b" becomes "<li>a</li><li>b".
            // Only the innermost open tag is checked, and only one tag is closed.
            this.singleTags["basefont"] = new List<string>();
            this.singleTags["basefont"].Add("basefont");

            this.singleTags["colgroup"] = new List<string>();
            this.singleTags["colgroup"].Add("colgroup");

            this.singleTags["dd"] = new List<string>();
            this.singleTags["dd"].Add("dt");
            this.singleTags["dd"].Add("dd");

            this.singleTags["dt"] = new List<string>();
            this.singleTags["dt"].Add("dt");
            this.singleTags["dt"].Add("dd");

            this.singleTags["li"] = new List<string>();
            this.singleTags["li"].Add("li");

            this.singleTags["p"] = new List<string>();
            this.singleTags["p"].Add("p");

            this.singleTags["thead"] = new List<string>();
            this.singleTags["thead"].Add("tbody");
            this.singleTags["thead"].Add("tfoot");

            this.singleTags["tbody"] = new List<string>();
            this.singleTags["tbody"].Add("thead");
            this.singleTags["tbody"].Add("tfoot");

            this.singleTags["tfoot"] = new List<string>();
            this.singleTags["tfoot"].Add("thead");
            this.singleTags["tfoot"].Add("tbody");

            this.singleTags["th"] = new List<string>();
            this.singleTags["th"].Add("td");
            this.singleTags["th"].Add("th");

            this.singleTags["td"] = new List<string>();
            this.singleTags["td"].Add("th");
            this.singleTags["td"].Add("td");

            this.singleTags["tr"] = new List<string>();
            this.singleTags["tr"].Add("tr");
            #endregion // Single Closing/Reopening tags
        }
        #endregion // InitializeContstants

        #region Convert

        /// <summary>
        /// Converts this instance.
        /// </summary>
        /// <returns></returns>
        public string Convert()
        {
            #region Variable Initialization
            // Dictionary.Add throws on a key that is already present. Because of this, a second
            // Convert on the same instance fails, so each instance supports only one conversion.
            this.InitializeContstants();

            string processed = string.Empty;
            string inputHtml = this.inputHtml;

            string id = string.Empty, tagName = string.Empty, attributeName = string.Empty;
            string attributes = string.Empty, attributeValue = string.Empty;
            string processedChars = string.Empty, charOrDigit = string.Empty;

            int total = inputHtml.Length;
            int entvalue = 0;

            Elements element = Elements.Text, prevElement = element;

            // Holds the tags opened so far, lowercased, with the innermost on top. Whatever is
            // still here when the input ends is closed in reverse order.
            Stack<string> startTags = new Stack<string>();
            List<string> attributeNames = new List<string>();

            // Holds the delimiter that ends the current attribute value: '"' or '\'' for a quoted
            // value, or ' ' for an unquoted one, where any whitespace or '>' also ends it.
            char attributeLength = '"';
            char prev = ' ', prevPrev = ' ';
            char ch = ' ';
            #endregion // Variable Initialization

            for (int i = 0; i < total; i++)
            {
                // Once the working buffer passes 10240 characters, it is moved into
                // processedChars. This keeps later concatenations on a short string instead of
                // copying the whole output for every character. It is moved only in text, as the
                // script states take back characters they have already written.
                if (processed.Length > 10240 && element == Elements.Text)
                {
                    processedChars += processed;
                    processed = string.Empty;
                }

                ch = inputHtml[i];

                switch (element)
                {
                    #region Text
                    case Elements.Text:
                        ParseOpeningChar(ref id, ref tagName, ref attributeName, ref attributes, ref processed, ref element, ref prevElement, startTags, attributeNames, ref entvalue, ch);
                        break;
                    #endregion // Text

                    #region Tag
                    case Elements.Tag:
                        ParseTagElement(ref id, ref tagName, ref attributeName, ref attributes, ref processed, ref charOrDigit, ref element, startTags, ref prev, ch);
                        break;
                    #endregion // Tag

                    #region Closing Tag
                    case Elements.ClosingTag:
                        if (ch == '>')
                        {
                            ParsingClosingTag(ref id, ref processed, ref element, startTags);
                        }
                        else
                        {
                            if (char.IsWhiteSpace(ch))
                            {
                                break;
                            }
                            charOrDigit = ch.ToString() ?? "";
                            // Whitespace is ignored. Any other character that is not a letter or
                            // digit becomes '_', unless the name is exactly "_". This keeps the
                            // name usable for matching against the stack.
                            id += char.IsLetterOrDigit(ch) ? charOrDigit : id != "_" ? "_" : "";
                        }
                        break;
                    #endregion // Closing Tag

                    #region Attribute Text
                    case Elements.AttributeText:
                        ParseAttributeText(ref id, ref tagName, ref attributeName, ref attributes, ref processed, ref attributeValue, ref charOrDigit, ref element, ref prevElement, startTags, attributeNames, ref entvalue, attributeLength, ref prev, ref prevPrev, ch);
                        break;
                    #endregion // Attribute Text

                    #region Script
                    case Elements.Script:
                        #region Check for end of the script
                        // prev and prevPrev track the last two script characters, so the state can
                        // spot "</", "<![" and "]]>" without backtracking.
                        if (ch == '/' && prev == '<')
                        {
                            element = Elements.EndScript;
                            id = "";
                        }
                        // Check for  <![ to start CDATA
                        else if (ch == '[' && prev == '!' && prevPrev == '<')
                        {
                            element = Elements.SkipCDATA;
                            // Starts matching a literal "<![CDATA[" inside the script, so that its
                            // marker is not nested inside the CDATA section the converter adds
                            // itself. The "<!" already written is taken back; on a mismatch it is
                            // written again with the rest of the collected text.
                            id = "<![";
                            processed = processed.Substring(0, processed.Length - 2);
                            prev = ' ';
                        }
                        else
                        {
                            // Check for ]]>
                            if (ch == '>' && prev == ']' && prevPrev == ']')
                            {
                                // Trim the ]] signs
                                ch = processed[processed.Length - 3];
                                // Drops a "]]>" already present in the script text, so that the
                                // only CDATA close in the output is the one added when "</script>"
                                // is reached.
                                processed = processed.Substring(0, processed.Length - 3);
                            }
                            // Add the char
                            processed += ch.ToString();
                            prevPrev = prev;
                            prev = ch;
                        }
                        #endregion // Check for end of the script
                        break;
                    #endregion // Script

                    #region EndScript
                    case Elements.EndScript:
                        const string script = "script";
                        // End script tag found
                        if (ch == '>' && id.ToLower() == script)
                        {
                            // Removes the '<' that the Script state already copied to the output,
                            // so it is not written again in front of "]]></script>".
                            processed = processed.Substring(0, processed.Length - 1);
                            processed += "]]></script>";
                            element = Elements.Text;
                        }
                        // Add what we've seen until now
                        else
                        {
                            id = id + ch;
                            // Keeps waiting while the text after "</" can still become "script",
                            // compared without case. Any other tag name is sent back to the output
                            // as script text, with the '/' that the Script state held back.
                            if (script.StartsWith(id.ToLower())) break;

                            processed += "/" + id;
                            element = Elements.Script;
                        }
                        break;
                    #endregion // EndScript

                    #region Special Tag
                    case Elements.SpecialTag:
                        // DOCTYPE
                        if (ch != '-')
                        {
                            // Any "<!" that is not followed by "--" (for example a DOCTYPE) is
                            // skipped up to the next '>' and produces no output.
                            element = Elements.TillGt;
                        }
                        else if (prev == '-')
                        {
                            element = Elements.Comment;
                            // prevPrev is cleared so that the dashes of the opening "<!--" cannot
                            // combine with a '>' to end the comment early. The comment is dropped
                            // from the output.
                            prevPrev = ' ';
                        }
                        else
                        {
                            prev = ch;
                        }
                        break;
                    #endregion // Special Tag

                    #region Comment
                    case Elements.Comment:
                        // A comment ends only at "-->". A lone '>' inside it does not end it.
                        if (ch == '>' && prev == '-' && prevPrev == '-')
                        {
                            element = Elements.Text;
                        }
                        else
                        {
                            prevPrev = prev;
                            prev = ch;
                        }
                        break;
                    #endregion // Comment

                    #region Skip CDATA
                    case Elements.SkipCDATA:
                        if (id == "<![CDATA[")
                        {
                            element = Elements.Script;
                            // The character after the marker is script text: read it again there.
                            --i;
                            break;
                        }
                        id += ch.ToString();
                        // Keeps collecting while the text is still a prefix of "<![CDATA[". On the
                        // first mismatch, the collected text goes to the output as ordinary script
                        // text.
                        if ("<![CDATA[".StartsWith(id))
                            break;
                        processed += id;
                        element = Elements.Script;
                        break;
                    #endregion // Skip CDATA

                    #region Entity
                    case Elements.Entity:
                        // Numeric entity
                        if (ch == '#')
                            element = Elements.NamedEntity;
                        else
                        {
                            id += ch;

                            // Entity names are collected in the NumericEntity state
                            element = Elements.NumericEntity;

                            // Each lookahead index is checked against total first, so a '&' near
                            // the end of the input never reads past the string.
                            if (i + 2 < total)
                            {
                                // Detect < and > entities
                                if ((ch == 'l' || ch == 'g') && inputHtml[i + 1] == 't' && inputHtml[i + 2] == ';')
                                {
                                    element = Elements.NumericEntity;
                                }
                                else if (i + 3 < total)
                                {
                                    // Detect & entity
                                    if (ch == 'a' && inputHtml[i + 1] == 'm' && inputHtml[i + 2] == 'p' && inputHtml[i + 3] == ';')
                                    {
                                        element = Elements.NumericEntity;
                                    }
                                    // Detect quot, nbsp and apos
                                    else if (i + 4 < total && inputHtml[i + 4] == ';')
                                    {
                                        if ((ch == 'q' && inputHtml[i + 1] == 'u' && inputHtml[i + 2] == 'o' && inputHtml[i + 3] == 't') ||
                                            (ch == 'n' && inputHtml[i + 1] == 'b' && inputHtml[i + 2] == 's' && inputHtml[i + 3] == 'p') ||
                                            (ch == 'a' && inputHtml[i + 1] == 'p' && inputHtml[i + 2] == 'o' && inputHtml[i + 3] == 's'))
                                        {
                                            element = Elements.NumericEntity;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    #endregion // Entity

                    #region Named Entity
                    case Elements.NamedEntity:
                        // Oops, it was a hexadecimal entity
                        if (ch == 'x' || ch == 'X')
                            element = Elements.HexaEntity;
                        else if (ch == ';')
                        {
                            // Reached for "&#" followed by decimal digits. For example, "&#169;"
                            // builds 1*100 + 6*10 + 9 = 169 and writes "&#169;". Nothing limits
                            // the number of digits, so a long run goes past the range of int.
                            string s = "&#" + entvalue + ";";
                            if (prevElement == Elements.Text) processed += s;
                            else attributeValue += s;
                            element = prevElement;
                        }
                        else
                            entvalue = entvalue * 10 + ch - '0';
                        break;
                    #endregion // Named Entity

                    #region Hexa Entity
                    case Elements.HexaEntity:
                        if (ch == ';')
                        {
                            string s = "&#" + entvalue + ";";
                            if (prevElement == Elements.Text) processed += s;
                            else attributeValue += s;
                            element = prevElement;
                        }
                        else
                            entvalue = entvalue * 16 + (char.IsDigit(ch) ? ch - '0' : char.ToUpper(ch) - 'A' + 10);
                        break;
                    #endregion // Hexa Entity

                    #region Numeric Entity
                    case Elements.NumericEntity:
                        if (ch == ';')
                        {
                            ParsingNumericEntity(ref id, ref processed, ref attributeValue, ref element, prevElement, ref entvalue);
                        }
                        else if (char.IsLetterOrDigit(ch) && id.Length <= 6)
                        {
                            id += ch.ToString();
                        }
                        else
                        {
                            // A run that is not a complete entity gets its '&' escaped as "&amp;"
                            // and its collected letters written as plain text.
                            string s = "&amp;" + id;
                            id = "";
                            if (prevElement == Elements.Text) processed += s;
                            else attributeValue += s;
                            element = prevElement;
                            // The character that stopped the entity is not part of it. Stepping i
                            // back makes the loop read it again in the state that was active
                            // before the '&'.
                            --i;
                        }
                        break;
                    #endregion // Numeric Entity

                    #region Till Inst
                    // Processing instructions "<?...?>" are dropped. A '?' that is not followed by
                    // '>' returns to skipping.
                    case Elements.TillInst:
                        if (ch == '?')
                            element = Elements.AndGt;
                        break;
                    #endregion // Till Inst

                    #region And Gt
                    case Elements.AndGt:
                        if (ch == '>')
                            element = Elements.Text;
                        else
                            element = Elements.TillInst;
                        break;
                    #endregion // And Gt

                    #region Till Gt
                    case Elements.TillGt:
                        if (ch == '>')
                            element = Elements.Text;
                        break;
                    #endregion // Till Gt

                    #region Till Quote
                    case Elements.TillQuote:
                        if (!char.IsWhiteSpace(ch))
                            ParseTillQuote(ref tagName, attributeName, ref attributes, ref processed, ref attributeValue, ref element, startTags, ref attributeLength, ch);
                        break;
                    #endregion // Till Quote
                }
            }

            // Not in correct state? Just close everything with its respective end tag
            while (startTags.Count != 0)
                processed = processed + "</" + startTags.Pop() + ">";

            processedChars += processed;
            return processedChars;
        }

        #endregion // Convert

        #region Private Methods

        #region ParseTillQuote

        /// <summary>
        /// Parses the till quote.
        /// </summary>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="attributeValue">The attribute value.</param>
        /// <param name="element">The element.</param>
        /// <param name="startTags">The start tags.</param>
        /// <param name="attributeLength">Length of the attribute.</param>
        /// <param name="ch">The ch.</param>
        private void ParseTillQuote(ref string tagName, string attributeName, ref string attributes, ref string processed
                                    , ref string attributeValue, ref Elements element, Stack<string> startTags, ref char attributeLength, char ch)
        {
            // The opening quote is recorded, so the value runs until the same quote character
            // appears again. The other quote kind can appear inside the value.
            if (ch == '"' || ch == '\'')
            {
                attributeLength = ch;
                attributeValue = "";
                element = Elements.AttributeText;
            }
            else if (ch == '/' || ch == '>')
            {
                // '/' or '>' right after '=' means the attribute has no value. It is written with
                // its own name as the value, for example checked= becomes checked="checked".
                attributes = attributes + " " + attributeName + "=\"" + attributeName + "\"";
                if (ch == '/')
                {
                    processed = processed + "<" + tagName.ToLower() + attributes + "/>";
                    // After an explicit "/", the tag is already self-closed in the output, and the
                    // rest up to '>' is skipped.
                    element = Elements.TillGt;
                }
                else
                {
                    tagName = tagName.ToLower();
                    // Output always has a single root: the first tag other than html opens an
                    // "<html>" wrapper that is closed at the end.
                    if (tagName != "html" && startTags.Count == 0)
                    {
                        processed = processed + "<html>";
                        startTags.Push("html");
                    }

                    if (this.singleTags.ContainsKey(tagName) && startTags.Count > 0)
                    {
                        string name = startTags.Peek();
                        if (this.singleTags[tagName].Contains(name))
                        {
                            startTags.Pop();
                            processed = processed + "</" + name + ">";
                        }
                    }

                    if (this.tags.Contains(tagName))
                    {
                        processed = processed + "<" + tagName + attributes + "/>";
                        element = Elements.Text;
                    }
                    else
                    {
                        startTags.Push(tagName);
                        processed = processed + "<" + tagName + attributes + ">";
                        if (tagName == "script")
                        {
                            processed = processed + "<![CDATA[";
                            // The script tag is taken off the stack right after being pushed. Its
                            // closing tag comes from the EndScript state, not from the
                            // end-of-input cleanup.
                            startTags.Pop();
                            element = Elements.Script;
                        }
                        else
                        {
                            element = Elements.Text;
                        }
                    }
                }
            }
            else
            {
                // A value without quotes ends at whitespace or '>'. Its first character was
                // already read here, so it starts the value.
                attributeLength = ' ';
                attributeValue = ch.ToString() ?? "";
                element = Elements.AttributeText;
            }
        }
        #endregion // ParseTillQuote

        #region ParseAttributeText

        /// <summary>
        /// Parses the attribute text.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="attributeValue">The attribute value.</param>
        /// <param name="charOrDigit">The char or digit.</param>
        /// <param name="element">The element.</param>
        /// <param name="prevElement">The prev element.</param>
        /// <param name="startTags">The start tags.</param>
        /// <param name="attributeNames">The attribute names.</param>
        /// <param name="entvalue">The entvalue.</param>
        /// <param name="attributeLength">Length of the attribute.</param>
        /// <param name="prev">The prev.</param>
        /// <param name="prevPrev">The prev prev.</param>
        /// <param name="ch">The ch.</param>
        private void ParseAttributeText(ref string id, ref string tagName, ref string attributeName, ref string attributes, ref string processed, ref string attributeValue, ref string charOrDigit, ref Elements element, ref Elements prevElement, Stack<string> startTags, List<string> attributeNames, ref int entvalue, char attributeLength, ref char prev, ref char prevPrev, char ch)
        {

            if (ch == attributeLength || (char.IsWhiteSpace(ch) && attributeLength == ' '))
            {
                // Only the first occurrence of an attribute name within a tag is kept. Later
                // duplicates are dropped.
                if (!attributeNames.Contains(attributeName))
                {
                    attributeNames.Add(attributeName);
                    attributes = attributes + " " + attributeName + "=\"" + attributeValue + "\"";
                }
                attributeName = "";
                element = Elements.Tag;
            }
            else if (attributeLength == ' ' && ch == '>')
            {
                tagName = tagName.ToLower();
                if (tagName != "html" && startTags.Count == 0)
                {
                    processed = processed + "<html>";
                    startTags.Push("html");
                }
                if (this.singleTags.ContainsKey(tagName) && startTags.Count > 0)
                {
                    string thead = startTags.Peek();
                    if (this.singleTags[tagName].Contains(thead))
                    {
                        startTags.Pop();
                        processed = processed + "</" + thead + ">";
                    }
                }
                if (!attributeNames.Contains(attributeName))
                {
                    int len = attributeValue.Length;
                    // In an unquoted value followed by '>', a trailing '/' belongs to a
                    // self-closing mark, not to the value, so it is removed.
                    if (len > 0 && attributeValue[len - 1] == '/')
                    {
                        attributeValue = attributeValue.Substring(0, len - 1);
                    }
                    attributeNames.Add(attributeName);
                    attributes = attributes + " " + attributeName + "=\"" + attributeValue + "\"";
                }
                attributeName = "";

                if (this.tags.Contains(tagName))
                {
                    processed = processed + "<" + tagName + attributes + "/>";
                    element = Elements.Text;
                }
                else
                {
                    startTags.Push(tagName);
                    processed = processed + "<" + tagName + attributes + ">";
                    if (tagName == "script")
                    {
                        processed = processed + "<![CDATA[";
                        startTags.Pop();
                        // prev and prevPrev are reset so characters from the tag cannot be
                        // mistaken for "</" or "]]>" in the script body.
                        prev = ' ';
                        prevPrev = ' ';
                        element = Elements.Script;
                    }
                    else
                    {
                        element = Elements.Text;
                    }
                }
            }
            else if (ch == '&')
            {
                id = "";
                entvalue = 0;
                // Remembers AttributeText, so the converted entity is added to the attribute value
                // instead of the text output.
                prevElement = element;
                element = Elements.Entity;
            }
            else
            {
                charOrDigit = ch.ToString() ?? "";
                // Quote characters inside a value are escaped, because the value is always written
                // between double quotes.
                attributeValue += ch == '"' ? "&quot;" : ch == '\'' ? "&apos;" : charOrDigit;
            }
        }
        #endregion // ParseAttributeText

        #region ParseTagElement

        /// <summary>
        /// Parses the tag element.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="charOrDigit">The char or digit.</param>
        /// <param name="element">The element.</param>
        /// <param name="startTags">The start tags.</param>
        /// <param name="prev">The prev.</param>
        /// <param name="ch">The ch.</param>
        private void ParseTagElement(ref string id, ref string tagName, ref string attributeName, ref string attributes, ref string processed, ref string charOrDigit, ref Elements element, Stack<string> startTags, ref char prev, char ch)
        {
            // '?', '!' and '/' count as markers only when they come right after '<', before any
            // tag name has been read.
            if (ch == '?' && tagName == "")
            {
                element = Elements.TillInst;
            }
            else if (ch == '!' && tagName == "")
            {
                element = Elements.SpecialTag;
                prev = ' ';
            }
            else if (ch == '/' && id == "" && tagName == "")
            {
                element = Elements.ClosingTag;
                id = "";
            }
            else if (char.IsWhiteSpace(ch))
            {
                // The first word of a tag becomes its name and the next becomes an attribute name.
                // A bare "_" is never taken as either.
                HandleEmptyStrings(ref id, ref tagName, ref attributeName);
            }
            else if (ch == '=')
            {
                // If a name is already pending, the text in id is not used as the attribute name.
                // A bare "_" is not used either.
                if (attributeName == "" && id != "_")
                {
                    attributeName = id.ToLower();
                    id = "";
                }
                element = Elements.TillQuote;
            }
            else if (ch == '/' && (tagName != "" || id != ""))
            {
                // "/" after the tag name marks a self-closing tag such as "<div/>". It is written
                // self-closed even if it is not a void element. A bare attribute name last in the
                // tag is written in the minimized form name="name".
                HandleEmptyStrings(ref id, ref tagName, ref attributeName);
                if (attributeName != "") attributes = attributes + " " + attributeName + "=\"" + attributeName + "\"";
                ParsingDocumentMainTag(id, ref tagName, attributes, ref processed, ref element, startTags);
            }
            else if (ch == '>')
            {
                // A tag such as "<p>" with no whitespace still has its name in id when '>' is
                // reached. A bare attribute name last in the tag is written as above.
                HandleEmptyStrings(ref id, ref tagName, ref attributeName);
                if (tagName == "" && id != "")
                {
                    tagName = id;
                }
                if (attributeName != "") attributes = attributes + " " + attributeName + "=\"" + attributeName + "\"";

                // An empty "<>" writes nothing and leaves the state unchanged.
                if (tagName != "")
                {
                    tagName = tagName.ToLower();
                    if (tagName != "html" && startTags.Count == 0)
                    {
                        processed = processed + "<html>";
                        startTags.Push("html");
                    }

                    if (this.singleTags.ContainsKey(tagName) && startTags.Count > 0)
                    {
                        string ch2 = startTags.Peek();
                        if (this.singleTags[tagName].Contains(ch2))
                        {
                            startTags.Pop();
                            processed = processed + "</" + ch2 + ">";
                        }
                    }

                    if (this.tags.Contains(tagName))
                    {
                        processed = processed + "<" + tagName.ToLower() + attributes + "/>";
                        element = Elements.Text;
                    }
                    else
                    {
                        startTags.Push(tagName);
                        processed = processed + "<" + tagName + attributes + ">";

                        if (tagName == "script")
                        {
                            processed = processed + "<![CDATA[";
                            startTags.Pop();
                            element = Elements.Script;
                        }
                        else
                        {
                            element = Elements.Text;
                        }
                    }
                }
            }
            else
            {
                // A new word after a bare attribute name means that attribute had no value. It is
                // written in the minimized form name="name", and the word's first character starts
                // the next name.
                if (attributeName != "")
                {
                    attributes = attributes + " " + attributeName + "=\"" + attributeName + "\"";
                    attributeName = "";
                    id += ch.ToString();
                }
                else
                {
                    if (tagName == "")
                    {
                        charOrDigit = ch.ToString() ?? "";
                        // In tag names, letters, digits and '-' are kept. Any other character
                        // becomes '_', unless the name is exactly "_".
                        id = id + (char.IsLetterOrDigit(ch) ? charOrDigit : ch == '-' ? "-" : id != "_" ? "_" : "");
                    }
                    else
                    {
                        id += ch.ToString();
                    }
                }
            }
        }
        #endregion // ParseTagElement

        #region ParsingNumericEntity

        /// <summary>
        /// Parses the numeric entity.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="attributeValue">The attribute value.</param>
        /// <param name="element">The element.</param>
        /// <param name="prevElement">The prev element.</param>
        /// <param name="entvalue">The entvalue.</param>
        private void ParsingNumericEntity(ref string id, ref string processed, ref string attributeValue,
                                                        ref Elements element, Elements prevElement, ref int entvalue)
        {
            id = id.ToLower();
            // These six names are kept as named references. Every other name is changed to a
            // numeric reference through charNamesAndCodes.
            if (id == "amp" || id == "lt" || id == "gt" || id == "quot" || id == "apos" || id == "nbsp")
            {
                string ent = "&" + id + ";";
                id = "";
                if (prevElement == Elements.Text) processed += ent;
                else attributeValue += ent;
                element = prevElement;
            }
            else
            {
                // TryGetValue sets entvalue to 0 when the name is missing, so an unknown name is
                // written as "&#0;".
                this.charNamesAndCodes.TryGetValue(id, out entvalue);
                string ent = "&#" + entvalue + ";";
                id = "";
                if (prevElement == Elements.Text) processed += ent;
                else attributeValue += ent;
                element = prevElement;
            }
        }
        #endregion // ParsingNumericEntity

        #region ParsingClosingTag

        /// <summary>
        /// Parses the closing tag.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="element">The element.</param>
        /// <param name="startTags">The start tags.</param>
        private static void ParsingClosingTag(ref string id, ref string processed, ref Elements element, Stack<string> startTags)
        {
            id = id.ToLower();
            // A closing tag that matches an open tag closes every tag opened inside it first. For
            // example, "<b><i>x</b>" gives "<b><i>x</i></b>". A closing tag that matches nothing
            // open is dropped.
            if (startTags.Contains(id))
            {
                string s;
                // This loop always ends, because Contains was checked above, so the matching name
                // is on the stack.
                while ((s = startTags.Pop()) != id)
                    processed = processed + "</" + s + ">";
                processed = processed + "</" + id + ">";
            }
            else if (id != "html" && startTags.Count == 0)
            {
                processed = processed + "<html>";
                startTags.Push("html");
            }
            element = Elements.Text;
        }
        #endregion // ParsingClosingTag

        #region ParsingDocumentMainTag

        /// <summary>
        /// Parses the document main tag.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="element">The element.</param>
        /// <param name="startTags">The start tags.</param>
        private void ParsingDocumentMainTag(string id, ref string tagName, string attributes, ref string processed, ref Elements element, Stack<string> startTags)
        {
            if (tagName == "")
            {
                tagName = id;
            }
            tagName = tagName.ToLower();
            if (tagName != "html" && startTags.Count == 0)
            {
                processed = processed + "<html>";
                startTags.Push("html");
            }

            if (this.singleTags.ContainsKey(tagName) && startTags.Count > 0)
            {
                string name = startTags.Peek();
                if (this.singleTags[tagName].Contains(name))
                {
                    startTags.Pop();
                    processed = processed + "</" + name + ">";
                }
            }
            // The tag is written self-closed and never pushed, so no closing tag is added for it
            // later.
            processed = processed + "<" + tagName + attributes + "/>";
            element = Elements.TillGt;
        }

        #endregion // ParsingDocumentMainTag

        #region HandleEmptyStrings

        /// <summary>
        /// Handles the empty strings.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        private static void HandleEmptyStrings(ref string id, ref string tagName, ref string attributeName)
        {
            // id stays empty after repeated whitespace, so consecutive spaces inside a tag have no
            // effect.
            if (!string.IsNullOrEmpty(id))
            {
                if (tagName == "" && id != "_")
                {
                    tagName = id;
                    id = "";
                }
                else if (attributeName == "" && id != "_")
                {
                    attributeName = id.ToLower();
                    id = "";
                }
            }
        }
        #endregion // HandleEmptyStrings

        #region ParseOpeningChar

        /// <summary>
        /// Parses the opening character.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="processed">The processed.</param>
        /// <param name="element">The element.</param>
        /// <param name="prevElement">The previous element.</param>
        /// <param name="startTags">The start tags.</param>
        /// <param name="attributeNames">The attribute names.</param>
        /// <param name="entvalue">The entvalue.</param>
        /// <param name="ch">The ch.</param>
        private static void ParseOpeningChar(ref string id, ref string tagName, ref string attributeName
                                    , ref string attributes, ref string processed, ref Elements element
                                    , ref Elements prevElement, Stack<string> startTags,
                                    List<string> attributeNames, ref int entvalue, char ch)
        {
            // Opening a tag clears the name, attributes and seen attribute names, so nothing
            // carries over from the previous tag.
            if (ch == '<')
            {
                id = "";
                tagName = "";
                attributeName = "";
                attributes = "";
                attributeNames.Clear();
                element = Elements.Tag;
            }
            else
            {
                // The first non-whitespace text opens the "<html>" wrapper. Leading whitespace is
                // copied to the output before the wrapper.
                if (!char.IsWhiteSpace(ch) && startTags.Count == 0)
                {
                    processed = processed + "<html>";
                    startTags.Push("html");
                }
                if (ch == '&')
                {
                    id = "";
                    entvalue = 0;
                    // Remembers Text, so the converted entity goes to the text output and parsing
                    // then returns to text.
                    prevElement = element;
                    element = Elements.Entity;
                }
                else
                {
                    processed += ch.ToString();
                }
            }
        }

        #endregion // ParseOpeningChar

        #endregion // Private Methods
    }
    #endregion // XHTMLConverter Class
}
