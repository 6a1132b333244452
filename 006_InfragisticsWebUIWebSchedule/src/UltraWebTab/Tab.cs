/*
 * Stores a tab's settings and reads them back, mostly as typed entries in a StateBag, with a
 * fallback default whenever an entry is missing or of another type. StyleHelper's static methods
 * do this typed get and set, merge sizes, margins and padding between styles, and reset or join
 * font names. Tab keeps three lazily created Style objects and one ContentPane, and copies the
 * pane's settings to and from its own ViewState through CopyFrom and Restore. Tab saves its view
 * state as a six-slot array: slot 0 is the ViewState bag, slot 1 the base style, slots 2 to 4 the
 * selected, hover and disabled styles, and slot 5 the content pane. A change to the user control
 * URL or to the template sets templateModified on both the tab and its owner.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using Infragistics.WebUI.Shared;
using System.Globalization;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    /// <summary>
    /// Static helpers shared by Tab, used for style merging and for typed StateBag access with
    /// defaults.
    /// </summary>
    class StyleHelper
    {
        /// <summary>
        /// Returns u2 when u1 is empty. With max set, it also returns u2 when u2 is non-empty and
        /// its numeric Value is larger; otherwise it keeps u1. Example: u1 = 10px and u2 = 20px
        /// give 20px with max and 10px without it. An empty u1 gives u2 either way.
        /// </summary>
        internal static Unit Replace(Unit u1, Unit u2, bool max)
        {
            if (u1.IsEmpty) return u2;
            if (max && !u2.IsEmpty && u2.Value > u1.Value) return u2;
            return u1;
        }

        /// <summary>
        /// A null or non-string argument yields String.Empty, so callers always get a non-null
        /// string.
        /// </summary>
        internal static String String0(Object o)
        {
            return (o is String ? (String)o : String.Empty);
        }

        /// <summary>
        /// Returns false for a null source or when a NullReferenceException occurs while merging.
        /// True means width, height, margin and padding were processed. MergeWith(Style) copies the
        /// remaining style values only when this returns true.
        /// </summary>
        internal static bool MergeSize(Shared.Style target, Shared.Style s, bool max)
        {
            if (s == null) return false;
            try
            {                
                target.Width = Replace(target.Width, s.Width, max);
                target.Height = Replace(target.Height, s.Height, max);
                // Margin and padding are merged only when the source actually defines them, so an
                // empty source rectangle leaves the target's values alone.
                if (!s.Margin.IsEmpty()) MergeWith(target.Margin, s.Margin, max);

                if (!s.Padding.IsEmpty()) MergeWith(target.Padding, s.Padding, max);
                
                return true;
                
            }
            catch(NullReferenceException)
            {
            }
            return false;
        }

        /// <summary>
        /// Each axis is handled on its own. Its two sides are replaced only when the sums of
        /// opposite sides differ. Example: target top 2, bottom 3 (sum 5) and source top 1, bottom
        /// 4 (sum 5) are left unchanged. A source of top 4, bottom 4 (sum 8) with max yields top 4,
        /// bottom 4.
        /// </summary>
        internal static void MergeWith(Shared.Rectangle target, Shared.Rectangle source, bool max)
        {
            if (source == null) return;

            if (target.Bottom.Value + target.Top.Value != source.Bottom.Value + source.Top.Value)
            {
                target.Bottom = Replace(target.Bottom, source.Bottom, max);
                target.Top = Replace(target.Top, source.Top, max);
            }
            if (target.Left.Value + target.Right.Value != source.Left.Value + source.Right.Value)
            {
                target.Left = Replace(target.Left, source.Left, max);
                target.Right = Replace(target.Right, source.Right, max);
            }
        }

        /// <summary>
        /// Sizes are merged first, and a failure there (null source or null reference) skips every
        /// later step.
        /// </summary>
        internal static void MergeWith(Shared.Style target, Shared.Style s, bool max)
        {
            if (s != null && MergeSize(target, s, max))
            {
                // After MergeOld, a Transparent source back color is forced onto the target
                // whenever the target's back color differs from it.
                target.MergeOld(s, false);
                Color sbc = s.BackColor;
                Color tbc = target.BackColor;
                if (sbc.Equals(Color.Transparent) && !tbc.Equals(sbc)) target.BackColor = sbc;
            }
        }

        /// <summary>
        /// Null styles are skipped, and TrackViewState is called only once per style, so repeated
        /// calls are harmless.
        /// </summary>
        internal static void TrackState(Shared.Style val)
        {
            if (val != null && !((IStateManager)val).IsTrackingViewState) ((IStateManager)val).TrackViewState();
        }

        internal static void DirtyState(Shared.Style val)
        {
            if (val != null) val.Merge(val, true);
        }

        /// <summary>
        /// Joins the font names with commas and no spaces. Names of length 0 or 1 are skipped.
        /// Example: {"Arial", "", "Verdana"} gives "Arial,Verdana".
        /// </summary>
        internal static String GetFontName(FontInfo f)
        {
            String s = String.Empty;
            bool comma = false;
            for (int i = 0; i < f.Names.Length; i++)
            {
                if (f.Names[i].Length > 1)
                {
                    if (comma) s += ",";
                    s += f.Names[i];
                    comma = true;
                }
            }
            return s;
        }

        /// <summary>
        /// Names becomes a one-element array holding an empty string, so GetFontName returns "" for
        /// the reset font. The size and all five decoration flags are cleared as well.
        /// </summary>
        internal static void ResetFont(Shared.Style style)
        {
            FontInfo f = style.Font;
            f.Names = new String[] {String.Empty};
            f.Size = FontUnit.Empty;
            f.Overline = f.Strikeout = f.Underline = f.Italic = f.Bold = false;
        }

        /// <summary>
        /// The GetProp overloads all follow one rule. The bag value is returned only when it is
        /// exactly the requested type; a null bag, a missing key or a value of another type returns
        /// memberValue.
        /// </summary>
        internal static String GetProp(StateBag bag, String id, String memberValue)
        {
            if (bag != null)
            {
                object o = bag[id];
                if (o is String) return (String)o;
            }
            return memberValue;
        }

        internal static Unit GetProp(StateBag bag, String id, Unit memberValue)
        {
            if (bag != null)
            {
                object o = bag[id];
                if (o is Unit) return (Unit)o;
            }
            return memberValue;
        }

        internal static ImageAlign GetProp(StateBag bag, String id, ImageAlign memberValue)
        {
            if (bag != null)
            {
                object o = bag[id];
                if (o is ImageAlign) return (ImageAlign)o;
            }
            return memberValue;
        }

        internal static bool GetProp(StateBag bag, String id, bool memberValue)
        {
            if (bag != null)
            {
                object o = bag[id];
                if (o is bool) return (bool)o;
            }
            return memberValue;
        }

        /// <summary>
        /// Enum-backed properties such as BorderStyle and Scrollable are stored as int and read
        /// through this overload.
        /// </summary>
        internal static int GetProp(StateBag bag, String id, int memberValue)
        {
            if (bag != null)
            {
                object o = bag[id];
                if (o is int) return (int)o;
            }
            return memberValue;
        }

        internal static Color GetProp(StateBag bag, String id, Color memberValue)
        {
            if (bag != null)
            {
                object o = bag[id];
                if (o is Color) return (Color)o;
            }
            return memberValue;
        }

        /// <summary>
        /// Creates the Style on first access, passing the tab's current tracking state. Callers
        /// assign the result back to their field, so later reads reuse that instance.
        /// </summary>
        internal static Shared.Style GetProp(Shared.Style oldValue, bool isTrackState)
        {
            if (oldValue == null) oldValue = new Shared.Style(isTrackState);
            return oldValue;
        }

        /// <summary>
        /// The typed SetProp overloads box their arguments, defer to the object version, and return
        /// newValue unchanged.
        /// </summary>
        internal static Unit SetProp(StateBag bag, String id, Unit newValue, Unit defValue)
        {
            return (Unit)SetProp(bag, id, (object)newValue, (object)defValue);
        }

        internal static String SetProp(StateBag bag, String id, String newValue, String defValue)
        {
            return (String)SetProp(bag, id, (object)newValue, (object)defValue);
        }

        internal static bool SetProp(StateBag bag, String id, bool newValue, bool defValue)
        {
            return (bool)SetProp(bag, id, (object)newValue, (object)defValue);
        }

        internal static int SetProp(StateBag bag, String id, int newValue, int defValue)
        {
            return (int)SetProp(bag, id, (object)newValue, (object)defValue);
        }

        /// <summary>
        /// A non-null value that differs from the default is stored. Otherwise, while the bag is
        /// not tracking, any existing entry is removed, so the getter falls back to the default.
        /// While tracking, the value is stored anyway, even a default or null one. Example: setting
        /// Enabled to true before tracking removes the key; after tracking it stores true.
        /// </summary>
        internal static object SetProp(StateBag bag, String id, object newValue, Object defValue)
        {
            if (bag != null)
            {
                // The reference check on the boxed values alone would almost never match, so the
                // Equals call does the real value comparison.
                if (newValue != null && newValue != defValue && !newValue.Equals(defValue)) bag[id] = newValue;
                else if (!((IStateManager)bag).IsTrackingViewState) { if (bag[id] != null) bag.Remove(id); }
                else bag[id] = newValue;
            }
            return newValue;
        }

        /// <summary>
        /// Copies into the existing instance instead of replacing it. Tab's style setters pass
        /// their own getter, which creates the style first, so oldValue is non-null there.
        /// </summary>
        internal static void SetProp(Shared.Style oldValue, Shared.Style newValue)
        {
            if (oldValue != null) oldValue.CopyFrom(newValue);
        }

    }

    /// <summary>
    /// Class for support a single Tab within a TabStrip.
    /// </summary>
    public class Tab : TabItem
    {
        /// <summary>
        /// These three styles stay null until their getters run. SaveViewState reads the fields
        /// directly, so a style that was never touched saves nothing.
        /// </summary>
        internal Shared.Style selectedStyle;
        internal Shared.Style hoverStyle;
        internal Shared.Style disabledStyle;
        /// <summary>
        /// Created on demand by the ContentPane getter. FindControl and Controls read this field
        /// directly and treat a null pane as having no controls.
        /// </summary>
        ContentPane contentPane;
        ITemplate template;
        internal int css;
        /// <summary>
        /// Set when ContentTemplate or UserControlUrl changes, or when loaded state brings a
        /// different user control URL. The same flag is also set on the owner.
        /// </summary>
        internal bool templateModified;
        internal bool wasRendered = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Tab() : base()
        {
            // Each constructor sets isTab, which separates a Tab from other TabItem instances.
            this.isTab = true;
        }

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="text">Text of tab item.</param>
        public Tab(String text) : base(text, true)
        {
            this.isTab = true;
        }

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="text">Text of tab item.</param>
        internal Tab(String text, bool isTrack) : base(text, isTrack)
        {
            this.isTab = true;
        }


        /// <summary>
        /// The Style object defined for the look of selected tab.
        /// </summary>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_SelectedStyle"),
        TypeConverter(typeof(ExpandableObjectConverter)), 
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Shared.Style SelectedStyle
        { get { return selectedStyle = StyleHelper.GetProp(selectedStyle, this.isTrackingViewState); } set { StyleHelper.SetProp(this.SelectedStyle, value); } }

        /// <summary>
        /// The Style object defined for the look of selected tab while the mouse is over the tab.
        /// </summary>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_HoverStyle"),
        TypeConverter(typeof(ExpandableObjectConverter)), 
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Shared.Style HoverStyle
        { get { return hoverStyle = StyleHelper.GetProp(hoverStyle, this.isTrackingViewState); } set { StyleHelper.SetProp(this.HoverStyle, value); } }

        /// <summary>
        /// The Style object defined for the look of disabled tab.
		/// </summary>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_DisabledStyle"),
        TypeConverter(typeof(ExpandableObjectConverter)), 
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Shared.Style DisabledStyle
        { get { return disabledStyle = StyleHelper.GetProp(disabledStyle, this.isTrackingViewState); } set { StyleHelper.SetProp(this.DisabledStyle, value); } }

        /// <summary>
        /// Defines background image of the tab when the mouse is over it.
		/// </summary>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_HoverImage"),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty
        ]
        public String HoverImage
        { get { return StyleHelper.GetProp(ViewState, Hover_Image, String.Empty); } set { StyleHelper.SetProp(ViewState, Hover_Image, value, String.Empty); } }

        /// <summary>
        /// Defines background image of the tab when it's selected.
		/// </summary>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_SelectedImage"),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty
        ]
        public String SelectedImage
        { get { return StyleHelper.GetProp(ViewState, Selected_Image, String.Empty); } set { StyleHelper.SetProp(ViewState, Selected_Image, value, String.Empty); } }

        /// <summary>
        /// Defines background image of the tab when it's disabled.
		/// </summary>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_DisabledImage"),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty
        ]
        public String DisabledImage
        { get { return StyleHelper.GetProp(ViewState, Disabled_Image, String.Empty); } set { StyleHelper.SetProp(ViewState, Disabled_Image, value, String.Empty); } }

        /// <summary>
        /// Determines whether the tab can be selected.
		/// </summary>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_Tab_P_Enabled"),
        DefaultValue(true)
        ]
        public bool Enabled
        { get { return StyleHelper.GetProp(ViewState, Enabled_, true); } set { StyleHelper.SetProp(ViewState, Enabled_, value, true); } }

        /// <summary>
        /// A string serving as a tab's tooltip.
        /// </summary>
        /// <value>
        /// Type: System.String
        /// Default: ''
        /// </value>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_Tab_P_Tooltip"),
        DefaultValue(""),
        Localizable(true)
        ]
        public String Tooltip
        { get { return StyleHelper.GetProp(ViewState, Tool_Tip, String.Empty); } set { StyleHelper.SetProp(ViewState, Tool_Tip, value, String.Empty); } }

        /// <summary>
        /// A domain unique identifier of a tab.
        /// </summary>
        /// <value>
        /// Type: System.String
        /// Default: ''
        /// </value>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String ID
        { get { return StyleHelper.GetProp(ViewState, ContentPaneID, String.Empty); } set { StyleHelper.SetProp(ViewState, ContentPaneID, value, String.Empty); } }

        /// <summary>
        /// A key that enables you to set accelerator keys on a tab.
        /// </summary>
        /// <value>
        /// Type: System.String
        /// Default: ''
        /// </value>
        /// <remarks>
        /// <para>The following character values cannot be used as an AccessKey:</para>
        /// <para>
        /// <list type="bullet">
        /// <item>
        /// <description>Return</description>
        /// </item>
        /// <item>
        /// <description>Cancel</description>
        /// </item>
        /// <item>
        /// <description>Space</description>
        /// </item>
        /// <item>
        /// <description>Tab</description>
        /// </item>
        /// <item>
        /// <description>Home</description>
        /// </item>
        /// <item>
        /// <description>Left</description>
        /// </item>
        /// <item>
        /// <description>Right</description>
        /// </item>
        /// <item>
        /// <description>Up</description>
        /// </item>
        /// <item>
        /// <description>Down</description>
        /// </item>
        /// <item>
        /// <description>Prior</description>
        /// </item>
        /// <item>
        /// <description>Next</description>
        /// </item>
        /// <item>
        /// <description>End</description>
        /// </item>
        /// </list>
        /// </para>
        /// </remarks>
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_Tab_P_AccessKey"),
        DefaultValue(""),
        ]
        public String AccessKey
        { get { return StyleHelper.GetProp(ViewState, AccessKeyID, String.Empty); } set { if (value != null && value.Length > 1) throw new ArgumentException("Value should contain no more than 1 letter."); StyleHelper.SetProp(ViewState, AccessKeyID, value, String.Empty); } }

        /// <summary>
        /// describes whether individual tab is defined as AsyncEnabled by default.
        /// </summary>        
        /// <value> 
        /// Type: <see cref="Infragistics.WebUI.WebSchedule.UltraWebTab.AsyncTabOption"/>
        /// Default: NotSet
        /// </value>
        /// 
        [
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_Tab_P_AsyncOption"),
        DefaultValue(AsyncTabOption.NotSet)
        ]
        public AsyncTabOption AsyncOption
        {
            // No enum overload of GetProp exists, so the getter type-checks the ViewState entry
            // itself and falls back to NotSet. The setter uses the boxed object SetProp, whose
            // Equals check compares boxed enum values correctly.
            get { Object o = ViewState[AsyncOptionID]; return o is AsyncTabOption ? (AsyncTabOption)o : AsyncTabOption.NotSet; }
            set { StyleHelper.SetProp(ViewState, AsyncOptionID, value, AsyncTabOption.NotSet); }
        }

        /// <summary>
        /// Properties governing tab content.
        /// </summary>
        /// <remarks>
        /// To apply border properties the <see cref="TargetUrl"/> or 
        ///  <see cref="UserControlUrl"/> property of the underlying
        /// <see cref="ContentPane"/> should be set.
        /// </remarks>
        [
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_Tab_P_ContentPane"),
        TypeConverter(typeof(ExpandableObjectConverter)), 
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public ContentPane ContentPane
        {
            get
            {
                // On first access the pane is created and attached with SetOwner(this, true).
                if (this.contentPane == null)
                {
                    this.contentPane = new ContentPane();
                    this.contentPane.SetOwner(this, true);
                }

                // Each read while tracking calls TrackState on the pane, so a pane created or
                // assigned before tracking began starts tracking once it is accessed.
                if (this.isTrackingViewState) this.contentPane.TrackState();
                return this.contentPane;
            }
            set
            {
                // A non-null value is first detached from any owner and then attached to this tab.
                // A null value detaches the current pane before the field is cleared.
                if (value != null) value.SetOwner(null, false);
                else if (this.contentPane != null) this.contentPane.SetOwner(null, false);
                if ((this.contentPane = value) != null) this.contentPane.SetOwner(this, false);
            }
        }

        #region IContentPane Interface

        /// <summary>
        /// Target URL of the selected tab. 
        /// </summary>
        /// <value>Type: <see cref="string"/></value>
        /// <remarks>
        /// If the value is not empty, then the <i>iframe</i>
        /// or <i>div</i> element, depending on Scrollable property is inserted inside the content.
        /// </remarks>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String TargetUrl
        { get { return StyleHelper.GetProp(ViewState, Url_, String.Empty); } set { StyleHelper.SetProp(ViewState, Url_, value, String.Empty); } }

        /// <summary>
        /// UserControl URL of the selected tab. 
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String UserControlUrl
        {
            get { return StyleHelper.GetProp(ViewState, UserControl_Url, String.Empty); }
            // The setter does nothing when both old and new are empty, or when they match ignoring
            // case. Example: "~/A.ascx" replacing "~/a.ascx" leaves the template flags untouched.
            // Any real change sets templateModified on the tab and its owner before the value is
            // stored.
            set
            {
                String old = this.UserControlUrl;
                if (value == null && old.Length == 0) return;
                if (value != null && value.ToLower(CultureInfo.InvariantCulture).Equals(old.ToLower(CultureInfo.InvariantCulture))) return;
                this.templateModified = true;
                if (this.owner != null) this.owner.templateModified = true;
                StyleHelper.SetProp(ViewState, UserControl_Url, value, String.Empty);
            }
        }

        /// <summary>
        /// These content-pane values live in the tab's own ViewState. CopyFrom fills them from a
        /// source pane, and Restore writes them back into ContentPane.
        /// </summary>
        internal Color BorderColor
        { get { return StyleHelper.GetProp(ViewState, Border_Color, Color.Empty); } set { StyleHelper.SetProp(ViewState, Border_Color, value, Color.Empty); } }
        internal Unit BorderWidth
        { get { return StyleHelper.GetProp(ViewState, Border_Width, Unit.Empty); } set { StyleHelper.SetProp(ViewState, Border_Width, value, Unit.Empty); } }
        /// <summary>
        /// Stored as int through the int overloads, with NotSet as the default that is removed from
        /// the bag.
        /// </summary>
        internal BorderStyle BorderStyle
        { get { return (BorderStyle)StyleHelper.GetProp(ViewState, Border_Style, (int)BorderStyle.NotSet); } set { StyleHelper.SetProp(ViewState, Border_Style, (int)value, (int)BorderStyle.NotSet); } }
        internal OverflowType Scrollable
        { get { return (OverflowType)StyleHelper.GetProp(ViewState, ScrollableID, (int)default(OverflowType)); } set { StyleHelper.SetProp(ViewState, ScrollableID, (int)value, (int)default(OverflowType)); } }
        internal String FrameTitle
        { get { return StyleHelper.GetProp(ViewState, FrameTitleID, String.Empty); } set { StyleHelper.SetProp(ViewState, FrameTitleID, value, String.Empty); } }
        
        internal bool EnableRelativeLayout
        { get { return StyleHelper.GetProp(ViewState, EnableRelativeLayoutID, false); } set { StyleHelper.SetProp(ViewState, EnableRelativeLayoutID, value, false); } }
        #endregion IContentPane Interface

        /// <summary>
        /// Returns the control in the content area of the this Tab
        /// having the specified identifier.
        /// </summary>
        /// <param name="id">The identifier for the control to be found.</param>
        /// <returns>A Control object that represents the control with the
        /// specified identifier.</returns>
        public Control FindControl(String id)
        {
            // The owner's children are ensured first so that content controls exist before the
            // search. The search covers only descendants of the content pane.
            if (this.owner != null) this.owner.EnsureChildren();
            return FindControlRecursive(this.contentPane, id);
        }

        /// <summary>
        /// Walks the children depth-first. Each child's FindControl result is accepted only when
        /// the given id equals the found control's ID ignoring case, or ends with that ID after ':'
        /// or '$'. Example: id "BtnOK" matches a control whose ID is "btnOk".
        /// </summary>
        Control FindControlRecursive(Control cc, String id)
        {
            if (cc == null || !cc.HasControls()) return null;
            foreach (Control c in cc.Controls)
            {

                Control control = c.FindControl(id);
                if (control != null)
                {
                    // The id is lowered in place, so later iterations and recursive calls compare
                    // with the lowered value.
                    id = id.ToLower(CultureInfo.InvariantCulture);

                    String s = control.ID.ToLower(CultureInfo.InvariantCulture);
                    if (id.Equals(s) || id.EndsWith(":" + s) || id.EndsWith("$" + s)) return control;
                }
                // When nothing matched at this child, its own subtree is searched before moving to
                // the next sibling.
                if ((control = FindControlRecursive(c, id)) != null) return control;
            }
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty collection when there is no pane or the pane has no
        /// controls.
        /// </summary>
        internal ControlCollection Controls()
        {
            return (this.contentPane != null && this.contentPane.HasControls() ? this.contentPane.Controls : null);
        }

        #region TabItem Internal Interface

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void CopyFrom(TabItem source)
        {
            // The base values are copied first. The tab-specific values are copied only when the
            // source is a Tab.
            base.CopyFrom(source);
            if (!(source is Tab)) return;

            Tab t = (Tab)source;

            this.Tooltip = t.Tooltip;
            this.Enabled = t.Enabled;
            this.HoverImage = t.HoverImage;
            this.SelectedImage = t.SelectedImage;
            this.DisabledImage = t.DisabledImage;

            this.HoverStyle.CopyFrom(t.HoverStyle);
            this.SelectedStyle.CopyFrom(t.SelectedStyle);
            this.DisabledStyle.CopyFrom(t.DisabledStyle);
            // The content values are read from the source's ContentPane getter, which creates the
            // source pane if it is missing. Setting UserControlUrl here can set the template
            // flags.
            this.BorderColor = t.ContentPane.BorderColor;
            this.TargetUrl = t.ContentPane.TargetUrl;
            this.UserControlUrl = t.ContentPane.UserControlUrl;
            this.BorderStyle = t.ContentPane.BorderStyle;
            this.Scrollable = t.ContentPane.Scrollable;
            this.FrameTitle = t.ContentPane.FrameTitle;
            this.EnableRelativeLayout = t.ContentPane.EnableRelativeLayout;
            // The pane and template references are shared with the source tab, not duplicated, so
            // later edits through either tab affect both.
            this.contentPane = t.contentPane;
            this.template = t.template;
        }

        /// <summary>
        /// Writes the stored content values into the pane and sets this tab as the pane's owner.
        /// The pane is reached through the getter, so it is created if it is missing.
        /// </summary>
        internal void Restore()
        {
            this.ContentPane.owner = this;
            this.ContentPane.TargetUrl = this.TargetUrl;
            this.ContentPane.UserControlUrl = this.UserControlUrl;
            this.ContentPane.BorderColor = this.BorderColor;
            this.ContentPane.BorderStyle = this.BorderStyle;
            this.ContentPane.BorderWidth = this.BorderWidth;
            this.ContentPane.Scrollable = this.Scrollable;
            this.ContentPane.FrameTitle = this.FrameTitle;
            this.ContentPane.EnableRelativeLayout = this.EnableRelativeLayout;
        }

        #endregion TabItem Internal Interface

        #region Overriden IStateManager Methods

        /// <summary>
        /// Saves the state for the style. 
        /// </summary>
        /// <returns>The state for the style.</returns>
        /// <remarks>Do not use.</remarks>
        public override object SaveViewState()
        {
            // Slot layout: 0 ViewState bag, 1 base style, 2 selected, 3 hover, 4 disabled, 5
            // content pane. LoadViewState reads slots 2 to 5 by these same indices.
            object[] state = new object[6];
            if (this.viewState != null) state[0] = ((IStateManager)this.viewState).SaveViewState();
            if (this.style != null) state[1] = ((IStateManager)this.style).SaveViewState();
            if (this.selectedStyle != null) state[2] = ((IStateManager)this.selectedStyle).SaveViewState();
            if (this.hoverStyle != null) state[3] = ((IStateManager)this.hoverStyle).SaveViewState();
            if (this.disabledStyle != null) state[4] = ((IStateManager)this.disabledStyle).SaveViewState();

            // The pane's state is saved only when the pane exists and HasData() returns non-null.
            if (this.contentPane != null && this.contentPane.HasData() != null) state[5] = this.contentPane.SaveState();

            // Scans from the last slot and returns the array as soon as any slot holds data. When
            // every slot is null, it returns null, so nothing is persisted.
            for (int i = state.Length; i-- > 0;)
                if (state[i] != null) return state;
            return null;
        }

        /// <summary>
        /// Loads the state for the style.
        /// </summary>
        /// <param name="savedState">The saved state</param>
        /// <remarks>Do not use.</remarks>
        public override void LoadViewState(object savedState)
        {
            // Anything other than an object array is ignored. The user control URL is captured
            // before base loading, so the newly loaded value can be compared with it afterwards.
            if (!(savedState is object[])) return;
            String old = this.ViewState[UserControl_Url] as String;
            base.LoadViewState(savedState);
            object[] state = (object[])savedState;
            // The length checks accept shorter arrays. Style getters create missing styles before
            // loading into them.
            if (state.Length > 2 && state[2] != null) ((IStateManager)this.SelectedStyle).LoadViewState(state[2]);
            if (state.Length > 3 && state[3] != null) ((IStateManager)this.HoverStyle).LoadViewState(state[3]);
            if (state.Length > 4 && state[4] != null) ((IStateManager)this.DisabledStyle).LoadViewState(state[4]);
            if (state.Length > 5 && state[5] != null) this.ContentPane.LoadState(state[5]);


            String New = this.ViewState[UserControl_Url] as String;
            // A missing loaded URL means no change. A missing old URL is treated as empty, so any
            // non-empty loaded URL then counts as a change.
            if (New == null) return;
            if (old == null) old = String.Empty;

            // Comparison ignores case. Example: old null and new "~/x.ascx" differ, so both the
            // tab and its owner are flagged.
            if (New.ToLower(CultureInfo.InvariantCulture).Equals(old.ToLower(CultureInfo.InvariantCulture))) return;
            this.templateModified = true;
            if (this.owner != null) this.owner.templateModified = true;

        }

        /// <summary>
        /// Track changes to the style.
        /// </summary>
        /// <remarks>Do not use.</remarks>
        public override void TrackViewState()
        {
            // Returns early when the tab is already tracking. Styles created later inherit
            // tracking through the flag passed to GetProp.
            if (this.isTrackingViewState) return;
            base.TrackViewState();
            StyleHelper.TrackState(this.selectedStyle);
            StyleHelper.TrackState(this.hoverStyle);
            StyleHelper.TrackState(this.disabledStyle);

            if (this.contentPane != null) this.contentPane.TrackState();

        }

        /// <summary>
        /// Sets dirty.
        /// </summary>
        public override void SetDirty()
        {
            // Styles that were never created are skipped by DirtyState. The content pane is not
            // touched here.
            base.SetDirty();
            StyleHelper.DirtyState(selectedStyle);
            StyleHelper.DirtyState(hoverStyle);
            StyleHelper.DirtyState(disabledStyle);
        }

        #endregion Overriden IStateManager Methods

        #region PublicAPI and codegen links

        /// <summary>
        /// Inline control template
        /// </summary>
        [
        Browsable(false),

        TemplateContainer(typeof(ContentPane)),
        TemplateInstance(TemplateInstance.Single),
        PersistenceMode(PersistenceMode.InnerProperty),
        DefaultValue(null)
        ]
        public ITemplate ContentTemplate
        {
            get { return template; }
            // The setter flags a modification on every assignment, even when the same template is
            // assigned again.
            set { this.templateModified = true; if(this.owner != null) this.owner.templateModified = true; template = value; }
        }

        #endregion
    }
}
