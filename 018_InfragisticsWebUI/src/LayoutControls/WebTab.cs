using Infragistics.Web.UI.Framework;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Resources;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework.SmMap;
using System.Web.UI.HtmlControls;
using System.Data;
using Infragistics.Web.UI.Framework.Design;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework.UtilityClasses;
using Infragistics.Services.Document;
using Infragistics.Shared;


namespace Infragistics.Web.UI.LayoutControls
{
    #region TabItemCssClasses

    /// <summary>
    /// Represents the css classes applied to a tab in <see cref="WebTab"/> and <see cref="ContentTabItem"/>
    /// </summary>
    public class TabItemCssClasses
    {

        /// <summary>
        /// Each ID is a storage key and also its number, the part after "TCS", is the property
        /// index sent to the client. Changing a number changes which class the browser applies to
        /// which tab part.
        /// </summary>
        private const string CssClassID = "TCS0";
        private const string TailCssClassID = "TCS1";
        private const string CenterCssClassID = "TCS2";
        private const string TextCssClassID = "TCS3";
        private const string MirrorCssClassID = "TCS4";
        private const string MirrorCenterCssClassID = "TCS5";
        private const string HoverCssClassID = "TCS6";
        private const string TailHoverCssClassID = "TCS7";
        private const string CenterHoverCssClassID = "TCS8";
        private const string TextHoverCssClassID = "TCS9";
        private const string MirrorHoverCssClassID = "TCS10";
        private const string MirrorCenterHoverCssClassID = "TCS11";
        private  const string SelectedCssClassID = "TCS12";
        private const string TailSelectedCssClassID = "TCS13";
        private const string CenterSelectedCssClassID = "TCS14";
        private const string TextSelectedCssClassID = "TCS15";
        private const string MirrorSelectedCssClassID = "TCS16";
        private const string MirrorCenterSelectedCssClassID = "TCS17";
        private const string ActiveCssClassID = "TCS18";
        private const string TailActiveCssClassID = "TCS19";
        private const string CenterActiveCssClassID = "TCS20";
        private const string TextActiveCssClassID = "TCS21";
        private const string MirrorActiveCssClassID = "TCS22";
        private const string MirrorCenterActiveCssClassID = "TCS23";
        private const string DisabledCssClassID = "TCS24";
        private const string TailDisabledCssClassID = "TCS25";
        private const string CenterDisabledCssClassID = "TCS26";
        private const string TextDisabledCssClassID = "TCS27";
        private const string MirrorDisabledCssClassID = "TCS28";
        private const string MirrorCenterDisabledCssClassID = "TCS29";
        private const string ImageCssClassID = "TCS30";
        /// <summary>
        /// Count of the TCS keys, from 0 up to 30. IsEmpty, Reset and AppendCssForClient all loop
        /// over this count.
        /// </summary>
        private const int NumberOfProps = 31;
        private object _owner;
        private string _id;


        /// <summary>
        /// owner holds the storage that every property reads from and writes to. id, when not null,
        /// is prefixed to every key so that separate sets of classes on one owner stay apart.
        /// </summary>
        internal TabItemCssClasses(object owner, string id)
        {
            _owner = owner;
            _id = id;
        }

