/*
 * Describes a toolbar text box whose settings live in view state, with Text, TextMode and the
 * counts falling back to defaults when nothing is stored, plus an optional default Style held in
 * its own field. That style decides the rendered class: GetDefStyleClsName and WriteDefaultStyle
 * agree on when a generated per-item rule is needed. The IStateManager members save and restore
 * the item's view state and the style's state together as one two-slot array.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// A text box on the toolbar.
	/// </summary>
	[Serializable]
	public class TBTextBox : TBFocusable, IStateManager
	{
		/// <summary>
		/// Null until DefaultStyle is read or set; HasDefaultStyle and Clone read this field so
		/// they never create it.
		/// </summary>
		internal Style style;
		internal string DefaultClassName;

		[LocalizedCategory("LC_Appearance")]
		[Localizable(true)]
		[DefaultValue("")]
		public string Text
		{
			get { object text = this.ViewState["Text"]; return text == null ? string.Empty : (string)text; }
			set { this.ViewState["Text"] = value; }
		}

		[LocalizedCategory("LC_Appearance")]
		[Localizable(true)]
		public string ToolTip
		{
			get { return this.ViewState["ToolTip"] as string; }
			set { this.ViewState["ToolTip"] = value; }
		}

		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(TextBoxMode.SingleLine)]
		public TextBoxMode TextMode
		{
			get { object mode = this.ViewState["TextMode"]; return mode is TextBoxMode ? (TextBoxMode)mode : TextBoxMode.SingleLine; }
			set { this.ViewState["TextMode"] = value; }
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		public int Columns
		{
			get { object value = this.ViewState["Columns"]; return value is int ? (int)value : 0; }
			set { this.ViewState["Columns"] = value; }
		}

		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		public int Rows
		{
			get { object value = this.ViewState["Rows"]; return value is int ? (int)value : 0; }
			set { this.ViewState["Rows"] = value; }
		}

		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(0)]
		public int MaxLength
		{
			get { object value = this.ViewState["MaxLength"]; return value is int ? (int)value : 0; }
			set { this.ViewState["MaxLength"] = value; }
		}

		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style DefaultStyle
		{
			get
			{
				// Starts tracking on a style created after tracking began; otherwise its changes
				// would be missing from the saved state.
				if (this.style == null)
				{
					this.style = new Style();
					if (this.IsTrackingViewState)
						((IStateManager)this.style).TrackViewState();
				}
				return this.style;
			}
			set { this.style = value; }
		}

		protected internal override bool HasDefaultStyle
		{
			// A style counts only when it has some set value or a CssClass.
			get { return this.style != null && (!this.style.IsEmpty() || !string.IsNullOrEmpty(this.style.CssClass)); }
		}

		public new object Clone()
		{
			TBTextBox box = new TBTextBox();
			box.Text = this.Text;
			box.ToolTip = this.ToolTip;
			box.TextMode = this.TextMode;
			box.Columns = this.Columns;
			box.Rows = this.Rows;
			box.MaxLength = this.MaxLength;
			box.TabIndex = this.TabIndex;
			box.Key = this.Key;
			box.Tag = this.Tag;
			if (this.style != null)
				box.DefaultStyle.CopyFrom(this.style);
			return box;
		}

		/// <summary>
		/// The text box's own class when it has a default style, else the toolbar's.
		/// </summary>
		protected internal override string GetDefStyleClsName()
		{
			// Three cases: no style uses the toolbar's class; a CssClass is used as given;
			// otherwise a name built from the toolbar's ClientID and this item's index, e.g.
			// ClientID tb1 and index 3 give igtb_TextBox tb13def, whose rule WriteDefaultStyle
			// writes.
			UltraWebToolbar t = this.ToolBar;
			if (!this.HasDefaultStyle)
				return "igtb_TextBox " + t.GetDefStyleClsName();
			if (!string.IsNullOrEmpty(this.style.CssClass))
				return "igtb_TextBox " + this.style.CssClass;
			return "igtb_TextBox " + t.ClientID + t.Items.Index(this) + "def";
		}

		protected internal override string GetHovStyleClsName()
		{
			return "igtb_TextBox";
		}

		protected internal override string GetSelStyleClsName()
		{
			return "igtb_TextBox";
		}

		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			// Writes declarations only for the generated-class case; with a CssClass the page's
			// own rule applies.
			if (this.HasDefaultStyle && string.IsNullOrEmpty(this.style.CssClass))
				return renderer.writeStyles(this.style, newline, this.ToolBar.rp.ImageDirectory);
			return string.Empty;
		}

		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			return string.Empty;
		}

		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			return string.Empty;
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
			if (this.style != null)
				((IStateManager)this.style).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			object baseState = this.SaveViewState();
			// The style's state is saved only when HasDefaultStyle holds; null comes back when
			// neither part has anything to save.
			object styleState = this.HasDefaultStyle ? ((IStateManager)this.style).SaveViewState() : null;
			return baseState == null && styleState == null ? null : new object[] { baseState, styleState };
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			// Slot 0 goes to the item's own view state and slot 1 to the style, read through
			// DefaultStyle so the style is created if needed.
			this.LoadViewState(state == null ? null : state[0]);
			if (state != null && state[1] != null)
				((IStateManager)this.DefaultStyle).LoadViewState(state[1]);
		}

		#endregion IStateManager
	}
}
