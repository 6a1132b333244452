/*
 * Pager options for a WebDropDown that hold no values of their own: each property reads and writes
 * through the owner's RunBot store under a fixed key and returns a stated default when nothing is
 * stored. IsEmpty compares every property with its default, and ToString uses that to show either
 * an empty string or a has-data label. The parameterless constructor leaves the owner unset, so
 * properties depend on the constructor that takes the owner.
 */
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
namespace Infragistics.Web.UI.ListControls
{
    [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PagerSettings : ObjectBase
    {
        /// <summary>
        /// Keys into the owner's value store; each string key belongs to exactly one property
        /// below.
        /// </summary>
        const string NEXT_PAGE_TEXT = "P8";
        const string PREVIOUS_PAGE_TEXT = "P9";
        const string FIRST_PAGE_TEXT = "P10";
        const string LAST_PAGE_TEXT = "P11";
        const string QUICK_PAGES = "P12";
        WebDropDown _webDropDown;

        public PagerSettings(WebDropDown owner)
        {
            this._webDropDown = owner;
        }

        public PagerSettings()
        {

        }

        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DD_P_PagerMode")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(PagerMode.Numeric)]
        public PagerMode PagerMode
        {
            get
            {
                // Stored under a numeric key rather than one of the string constants above; when
                // nothing is stored, 0 cast to PagerMode is returned.
                return (PagerMode)_webDropDown.RunBot.GetValue(36, 0);
            }
            set
            {
                _webDropDown.RunBot.SetValue(36, value);
            }
        }
        

        [DefaultValue(0)]
        [LocalizedDescription("LD_DD_P_QuickPages")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        public int QuickPages
        {
            get
            {
                // Falls back to 0, which matches the DefaultValue attribute and the check in
                // IsEmpty.
                return _webDropDown.RunBot.GetValue(PagerSettings.QUICK_PAGES, 0);
            }
            set
            {
                _webDropDown.RunBot.SetValue(PagerSettings.QUICK_PAGES, value);
            }
        }


        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DD_P_NextPageText")]
        [DefaultValue("&gt;")]
        public string NextPageText
        {
            get
            {
                // The default is the HTML-encoded "&gt;", the same as the DefaultValue attribute,
                // so designer serialization skips an unchanged value.
                return _webDropDown.RunBot.GetValue(PagerSettings.NEXT_PAGE_TEXT, "&gt;");
            }
            set
            {
                _webDropDown.RunBot.SetValue(PagerSettings.NEXT_PAGE_TEXT, value);
            }
        }


        [LocalizedDescription("LD_DD_P_PreviousPageText")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("&lt;")]
        [NotifyParentProperty(true)]
        public string PreviousPageText
        {
            get
            {
                return _webDropDown.RunBot.GetValue(PagerSettings.PREVIOUS_PAGE_TEXT, "&lt;");
            }
            set
            {
                _webDropDown.RunBot.SetValue(PagerSettings.PREVIOUS_PAGE_TEXT, value);
            }
        }


        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DD_P_FirstPageText")]
        [DefaultValue("&lt;&lt;")]
        public string FirstPageText
        {
            get
            {
                return _webDropDown.RunBot.GetValue(PagerSettings.FIRST_PAGE_TEXT, "&lt;&lt;");
            }
            set
            {
                _webDropDown.RunBot.SetValue(PagerSettings.FIRST_PAGE_TEXT, value);
            }
        }


        [LocalizedDescription("LD_DD_P_LastPageText")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("&gt;&gt;")]
        public string LastPageText
        {
            get
            {
                return _webDropDown.RunBot.GetValue(PagerSettings.LAST_PAGE_TEXT, "&gt;&gt;");
            }
            set
            {
                _webDropDown.RunBot.SetValue(PagerSettings.LAST_PAGE_TEXT, value);
            }
        }

        public override bool IsEmpty
        {
            get
            {
                // Each text is compared with its encoded default, so setting FirstPageText to "<<"
                // counts as data while "&lt;&lt;" does not.
                return this.QuickPages == 0 && this.PagerMode == PagerMode.Numeric && this.LastPageText == "&gt;&gt;" && this.FirstPageText == "&lt;&lt;" && this.PreviousPageText == "&lt;" && this.NextPageText == "&gt;";
            }
        }

        public override string ToString()
        {
			// Settings left at their defaults display as an empty string.
			if (this.IsEmpty)
            {
                return string.Empty;
            }
            string text = SR.GetString("LD_HasData");
            // A null or empty label falls back to the fixed text "(Has Data)".
            if (text != null && text.Length != 0)
            {
                return text;
            }
            else
            {
                return "(Has Data)";
            }
        }
    }
}
