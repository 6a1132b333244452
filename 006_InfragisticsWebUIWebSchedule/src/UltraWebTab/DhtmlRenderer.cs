/*
 * Turns a tab control's settings into DHTML: an optional <style> block of generated classes, a
 * nested table layout of tabs, separators, rounded edges, scroll buttons and content panes, and a
 * closing client script call. InitStyles sets the tab index and, in scroll mode, the scroll-button
 * style strings. RenderControl then works out the async option bits, writes the style block
 * through AppendStyles, lays out the tabs for the chosen orientation with RenderTab and
 * RenderSeparator, and writes the content area. Last, RenderSpecificJavaScript packs control, tab
 * and event data into '|'-separated strings for igtab_init. Fields such as hoverClass, roundedCss,
 * buttonImages and tabIndex are filled while styles and markup are produced and read again when
 * the script is built, so this call order matters.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    using System;
    using System.IO;
    using System.Web;
    using System.Drawing;
  using System.Globalization;
  using System.Resources;
	using System.Web.UI;
	using System.Web.UI.WebControls;
  using System.Text;
  using Infragistics.WebUI.Shared;
  using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// State set by InitStyles and AppendStyles (tabIndex, buttonStyles, hoverClass, roundedCss)
	/// and by RenderScrollButton (buttonImages) is read later in the same RenderControl pass by
	/// RenderScriptMain and RenderScriptTab, so these methods share one instance per render and
	/// depend on that order.
	/// </summary>
	internal class DhtmlRenderer: RendererBase
	{
    //Offsets of categories
#region Constants
    internal const int CssContent = 0;
    /// <summary>
    /// Indexes into rp.owner.cssStrings; when that array is set, its names replace the generated
    /// classes, e.g. CssControl_Outer for the outer table class and CssContent for the content
    /// cell; some are also passed as flag values to WriteStyle.
    /// </summary>
    internal const int CssControl_Outer = 1;
    internal const int CssDefaultTab = 2;
    internal const int CssHoverTab = 3;
    internal const int CssSelectedTab = 4;
    internal const int CssDisabledTab = 5;
    internal const int CssDefaultTabSeparator = 6;
    internal const int CssRoundedTabEdge = 7;
    internal const int CssScrollButtonsNormal = 8;
    internal const int CssScrollButtonsHover = 9;
    internal const int CssScrollButtonsPressed = 10;
    internal const int CssScrollButtonsDisabled = 11;
    internal const int CssAll = 12;
    /// <summary>
    /// Design-time text placed in the content pane instead of its controls when rp.oldPane is set.
    /// </summary>
    internal const string OldPaneWarning = 
      "<div style='color:red; text-align:center'>" + 
      "<strong>Warning: UltraWebTab has child controls within ContentPane tags. " +
      "These controls will be lost on any change to page. " +
      "In order to prevent that,- open page in <HTML> mode and manually " +
      "replace the <ContentPane> tags by the <ContentTemplate> tags. " +
      "The TargetURL=\"\" of effected tabs should be also removed.</strong></div>";
#endregion Constants.
    /// <summary>
    /// True when a hover class is generated, either from a rounded hover image or from
    /// HoverTabStyle data; it decides the hover bits in each tab's script style mask and whether
    /// the no-hover marker goes into the script.
    /// </summary>
    private bool hoverClass;
    /// <summary>
    /// Bits set in AppendStyles: 1 left edge classes, 2 right edge classes, 4 disabled edge
    /// classes; when zero the script gets 6 or 0 instead, depending on rounded.
    /// </summary>
    private int roundedCss;
    /// <summary>
    /// Width of each scroll button cell, '16px' unless ScrollButtons.Style.Width is set; filled by
    /// RenderScrollTabs before RenderScrollButton reads it.
    /// </summary>
    private string buttonWidth;
    /// <summary>
    /// Inline CSS text for the four scroll-button states, built by FillButtonStyles and written as
    /// the button0 to button3 classes or, at design time, as inline style.
    /// </summary>
    private string buttonStyleString;
    private string buttonHoverStyleString;
    private string buttonPressedStyleString;
    private string buttonDisabledStyleString;
    /// <summary>
    /// CssClass names taken from the merged button style of each state; joined with '+' into the
    /// script and appended to the button cell class.
    /// </summary>
    private string buttonCssString;
    private string buttonHoverCssString;
    private string buttonPressedCssString;
    private string buttonDisabledCssString;
    /// <summary>
    /// Eight image paths filled by RenderScrollButton: slots 0-3 hold the left button's normal,
    /// hover, pressed and disabled images and slots 4-7 the right button's; stays null when text is
    /// shown instead of images.
    /// </summary>
    private string[] buttonImages;
    /// <summary>
    /// Bit mask built in RenderControl from AsyncOptions: 1 key-modifier trigger, 2
    /// selection-changed trigger, 4 page context, 8 session context, 16 progress indicator, 32 load
    /// on demand (which also sets 2); zero when async mode is off or at design time.
    /// </summary>
    private int asyncOptions;
    /// <summary>
    /// Color of the cellspacing frame drawn around each scroll button; Empty means no frame.
    /// </summary>
    private Color outerBorderColor = Color.Empty;
    /// <summary>
    /// Tab index for tab cells. It is -1 when none is wanted and -2 once a tab with a one-character
    /// access key is met while none was set; otherwise it is the owner's TabIndex, used on IE only.
    /// </summary>
    private int tabIndex = -1;
    /// <summary>
    /// Field separator inside the script strings; FixText turns any '|' in user text into FilterSep
    /// so that values cannot split fields.
    /// </summary>
    private const char Sep = '|';
    private const string SepStr = "|";
    private const string FilterSep = "&pipe;";

    public DhtmlRenderer(RenderProps props) : base(props) 
    { 
    }

    #region UltraTab render methods.
    /// <summary>
    /// Builds try{igtab_init("id",selected,[control,tab...], "events");}catch(e){} and passes it to
    /// RegisterScriptBlock under the key _&lt;UniqueID&gt;_start; the returned text is written
    /// inline only when it is longer than two characters. It runs last in RenderControl because
    /// buttonImages, roundedCss, hoverClass and tabIndex are set while styles and tabs are
    /// produced.
    /// </summary>
    private void RenderSpecificJavaScript()
    {
      // Without client script, tabs switch through the onclick postbacks written by RenderTab, so
      // no init call is produced.
      if (!rp.owner.hasScript)
        return;

      StringBuilder str = new StringBuilder("try{igtab_init(\"");
      str.Append(rp.htmlID).Append("\",").Append(selected).Append(",");
      RenderScriptMain(str);
      RenderClientSideEvents(str);
      str.Append(");}catch(e){}");
      string script = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(rp.owner,
        typeof(UltraWebTab), string.Format(CultureInfo.InvariantCulture, "_{0}_start", rp.owner.UniqueID), str, true, 0);
      if (script.Length > 2)
        iwl(script);
    }

    /// <summary>
    /// Appends a JavaScript array literal. Its first quoted string holds the control-wide fields
    /// separated by '|': unique id, option bits, async bits, orientation, CSS names, rounded bits,
    /// no-hover marker, dummy URL and tab index, then either multi-row or scroll-button fields. One
    /// quoted string per tab from RenderScriptTab follows, and the array closes with "], ".
    /// </summary>
    private void RenderScriptMain(StringBuilder str)
    {
      str.Append("[\"");
      str.Append(rp.owner.UniqueID).Append(Sep);
      // Option bits: 1 enabled, 2 postback, 4 load all target URLs; for example an enabled control
      // that posts back writes 3.
      int opt = 0;
      if (rp.owner.Enabled0)
        opt = 1;
      if (rp.doPostBack)
        opt |= 2;
      if (rp.LoadAllTargetUrls)
        opt |= 4;
      str.Append(opt).Append(Sep);
      // Masking with 31 drops the load-on-demand bit 32; for example asyncOptions 34 (load on
      // demand) is sent as 2.
      str.Append(asyncOptions & 31).Append(Sep);
      str.Append(orient);
      str.Append(Sep).Append(GetAllCss(null)).Append(Sep);
      // Example: with left and right edge classes generated roundedCss is 3 and 3 is written; with
      // rounding but no edge classes, 6 is written.
      if (roundedCss != 0)
        str.Append(roundedCss);
      else
        str.Append(rounded > 0 ? 6 : 0);
      str.Append(Sep);
      // '1' marks that no hover class exists and no external CSS names are used; an empty field
      // means hover styling is available.
      if (!hoverClass && rp.owner.cssStrings == null)
        str.Append('1');
      str.Append(Sep).Append(rp.owner.DummyTargetUrl);
      str.Append(Sep).Append(tabIndex);
      // Multi-row layouts with dynamic sizing append the orientation and the multi-row back color,
      // except in IE on Mac; otherwise scroll mode (buttonStyles 0 or more) appends button data.
      // At most one of the two tails is written.
      if (rows != null && rows.Length > 1 && rp.DynamicTabs &&
        (!rp.owner.Client.IsMac || !rp.owner.Client.IsIE)) //Dynamic tab sizing.
      {
        str.Append(Sep).Append(orient);
        if (backColorMultiRow.Length > 0)
          str.Append(Sep).Append(backColorMultiRow);
      }
      else if (buttonStyles >= 0)
      {
        // Scroll tail: style bits, scroll delay, '1' when partial tabs are hidden, '1' when
        // scrolling to the last tab is allowed, the four button CSS names joined by '+', then the
        // left and right image lists.
        str.Append(Sep).Append(buttonStyles);
        str.Append(Sep).Append(rp.ScrollButtons.Delay);
        str.Append(Sep);
        if (!rp.ScrollButtons.ShowPartialTabs)
          str.Append('1');
        str.Append(Sep);
        if (rp.ScrollButtons.AllowScrollToLastTab)
          str.Append('1');
        str.Append(Sep).Append(buttonCssString).Append('+').Append(buttonHoverCssString);
        str.Append('+').Append(buttonPressedCssString).Append('+').Append(buttonDisabledCssString);
        str.Append(Sep);
        // Left images are listed only when a hover, pressed or disabled image exists, so a normal
        // image alone leaves the field empty; the four entries are separated by ';'. The right
        // list follows the same rule with slots 4-7.
        if (buttonImages != null && (buttonImages[1] != null || buttonImages[2] != null || buttonImages[3] != null))
        {
          for (int i = 0; i < 4; ++i)
          {
            str.Append(StyleHelper.String0(buttonImages[i]));
            if (i < 3) str.Append(';');
          }
        }
        str.Append(Sep);
        if (buttonImages != null && (buttonImages[5] != null || buttonImages[6] != null || buttonImages[7] != null))
        {
          for (int i = 4; i < 8; ++i)
          {
            str.Append(StyleHelper.String0(buttonImages[i]));
            if (i < 7) str.Append(';');
          }
        }
      }
      str.Append('"');
      // GetTab is called with rising indexes until it returns null, so the tab strings follow tab
      // order.
      int index = -1;
      Tab t;
      while ((t = GetTab(++index)) != null)
      {
        str.Append(",\"");
        RenderScriptTab(str, t);
        str.Append('"');
      }

      str.Append("], ");
    }

    /// <summary>
    /// Writes one tab's fields separated by '|': visibility '1', option bits, style mask, CSS
    /// names, content TargetUrl, four icons, text, back color, key, and the image alignment when it
    /// is not Left.
    /// </summary>
    private void RenderScriptTab(StringBuilder str, Tab t)
    {
      if (t.Visible)
        str.Append('1');
      str.Append(Sep);
      // Option bit 2 marks an async-capable tab. It is set only when async options exist, the
      // tab's own TargetUrl has at most two characters and the tab is not Excluded; bit 1 marks
      // the tab as enabled. An enabled async tab writes 3, an enabled tab with a URL writes 1.
      int opt = asyncOptions > 0 ? 2 : 0;
      if (opt > 0)
      {
        if (t.TargetUrl.Length > 2 || t.AsyncOption == AsyncTabOption.Excluded)
          opt = 0;
      }

      if (t.Enabled)
        opt |= 1;
      str.Append(opt);
      // Style mask bits: 1 default, 2 hover, 4 selected, 8 disabled. A tab with its own Style gets
      // 13, or 15 when hoverClass is set; otherwise it gets only the states that have data.
      // Example: with only HoverStyle and SelectedStyle set the mask is 6.
      int styles = 0;
      if (Style.HasData(t.Style))
        styles = hoverClass ? 15 : 13;
      else
      {
        if (Style.HasData(t.SelectedStyle))
          styles |= 4;
        if (Style.HasData(t.DisabledStyle))
          styles |= 8;
      }
      if (Style.HasData(t.HoverStyle))
        styles |= 2;
      str.Append(Sep).Append(styles).Append(Sep);
      str.Append(GetAllCss(t)).Append(Sep);

      ContentPane cPane = t.ContentPane;
      string s = cPane.TargetUrl;
      // A content TargetUrl of two characters or fewer is treated as absent, matching the length
      // checks in RenderContent.
      if (s.Length > 2) str.Append(FixText(s));
      str.Append(Sep);
      //write icons names
      string icon0 = ImagePath(t.DefaultImage, null);
      string icon1 = ImagePath(t.HoverImage, null);
      string icon2 = ImagePath(t.SelectedImage, null);
      string icon3 = ImagePath(t.DisabledImage, null);
      // The icon field stays empty unless at least one icon resolves; otherwise all four slots are
      // written with ';' between them.
      if (icon0 != null || icon1 != null || icon2 != null || icon3 != null)
      {
        str.Append(StyleHelper.String0(icon0));
        str.Append(';');
        str.Append(StyleHelper.String0(icon1));
        str.Append(';');
        str.Append(StyleHelper.String0(icon2));
        str.Append(';');
        str.Append(StyleHelper.String0(icon3));
      }

      str.Append(Sep).Append(FixText(t.Text)).Append(Sep);
      if ((s = GetTabBackColor(t)) != null)
        str.Append(s);
      str.Append(Sep).Append(FixText(t.Key)).Append(Sep);
      if (t.ImageAlign != ImageAlign.Left)
        str.Append(t.ImageAlign.ToString());
    }

    /// <summary>
    /// Makes user text fit inside a '|'-separated, double-quoted script string: 'a|"b"' becomes
    /// 'a&amp;pipe;&amp;quot;b&amp;quot;'. Null and empty give an empty string.
    /// </summary>
    private string FixText(string s)
    {
      if (s == null || s.Length == 0)
        return string.Empty;

      return s.Replace(SepStr, FilterSep).Replace("\"", "&quot;");
    }

    /// <summary>
    /// Appends one quoted string holding nine client event handler names in a fixed order separated
    /// by '|'; a handler's position in this order is the only thing that identifies it in the
    /// string.
    /// </summary>
    private void RenderClientSideEvents(StringBuilder str)
    {
      str.Append('"');
      str.Append(FixText(rp.ClientSideEvents.AfterSelectedTabChange)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.BeforeSelectedTabChange)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.InitializeTabs)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.MouseOut)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.MouseOver)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.Click)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.BeforeAsyncSubmit)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.BeforeAsyncResponse)).Append(Sep);
      str.Append(FixText(rp.ClientSideEvents.AfterAsyncResponse)).Append('"');
    }
    #endregion UltraTab render methods.

    #region CSS styles methods
    /// <summary>
    /// Appends one CSS rule named '.' + cssID + sName, with 'L' added for flag 128 or 'R' for flag
    /// RIGHT, whose body comes from WriteStyle. Flags below -2 write nothing. Example: cssID 'x',
    /// sName 'dt' and flag 128 give '.xdtL{...}'.
    /// </summary>
    private void RenderTabClass(StringBuilder str, Style s, string sName, int flag, int state)
    {
      if (flag < -2) 
        return;
      str.Append("\r\n\t.").Append(rp.cssID).Append(sName);
      if (flag == 128)
        str.Append('L');
      if (flag == RIGHT)
        str.Append('R');
      str.Append('{').Append(WriteStyle(s, flag, state)).Append('}');
    }
    
    /// <summary>
    /// Collects all generated rules from AppendStyles and wraps them in a &lt;style&gt; element.
    /// When the text is shorter than the value of CssScrollButtonsPressed nothing is written, so an
    /// empty rule set leaves no element.
    /// </summary>
    private void RenderStyleClasses()
    {
      StringBuilder str = new StringBuilder();
      AppendStyles(str);
      if (str.Length < CssScrollButtonsPressed) 
        return;
      w("\r\n<style type=\"text/css\">");
      w(str.ToString());
      w("\r\n</style>\r");
    }

    /// <summary>
    /// Builds the four scroll-button state styles in sBuf and records in buttonStyles which ones
    /// need their own class. Bit 1 is always set, 2 when hover differs from normal, 4 when pressed
    /// differs from hover and 8 when disabled differs from normal. Returns with buttonStyles 0 when
    /// buttons are hidden.
    /// </summary>
    private void FillButtonStyles()
    {
      buttonStyles = 0;
      if (rp.ScrollButtons.Visibility == ScrollButtonsVisibility.None)
        return;
      // These browser checks pick one of three default looks, used when UseBrowserDefaults is on
      // and no CssClass is given: an XP look, a solid-border look for Netscape, and an outset look
      // with ridge edges otherwise.
      bool xp = rp.owner.Client.IsXP;
      bool nn = rp.owner.Client.IsNetscape || xp;
      bool defProps = rp.ScrollButtons.UseBrowserDefaults;
      outerBorderColor = rp.ScrollButtons.OuterBorderColor;
      buttonImages = null;
      // On XP an unset outer border becomes white; Transparent is turned into Empty so that no
      // frame is drawn.
      if (xp && outerBorderColor.IsEmpty)
      {
        outerBorderColor = Color.White;
      }
      else if (outerBorderColor.Equals(Color.Transparent))
      {
        outerBorderColor = Color.Empty;
      }

      // The normal state starts from ScrollButtons.Style with the control font merged in. The
      // defaults below only fill properties that are still empty or NotSet, so user values take
      // precedence.
      sBuf.Merge(rp.ScrollButtons.Style, true);
      sBuf.Font.MergeWith(ControlStyle.Font);
      buttonStyles = 1;
      buttonStyleString = buttonHoverStyleString = buttonPressedStyleString = buttonDisabledStyleString = string.Empty;

      //Normal
      if (defProps && sBuf.CssClass.Length == 0)
      {
        if (xp)
        {
          if (sBuf.ForeColor.IsEmpty) sBuf.ForeColor = Color.FromArgb(0x506080);
        }
        if (sBuf.BackColor.IsEmpty) sBuf.BackColor = xp ? Color.FromArgb(197, 213, 252) : SystemColors.Control;
        if (sBuf.BorderWidth.IsEmpty) sBuf.BorderWidth = Unit.Pixel(xp ? 1 : 2);
        if (sBuf.BorderStyle == BorderStyle.NotSet)
        {
          sBuf.BorderStyle = nn ? BorderStyle.Solid : BorderStyle.Outset;
          // Only the outset look gets ridge bottom and right borders.
          if (!nn && !xp)
          {
            if (sBuf.BorderDetails.StyleBottom == BorderStyle.NotSet)
              sBuf.BorderDetails.StyleBottom = BorderStyle.Ridge;
            if (sBuf.BorderDetails.StyleRight == BorderStyle.NotSet)
              sBuf.BorderDetails.StyleRight = BorderStyle.Ridge;
          }
        }
        if (sBuf.BorderColor.IsEmpty)
        {
          if (xp)
          {
            sBuf.BorderColor = Color.FromArgb(171, 193, 244);
          }
          else
          {
            sBuf.BorderColor = nn ? Color.FromArgb(0xf0f0f0) : Color.White;
            if (sBuf.BorderDetails.ColorBottom.IsEmpty)
              sBuf.BorderDetails.ColorBottom = nn ? Color.FromArgb(0x787878) : Color.FromArgb(0xA0A0A0);
            if (sBuf.BorderDetails.ColorRight.IsEmpty)
              sBuf.BorderDetails.ColorRight = nn ? Color.FromArgb(0x787878) : Color.FromArgb(0xA0A0A0);
          }
        }
      }
      buttonStyleString = WriteButtonStyle(null, sBuf);
      buttonCssString = sBuf.CssClass;
        
      //Hover
      sBuf.Merge(rp.ScrollButtons.HoverStyle, false);
      // Hover merges HoverStyle on top of the normal buffer, so hover properties left unset keep
      // the normal values; only the XP default adds its own back color.
      if (defProps && sBuf.CssClass.Length == 0 && xp)
      {
        if (rp.ScrollButtons.HoverStyle.BackColor.IsEmpty)
          sBuf.BackColor = Color.FromArgb(220, 237, 253);
      }
      buttonHoverStyleString = WriteButtonStyle(null, sBuf);
      // An identical string means no separate hover class is needed, so bit 2 stays clear.
      if (!buttonStyleString.Equals(buttonHoverStyleString))
        buttonStyles |= 2;
      buttonHoverCssString = sBuf.CssClass;
      
      //Pressed
      sBuf.Merge(rp.ScrollButtons.Style, true);
      // Pressed merges the base Style again (second argument true, as for Normal) before
      // PressedStyle, so it does not carry the hover values.
      sBuf.Merge(rp.ScrollButtons.PressedStyle, false);
      sBuf.Font.MergeWith(ControlStyle.Font);
      if (defProps && sBuf.CssClass.Length == 0)
      {
        if (xp)
        {
          if (sBuf.ForeColor.IsEmpty) sBuf.ForeColor = Color.FromArgb(0x506080);
        }
        if (sBuf.BackColor.IsEmpty) sBuf.BackColor = xp ? Color.FromArgb(131, 166, 244) : SystemColors.Control;
        if (sBuf.BorderWidth.IsEmpty) sBuf.BorderWidth = Unit.Pixel(xp ? 1 : 2);
        if (sBuf.BorderStyle == BorderStyle.NotSet)
        {
          sBuf.BorderStyle = nn ? BorderStyle.Solid : BorderStyle.Inset;
          if (!nn && !xp)
          {
            if (sBuf.BorderDetails.StyleBottom == BorderStyle.NotSet)
              sBuf.BorderDetails.StyleBottom = BorderStyle.Ridge;
            if (sBuf.BorderDetails.StyleRight == BorderStyle.NotSet)
              sBuf.BorderDetails.StyleRight = BorderStyle.Ridge;
          }
        }
        if (sBuf.BorderColor.IsEmpty)
        {
          if (xp)
          {
            sBuf.BorderColor = Color.FromArgb(171, 193, 244);
          }
          else
          {
            sBuf.BorderColor = nn ? Color.FromArgb(0xf0f0f0) : Color.White;
            if (nn)
            {
              if (sBuf.BorderDetails.ColorTop.IsEmpty)
                sBuf.BorderDetails.ColorTop = Color.FromArgb(0x787878);
              if (sBuf.BorderDetails.ColorLeft.IsEmpty)
                sBuf.BorderDetails.ColorLeft = Color.FromArgb(0x787878);
            }
          }
        }
      }
      buttonPressedStyleString = WriteButtonStyle(null, sBuf);
      // Pressed is compared with the hover string, not with the normal one.
      if (!buttonPressedStyleString.Equals(buttonHoverStyleString))
        buttonStyles |= 4;
      buttonPressedCssString = sBuf.CssClass;

      //Disabled
      sBuf.Merge(rp.ScrollButtons.Style, true);
      // Disabled also rebuilds from the base Style and then defaults the text to gray.
      sBuf.Merge(rp.ScrollButtons.DisabledStyle, false);
      sBuf.Font.MergeWith(ControlStyle.Font);
      if (defProps && sBuf.CssClass.Length == 0)
      {
        if (sBuf.BackColor.IsEmpty) sBuf.BackColor = xp ? Color.FromArgb(0xEEEEEE) : SystemColors.Control;
        if (sBuf.ForeColor.IsEmpty) sBuf.ForeColor = Color.Gray;
        if (sBuf.BorderWidth.IsEmpty) sBuf.BorderWidth = Unit.Pixel(xp ? 1 : 2);
        if (sBuf.BorderStyle == BorderStyle.NotSet)
        {
          sBuf.BorderStyle = nn ? BorderStyle.Solid : BorderStyle.Outset;
          if (!nn && !xp)
          {
            if (sBuf.BorderDetails.StyleBottom == BorderStyle.NotSet)
              sBuf.BorderDetails.StyleBottom = BorderStyle.Ridge;
            if (sBuf.BorderDetails.StyleRight == BorderStyle.NotSet)
              sBuf.BorderDetails.StyleRight = BorderStyle.Ridge;
          }
        }
        if (sBuf.BorderColor.IsEmpty)
        {
          if (xp)
          {
            sBuf.BorderColor = Color.FromArgb(192, 192, 192);
          }
          else
          {
            sBuf.BorderColor = nn ? Color.FromArgb(0xf0f0f0) : Color.White;
            if (sBuf.BorderDetails.ColorBottom.IsEmpty)
              sBuf.BorderDetails.ColorBottom = nn ? Color.FromArgb(0x989898) : Color.White;
            if (sBuf.BorderDetails.ColorRight.IsEmpty)
              sBuf.BorderDetails.ColorRight = nn ? Color.FromArgb(0x989898) : Color.White;
          }
        }
      }
      buttonDisabledStyleString = WriteButtonStyle(null, sBuf);
      if (!buttonStyleString.Equals(buttonDisabledStyleString))
        buttonStyles |= 8;
      buttonDisabledCssString = sBuf.CssClass;
    }

    /// <summary>
    /// Appends every generated rule: default, hover, disabled and selected tab classes, left and
    /// right rounded edge classes, per-tab classes, the separator class and the button classes.
    /// Does nothing when NoCSS is true, because styles then go inline. Also sets hoverClass,
    /// roundedCss and each Tab's css bits, which RenderTab, RenderScriptTab and RenderScriptMain
    /// read later.
    /// </summary>
    internal void AppendStyles(StringBuilder str)
    {
      if (NoCSS()) return;

      sBuf.Merge(style, true);
      // The default and hover classes are written with flag 2. The disabled class uses 18, whose
      // bit 16 makes WriteStyle default the text color to gray.
      bool hasStyle = Style.HasData(style);

      //default tab style.
      RenderTabClass(str, sBuf, defTab, 0+2, 0);
      // A hover class is needed for a rounded hover image or for any HoverTabStyle data.
      hoverClass = rounded != 0 && rp.RoundedImage.HoverImage.Length > 0;
      if (!hoverClass)
        hoverClass = Style.HasData(rp.HoverTabStyle);
      if (hoverClass) //hover tab style.
      {
        sBuf.MergeOld(rp.HoverTabStyle, false);
        RenderTabClass(str, sBuf, hovTab, 0+2, 1);
      }
      // Disabled and selected are each derived by Merge into sBuf with states 3 and 2, the same
      // numbers used by RenderTab's inline path.
      Merge(sBuf, null, 3);
      RenderTabClass(str, sBuf, disTab, 18, 3);
      Merge(sBuf, null, 2);
      RenderTabClass(str, sBuf, selTab, 4, 2);
      roundedCss = 0;
      //Rounded Edges
      if (rounded != 0)
      {
        // Disabled edge classes (roundedCss bit 4) are made only when a disabled rounded image
        // exists. RenderRoundEdge uses the disabled edge class under that same condition.
        if (GetRounded(0) > 0)
        {
          RenderTabClass(str, rp.DefaultTabSeparatorStyle, defTab, 128 + 0, 0);
          if (hoverClass)
            RenderTabClass(str, rp.DefaultTabSeparatorStyle, hovTab, 128 + 0, 1);
          RenderTabClass(str, rp.DefaultTabSeparatorStyle, selTab, 128 + 0, 2);
          roundedCss |= 1;
        }
        if (GetRounded(2) > 0)
        {
          RenderTabClass(str, rp.DefaultTabSeparatorStyle, defTab, RIGHT + 0, 0);
          if (hoverClass)
            RenderTabClass(str, rp.DefaultTabSeparatorStyle, hovTab, RIGHT + 0, 1);
          RenderTabClass(str, rp.DefaultTabSeparatorStyle, selTab, RIGHT + 0, 2);
          roundedCss |= 2;
        }
        if (rp.RoundedImage.DisabledImage.Length > 0)
        {
          if (GetRounded(0) > 0)
            RenderTabClass(str, rp.DefaultTabSeparatorStyle, disTab, 128 + 0, 3);
          if (GetRounded(2) > 0)
            RenderTabClass(str, rp.DefaultTabSeparatorStyle, disTab, RIGHT + 0, 3);
          roundedCss |= 4;
        }
      }
      // hasColor asks for the separator class when rows exist or when a non-Tab item is among
      // Tabs.
      bool hasColor = rows != null && rows.Length > 0;
      //Custom tab styles.
      int tabIndex = 0;
      // The local tabIndex hides the field and counts only Tab items, so per-tab class names such
      // as defTab+'0' skip separators and other items.
      for (int i = 0; i < Tabs.Count; ++i)
      {
        TabItem t = Tabs[i];
        hasStyle = Style.HasData(t.Style);
        if (t is Tab)
        {
          Tab tb = t as Tab;
          // tb.css bits record which per-tab classes exist: 1 default, 2 hover, 4 selected, 8
          // disabled. RenderTab adds the index to a class name only when the matching bit is set.
          tb.css = 0;
          if (hasStyle)
          {
            //default --
            Merge(sBuf, tb, 0);
            RenderTabClass(str, sBuf, defTab + tabIndex, 0+2, 0);
            tb.css |= 1;
          }
          //hover
          if (Style.HasData(tb.HoverStyle) || (hasStyle && hoverClass))
          {
            // A tab's own Style forces hover (when hoverClass is set), selected and disabled
            // classes too, because those states are built on top of it.
            Merge(sBuf, tb, 1);
            RenderTabClass(str, sBuf, hovTab + tabIndex, 0+2, 1);
            tb.css |= 2;
          }
          //selected
          if (hasStyle || Style.HasData(tb.SelectedStyle))
          {
            Merge(sBuf, tb, 2);
            RenderTabClass(str, sBuf, selTab + tabIndex, 4, 2);
            tb.css |= 4;
          }
          //disabled
          if (hasStyle || Style.HasData(tb.DisabledStyle))
          {
            Merge(sBuf, tb, 3);
            RenderTabClass(str, sBuf, disTab + tabIndex, 18, 3);
            tb.css |= 8;
          }
          ++tabIndex;
        }
        else
          hasColor = true;
      }
      //Separator
      if (hasColor || buttonStyles >= 0)
        RenderTabClass(str, rp.DefaultTabSeparatorStyle, sepTab, 8, -1);
      //Buttons
      if (buttonStyles > 0)
      {
        // Button classes end in 0 to 3 for normal, hover, pressed and disabled; 1-3 are written
        // only when their buttonStyles bit shows a different style. The separator rule just above
        // is written when hasColor is set or in scroll mode (buttonStyles 0 or more), since
        // RenderScrollMore and RenderScrollEnd use that class.
        str.Append("\r\n\t.").Append(rp.cssID).Append(button).Append('0');
        str.Append('{').Append(buttonStyleString).Append('}');
        if ((buttonStyles & 2) != 0)
        {
          str.Append("\r\n\t.").Append(rp.cssID).Append(button).Append('1');
          str.Append('{').Append(buttonHoverStyleString).Append('}');
        }
        if ((buttonStyles & 4) != 0)
        {
          str.Append("\r\n\t.").Append(rp.cssID).Append(button).Append('2');
          str.Append('{').Append(buttonPressedStyleString).Append('}');
        }
        if ((buttonStyles & 8) != 0)
        {
          str.Append("\r\n\t.").Append(rp.cssID).Append(button).Append('3');
          str.Append('{').Append(buttonDisabledStyleString).Append('}');
        }
      }
    }

    /// <summary>
    /// Runs before rendering. It sets tabIndex and, in scroll mode (rows non-null and empty), fills
    /// the scroll-button styles. buttonStyles stays -1 for other layouts, which also keeps the
    /// scroll tail out of the script.
    /// </summary>
    public override void InitStyles()
    {
      base.InitStyles ();

      // The tab index is used only on IE. A value of 0 counts only with Section508Compliant, and
      // any negative value collapses to -1. Example: TabIndex 0 without 508 mode gives -1, and
      // TabIndex 5 on IE gives 5.
      tabIndex = !rp.owner.Client.IsIE ? -1 : rp.owner.TabIndex;
      if (tabIndex == 0 && !rp.Section508Compliant)
        tabIndex = -1;
      if (tabIndex < 0)
        tabIndex = -1;

      buttonStyles = -1;
      if (rows != null && rows.Length == 0) //Dynamic tab sizing.
        FillButtonStyles();
    }

    #endregion CSS styles methods.
    
    #region Render Control methods

    /// <summary>
    /// Writes the whole control in this order: async bits, the optional style block, and the outer
    /// table with size, class, tooltip, style and acss attributes. Tabs and content follow,
    /// arranged by TabOrientation, and the init script comes last.
    /// </summary>
    protected override void RenderControl()
    {
      asyncOptions = 0;
      //Load styles if missing
      if (rp.owner.AsyncMode == AsyncMode.On && !IsDesign)
      {
        AsyncOptions o = rp.owner.AsyncOptions;
        int tr = ((int)o.Triggers);
        if ((tr & ((int)TriggerMode.OnKeyModeifier)) != 0) asyncOptions = 1;
        if ((tr & ((int)TriggerMode.OnSelectionChanged)) != 0) asyncOptions |= 2;
        tr = ((int)o.RequestContext);
        if ((tr & ((int)RequestContext.PageContext)) != 0) asyncOptions |= 4;
        if ((tr & ((int)RequestContext.SessionContext)) != 0) asyncOptions |= 8;
        if (o.EnableLoadOnDemand)
          asyncOptions |= 2 + 32;
        if (o.EnableProgressIndicator)
          asyncOptions |= 16;
      }

      // Generated classes are written only when no external CSS names exist, not at design time,
      // and only when the owner has not already rendered them globally.
      if (rp.owner.cssStrings == null && !rp.owner.IsDesign && !rp.owner.globalCssRendered)
        RenderStyleClasses();

      iw("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" id=\"igtab");
      w(rp.htmlID);
      w("\"");

      if (width.Length > 0)
      {
        w(" width=\"");
        w(width);
        w("\"");
      }

      if (height.Length > 0)
      {
        w(" height=\"");
        w(height);
        w("\"");
      }
      //CSS Class name.
      string cssClass = rp.owner.cssStrings == null ? ControlStyle.CssClass : rp.owner.cssStrings[1];
      // With external CSS names, entry CssControl_Outer replaces the control's CssClass.
      if (cssClass != null && cssClass.Length > 0)
      {
        w(" class=\"");
        w(cssClass);
        w("\"");
      }
      //Tooltip.
      cssClass = rp.owner.ToolTip;
      if (cssClass.Length > 0)
      {
        w(" title=\"");
        w(ToElementValue(cssClass));
        w("\"");
      }
      //CSS style.
      StringBuilder extra = new StringBuilder();
      // The style attribute is written only when the collected text has more than one character.
      RenderAttributes(extra, true);
      if (rp.FixedLayout)
        extra.Append("table-layout:fixed;overflow:hidden;");
      if (extra.Length > 1)
      {
        w(" style=\"");
        w(extra.ToString());
        w("\"");
      }
      RenderAttributes(null, false);
      // acss packs the external class names joined by '+': default, hover, selected, disabled,
      // rounded edge (empty without rounding), then the four scroll-button classes when buttons
      // have styles. Example with names d, h, s, x and no rounding or buttons: 'd+h+s+x+'.
      if (rp.owner.cssStrings != null)
      {
        w(" acss=\"");
        w(rp.owner.cssStrings[2]); //default tab
        w("+");
        w(rp.owner.cssStrings[3]); //hover
        w("+");
        w(rp.owner.cssStrings[4]); //selected
        w("+");
        w(rp.owner.cssStrings[5]); //disabled
        w("+");
        if (rounded != 0)
          w(rp.owner.cssStrings[CssRoundedTabEdge]);
        if (buttonStyles > 0)
        {
          w("+");
          w(rp.owner.cssStrings[CssScrollButtonsNormal]);
          w("+");
          w(rp.owner.cssStrings[CssScrollButtonsHover]);
          w("+");
          w(rp.owner.cssStrings[CssScrollButtonsPressed]);
          w("+");
          w(rp.owner.cssStrings[CssScrollButtonsDisabled]);
        }
        w("\"");
      }
      wl(">");

      indent();

      // The orientation checks rely on enum order. Values up to BottomRight lay tabs horizontally:
      // TopLeft and TopRight above the content, BottomLeft and BottomRight below it. Later values
      // are vertical, with LeftBottom and earlier on the left and RightTop and later on the right.
      TabOrientation or = rp.TabOrientation;
      // Top || Bottom.
      if (or <= TabOrientation.BottomRight)
      {
        //Contents.
        if (or >= TabOrientation.BottomLeft && !height.StartsWith("0"))
        {
          // For bottom tabs the content is written first, so the tab strip ends up below it. A
          // height starting with '0' omits the content.
          RenderContent(true, "bottom");
        }
        //Tab layout.
        if (rows == null)
        {
          // rows null means a single row, an empty array means scroll-button navigation, and a
          // filled array means a multi-row layout.
          iwl("<tr><td valign=\"" + (or >= TabOrientation.BottomLeft ? "top" : "bottom") + "\">");
          indent();
          RenderTableID("width=\"100%\"");
          indent();
          iwl("<tr valign=\"center\">");
          indent();
          // Right-aligned strips start with a blank filler cell and left-aligned ones end with it,
          // pushing the tabs to one side.
          if (or == TabOrientation.TopRight || or == TabOrientation.BottomRight)
            RenderBlankTab(false);
          extra.Length = 0;
          RenderTabs(extra, false);
          w(extra.ToString());
          if (or == TabOrientation.TopLeft || or == TabOrientation.BottomLeft)
            RenderBlankTab(false);
          outdent();
          iwl("");
          outdent();
          iwl("</table>");
          outdent();
          iwl("");
        }
        else if(rows.Length == 0) //Dynamic tab sizing.
          RenderScrollTabs(or <= TabOrientation.TopRight);
        else
          RenderMultirow(or <= TabOrientation.TopRight);
        //Contents.
        if (or <= TabOrientation.TopRight && !height.StartsWith("0"))
        {
          RenderContent(true, "top");
        }
      }
      else
      {
        // Vertical layouts put tabs and content in one row; top decides whether the filler goes
        // after the tabs (top) or before them.
        bool top = or == TabOrientation.LeftTop || or == TabOrientation.RightTop;
        iwl("<tr>");
        //Contents.
        if (or >= TabOrientation.RightTop && !width.StartsWith("0"))
        {
          RenderContent(false, "right");
        }
        //Tab layout.
        //Wrap content in a table to fix Netscape no-height issue.
        iw("<td");
        w(" align=\"" + (or >= TabOrientation.RightTop ? "left" : "right") + "\"");
        if (height1.Length > 0)
        {
          w(" height=\"");
          w(height1);
          w("\"");
        }
        w(" valign=\"" + (top ? "top" : "bottom") + "\">");
        indent();
        // A percentage height1 becomes height 100% on the inner table; any other value is copied.
        RenderTableID(height1.EndsWith("%") ? "height=\"100%\"" : "height=\"" + height1 + "\"");
        indent();
        if (!top)
          RenderBlankTab(true);
        extra.Length = 0;
        RenderTabs(extra, true);
        w(extra.ToString());
        if (top)
          RenderBlankTab(true);
        outdent();
        iwl("</table>");
        outdent();
        iwl("");    
        //close table.
        //Contents.
        if (or <= TabOrientation.LeftBottom && !width.StartsWith("0"))
        {
          RenderContent(false, "left");
        }
        iwl("");
      }

      outdent();
      iwl("</table>");
      RenderSpecificJavaScript();
    }

    private void RenderBlankTab(bool tr)
    {
      RenderSpace(null, false, tr);
    }

    private void RenderTableID(string extra)
    {
      iw("<table id=\"");
      w(rp.htmlID);
      w("_tbl\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\" ");
      w(extra);
      wl(">");
    }

    #region Scroll Button Tab Navigation
    /// <summary>
    /// Builds a fixed-layout row with optional scroll buttons on the left, then a clipping div
    /// holding the 'more' markers, the tabs and a filler cell, then buttons on the right. All
    /// markup goes into one builder that is written at the end.
    /// </summary>
    private void RenderScrollTabs(bool onTop)
    {
      int btVis = (int)rp.ScrollButtons.Visibility;
      StringBuilder str = new StringBuilder();

      //Prepare properties.
      buttonWidth = "16px";
      Unit width = rp.ScrollButtons.Style.Width;
      if (!width.IsEmpty)
        buttonWidth = width.ToString(CultureInfo.InvariantCulture);

      //Start Table.
      wi(str);
      //Table rows.
      str.Append("<tr><td valign=\"").Append(onTop ? "bottom" : "top").Append("\"><table cellspacing=\"0\" cellpadding=\"0\" border=\"0\"");
      str.Append(" style=\"table-layout:fixed;width:100%;\"");
      str.Append('>').Append(o.NewLine);
      wi(str); 
      str.Append("<tr>").Append(o.NewLine);

      // With exactly OnLeft, both buttons go on the left. The right-hand block handles OnRight and
      // None, where the left button joins the right one. With both bits set, one button goes on
      // each side. With None both are still rendered, as hidden cells, because buttonStyles is 0.
      if ((btVis & (int)ScrollButtonsVisibility.OnLeft) != 0)
      {
        //Scroll button.
        RenderScrollButton(str, true);
        if (btVis == (int)ScrollButtonsVisibility.OnLeft)
          RenderScrollButton(str, false);
      }

      wi(str);
      str.Append("<td><div style=\"width:100%;height:100%;overflow");
      // Only IE outside Mac gets overflow-x; others get overflow:hidden in both directions.
      str.Append(rp.owner.Client.IsIE && !rp.owner.Client.IsMac ? "-x": string.Empty);
      str.Append(":hidden;\">");
      str.Append("<table cellspacing=\"0\" cellpadding=\"0\" border=\"0\"><tr>").Append(o.NewLine);

      indent();
      if (onTop)
      {
        RenderScrollMore(str, 1, true);
        RenderTabs(str, false);
        RenderScrollMore(str, 2, true);
      }
      else
      {
        RenderScrollMore(str, 1, false);
        RenderTabs(str, false);
        RenderScrollMore(str, 2, false);
      }
      RenderScrollEnd(str);

      outdent();
      wi(str);
      str.Append("</tr></table></div></td>").Append(o.NewLine);

      if ((btVis & (int)ScrollButtonsVisibility.OnRight) != 0 || btVis == (int)ScrollButtonsVisibility.None)
      {
        //Scroll button.
        if (btVis == (int)ScrollButtonsVisibility.OnRight || btVis == (int)ScrollButtonsVisibility.None)
          RenderScrollButton(str, true);
        RenderScrollButton(str, false);
      }

      wi(str); str.Append("</tr>");
      str.Append(o.NewLine);
      wi(str);str.Append("</table></td></tr>");
      str.Append(o.NewLine);

      //End Table.
      w(str.ToString());
    }

    /// <summary>
    /// Writes one button cell containing an inner table. With buttonStyles 0 only a hidden cell
    /// carrying the id htmlID+button+0 or 1 is written. The image branch also stores up to four
    /// state images in buttonImages for the script.
    /// </summary>
    private void RenderScrollButton(StringBuilder str, bool left)
    {
      wi(str);
      if (buttonStyles == 0)
      {
        str.Append("<td style=\"display:none;\" id=\"").Append(rp.htmlID);
        str.Append(button).Append(left ? '0' : '1').Append("\"></td>").Append(o.NewLine);
        return;
      }

      str.Append("<td height=\"100%\" width=\"").Append(buttonWidth).Append('"');
      if (rp.owner.cssStrings != null)
      {
        str.Append(" class=\"").Append(rp.owner.cssStrings[CssDefaultTabSeparator]).Append('"');
      }
      else
      {
        str.Append(" style=\"");
        str.Append(WriteStyle(rp.DefaultTabSeparatorStyle, 8, -1, true));
        str.Append('"');
      }
      if (rp.ScrollButtons.VerticalAlign != VerticalAlign.NotSet)
      {
        str.Append(" valign=\"").Append(rp.ScrollButtons.VerticalAlign.ToString()).Append('"');
      }

      //Inner table.
      str.Append("><table width=\"").Append(buttonWidth).Append("\" height=\"");
      Unit height = rp.ScrollButtons.Style.Height;
      str.Append(height.IsEmpty ? "100%" : height.ToString(CultureInfo.InvariantCulture));
      // A non-empty outerBorderColor sets cellspacing 1 and paints the table background, so the
      // color shows as a frame around the inner cell.
      str.Append("\" cellpadding=\"0\" border=\"0\" cellspacing=\"");
      str.Append(outerBorderColor.IsEmpty ? "0\"" : "1\"");
      if (!outerBorderColor.IsEmpty)
      {
        str.Append(" bgcolor=\"").Append(ToHtmlColor(outerBorderColor)).Append("\"");
      }
      str.Append("\"><tr>");
      //inner td
      str.Append("<td align=\"center\" valign=\"middle\"");

      // In 508 mode the title comes from resources, with English text as the fallback when the
      // resource set is missing.
      string title = string.Empty;
      if (rp.Section508Compliant)
      {
        try { title = SR.GetString(left
            ? "Section508Compliant_ScrollLeft" : "Section508Compliant_ScrollRight"); }
        catch (MissingManifestResourceException)
        {
          title = left ? "Scroll left" : "Scroll right";
        }
        str.Append(" title=\"").Append(title).Append('"');
      }
      // Class choice: external names (plus the disabled name when the control is disabled), inline
      // style at design time, or otherwise the generated button class followed by the user
      // CssClass of the current state.
      string type = rp.owner.Enabled0 ? buttonCssString : buttonDisabledCssString;
      //class --------------
      if (rp.owner.cssStrings != null)
      {
        str.Append(" class=\"");
        str.Append(rp.owner.cssStrings[CssScrollButtonsNormal]);
        if (!rp.owner.Enabled0)
          str.Append(' ').Append(rp.owner.cssStrings[CssScrollButtonsDisabled]);
        str.Append('"');
      }
      else if (IsDesign)
      {
        str.Append(" style=\"");
        str.Append(rp.owner.Enabled0 || buttonDisabledStyleString.Length == 0
          ? buttonStyleString : buttonDisabledStyleString);
        str.Append('"');
        
        if (type.Length > 0)
        {
          str.Append(" class=\"");
          str.Append(type);
          str.Append('"');
        }
      }
      else
      {
        str.Append(" class=\"");
        str.Append(rp.cssID).Append(button);
        str.Append(rp.owner.Enabled0 || (buttonStyles & 4) == 0 ? '0' : '3');
        if (type.Length > 0)
        {
          str.Append(' ');
          str.Append(type);
        }
        str.Append('"');
      }
      
      str.Append(" id=\"").Append(rp.htmlID).Append(button).Append(left ? '0' : '1').Append('"');
      str.Append('>');

      //Get image and scroll.
      ScrollButton sb = left ? rp.ScrollButtons.LeftButton : rp.ScrollButtons.RightButton;
      // Image resolution: an empty Image uses the default scroll gif (XP variant unless app
      // styling) when UseBrowserDefaults is on, else '&lt;' or '&gt;' text. A blank Image becomes
      // &nbsp;. A longer value counts as an image file only when a '.' before the last character
      // has a letter or digit on both sides. Example: 'arrow.gif' has '.' at 5 between 'w' and
      // 'g', so it is an image; '<<' stays text.
      string s = null;
      string icon = sb.Image;
      int len = icon.Length;
      if (len == 0)
      {
        if (rp.ScrollButtons.UseBrowserDefaults)
        {
          s = "ig_tab_scroll";
          if (rp.owner.Client.IsXP && !rp.owner.IsAppStyling)
            s += "XP";
          s += left ? "0.gif" : "1.gif";
          s = ImagePath(s, null, true);
        }
        else
          icon = left ? "&lt;" : "&gt;";
      }
      else
      {
        icon = icon.Trim();
        len = icon.Length;
        if ( len == 0)
          icon = "&nbsp;";
        else if (len > 4)
        {
          int i = icon.LastIndexOf('.', len - 2);
          if (i > 0 && char.IsLetterOrDigit(icon, i - 1) && char.IsLetterOrDigit(icon, i + 1))
          {
            s = ImagePath(icon, null);
          }
        }
      }
      if (s != null)
      {
        str.Append("<img src=\"").Append(s).Append("\" border=\"0\" align=\"middle\" unselectable=\"on\"");
        if (sb.Stretch)
          str.Append(" style=\"width:100%;height:100%;\"");
        if (title.Length > 0)
          str.Append(" alt=\"").Append(title).Append('"');
        str.Append(" />");
        //Remember images.
        if (buttonImages == null)
          buttonImages = new string[8];
        // The left button uses slots 0-3 and the right button 4-7; hover and pressed images are
        // stored only when the value has more than four characters.
        buttonImages[left ? 0 : 4] = s; //Normal

        s = sb.HoverImage; //Hover
        if (s.Length > 4)
          buttonImages[left ? 1 : 5] = ImagePath(s, null);

        s = sb.PressedImage; //Pressed
        if (s.Length > 4)
          buttonImages[left ? 2 : 6] = ImagePath(s, null);

        s = sb.DisabledImage; //Disabled
        // A disabled image shorter than five characters is replaced by the default disabled gif
        // under UseBrowserDefaults. def passes true as ImagePath's third argument only for that
        // default name, as for the normal default image.
        bool def = false;
        if (s.Length < 5 && rp.ScrollButtons.UseBrowserDefaults)
        {
          s = "ig_tab_scroll";
          if (rp.owner.Client.IsXP && !rp.owner.IsAppStyling)
            s += "XP";
          s += left ? "2.gif" : "3.gif";
          def = true;
        }
        if (s.Length > 4)
          buttonImages[left ? 3 : 7] = ImagePath(s, null, def);
      }
      else
      {
        str.Append(icon);
      }

      str.Append("</td></tr></table></td>").Append(o.NewLine);
      
    }

    /// <summary>
    /// Writes the 'more tabs' marker cell for side 1 (left) or side 2 (right) when that bit is set
    /// in MoreTabs.Visibility. The image text goes through the same file-name test as in
    /// RenderScrollButton. The cell id is htmlID+'more' plus side+1, giving 'more2' or 'more3'.
    /// </summary>
    private void RenderScrollMore(StringBuilder str, int side, bool onTop)
    {
      if ((side & (int)rp.ScrollButtons.MoreTabs.Visibility) == 0)
        return;
      string s = null;
      string icon = side == 1 ? rp.ScrollButtons.MoreTabs.ImageOnLeft : rp.ScrollButtons.MoreTabs.ImageOnRight;
      int len = icon.Length;
      if (len == 0)
        return; //should not happen.
      icon = icon.Trim();
      len = icon.Length;
      if (len == 0)
        icon = "&nbsp;";
      else if (len > 4)
      {
        int i = icon.LastIndexOf('.', len - 2);
        if (i > 0 && char.IsLetterOrDigit(icon, i - 1) && char.IsLetterOrDigit(icon, i + 1))
        {
          s = ImagePath(icon, null);
        }
      }

      //Start output.
      wi(str);
      str.Append("<td nowrap=\"true\"");
      //caption.
      string title = string.Empty;
      if (rp.Section508Compliant)
      {
        try { title = SR.GetString("Section508Compliant_MoreTabs"); }
        catch (MissingManifestResourceException)
        {
          title = "More tabs";
        }
        str.Append(" title=\"").Append(title).Append('"');
      }

      //Output class.
      if (rp.owner.cssStrings != null)
      {
        str.Append(" class=\"").Append(rp.owner.cssStrings[CssDefaultTabSeparator]).Append('"');
      }
      else if (IsDesign)
      {
        str.Append(" style=\"").Append(WriteStyle(rp.DefaultTabSeparatorStyle, 8, -1, true)).Append('"');
      }
      else
      {
        str.Append(" class=\"").Append(rp.cssID).Append(sepTab).Append('"');
      }

      // At design time no id and no pointer cursor are written.
      if (!IsDesign)
      {
        str.Append(" id=\"").Append(rp.htmlID).Append("more").Append(side + 1).Append('"');
        str.Append(" style=\"cursor:pointer;\"");
      }
      //Get alignment.
      str.Append(" align=\"").Append(side == 1 ? "right" : "left").Append("\" valign=\"").Append(onTop ? "bottom" : "top").Append("\"");

      // The left marker aligns right and the right marker aligns left, so both sit next to the
      // tabs.
      str.Append('>');
      if (s != null)
      {
        str.Append("<img src=\"").Append(s).Append("\" border=\"0\"");
        if (title.Length > 0)
          str.Append(" alt=\"").Append(title).Append('"');
        str.Append(" />");
      }
      else
      {
        str.Append(icon);
      }

      str.Append("</td>").Append(o.NewLine);
    }

    /// <summary>
    /// Filler cell taking the remaining width after the tabs, styled like the separator.
    /// </summary>
    private void RenderScrollEnd(StringBuilder str)
    {
      //Start output.
      wi(str);

      //Output class.
      str.Append("<td width=\"100%\"");
      if (rp.owner.cssStrings != null)
      {
        str.Append(" class=\"").Append(rp.owner.cssStrings[CssDefaultTabSeparator]);
      }
      else if (IsDesign)
      {
        str.Append(" style=\"").Append(WriteStyle(rp.DefaultTabSeparatorStyle, 8, -1, true));
      }
      else
      {
        str.Append(" class=\"").Append(rp.cssID).Append(sepTab);
      }
      str.Append("\">&nbsp;</td>").Append(o.NewLine);
    }
    #endregion Scroll Button Tab Navigation

    /// <summary>
    /// Renders the separator between to tabs.
    /// </summary>
    /// <param name="str">Stream.</param>
    protected override void RenderSeparator(StringBuilder str, TabItem t)
    {
      //Does not render class="CssDefaultTabSeparator". Instead, inline styles are put.
      //All position and border heavy style attributes are removed from sepTab cell.
      //This avoids problem when tab bar is rotitated.
      sBuf.Merge(rp.DefaultTabSeparatorStyle, true);
      if (Style.HasData(t.Style)) //t type is not checked, since invoked for only tabs.
        sBuf.MergeOld(t.Style, false);

      // Empty text gets font-size 2px, and &nbsp; when there is no image, so a spacer separator
      // stays thin.
      string txt = ToElementValue(t.Text);
      wi(str); 
      str.Append("<td nowrap=\"true\" align=\"center\"");
      // All separator cells get the same id, 'edge' or 'sep', not one id per cell.
      str.Append(" id=\"").Append(t.edge ? "edge\"" : "sep\"");
      if (!sBuf.Width.IsEmpty)
      {
        str.Append(" width=\"").Append(sBuf.Width.ToString(CultureInfo.InvariantCulture)).Append("\"");
      }
      if (!sBuf.Height.IsEmpty)
      {
        str.Append(" height=\"").Append(sBuf.Height.ToString(CultureInfo.InvariantCulture)).Append("\"");
      }

      // Three class paths. External names are used together with the item's first custom name.
      // Inline style is used when the item has its own Style or scripts are off. Otherwise the
      // generated separator class plus GetSepCss is used. In every path the multi-row back color
      // goes on all items except edge items.
      string clazz = string.Empty;
      if (rp.owner.cssStrings != null)
      {
        clazz = rp.owner.cssStrings[CssDefaultTabSeparator];
        if (t.cssNames != null)
          clazz = clazz + " " + t.cssNames[0];
        //Erase edge styles used for multi-row rotation only.
        if (txt.Length == 0 || eraseBorderEdge.Length > 0 || isBackColor)
        {
          str.Append(" style=\"").Append(eraseBorderEdge);
          if (txt.Length == 0)
            str.Append("font-size:2px;");
          if (isBackColor && !t.edge)
            str.Append("background-color:").Append(backColorMultiRow).Append(';');
          str.Append('"');
        }
      }
      else if (Style.HasData(t.Style) || NoCSS())
      {
        str.Append(" style=\"");
        if (txt.Length == 0)
          str.Append("font-size:2px;");
        str.Append(WriteStyle(sBuf, 8, -1, NoCSS()));
        str.Append(eraseBorderEdge);
        if (isBackColor && !t.edge)
          str.Append("background-color:").Append(backColorMultiRow).Append(';');
        str.Append('"');
        clazz = rp.cssID + sepTab;
      }
      else
      {
        if (txt.Length == 0 || eraseBorderEdge.Length > 0 || isBackColor)
        {
          str.Append(" style=\"").Append(eraseBorderEdge);
          if (txt.Length == 0)
            str.Append("font-size:2px;");
          if (isBackColor && !t.edge)
            str.Append("background-color:").Append(backColorMultiRow).Append(';');
          str.Append('"');
        }
        clazz = GetSepCss(t);
        if (clazz.Length > 0) clazz = " " + clazz;
        clazz = rp.cssID + sepTab + clazz; 
      }
      //CSS class name ------------------------
      if (clazz.Length > 0)
        str.Append(" class=\"").Append(clazz).Append('"');
      str.Append('>');
      //default img -------------------------------
      string s = ImagePath(t.DefaultImage, null);
      if (s != null)
      {
        str.Append("<img src=\"").Append(s).Append("\" border=\"0\"");
        if (t.ImageAlign != ImageAlign.Left && !rp.owner.Client.IsMac)
        {
          str.Append(" align=\"").Append(t.ImageAlign.ToString()).Append('"');
        }
        if (rp.Section508Compliant)
        {
          string altTxt = string.Empty;
          try { altTxt = SR.GetString("Section508Compliant_TabSeparator"); }
          catch (MissingManifestResourceException)
          {
            altTxt = "Tab Separator";
          }
          str.Append(" alt=\"").Append(altTxt).Append("\"");
        }
        str.Append(" />");
      }
      else if (txt.Length == 0)
      {
        txt = "&nbsp;";
      }
      if (txt.Length > 0)
      {
        // vertText 1 stacks the characters with <br> through FilterText; vertText 2 wraps the text
        // in a vertical writing-mode span.
        if (vertText == 1)
          FilterText(str, ToElementValue(txt), string.Empty, true);
        else 
        {
          if (vertText == 2)
          {
            str.Append("<span style=\"writing-mode:tb-rl;display:block;\">");
          }
          str.Append(ToElementValue(txt));
          if (vertText == 2)
          {
            str.Append("</span>");
          }
        }
      }
      str.Append("</td>");
      str.Append(o.NewLine);
    }

    /// <summary>
    /// Renders the tab.
    /// </summary>
    /// <param name="tab">The tab.</param>
    /// <param name="str">The stream.</param>
    [System.Security.SecuritySafeCritical]
	  protected override void RenderTab(StringBuilder str, Tab tab, int index)
	  {
    //Calculate tabIndex.
      string key = tab.AccessKey;
      // Once a one-character access key is seen while no tab index is set, the field becomes -2
      // for the rest of this render and is sent to the script with that value.
      if (tabIndex == -1 && key.Length == 1)
        tabIndex = -2;  //Use access keys instead.
      //WrapMe - separate table
      if (extraTable)
      {
        // extraTable wraps each tab, with its edges, in its own cell and table. tabindex and
        // accesskey then go on that wrapper, and the inner cell gets unselectable instead.
        wi(str); 
        str.Append("<td valign=\"").Append(rp.TabOrientation >= TabOrientation.BottomLeft ? "top" : "bottom").Append("\"");
        if (tabIndex >= 0)
          str.Append(" tabindex=\"-3\"");
        if (key.Length == 1)
          str.Append(" accesskey=\"").Append(key).Append("\"");
        str.Append("><table cellspacing=\"0\" cellpadding=\"0\" border=\"0\" height=\"100%\" width=\"100%\"><tr>")
           .Append(o.NewLine);
      }
		  bool sel = selected == index;
		  // A tab counts as disabled when either it or the whole control is disabled.
		  bool dis = !tab.Enabled || rp.owner != null && !rp.owner.Enabled0;
      //Left-Side rounding.
      RenderRoundEdge(str, tab, index, 0);
      //Start new tab.
      string txt = tab.Text;
      wi(str); 
      str.Append("<td nowrap=\"true\" id=\"");
      str.Append(rp.htmlID).Append("td").Append(index).Append("\" align=\"center\"");

      if (IsDesign)
      {
        str.Append(" ").Append(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName);
        str.Append("=\"").Append(index).Append("\"");
      }
      // Title text is the tooltip, else (in 508 mode) the tab text, else the resource word for
      // 'Tab' plus the 1-based index, e.g. 'Tab 3' for index 2.
      string hint = tab.Tooltip;
      if (hint.Length > 0 || rp.Section508Compliant)
      {
        if (hint.Length == 0) 
          hint = txt;
        if (hint.Length == 0)
        {
          try { hint = SR.GetString("Section508Compliant_Tab"); }
          catch (MissingManifestResourceException)
          {
            hint = "Tab";
          }
          hint = hint + " " + (index + 1);
        }
        hint = ToElementValue(hint);
        str.Append(" title=\"").Append(hint).Append("\"");
      }
      //onclick event.
      if (!IsDesign && !rp.owner.hasScript && !sel && tab.Enabled)
      {
        // Without client script, clicking an unselected enabled tab stores the index in the form
        // element named htmlID (when a form id is known) and calls postMethod with the index.
        str.Append(" onclick=\"javascript:");
        if (rp.formID.Length > 0)
        {
          str.Append(
            "document.forms['").Append(rp.formID).Append("'].").Append(
            rp.htmlID).Append(".value='" + index + "';");
        }
        str.Append(rp.postMethod).Append("'" + index + "');\"");
      }
      //CSS class name
      if (rp.owner.cssStrings != null)
      {
        // External CSS path: the class list is the default name, plus the selected and disabled
        // names as they apply, plus the tab's own names. acss lists custom names 0, 1 and 2 joined
        // by '+', and adds '+'+name3 only when it is non-empty. Example: cssNames
        // {'a',null,'c',''} gives acss 'a++c'.
        StringBuilder cls = new StringBuilder(rp.owner.cssStrings[CssDefaultTab]);
        if (sel)
          cls.Append(' ').Append(rp.owner.cssStrings[CssSelectedTab]);
        if (dis)
          cls.Append(' ').Append(rp.owner.cssStrings[CssDisabledTab]);
        //custom css
        string s;
        if (tab.cssNames != null)
        {
          str.Append(" acss=\"");
          s = tab.cssNames[0];
          if (s != null && s.Length > 0)
          {
            str.Append(s);
            cls.Append(' ').Append(s);
          }
          str.Append('+');
          s = tab.cssNames[1];
          if (s != null && s.Length > 0)
          {
            str.Append(s);
          }
          str.Append('+');
          s = tab.cssNames[2];
          if (s != null && s.Length > 0)
          {
            str.Append(s);
            if (sel)
              cls.Append(' ').Append(s);
          }
          s = tab.cssNames[3];
          if (s != null && s.Length > 0)
          {
            str.Append('+').Append(s);
            if (dis)
              cls.Append(' ').Append(s);
          }
          str.Append("\"");
        }
        str.Append(" class=\"").Append(cls.ToString()).Append("\"");
        if (!tab.Style.Height.IsEmpty)
          str.Append(" height=\"").Append(tab.Style.Height.ToString(CultureInfo.InvariantCulture)).Append("\"");
        if (!tab.Style.Width.IsEmpty)
          str.Append(" width=\"").Append(tab.Style.Width.ToString(CultureInfo.InvariantCulture)).Append("\"");
        if (!tab.Visible || eraseBorderEdge.Length > 0 || isBackColor)
        {
          str.Append(" style=\"").Append(eraseBorderEdge);
          if (isBackColor)
            str.Append("background-color:").Append(backColorMultiRow).Append(';');
          if (!tab.Visible)
            str.Append("display:none;");
          str.Append("\"");
        }
      }
      else if (NoCSS())
      {
        // Scriptless path: each cell carries inline styles for its current state only, merged
        // through sBuf with state 2, 0 or 3.
        string type0 = GetCss(tab, sel);
        if (type0.Length > 0)
        {
          str.Append(" class=\"").Append(type0).Append("\"");
        }
        str.Append(" style=\"");
        if (sel)
        {
          Merge(sBuf, tab, 2);
          str.Append(WriteStyle(sBuf, CssSelectedTab, 2));
        }
        else if (!dis)
        {
          Merge(sBuf, tab, 0);
          str.Append(WriteStyle(sBuf, CssDefaultTab, 0));
        }
        else
        {
          Merge(sBuf, tab, 3);
          str.Append(WriteStyle(sBuf, 18, 3));
        }
        if (!tab.Visible) str.Append("display:none;");
        str.Append(eraseBorderEdge);
        if (isBackColor)
          str.Append("background-color:").Append(backColorMultiRow).Append(';');
        str.Append('"');
      }
  		else
      {
        // Generated-class path: picks the selected, disabled or default class and adds the tab
        // index only if AppendStyles made a per-tab class for that state (tb.css bits 4, 8, 1).
        // Example: selected tab 2 with bit 4 set uses selTab+'2'.
        string type0 = GetCss(tab, sel);
        str.Append(" class=\"");

        string type = defTab;
        if (sel)
        {
          type = selTab;
          if ((tab.css & 4) != 0) type += index;
        }
        else if (dis)
        {
          type = disTab;
          if ((tab.css & 8) != 0) type += index;
        }
        else if ((tab.css & 1) != 0) type += index;
        
        str.Append(rp.cssID).Append(type);
        if (type0.Length > 0)
          str.Append(' ').Append(type0);
        str.Append('"');
      
        // Sizes from all four tab styles and then the control style are merged into a cleared
        // sBuf; the result sets the cell's height and width attributes.
        sBuf.Reset();
        // read styles width/height
        StyleHelper.MergeSize(sBuf, tab.Style, true);
        StyleHelper.MergeSize(sBuf, tab.HoverStyle, true);
        StyleHelper.MergeSize(sBuf, tab.SelectedStyle, true);
        StyleHelper.MergeSize(sBuf, tab.DisabledStyle, true);
        StyleHelper.MergeSize(sBuf, style, false);
        //output
        if (!sBuf.Height.IsEmpty)
          str.Append(" height=\"").Append(sBuf.Height.ToString(CultureInfo.InvariantCulture)).Append("\"");
        if (!sBuf.Width.IsEmpty)
          str.Append(" width=\"").Append(sBuf.Width.ToString(CultureInfo.InvariantCulture)).Append("\"");
        if (!tab.Visible || eraseBorderEdge.Length > 0 || isBackColor)
        {
          str.Append(" style=\"").Append(eraseBorderEdge);
          if (isBackColor)
            str.Append("background-color:").Append(backColorMultiRow).Append(';');
          if (!tab.Visible)
            str.Append("display:none;");
          str.Append("\"");
        }
      }
      //Favour of IE.
      if (extraTable)
        str.Append(" unselectable=\"on\"");
      else
      {
        if (tabIndex >= 0)
          str.Append(" tabindex=\"-3\"");
        if (key.Length == 1)
        {
          str.Append(" accesskey=\"").Append(key).Append("\"");
        }
      }
      str.Append('>');

      string imag0 = ImagePath(sel ? tab.SelectedImage : null, tab);
      if (imag0 != null)
      {
        str.Append("<img border=\"0\" src=\"").Append(imag0).Append("\"");
        if (tab.ImageAlign != ImageAlign.Left && !rp.owner.Client.IsMac)
        {
          str.Append(" align=\"").Append(tab.ImageAlign.ToString()).Append("\"");
        }
        if (rp.Section508Compliant)
          str.Append(" alt=\"").Append(hint).Append("\"");
        str.Append(" unselectable=\"on\" />");
      }
      else if (txt.Length == 0)
      {
        txt = "&nbsp;";
      }
      // Access-key underlining and vertical stacking both go through FilterText.
      if (vertText == 2)
      {
        str.Append("<span style=\"writing-mode:tb-rl;display:block;\">");
      }
      FilterText(str, ToElementValue(txt), key, vertText == 1);
      if (vertText == 2)
      {
        str.Append("</span>");
      }
      str.Append("</td>");
      str.Append(o.NewLine);
      //Right-Side rounding.
      RenderRoundEdge(str, tab, index, 2);
      if (extraTable)
      {
        wi(str);  
        str.Append("</tr></table></td>")
           .Append(o.NewLine);
      }
    }

    /// <summary>
    /// Underlines the first plain character that matches the access key under invariant
    /// lowercasing. When vert is set it also puts &lt;br&gt; after each plain character except the
    /// last. Characters inside tags and entities are copied unchanged and get no break. Example:
    /// key 'F' and text 'File' give '&lt;u&gt;F&lt;/u&gt;ile'; vertical 'AB' gives 'A&lt;br&gt;B'.
    /// </summary>
    private void FilterText(StringBuilder str, string txt, string key, bool vert)
    {
      char upk = '\0';
      bool localizing = false;
      if (key.Length == 1)
      {
        upk = char.ToLower(key[0], CultureInfo.InvariantCulture);
        // Underlining is switched on only when lowercasing changes the key, so a key that is
        // already lowercase or not a letter leaves it off.
        if (upk != key[0])
          localizing = true;
      }
      if (!localizing && !vert)
      {
        str.Append(txt);
        return;
      }
      
      // Text that already contains an underline tag keeps its own markup: underlining is dropped,
      // and without vertical mode the text is copied as it is.
      if (txt.IndexOf("<u>") >= 0 || txt.IndexOf("<U>") >= 0)
      {
        localizing = false; //Risky!
        if (!vert)
        {
          str.Append(txt);
          return;
        }
      }
      bool inTag = false, inEntity = false;
      int i = -1;
      while (++i < txt.Length)
      {
        char ch = txt[i];
        // After the key has been underlined in horizontal mode, the rest of the text is copied
        // without tag tracking.
        if (!localizing && !vert)
        {
          str.Append(ch);
          continue;
        }
        if (inTag)
        {
          if (ch == '>')
            inTag = false;
          str.Append(ch);
          continue;
        }
        if (inEntity)
        {
          if (ch == ';')
            inEntity = false;
          str.Append(ch);
          continue;
        }
        if (ch == '&')
        {
          inEntity = true;
          str.Append(ch);
          continue;
        }
        if (ch == '<')
        {
          inTag = true;
          str.Append(ch);
          continue;
        }

        if (localizing && char.ToLower(ch, CultureInfo.InvariantCulture) == upk)
        {
          str.Append("<u>").Append(ch).Append("</u>");
          localizing = false;
        }
        else
        {
          str.Append(ch);
        }
        if (vert && i + 1 < txt.Length)
        {
          str.Append("<br>");
        }
      }
    }
    
    /// <summary>
    /// Renders Rounded Edges for tabs.
    /// </summary>
    /// <param name="str">Stream</param>
    /// <param name="tab">Tab describing selection.</param>
    /// <param name="index">Index of tab in RenderTab.</param>
    /// <param name="leftRight">0 = left, 2 = right.</param>
    private void RenderRoundEdge(StringBuilder str, Tab tab, int index, int leftRight)
    {
      // No edge cell is written when GetRounded gives zero or less for that side.
      if (GetRounded(leftRight) <= 0)
        return;
      bool sel = selected == index;
      wi(str); 
      if (IsExtraRow())
        str.Append("<tr>");
      str.Append("<td nowrap=\"true\" id=\"");
      str.Append(rp.htmlID).Append("td").Append(index).Append(leftRight == 0 ? 'L' : 'R').Append("\"");

      // The edge cell id is htmlID+'td'+index plus 'L' or 'R'. External CSS mode combines the
      // default and rounded-edge names with the selected and disabled names as they apply.
      if (rp.owner.cssStrings != null)
      {
        str.Append(" class=\"");
        str.Append(rp.owner.cssStrings[CssDefaultTab]);
        str.Append(' ').Append(rp.owner.cssStrings[CssRoundedTabEdge]);
        if (sel)
          str.Append(' ').Append(rp.owner.cssStrings[CssSelectedTab]);
        if (!tab.Enabled)
          str.Append(' ').Append(rp.owner.cssStrings[CssDisabledTab]);
        str.Append("\"");
        if (!tab.Visible || eraseBorderEdge.Length > 0 || isBackColor)
        {
          str.Append(" style=\"").Append(eraseBorderEdge);
          if (isBackColor)
            str.Append("background-color:").Append(backColorMultiRow).Append(';');
          if (!tab.Visible)
            str.Append("display:none;");
          str.Append("\"");
        }
      }
      else if (NoCSS())
      {
  			str.Append(" style=\"");
  			str.Append(WriteEdge(leftRight, sel ? 2 : (tab.Enabled ? 0 : 3)));
        if (!tab.Visible)
          str.Append("display:none;");
        str.Append(eraseBorderEdge);
  			str.Append("\"");
      }
  		else
  		{
        // The disabled edge class is chosen only when a disabled rounded image exists, the same
        // condition under which AppendStyles writes it; otherwise a disabled tab uses the default
        // edge class.
        string type = string.Empty;
  			str.Append(" class=\"").Append(rp.cssID);
  			if (sel) 
          type = selTab;
        else if (!tab.Enabled && rp.RoundedImage.DisabledImage.Length > 0)
          type = disTab;
        if (type.Length == 0)
          type = defTab;
        str.Append(type).Append(leftRight == 0 ? 'L' : 'R').Append("\"");
        if (!tab.Visible || eraseBorderEdge.Length > 0 || isBackColor)
        {
          str.Append(" style=\"").Append(eraseBorderEdge);
          if (isBackColor)
            str.Append("background-color:").Append(backColorMultiRow).Append(';');
          if (!tab.Visible)
            str.Append("display:none;");
          str.Append("\"");
        }
  		}
      // Rotated edges are sized by height and others by width, using the pixel side widths from
      // RoundedImage.
      str.Append(IsRotateEdge() ? " height=\"" : " width=\"");
      int w = leftRight == 0 ? rp.RoundedImage.LeftSideWidth : rp.RoundedImage.RightSideWidth;
      str.Append(w).Append("px");
      str.Append("\"");
      str.Append(" unselectable=\"on\">&nbsp;");
      str.Append("</td>");
      if (IsExtraRow())
        str.Append("</tr>");
      str.Append(o.NewLine);
    }

    /// <summary>
    /// Renders the main content section.
    /// </summary>
    /// <param name="tr">True to open a new row.</param>
    /// <param name="noBorder">Side of the content border to erase.</param>
    private void RenderContent(bool tr, string noBorder)
    {
      // Writes the content cell (id htmlID+'_cp') and one div per tab pane, then a fallback div
      // with id htmlID+'_empty'. At runtime every pane with controls is written and only the
      // selected one is visible; at design time only the selected pane is written.
      iw("");
      if (tr)
        w("<tr>");
      w("<td valign=\"top\" id=\"");
      w(rp.htmlID);
      w("_cp\"");
      string backCl = GetTabBackColor(null);
      if (backCl.Length > 1)
      {
        w(" bgcolor=\"");
        w(backCl);
        w("\"");
      }

      if (rp.owner.cssStrings == null)
        backCl = GetCss(null, true);
      else
        backCl = rp.owner.cssStrings[CssContent];
      if (backCl.Length > 0)
      {
        w(" class=\"");
        w(backCl);
        w("\"");
      }
      
      w(" style=\"");

      //BC.
      w(WriteBar());
      
      //Computed height.
      w(WriteStyle(ControlStyle, CssControl_Outer, -2, rp.owner.cssStrings == null));
      
      if (rp.owner.cssStrings == null)
        w(WriteBorder(null, 4, false));
      else
      {
        //Inverse control's effect.
        w("border-");
        w(noBorder); w(""); 
      }
      wl("\">");
      indent();
      int index = -1;
      // callInit starts true when nothing is selected or no tabs exist. Later it also becomes true
      // when the selected pane has neither controls nor a URL, which makes the empty div visible.
      bool showMsg = rp.Tabs.Count < 1;
      bool callInit = selected < 0 | showMsg;
      string defURL = rp.owner.DummyTargetUrl;
      // A dummy URL shorter than two characters counts as none.
      if (defURL.Length < 2)
        defURL = string.Empty;

      if (!showMsg)
      {
        Tab t;
        while ((t = GetTab(++index)) != null)
        {
          bool sel = index == selected;
          if (!sel && IsDesign)
            continue;
          //Access to tab.TargetUrl is fast even though the 
          //CodeAccessSecurity demands attention.
          string target = t.ContentPane.TargetUrl;
          bool render = true;
          bool hasCtrls = true;
          // A target shorter than three characters means inline content. A longer one makes the
          // pane a URL pane, whose controls are not rendered at runtime.
          if (target.Length < 3)    //No iframe needed.
          {
            target = string.Empty;
            //Inline content - part of page.
            if (!IsDesign)
              hasCtrls = t.ContentPane.HasControls();
          }
          else
          {
            //All controls will be lost. Must render with control.
            hasCtrls = IsDesign;    //Add to PVS if design.
          }
          if (hasCtrls)
          {
            iw("<div");
            if (!IsDesign)
            {
              w(" id=\"");
              w(rp.htmlID);
              w("_div" + index);
              w("\"");
            }
            string html = string.Empty;
            if (IsDesign)
            {
              // At design time a message replaces the pane body: the old-pane warning, the
              // TargetUrl or the UserControlUrl. Otherwise the div becomes a designer region whose
              // number equals the tab count, found by walking GetTab until it returns null.
              if (rp.oldPane)
              { 
                html = OldPaneWarning;
                render = false;
              }
              else if (target.Length > 1)
              {
                html = string.Format(CultureInfo.InvariantCulture, 
                  "TargetUrl: <strong style=\"text-decoration:underline;\">{0}</strong>", target);
                render = false;
              }
              else if (t.UserControlUrl.Length > 4)
              {
                html = string.Format(CultureInfo.InvariantCulture,
                  "UserControlUrl: <strong><i>{0}</i></strong>", t.UserControlUrl);
                render = false;
              }
              if (render && !showMsg)
              {
                w(" ");
                w(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName);
                int i = -1;
                for (; GetTab(++i) != null;) ;
                w("=\"");
                w(i.ToString()); //DesignerRegionAttributeName
                w("\"");
                render = false;
                html = null;
              }
            }
            w(" width=\"100%\" style=\"height:100%;");
            // Unselected panes, and at runtime any pane with a URL, are written with display:none.
            // flg_100 adds width:100% except in IE outside Mac when Scrollable is NotSet.
            bool flg_100 = true;
            //all panes should be rendered for IE - WrapMe.
            //block should be visible only on render.
            if (!sel || (target.Length > 0 && !IsDesign))
              w("display:none;");              
            //overflow
            if (t.Scrollable != OverflowType.NotSet)
            {
              w("overflow:");
              w(t.Scrollable.ToString());
              w(";");
            }
            else if (rp.owner.Client.IsIE && !rp.owner.Client.IsMac)//mac ignores "overflow" attrib
            {
              flg_100 = false;
            }
            if (flg_100)
              w("width:100%;");
            //border
            if (t.BorderStyle != BorderStyle.NotSet)
            {
              w("border-style:");
              w(t.BorderStyle.ToString());
              w(";");
            }
            if (!t.BorderWidth.IsEmpty)
            {
              w("border-width:");
              w(t.BorderWidth.ToString(CultureInfo.InvariantCulture));
              w(";");
            }
            if (!t.BorderColor.IsEmpty)
            {
              w("border-color:");
              w(ToHtmlColor(t.BorderColor));
              w(";");
            }
            if (t.EnableRelativeLayout)
            {
              w("position:relative;");
            }
            w("\">");
            if (render && t.ContentPane.HasControls())
            {
              // When the owner reports the tab as already rendered, the loop moves straight to the
              // next tab.
              if (rp.owner.WasTabRendered(index, t))
                continue;

              html = null; 
              // Controls are rendered now for the selected tab, when async is off, for Excluded
              // tabs, or when load on demand is off globally and the tab is not LoadOnDemand;
              // other panes are left empty. A NullReferenceException or HttpException during
              // rendering leaves &nbsp; instead.
              if (sel || asyncOptions == 0 || t.AsyncOption == AsyncTabOption.Excluded ||
                ((asyncOptions & 32) == 0 && t.AsyncOption != AsyncTabOption.LoadOnDemand))
              {
                try
                {
                  t.ContentPane.RenderControl(o);
                  w("\r"); wi();
                  t.wasRendered = true;
                }
                catch (NullReferenceException)
                {
                  html = "&nbsp;";
                }
                catch (HttpException)
                {
                  html = "&nbsp;";
                }
              }
            }
            if (html != null)
            {
              if (IsDesign) w("<div style=\"font-family:Tahoma;font-size:9pt;padding:6px;\">");
              w(html.Length == 0 ? "&nbsp;" : html);
              if (IsDesign) w("</div>");
            }
            wl("</div>");    
          }
          else if (IsDesign)
          {
            callInit = true;
          }
          if (!IsDesign)
          {
            if (sel && !hasCtrls && target.Length == 0)
              callInit = true;
            // URL handling: panes without a target use the dummy URL, unselected panes get the
            // dummy URL unless LoadAllTargetUrls is set, and targets under three characters become
            // empty. The flag passed to RenderURL is true only for the selected pane when it has a
            // real URL other than the dummy one.
            if (target.Length == 0)
              target = defURL;
            if (target.Length > 0)
            {
              if (!sel && !rp.LoadAllTargetUrls)
                target = defURL;
              if (target.Length < 3)
                target = string.Empty;
              hasCtrls = sel && target.Length > 0 && target != defURL;
              RenderURL(t.ContentPane, index, hasCtrls, target);
            }
          }
        }
      }
      if (callInit || !IsDesign)
      {
        // At runtime the empty div is always written, hidden unless callInit is set. At design
        // time it appears only when callInit is set, showing the no-tabs or no-selection text.
        string s = "&nbsp;";
        iw("<div width=\"100%\" height=\"100%\"");
        if (!IsDesign)
        {
          w(" id=\"");
          w(rp.htmlID);
          w("_empty\"");
        }
        if (!callInit)
        {
          w(" style=\"display:none;\"");
        }
        else if (IsDesign)
        {
          if (showMsg)
          {
            s = SR.GetString("UltraWebTab_Design_ContentPaneText_NoTabs");
            if (s == null || s.Length == 0)
              s = "There are no TabItems in UltraWebTab. Please add TabItems using the Tabs property.";
          }
          else
          {
            s = SR.GetString("UltraWebTab_Design_ContentPaneText_NoSelectedTab");
            if (s == null || s.Length == 0)
              s = "There is no selected Tab";
          }
          w(" style=\"font-family:Tahoma;font-size:9pt;\"");
        }
        w(">");
        w(s);
        wl("</div>");    
      }
      outdent();
      iw("");
      if (tr)
        w("");
      wl();
    }

    #endregion Render Control methods
    #region Write Style Methods

    /// <summary>
    /// Checks ability to write css and styles.
    /// </summary>
    /// <returns>True if the tab is rendered with no CSS.</returns>
    private bool NoCSS()
    {
      // Inline styles are used exactly when the owner has no client script; every NoCSS branch
      // depends on this.
      return !rp.owner.hasScript;
    }

    #endregion Write Style Methods.
    
    #region Helper methods.
    /// <summary>
    /// Writes background-color and padding with edge-strings and numbers.
    /// </summary>
    /// <returns>CSS Class String.</returns>
    private string WriteBar()
    {
      // Builds background-color from the control's tab back color, plus a padding rule when any of
      // the four padding values is positive. Example: padding {0,4,0,4} gives 'padding:0px 4px 0px
      // 4px;'; all zeros give no padding rule.
      StringBuilder str = new StringBuilder(GetTabBackColor(null));
      if (str.Length > 0)
        str.Insert(0, "background-color:").Append(';');
      int p = -1;
      while (++p < 4)
        if (padding[p] > 0)
          break;
      if (p >= 4)
        return str.ToString();

      str.Append("padding:");
      p = -1;
      while (++p < 4)
      {
        str.Append(padding[p]).Append("px");
        if (p < 3)
          str.Append(' ');
      }
      return str.Append(';').ToString();
    }

    private string WriteStyle(Infragistics.WebUI.Shared.Style style, int flag, int state)
    {
      return WriteStyle(style, flag, state, true);
    }
    
    /// <summary>
    /// Write out CSS style.
    /// E.G. "width:280px;height:124px;border-color:#000000;background-color:#BBB;border-width:0px;"
    ///      "background-color:transparent;"
    /// </summary>
    /// <returns>Equivalent style.</returns>
    private string WriteStyle(Style style, int flag, int state, bool border)
    {
      // flag carries bits. 128 or RIGHT (under mask 384) sends the call to WriteEdge. After
      // masking to 31, bit 16 means default gray text, and low values 8 (separator) and 1
      // (control) suppress the background color; e.g. 18 gives def true and flag 2. state is 0-3
      // for default, hover, selected and disabled, -1 for separators, and -2 in RenderContent.
      if (style == null) return "";
      if ((flag & 384) != 0)
        return WriteEdge(flag == 128 ? 0 : 2, state);
      flag &= 31;
      bool def = (flag & 16) != 0;
      flag &= 0x0f;
      
      StringBuilder sb = new StringBuilder();

      if (border)
      {
        // The border is skipped for the selected state of rounded tabs unless selBorderFix asks
        // for the fixed border.
        bool fix = state == 2 && selBorderFix;
        if (fix || rounded == 0 || state != 2)
          sb.Append(WriteBorder(style, flag, fix));
      }
      
      string hei = string.Empty;
      if (state == -2) //Multi-row.
      {
        // For state -2, a percentage height (with '%' after the first character) becomes 100% and
        // any other height uses height1; width follows the same rule.
        if (height.IndexOf('%') < 1)
          hei = height1;
        else
          hei = "100%";
      }
      else if (!style.Height.IsEmpty)
        hei = style.Height.ToString(CultureInfo.InvariantCulture);
      else if (extraTable)
        hei = "100%";      //Stretch to ignore extra table wrap -MeWrap.
      if (hei.Length > 0)
        sb.Append("height:").Append(hei).Append(";");

      string wid = string.Empty;
      if (state == -2)
      {
        if (width.IndexOf('%') < 1)
          wid = width1;
        else
          wid = "100%";
      }
      else if (!style.Width.IsEmpty)
        wid = style.Width.ToString(CultureInfo.InvariantCulture);
      if (wid.Length > 0)
        sb.Append("width:").Append(wid).Append(";");
      
      WriteFont(sb, style.Font);

      Color cor = style.ForeColor;
      if (cor.IsEmpty && def)
        cor = Color.Gray;
      if (!cor.IsEmpty)
        sb.Append("color:").Append(ToHtmlColor(cor)).Append(";");

      if (state > -2)
      {
        //margins are identical for all styles, thus not controlled by multi-states.
        WriteRect0(sb, style.Margin, "margin");
        //Margin/Padding must be same in all states.
        if (state >= 0)
          FixRoundPadding(style);
        WriteRect0(sb, style.Padding, "padding");
        if (border) //set cursor.
        {
          Cursors cur = style.Cursor;
          // The default cursor is pointer for the default and hover states and default otherwise;
          // IE6 gets cur.ToString() instead of 'pointer'.
          if (cur == Cursors.NotSet)
            cur = (state == 0 || state == 1) ? Cursors.Pointer : Cursors.Default;
          string cursor = !rp.owner.Client.IsIE6 && cur == Cursors.Pointer ? "pointer" : cur.ToString();
          sb.Append("cursor:").Append(cursor).Append(';');
        }
      }

      // Background color is written only when roundCenter is at most 1 and the flag is neither 8
      // nor 1. Transparent writes nothing. With roundCenter 1 and roundDef set, an empty color
      // gets one fixed value for the selected state and another otherwise.
      if (roundCenter <= 1 && flag != 8 && flag != 1)
      {
        string background = string.Empty;
        Color bk = style.BackColor;
        if (!bk.IsEmpty)
        {
          if (!bk.Equals(Color.Transparent))
            background = ToHtmlColor(bk);
        }
        else if (roundCenter == 1 && roundDef != null) //Default
        {
          background = state == 2 ? "#C0C0C0" : "#808080";
        }
        if (background.Length > 0)
          sb.Append("background-color:").Append(background).Append(";");
      }
      WriteExtraStyle(style, state, flag, sb);
      return sb.ToString();	 
    }

    /// <summary>
    /// Generates CSS class based on passed Style.
    /// </summary>
    private string WriteButtonStyle(StringBuilder str, Infragistics.WebUI.Shared.Style style)
    {
      // Writes CSS for a button style into str, or into a new builder when str is null; only in
      // that case is the text returned, otherwise the result is empty and the text stays in str. A
      // Transparent back color writes none, and an empty one writes LightGray.
      if (style == null)
        return string.Empty;
      bool returnNull = str == null;
      if (returnNull)
        str = new StringBuilder();
      string s = null;

      //Paint properties.
      Color cor = style.BackColor;
      if (cor.Equals(Color.Transparent))
        cor = Color.Empty;
      else if (cor.IsEmpty)
        cor = Color.LightGray;
      if (!cor.IsEmpty)
        str.Append("background-color:").Append(ColorTranslator.ToHtml(cor)).Append(';');
      cor = style.ForeColor;
      if (!cor.IsEmpty && !cor.Equals(Color.Transparent))
        str.Append("color:").Append(ColorTranslator.ToHtml(cor)).Append(';');      
      //Paint borders, background, and size +- style.
      WriteBorder(str, style, null, false);

      //paint font
      WriteFont(str, style.Font);
      //Space.
      WriteRect(str, style.Padding);
      WriteRect(str, style.Margin);
      //Set cursor.
      Cursors cur = style.Cursor;
      if (cur == Cursors.NotSet)
        cur = Cursors.Default;
      s = !rp.owner.Client.IsIE6 && cur == Cursors.Pointer ? "pointer" : cur.ToString();
      str.Append("cursor:").Append(s).Append(';');
      //Background image.
      s = ImagePath(style.BackgroundImage, null);
      if (s != null) 
          str.Append("background-image:url(").Append(s).Append(");");
      //Custom rules.
      s = style.CustomRules;
      if (s != null && s.Length > 0)
      {
        // Custom rules are lowercased and split at ';', and parts of two characters or fewer are
        // dropped. Example: 'Color:Red;;x' gives 'color:red;'.
        string[] rules = s.ToLower(CultureInfo.InvariantCulture).Split(';');
        foreach (string rule in rules)
        {
          s = rule;
          if (s.Length > 2)
            str.Append(s).Append(';');
        }
      }
      if (!returnNull)
        return string.Empty;
      return str.ToString();
    }
    #endregion Helper methods.
	}
}
