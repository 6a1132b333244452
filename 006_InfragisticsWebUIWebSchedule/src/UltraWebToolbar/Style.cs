/*
 * Extends the shared Style with a TextAlign value kept in view state, a merge that fills in unset
 * values, and reflection access to the base's non-public internalClass and internalClassDefault
 * fields. TextAlign counts as set only once a value is stored in view state. So IsEmpty, CopyFrom
 * and MergeWith treat an unset alignment as absent, while the getter still reports
 * defaultTextAlign. The explicit IStateManager members forward to the base. The exception is
 * LoadViewState, which also marks every entry dirty so it is saved again on the next round trip.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    public class Style : Shared.Style, IStateManager
    {
        /// <summary>
        /// TextAlign returns this value while nothing is stored; changing it alters only that
        /// fallback, and HasTextAlign stays false.
        /// </summary>
        internal TextAlign defaultTextAlign = TextAlign.Center;

        public Style()
        {
        }

        public Style(bool trackViewstate) : base(trackViewstate)
        {
        }

        /// <summary>
        /// Throws on null. Otherwise stores the name with an igtb_ prefix, so "Button" becomes
        /// "igtb_Button". If reflection finds no such field, or the set throws
        /// FieldAccessException, the style is left without a default class.
        /// </summary>
        internal Style(string internalDefaultClassName)
        {
            if (internalDefaultClassName == null)
            {
                throw new ArgumentNullException("internalDefaultClassName");
            }
            try
            {
                FieldInfo field = base.GetType().GetField("internalClassDefault", (BindingFlags.NonPublic | BindingFlags.Instance));
                if (field != null)
                {
                    field.SetValue(this, string.Format("igtb_{0}", internalDefaultClassName));
                }
            }
            catch (FieldAccessException)
            {
            }
        }

        object IStateManager.SaveViewState()
        {
            return base.SaveViewState();
        }

        /// <summary>
        /// Returns null when the field is not found, holds no string, or cannot be read.
        /// </summary>
        internal string GetInternalClass()
        {
            string str = null;
            try
            {
                FieldInfo field = base.GetType().GetField("internalClass", (BindingFlags.NonPublic | BindingFlags.Instance));
                if (field != null)
                {
                    str = field.GetValue(this) as string;
                }
            }
            catch (FieldAccessException)
            {
            }
            return str;
        }

        /// <summary>
        /// Returns null in the same cases as GetInternalClass.
        /// </summary>
        internal string GetInternalClassDefault()
        {
            string str = null;
            try
            {
                FieldInfo field = base.GetType().GetField("internalClassDefault", (BindingFlags.NonPublic | BindingFlags.Instance));
                if (field != null)
                {
                    str = field.GetValue(this) as string;
                }
            }
            catch (FieldAccessException)
            {
            }
            return str;
        }

        /// <summary>
        /// Does nothing when the field is not found or cannot be written.
        /// </summary>
        internal void SetInternalClass(string internalClass)
        {
            try
            {
                FieldInfo field = base.GetType().GetField("internalClass", (BindingFlags.NonPublic | BindingFlags.Instance));
                if (field != null)
                {
                    field.SetValue(this, internalClass);
                }
            }
            catch (FieldAccessException)
            {
            }
        }

        /// <summary>
        /// Marks every key dirty once loading is done, loaded or not, so the next SaveViewState
        /// writes the whole state rather than only changes made after tracking began.
        /// </summary>
        void IStateManager.LoadViewState(object stateObject)
        {
            base.LoadViewState(stateObject);
            if (base.ViewState != null)
            {
                foreach (string str in base.ViewState.Keys)
                {
                    base.ViewState.SetItemDirty(str, true);
                }
            }
        }

        void IStateManager.TrackViewState()
        {
            base.TrackViewState();
        }

        /// <summary>
        /// Copies from mergeStyle only the properties unset on this style, keeping those already
        /// set. Colors are unset when empty or Transparent, units when Unit.Empty, and strings when
        /// null or empty. Font flags are unset when false, so a true flag on mergeStyle wins but a
        /// false one never clears this style's. With noBorderColor true, BorderColor is left alone.
        /// Example: this BackColor Transparent and mergeStyle Red gives Red, while this Red and
        /// mergeStyle Blue keeps Red. mergeStyle must not be null.
        /// </summary>
        public void MergeWith(Style mergeStyle, bool noBorderColor)
        {
            if (base.BackColor.IsEmpty || base.BackColor.Equals(Color.Transparent))
            {
                if (!mergeStyle.BackColor.IsEmpty && !mergeStyle.BackColor.Equals(Color.Transparent))
                {
                    base.BackColor = mergeStyle.BackColor;
                }
            }
            if (!noBorderColor && (base.BorderColor.IsEmpty || base.BorderColor.Equals(Color.Transparent)) && (!mergeStyle.BorderColor.IsEmpty && !mergeStyle.BorderColor.Equals(Color.Transparent)))
            {
                base.BorderColor = mergeStyle.BorderColor;
            }
            if ((base.BorderStyle == System.Web.UI.WebControls.BorderStyle.NotSet) && (mergeStyle.BorderStyle != System.Web.UI.WebControls.BorderStyle.NotSet))
            {
                base.BorderStyle = mergeStyle.BorderStyle;
            }
            if ((base.BorderWidth == Unit.Empty) && (mergeStyle.BorderWidth != Unit.Empty))
            {
                base.BorderWidth = mergeStyle.BorderWidth;
            }
            if (((base.Font.Name == null) || (base.Font.Name.Length == 0)) && ((mergeStyle.Font.Name != null) && (mergeStyle.Font.Name.Length > 0)))
            {
                base.Font.Name = mergeStyle.Font.Name;
            }
            if (!base.Font.Bold && mergeStyle.Font.Bold)
            {
                base.Font.Bold = mergeStyle.Font.Bold;
            }
            if (!base.Font.Italic && mergeStyle.Font.Italic)
            {
                base.Font.Italic = mergeStyle.Font.Italic;
            }
            if (!base.Font.Overline && mergeStyle.Font.Overline)
            {
                base.Font.Overline = mergeStyle.Font.Overline;
            }
            if (base.Font.Size.IsEmpty && !mergeStyle.Font.Size.IsEmpty)
            {
                base.Font.Size = mergeStyle.Font.Size;
            }
            if (!base.Font.Strikeout && mergeStyle.Font.Strikeout)
            {
                base.Font.Strikeout = mergeStyle.Font.Strikeout;
            }
            if (!base.Font.Underline && mergeStyle.Font.Underline)
            {
                base.Font.Underline = mergeStyle.Font.Underline;
            }
            if (((base.Font.Name == null) || (base.Font.Name.Length == 0)) && ((mergeStyle.Font.Name != null) && (mergeStyle.Font.Name.Length > 0)))
            {
                base.Font.Name = mergeStyle.Font.Name;
            }
            if (!base.Font.Bold && mergeStyle.Font.Bold)
            {
                base.Font.Bold = mergeStyle.Font.Bold;
            }
            if (!base.Font.Italic && mergeStyle.Font.Italic)
            {
                base.Font.Italic = mergeStyle.Font.Italic;
            }
            if (!base.Font.Overline && mergeStyle.Font.Overline)
            {
                base.Font.Overline = mergeStyle.Font.Overline;
            }
            if (!base.Font.Strikeout && mergeStyle.Font.Strikeout)
            {
                base.Font.Strikeout = mergeStyle.Font.Strikeout;
            }
            if (!base.Font.Underline && mergeStyle.Font.Underline)
            {
                base.Font.Underline = mergeStyle.Font.Underline;
            }
            if (base.Font.Size.IsEmpty && !mergeStyle.Font.Size.IsEmpty)
            {
                base.Font.Size = mergeStyle.Font.Size;
            }
            if ((base.ForeColor.IsEmpty || base.ForeColor.Equals(Color.Transparent)) && (!mergeStyle.ForeColor.IsEmpty && !mergeStyle.ForeColor.Equals(Color.Transparent)))
            {
                base.ForeColor = mergeStyle.ForeColor;
            }
            if ((base.Width == Unit.Empty) && (mergeStyle.Width != Unit.Empty))
            {
                base.Width = mergeStyle.Width;
            }
            if ((base.Height == Unit.Empty) && (mergeStyle.Height != Unit.Empty))
            {
                base.Height = mergeStyle.Height;
            }
            // Margin and Padding are merged only when this side is wholly empty and the other is
            // not, using their own MergeWith.
            if (base.Margin.IsEmpty() && !mergeStyle.Margin.IsEmpty())
            {
                base.Margin.MergeWith(mergeStyle.Margin);
            }
            if (base.Padding.IsEmpty() && !mergeStyle.Padding.IsEmpty())
            {
                base.Padding.MergeWith(mergeStyle.Padding);
            }
            if ((base.Cursor == Shared.Cursors.NotSet) && (mergeStyle.Cursor != Shared.Cursors.NotSet))
            {
                base.Cursor = mergeStyle.Cursor;
            }
            if (((base.BackgroundImage == null) || (base.BackgroundImage.Length == 0)) && ((mergeStyle.BackgroundImage != null) && (mergeStyle.BackgroundImage.Length > 0)))
            {
                base.BackgroundImage = mergeStyle.BackgroundImage;
            }
            if (!this.HasTextAlign && mergeStyle.HasTextAlign)
            {
                this.TextAlign = mergeStyle.TextAlign;
            }
            // CustomRules is copied whenever mergeStyle's value is non-null, even if it is empty.
            if (((base.CustomRules == null) || (base.CustomRules.Length == 0)) && (mergeStyle.CustomRules != null))
            {
                base.CustomRules = mergeStyle.CustomRules;
            }
        }

        /// <summary>
        /// Empty only when the base style is empty and no TextAlign is stored; a stored Center
        /// counts as set even though it equals the default.
        /// </summary>
        public override bool IsEmpty()
        {
            return (base.IsEmpty() && !this.ShouldSerializeTextAlign());
        }

        /// <summary>
        /// TextAlign is copied only when s is this Style type and has a stored value; otherwise
        /// this style keeps its own.
        /// </summary>
        public override void CopyFrom(System.Web.UI.WebControls.Style s)
        {
            base.CopyFrom(s);
            Style style = s as Style;
            if ((style != null) && style.HasTextAlign)
            {
                this.TextAlign = style.TextAlign;
            }
        }

        private bool ShouldSerializeTextAlign()
        {
            return this.HasTextAlign;
        }

        /// <summary>
        /// The getter falls back to defaultTextAlign when view state holds nothing; the
        /// DefaultValue of Center matches that field's initial value.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(TextAlign.Center), NotifyParentProperty(true)]
        public TextAlign TextAlign
        {
            get
            {
                object value = base.ViewState["TextAlign"];
                if (value != null)
                {
                    return (TextAlign) value;
                }
                return this.defaultTextAlign;
            }
            set
            {
                base.ViewState["TextAlign"] = value;
            }
        }

        /// <summary>
        /// True only when view state holds a TextAlign value; ShouldSerializeTextAlign relies on
        /// it, so designers persist the property only when one is stored.
        /// </summary>
        internal bool HasTextAlign
        {
            get
            {
                return (base.ViewState["TextAlign"] is TextAlign);
            }
        }

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return base.IsTrackingViewState;
            }
        }
    }
}