        /// <summary>
        /// Returns text representation of this object
        /// </summary>
        public override string ToString()
        {
            // An empty string lets a designer show this object as having no value.
            if (this.IsEmpty)
            {
                return string.Empty;
            }
            else
            {
                // Falls back to a fixed text when the localized resource is missing or empty, so a
                // non-empty object never shows as blank.
                string hasData = SR.GetString("LD_HasData");
                if (hasData != null && hasData.Length != 0) return hasData;
                return "(Has Data)";
            }
        }
        /// <summary>
        /// Gets/sets the CSS Class applied to the outer container of a tab
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_CssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string CssClass
        {
            get
            {
                return this.GetValue(CssClassID);
            }
            set
            {
                this.SetValue(CssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the tail of the TabItem.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TailCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string TailCssClass
        {
            get
            {
                return this.GetValue(TailCssClassID);
            }
            set
            {
                this.SetValue(TailCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the center of the TabItem.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_CenterCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string CenterCssClass
        {
            get
            {
                return this.GetValue(CenterCssClassID);
            }
            set
            {
                this.SetValue(CenterCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the text container of the TabItem.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TextCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string TextCssClass
        {
            get
            {
                return this.GetValue(TextCssClassID);
            }
            set
            {
                this.SetValue(TextCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the header of the TabItem.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MirrorCssClass
        {
            get
            {
                return this.GetValue(MirrorCssClassID);
            }
            set
            {
                this.SetValue(MirrorCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied toi the mirrored header of the TabItem.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MirrorCenterCssClass
        {
            get
            {
                return this.GetValue(MirrorCenterCssClassID);
            }
            set
            {
                this.SetValue(MirrorCenterCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the image inside of the TabItem.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_ImageCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ImageCssClass
        {
            get
            {
                return this.GetValue(ImageCssClassID);
            }
            set
            {
                this.SetValue(ImageCssClassID, value);
            }
        }
        //hovered
        /// <summary>
        /// Gets/sets the CSS Class applied to the outer container when a tab is hovered
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_HoverCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string HoverCssClass
        {
            get
            {
                return this.GetValue(HoverCssClassID);
            }
            set
            {
                this.SetValue(HoverCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the tail of the TabItem when hovered.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TailHoverCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string TailHoverCssClass
        {
            get
            {
                return this.GetValue(TailHoverCssClassID);
            }
            set
            {
                this.SetValue(TailHoverCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the center of the TabItem when hovered.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_CenterHoverCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string CenterHoverCssClass
        {
            get
            {
                return this.GetValue(CenterHoverCssClassID);
            }
            set
            {
                this.SetValue(CenterHoverCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the text container of the TabItem when hovered.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TextHoverCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string TextHoverCssClass
        {
            get
            {
                return this.GetValue(TextHoverCssClassID);
            }
            set
            {
                this.SetValue(TextHoverCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the header of the TabItem when hovered.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorHoverCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MirrorHoverCssClass
        {
            get
            {
                return this.GetValue(MirrorHoverCssClassID);
            }
            set
            {
                this.SetValue(MirrorHoverCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied toi the mirrored header of the TabItem when hovered.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterHoverCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MirrorCenterHoverCssClass
        {
            get
            {
                return this.GetValue(MirrorCenterHoverCssClassID);
            }
            set
            {
                this.SetValue(MirrorCenterHoverCssClassID, value);
            }
        }


        //selected
        /// <summary>
        /// Gets/sets the CSS Class applied to the outer container when a tab is selected
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_SelectedCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string SelectedCssClass
        {
            get
            {
                return this.GetValue(SelectedCssClassID);
            }
            set
            {
                this.SetValue(SelectedCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the tail of the TabItem when selected.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TailSelectedCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string TailSelectedCssClass
        {
            get
            {
                return this.GetValue(TailSelectedCssClassID);
            }
            set
            {
                this.SetValue(TailSelectedCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the center of the TabItem when selected.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_CenterSelectedCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string CenterSelectedCssClass
        {
            get
            {
                return this.GetValue(CenterSelectedCssClassID);
            }
            set
            {
                this.SetValue(CenterSelectedCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the text container of the TabItem when selected.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TextSelectedCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string TextSelectedCssClass
        {
            get
            {
                return this.GetValue(TextSelectedCssClassID);
            }
            set
            {
                this.SetValue(TextSelectedCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the header of the TabItem when selected.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorSelectedCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string MirrorSelectedCssClass
        {
            get
            {
                return this.GetValue(MirrorSelectedCssClassID);
            }
            set
            {
                this.SetValue(MirrorSelectedCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied toi the mirrored header of the TabItem when selected.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterSelectedCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string MirrorCenterSelectedCssClass
        {
            get
            {
                return this.GetValue(MirrorCenterSelectedCssClassID);
            }
            set
            {
                this.SetValue(MirrorCenterSelectedCssClassID, value);
            }
        }

        //active
        /// <summary>
        /// Gets/sets the CSS Class applied to the outer container when a tab is active
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_ActiveCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string ActiveCssClass
        {
            get
            {
                return this.GetValue(ActiveCssClassID);
            }
            set
            {
                this.SetValue(ActiveCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the tail of the TabItem when active.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TailActiveCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string TailActiveCssClass
        {
            get
            {
                return this.GetValue(TailActiveCssClassID);
            }
            set
            {
                this.SetValue(TailActiveCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the center of the TabItem when active.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_CenterActiveCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string CenterActiveCssClass
        {
            get
            {
                return this.GetValue(CenterActiveCssClassID);
            }
            set
            {
                this.SetValue(CenterActiveCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the text container of the TabItem when active.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TextActiveCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string TextActiveCssClass
        {
            get
            {
                return this.GetValue(TextActiveCssClassID);
            }
            set
            {
                this.SetValue(TextActiveCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the header of the TabItem when active.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorActiveCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MirrorActiveCssClass
        {
            get
            {
                return this.GetValue(MirrorActiveCssClassID);
            }
            set
            {
                this.SetValue(MirrorActiveCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied toi the mirrored header of the TabItem when active.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterActiveCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MirrorCenterActiveCssClass
        {
            get
            {
                return this.GetValue(MirrorCenterActiveCssClassID);
            }
            set
            {
                this.SetValue(MirrorCenterActiveCssClassID, value);
            }
        }

        //disabled
        /// <summary>
        /// Gets/sets the CSS Class applied to the outer container when a tab is disabled
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_DisabledCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string DisabledCssClass
        {
            get
            {
                return this.GetValue(DisabledCssClassID);
            }
            set
            {
                this.SetValue(DisabledCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the tail of the TabItem when disabled.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TailDisabledCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string TailDisabledCssClass
        {
            get
            {
                return this.GetValue(TailDisabledCssClassID);
            }
            set
            {
                this.SetValue(TailDisabledCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the center of the TabItem when disabled.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_CenterDisabledCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string CenterDisabledCssClass
        {
            get
            {
                return this.GetValue(CenterDisabledCssClassID);
            }
            set
            {
                this.SetValue(CenterDisabledCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the text container of the TabItem when disabled.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_TextDisabledCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string TextDisabledCssClass
        {
            get
            {
                return this.GetValue(TextDisabledCssClassID);
            }
            set
            {
                this.SetValue(TextDisabledCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied to the header of the TabItem when disabled.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorDisabledCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string MirrorDisabledCssClass
        {
            get
            {
                return this.GetValue(MirrorDisabledCssClassID);
            }
            set
            {
                this.SetValue(MirrorDisabledCssClassID, value);
            }
        }

        /// <summary>
        /// Gets/sets the CSS Class applied toi the mirrored header of the TabItem when disabled.  This is used with mirrored tabs.
        /// </summary>
        [LocalizedDescription("LD_TabItemCssClasses_P_MirrorCenterDisabledCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public virtual string MirrorCenterDisabledCssClass
        {
            get
            {
                return this.GetValue(MirrorCenterDisabledCssClassID);
            }
            set
            {
                this.SetValue(MirrorCenterDisabledCssClassID, value);
            }
        }


        //-----------------internal methods------------------------------
        internal string GetValue(string id)
        {
            // With no owner, every property reads as empty, which matches the DefaultValue("") on
            // the public properties.
            if (_owner == null)
                return string.Empty;

            // The optional _id prefix keeps several TabItemCssClasses objects on the same owner
            // from sharing keys. For example, _id "S" turns "TCS6" into "STCS6". With a null _id
            // the bare key is used.
            if (_id != null)
                id = _id + id;

            // The owner is either a ContentTabItem or, otherwise, cast to WebTab. Any other owner
            // type makes this cast throw InvalidCastException.
            if (_owner is ContentTabItem)
                return ((ContentTabItem)_owner).GetSubValue(id);
            else
                return ((WebTab)_owner).GetSubValue(id, string.Empty);
        }

        internal void SetValue(string id, string val)
        {
            // With no owner, a write is silently dropped.
            if (_owner == null)
                return;

            // Must build the key exactly as GetValue does, or a value that is written could never
            // be read back.
            if (_id != null)
                id = _id + id;

            // Null and empty values skip the cleaning and go to the owner unchanged, so clearing a
            // property works the same way as Reset does.
            if (!string.IsNullOrEmpty(val))
            {
                // Strips the pipe and both quote characters and turns commas into spaces, because
                // AppendCssForClient uses '|' and ',' as separators in the string sent to the
                // browser. A stored class name containing either would shift every later record
                // when that string is split. A comma-separated list such as "a,b" is stored as "a
                // b", which the browser's class attribute reads as two separate classes.
                val = val.Replace("|", "").Replace("\"", "").Replace("'", "").Replace(",", " ");
            }

            // Same rule as GetValue: an owner that is neither a ContentTabItem nor a WebTab makes
            // the cast throw.
            if (_owner is ContentTabItem)
                ((ContentTabItem)_owner).SetSubValue(id, val);
            else
                ((WebTab)_owner).SetSubValue(id, val);

            return;
        }


        //-------------------------public methods--------------------------
        /// <summary>
        /// Resets the class back to it's default state.
        /// </summary>
        public void Reset()
        {
            if (_owner == null) return;
            // Builds keys as "TCS" + i. This only works while the constants above are numbered
            // with no gaps from TCS0 up to NumberOfProps - 1. Adding a property means giving it
            // the next number and raising NumberOfProps.
            for (int i = 0; i < TabItemCssClasses.NumberOfProps; i++)
            {
                // Writes only to keys that currently hold a value, so keys that were never set are
                // not written to the owner's storage.
                if (this.GetValue("TCS" + i).Length > 0)
                    this.SetValue("TCS" + i, string.Empty);
            }
        }

        /// <summary>
        /// Returns a boolean value indicating whether the property has been set to a non default value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // With no owner there is nowhere to store values, so the object always reports
                // empty.
                if (_owner == null)
                    return true;
                // Checks all NumberOfProps keys, including ImageCssClass. Any single non-empty
                // class makes the object non-empty.
                for (int i = 0; i < TabItemCssClasses.NumberOfProps; i++)
                {
                    if (this.GetValue("TCS" + i).Length > 0)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Appends one record for every non-empty class of this tab to the shared builder. Empty
        /// classes add nothing, so a tab with no classes leaves the builder unchanged.
        /// </summary>
        internal void AppendCssForClient(System.Text.StringBuilder str, int index)
        {
            if (_owner == null)
                return;
            // Stops at NumberOfProps - 1, so only keys TCS0 through TCS29 are written.
            // ImageCssClass (TCS30) is never part of the client string, although IsEmpty and Reset
            // do include it.
            for (int i = 0; i < TabItemCssClasses.NumberOfProps - 1; i++)
            {
                string val = this.GetValue("TCS" + i);
                // Empty values are skipped, so the client receives only the properties that were
                // actually set.
                if (val.Length < 1)
                    continue;
                // Each record is "index,propertyNumber|value", and records are joined by '|'. For
                // example, tab index 2 with HoverCssClass "hov" and then CssClass "x" at index 3
                // gives "2,6|hov|3,0|x". The leading '|' is added only when the builder already
                // holds text, so several tabs can append to one shared builder.
                if (str.Length > 0)
                    str.Append('|');
                // Uses the invariant culture so the numbers are always plain ASCII digits,
                // whatever the server culture is.
                str.Append(index.ToString(System.Globalization.CultureInfo.InvariantCulture));
                str.Append(',');
                str.Append(i.ToString(System.Globalization.CultureInfo.InvariantCulture));
                str.Append('|');
                str.Append(val);
            }
        }

    }
    #endregion //TabItemCssClasses


    #region TabAutoPostBackFlags

    /// <summary>
    /// Represents a collection of automatic postback flags for all different events in <see cref="WebTab"/>.
    /// This class is used to provide automatic postback flags for the following <see cref="WebTab"/> events:
    /// <see cref="WebTab.SelectedIndexChanged"/>
    /// <see cref="WebTab.TabAdded"/>
    /// <see cref="WebTab.TabClosed"/>
    /// <see cref="WebTab.TabMoved"/>
    /// </summary>
    public class TabAutoPostBackFlags : ObjectBase
    {
        # region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="trackViewState">Flag indicating whether to track the viewstate</param>
        public TabAutoPostBackFlags(bool trackViewState)
            : base(trackViewState)
        {
        }

        #endregion //Constructor

        #region Private Members

        /// <summary>
        /// Storage keys in the base class's store. Each flag must keep its own distinct key, or two
        /// events would share one setting.
        /// </summary>
        private const String SelectedIndexChangedID = "TI";
        private const String TabAddedID = "TA";
        private const String TabClosedID = "TC";
        private const String TabMovedID = "TM";

        #endregion Private Members

        #region Public overridden methods

        /// <summary>
        /// Returns text representation of this object
        /// </summary>
        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return string.Empty;
            }
            else
            {
                // Same fallback as in TabItemCssClasses: a fixed text is used when the resource is
                // missing or empty.
                string hasData = SR.GetString("LD_HasData");
                if (hasData != null && hasData.Length != 0) return hasData;
                return "(Has Data)";
            }
        }
        #endregion Public overridden methods

        #region "Public Methods"

        #region "Accessors"

        /// <summary>
        /// Gets/Sets the <see cref="AutoPostBackFlag"/> for the 
        /// <see cref="WebTab.SelectedIndexChanged"/> event.
        /// </summary>
        [LocalizedDescription("LD_TabAutoPostBackFlags_P_SelectedIndexChanged")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(AutoPostBackFlag), "Off")]
        public AutoPostBackFlag SelectedIndexChanged
        {
            get
            {
                // The flag is stored as an int and read back with Off as the default, so a flag
                // that was never set reads as Off.
                return (AutoPostBackFlag)base.GetValue(SelectedIndexChangedID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                base.SetValue(SelectedIndexChangedID, (int)value);
            }
        }

        /// <summary>
        /// Gets/Sets the <see cref="AutoPostBackFlag"/> for the 
        /// <see cref="WebTab.TabAdded"/> event.
        /// </summary>
        [LocalizedDescription("LD_TabAutoPostBackFlags_P_TabAdded")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(AutoPostBackFlag), "Off")]
        public AutoPostBackFlag TabAdded
        {
            get
            {
                return (AutoPostBackFlag)base.GetValue(TabAddedID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                base.SetValue(TabAddedID, (int)value);
            }
        }


        /// <summary>
        /// Gets/Sets the <see cref="AutoPostBackFlag"/> for the 
        /// <see cref="WebTab.TabMoved"/> event.
        /// </summary>
        [LocalizedDescription("LD_TabAutoPostBackFlags_P_TabMoved")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(AutoPostBackFlag), "Off")]
        public AutoPostBackFlag TabMoved
        {
            get
            {
                return (AutoPostBackFlag)base.GetValue(TabMovedID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                base.SetValue(TabMovedID, (int)value);
            }
        }

        /// <summary>
        /// Gets/Sets the <see cref="AutoPostBackFlag"/> for the 
        /// <see cref="WebTab.TabClosed"/> event.
        /// </summary>
        [LocalizedDescription("LD_TabAutoPostBackFlags_P_TabClosed")]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(AutoPostBackFlag), "Off")]
        public AutoPostBackFlag TabClosed
        {
            get
            {
                return (AutoPostBackFlag)base.GetValue(TabClosedID, (int)AutoPostBackFlag.Off);
            }
            set
            {
                base.SetValue(TabClosedID, (int)value);
            }
        }

        #endregion Accessors

        #region Public methods

        /// <summary>
        /// Determine if the object should be considered empty
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // Reports empty whenever the base class says no data is possible, without reading
                // any flag. Otherwise it is empty only when all four flags are Off, their default.
                if (!this.IsDataPossible)
                    return true;
                else
                    return ((this.SelectedIndexChanged == AutoPostBackFlag.Off)
                        && (this.TabAdded == AutoPostBackFlag.Off)
                        && (this.TabClosed == AutoPostBackFlag.Off)
                        && (this.TabMoved == AutoPostBackFlag.Off));
            }
        }

        #endregion // Public methods

        #endregion "Public Methods"
    }

    #endregion //TabAutoPostBackFlags
}
