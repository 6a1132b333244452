using System;
using System.Globalization;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared.Util;
using System.ComponentModel.Design;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Style class
	/// </summary>
	public class Style : System.Web.UI.WebControls.Style, System.Web.UI.IStateManager, ISupportRollback
	{
		#region Constants (private)
		
		internal const string BackgroundImageID = "A";
		internal const string CustomRulesID = "B";
		internal const string CursorID = "C";
		
		#endregion //Constants (private)	

		#region Members

		Padding padding;
		Margin margin;
		BorderDetails borderDetails;
		internal string internalLiteralSelector = string.Empty;
		internal string internalClass = string.Empty;
		internal string internalClassDefault = string.Empty;
		string internalRules = null;
		internal object designerOwner = null;
		// Owner property name that the current style object is a value of.
		// It's used as a parameter for MemberDescriptor when we do OnComponentChanged(:= model changes).
		protected string ownerPropName = null;

		#endregion //Members

		#region Internal Members

		internal string cssKey;
		private Style backup = null;		

		#endregion //Internal Members

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="Style"/> instance.
		/// </summary>
		public Style( ) : base( )
		{
			// No finalizer work is expected, so the object is removed from the finalization queue.
			System.GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Initializes a new <see cref="Style"/> instance.
		/// </summary>
		/// <param name="trackViewState">Used to set whether styles should track ViewState.</param>
		public Style( bool trackViewState ) : base( )
		{
			System.GC.SuppressFinalize( this );
			// Tracking starts before any values are set, so later assignments are marked dirty.
			if ( trackViewState ) TrackViewState( );
		}

		#endregion //Constructor
        
		#region  Properties (public)

		#region PublicDataMembers
		
		/// <summary>
		/// This value is used for controlling the background image of the styled element.
		/// </summary>
		[LocalizedDescription("LD_Style_P_BackgroundImage")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[UrlProperty()]
		[NotifyParentProperty(true)]
		public string BackgroundImage
		{
			get
			{
				// "A", "B" and "C" are the same keys as BackgroundImageID, CustomRulesID and
				// CursorID, which Reset and SetDirty use. Keep the two in step.
				object value = this.ViewState["A"];
				return value is string ? (string)value : string.Empty;
			}

			set 
			{ 
				this.ViewState["A"] = value;
			}
		}

		/// <summary>
		/// Custom style rules specified by the user
		/// </summary>
		[LocalizedDescription("LD_Style_P_CustomRules")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CustomRules
		{
			get
			{
				object value = this.ViewState["B"];
				return value is string ? (string)value : string.Empty;
			}
            
			set
			{
				this.ViewState["B"] = value; 
			}
		}

		/// <summary>
		/// Specifies the cursor to use with this style.
		/// </summary>
		[LocalizedDescription("LD_Style_P_Cursor")]
		[DefaultValue(Cursors.NotSet)]
		[NotifyParentProperty(true)]
		public Cursors Cursor
		{
			get
			{
				object value = this.ViewState["C"];
				return value is Cursors ? (Cursors)value : Cursors.NotSet;
			}

			set
			{
				this.ViewState["C"] = value; 
			}

		}
		#endregion //PublicDataMembers

		#region NonPublicDataMembers (private)
		/// <summary>
		/// Margin properties
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Style_P_Margin")]
		public Margin Margin
		{
			get
			{
				// Sub-objects created on demand start tracking ViewState only if this style
				// already tracks it. Those created earlier start tracking through TrackViewState.
				if (margin == null)
					margin = new Margin(IsTrackingViewState);
				return margin;
			}
		}
		/// <summary>
		/// Returns true if Margin should be serialized. (DesignerSerialization)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMargin()
		{
			return (margin != null && !margin.IsEmpty());
		}
		/// <summary>
		/// Resets margin. (DesignerSerialization)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetMargin()
		{
			// The designer is notified only when there was margin data to reset.
			if (HasMargin) {
				margin.Reset ();
				UpdateDesigner(this.designerOwner, this.ownerPropName);
			}
		}

		/// <summary>
		/// Returns true if Margin should be shown for Get methods. (DesignerSerialization)
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasMargin
		{
			// This is based on the field, so reading it never creates a Margin, unlike the Margin
			// getter.
			get { return Rectangle.IsDataPossible(margin); }
		}
		/// <summary>
		/// Padding properties
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Style_P_Padding")]
		public Padding Padding
		{
			get
			{
				if (padding == null)
					padding = new Padding(IsTrackingViewState);
				return padding;
			}
		}
		/// <summary>
		/// Returns true if Padding should be serialized. (DesignerSerialization)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePadding()
		{
			return (padding != null && !padding.IsEmpty());
		}
		/// <summary>
		/// Resets padding. (DesignerSerialization)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetPadding()
		{
			if (HasPadding) {
				padding.Reset ();
				UpdateDesigner(this.designerOwner, this.ownerPropName);
			}
		}
		/// <summary>
		/// Returns true if Padding should be shown for Get methods. (DesignerSerialization)
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasPadding
		{
			get { return Rectangle.IsDataPossible(padding); }
		}
		
		/// <summary>
		/// Border detail properties
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_Style_P_BorderDetails")]
		public BorderDetails BorderDetails
		{
			get
			{
				if (borderDetails == null)
				{
					borderDetails = new BorderDetails(IsTrackingViewState);
				}
				return borderDetails;
			}
		}
		/// <summary>
		/// Returns true if border details should be serialized. (DesignerSerialization)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBorderDetails()
		{
			return (borderDetails != null && !borderDetails.IsEmpty());
		}
		/// <summary>
		/// Resets border details. (DesignerSerialization)
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetBorderDetails()
		{
			if (HasBorderDetails)
			{
				borderDetails.Reset();
				UpdateDesigner (this.designerOwner, this.ownerPropName);
			}
		}
		/// <summary>
		/// Returns true if border details should be shown for Get methods. (DesignerSerialization)
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasBorderDetails
		{
			// As with HasMargin, this checks the field so that no instance is created.
			get { return BorderDetails.IsDataPossible(borderDetails); }
		}

		#endregion //NonPublicDataMembers (private)

		#endregion

		
		#region methods

		/// <summary>
		/// Returns a descriptive text if data has been set, otherwise an empty string.
		/// </summary>
		public override string ToString()
		{
			
			string s = string.Empty;
			// This returns empty text when the style has no data. If the resource is missing, it
			// also returns empty text rather than throwing.
			if (HasData(false))
			{
				try
				{
					s = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException ){}
			}
			return s;
		}

		/// <summary>
		/// Resets the style.
		/// </summary>
		public override void Reset()
		{
            Reset(false);
		}

		/// <summary>
		/// Resets the style. Retains dimensions if control is true.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void Reset(bool control)
		{
			// When control is true, the fields are cleared one by one instead of calling
			// base.Reset, so Width and Height are kept.
			if (control)
			{
				BackColor = System.Drawing.Color.Empty;
				ForeColor = System.Drawing.Color.Empty;
				BorderColor = System.Drawing.Color.Empty;
				BorderWidth = System.Web.UI.WebControls.Unit.Empty;
				BorderStyle = System.Web.UI.WebControls.BorderStyle.NotSet;
				Font.Bold = false;
				Font.Italic = false;
				Font.Underline = false;
				Font.Overline = false;
				Font.Strikeout = false;
				Font.Size = FontUnit.Empty;
				Font.Name = string.Empty;
				CssClass = string.Empty;
			}
			else
			{
				// Width and Height are cleared after base.Reset, which makes the dimensions empty
				// as well.
				base.Reset();
				this.Width = System.Web.UI.WebControls.Unit.Empty;
				this.Height = System.Web.UI.WebControls.Unit.Empty;
			}

			// Only the entries that are present are removed, which leaves ViewState untouched for
			// keys that were never set.
			if (this.ViewState[CursorID] != null)
				this.ViewState.Remove(CursorID);

			if (this.ViewState[BackgroundImageID ] != null)
				this.ViewState.Remove(BackgroundImageID );

			if (this.ViewState[CustomRulesID ] != null)
				this.ViewState.Remove(CustomRulesID );

			if (margin != null)
				margin.Reset();
			if (padding != null)
				padding.Reset();
			if (borderDetails != null)
				borderDetails.Reset();
		}

		/// <summary>
		/// Takes another style and copies all its values to this style.
		/// </summary>
		/// <param name="s">A style object to copy from.</param>
		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			// Copying onto itself is skipped. Without this check, the sub-object Copy calls would
			// read and write the same instance.
			if ( this == s || s == null )
                return;

            try
            {
                // If the base copy throws NullReferenceException, the method returns early. None
                // of this class's own properties are copied in that case.
                base.CopyFrom(s);
            }
            catch (NullReferenceException)
            {
                // ignore this. .NET 3.5 has a bug in the WebControl.RegisterConditionalCss
                // that will fail because it doesn't expect the Style to be empty. This will
                // cause the CSS classes to not be generated but won't cause any 
                // other issues. Note, this does not call RegisterConditionalCss
                // on teh other class if we don't throw an exception.
                return;
            }

			// A plain web-controls Style has only the base values, so the copy stops there.
			if (!(s is Style))
                return;

			Style style = (Style)s;
            
			// Only non-empty or set values are copied. An empty BackgroundImage, empty CustomRules
			// or NotSet cursor in the source leaves this style's value unchanged.
			string value = style.BackgroundImage;
			if (value.Length > 0) BackgroundImage = value;

			value = style.CustomRules;
			if (value.Length > 0) CustomRules = value;

			Cursors cursor = style.Cursor;
			if (cursor != Cursors.NotSet) Cursor = cursor;

			if (Rectangle.IsDataPossible(style.margin))
				this.Margin.Copy(style.margin);
			
			if (Rectangle.IsDataPossible(style.padding))
				this.Padding.Copy(style.padding);
			
			if (Shared.BorderDetails.IsDataPossible(style.borderDetails))
				this.BorderDetails.CopyFrom(style.borderDetails);
		}

		/// <summary>
		/// Adds the style's values as style attributes to the writer.
		/// </summary>
		public override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer, System.Web.UI.WebControls.WebControl owner)
		{
			base.AddAttributesToRender (writer, owner);

			string url = string.Empty;
			if (this.BackgroundImage != null && this.BackgroundImage.Length > 0)
			{
				// A value of "none" in any letter case is written as the keyword rather than being
				// wrapped in url().
				if (this.BackgroundImage.ToLower(CultureInfo.InvariantCulture) == "none")
					url = "none";
				else
				{
					string bg = this.BackgroundImage;

					// An owner that resolves its own image directory takes precedence. Otherwise
					// the URL is resolved relative to the owner control.
					IProvideImageDirectoryResolution res = owner as IProvideImageDirectoryResolution;

					if (res != null)
						bg = res.ResolveImageUrl(this.BackgroundImage);
					else
						bg = ClientScript.ResolveUrl(this.BackgroundImage, owner);

					url = "url(" + bg + ")";
				}
				
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, url);
			}

			if (Cursor != Cursors.NotSet)
			{
				string cur = RendererBase.GetCrossBrowserCompatibleCursorName(this.Cursor);
				writer.AddStyleAttribute("cursor", cur);
			}

			if (this.BorderDetails != null && !this.BorderDetails.IsEmpty())
			{
				
				if (!this.BorderDetails.ColorLeft.IsEmpty)
					writer.AddStyleAttribute("border-left-color", System.Drawing.ColorTranslator.ToHtml(this.BorderDetails.ColorLeft));
				if (!this.BorderDetails.ColorTop.IsEmpty)
					writer.AddStyleAttribute("border-top-color", System.Drawing.ColorTranslator.ToHtml(this.BorderDetails.ColorTop));
				if (!this.BorderDetails.ColorRight.IsEmpty)
					writer.AddStyleAttribute("border-right-color", System.Drawing.ColorTranslator.ToHtml(this.BorderDetails.ColorRight));
				if (!this.BorderDetails.ColorBottom.IsEmpty)
					writer.AddStyleAttribute("border-bottom-color", System.Drawing.ColorTranslator.ToHtml(this.BorderDetails.ColorBottom));
				
				if (!this.BorderDetails.WidthLeft.IsEmpty)
					writer.AddStyleAttribute("border-left-width", this.BorderDetails.WidthLeft.ToString());
				if (!this.BorderDetails.WidthTop.IsEmpty)
					writer.AddStyleAttribute("border-top-width", this.BorderDetails.WidthTop.ToString());
				if (!this.BorderDetails.WidthRight.IsEmpty)
					writer.AddStyleAttribute("border-right-width", this.BorderDetails.WidthRight.ToString());
				if (!this.BorderDetails.WidthBottom.IsEmpty)
					writer.AddStyleAttribute("border-bottom-width", this.BorderDetails.WidthBottom.ToString());

				if (this.BorderDetails.StyleLeft != BorderStyle.NotSet)
					writer.AddStyleAttribute("border-left-style", this.BorderDetails.StyleLeft.ToString());
				if (this.BorderDetails.StyleRight != BorderStyle.NotSet)
					writer.AddStyleAttribute("border-right-style", this.BorderDetails.StyleRight.ToString());
				if (this.BorderDetails.StyleTop != BorderStyle.NotSet)
					writer.AddStyleAttribute("border-top-style", this.BorderDetails.StyleTop.ToString());
				if (this.BorderDetails.StyleBottom != BorderStyle.NotSet)
					writer.AddStyleAttribute("border-bottom-style", this.BorderDetails.StyleBottom.ToString());
			}

			if (margin != null && !this.Margin.IsEmpty())
			{
				// The shorthand is used only when all four sides are set, since a partial
				// shorthand would assign values to the wrong sides. The trailing space left after
				// the last value is kept as it is.
				if (!this.Margin.Top.IsEmpty && !this.Margin.Left.IsEmpty && !this.Margin.Bottom.IsEmpty && !this.Margin.Right.IsEmpty)
				{
					string s;
					s = this.Margin.Top.ToString(CultureInfo.InvariantCulture) + " ";
					s += this.Margin.Right.ToString(CultureInfo.InvariantCulture) + " ";
					s += this.Margin.Bottom.ToString(CultureInfo.InvariantCulture) + " ";
					s += this.Margin.Left.ToString(CultureInfo.InvariantCulture) + " ";
					writer.AddStyleAttribute("margin", s);
				}
				else
				{
					if (!this.Margin.Top.IsEmpty)
						writer.AddStyleAttribute("margin-top", this.Margin.Top.ToString(CultureInfo.InvariantCulture));
					if (!this.Margin.Right.IsEmpty)
						writer.AddStyleAttribute("margin-right",  this.Margin.Right.ToString(CultureInfo.InvariantCulture));
					if (!this.Margin.Bottom.IsEmpty)
						writer.AddStyleAttribute("margin-bottom",  this.Margin.Bottom.ToString(CultureInfo.InvariantCulture));
					if (!this.Margin.Left.IsEmpty)
						writer.AddStyleAttribute("margin-left", this.Margin.Left.ToString(CultureInfo.InvariantCulture));
				}
			}

			if (padding != null && !this.Padding.IsEmpty())
			{
				if (!this.Padding.Top.IsEmpty && !this.Padding.Left.IsEmpty && !this.Padding.Bottom.IsEmpty && !this.Padding.Right.IsEmpty)
				{
					string s;
					s = this.Padding.Top.ToString(CultureInfo.InvariantCulture) + " ";
					s += this.Padding.Right.ToString(CultureInfo.InvariantCulture) + " ";
					s += this.Padding.Bottom.ToString(CultureInfo.InvariantCulture) + " ";
					s += this.Padding.Left.ToString(CultureInfo.InvariantCulture) + " ";
					writer.AddStyleAttribute("padding", s);
				}
				else
				{
					if (!this.Padding.Top.IsEmpty)
						writer.AddStyleAttribute("padding-top", this.Padding.Top.ToString(CultureInfo.InvariantCulture));
					if (!this.Padding.Right.IsEmpty)
						writer.AddStyleAttribute("padding-right",  this.Padding.Right.ToString(CultureInfo.InvariantCulture));
					if (!this.Padding.Bottom.IsEmpty)
						writer.AddStyleAttribute("padding-bottom",  this.Padding.Bottom.ToString(CultureInfo.InvariantCulture));
					if (!this.Padding.Left.IsEmpty)
						writer.AddStyleAttribute("padding-left", this.Padding.Left.ToString(CultureInfo.InvariantCulture));
				}

			}

			if (this.CustomRules != null && this.CustomRules.Length > 0)
			{
				// Each ';'-separated piece is split at its first ':'. Pieces with no colon, or
				// with the colon at index 0, are skipped. For example, "color:red;;x" adds only
				// color with the value "red".
				string[] rules = this.CustomRules.Split(';');
				if (rules != null && rules.Length > 0 )
				{
					for (int i = 0; i < rules.Length; i++)
					{
						if (rules[i]!= null && rules[i].IndexOf(":") > 0)
						{
							string key = rules[i].Substring(0,rules[i].IndexOf(":"));
							string value = rules[i].Substring(rules[i].IndexOf(":")+1);
							writer.AddStyleAttribute(key, value);

						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true if font is empty.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool IsFontEmpty()
		{
			FontInfo fi = this.Font;
			if (fi.Name != null && fi.Name.Length > 0)
				return false;
			return (fi.Size.IsEmpty && 
				!fi.Bold && !fi.Italic && 
				!fi.Overline && !fi.Strikeout && !fi.Underline);
		}

		/// <summary>
		/// Returns true if no value is set for this style
		/// </summary>
		public virtual bool IsEmpty()
		{
			// The CSS class counts as data here. Use IsEmpty(false) to ignore it.
			return !this.HasData(false, true);
		}

		/// <summary>
		/// Returns true if no value is set for this style, optionally ignoring the css class.
		/// </summary>
		public virtual bool IsEmpty(bool includeCssClass)
		{
			return !this.HasData(false, includeCssClass);
		}

		#endregion //methods
		#region Style Data Methods test

		/// <summary>
		/// Determines whether the given style can contain data. Returns false for null style.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static bool IsDataPossible(Style style)
		{
			return IsDataPossible(style, true);
		}

		/// <summary>
		/// Determines whether the given style can contain data. Returns false for null style.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static bool IsDataPossible(Style style, bool includeCssClass )
		{
			if (style == null)
				return false;
			// Internal rules live outside ViewState, so they must be checked apart from it. Any
			// non-empty value makes the style non-empty.
			if (style.internalRules != null && style.internalRules.Length > 0)
				return true;
			// This treats the style as possibly holding data when ViewState has more than one
			// entry, any sub-part has data, or there is a single entry. A single entry counts only
			// when CssClass is included or empty. When includeCssClass is false and that lone
			// entry is the CSS class, the style counts as empty.
			return style.ViewState.Count > 1 || Rectangle.IsDataPossible(style.padding) || Rectangle.IsDataPossible(style.margin) || 
				Shared.BorderDetails.IsDataPossible(style.borderDetails) ||
				(style.ViewState.Count > 0 && (includeCssClass || style.CssClass.Length == 0));
		}
		#endregion //Style Data Methods

		#region Merge methods

		/// <summary>
		/// Merges the current style with the one specified. By default, will not reset the current style before copying.
		/// </summary>
		/// <param name="s">Style to copy from.</param>
		/// <param name="reset">Specifies whether current style should be reset before copying.</param>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void Merge(Style s, bool reset)
		{
			// The reset happens before the null check, so Merge(null, true) still clears this
			// style.
			if (reset && this != s)
				Reset();
			if (s == null)
				return;

            try
            {
                base.CopyFrom(s);
            }
            catch (NullReferenceException)
            {
                // ignore this. .NET 3.5 has a bug in the WebControl.RegisterConditionalCss
                // that will fail because it doesn't expect the Style to be empty. This will
                // cause the CSS classes to not be generated but won't cause any 
                // other issues. Note, this does not call RegisterConditionalCss
                // on teh other class if we don't throw an exception.
                return;
            }

			string value = s.BackgroundImage;
			if (value.Length > 0) BackgroundImage = value;

			value = s.CustomRules;
			if (value.Length > 0) CustomRules = value;

			Cursors cursor = s.Cursor;
			if (cursor != Cursors.NotSet) Cursor = cursor;
		
			if (Rectangle.IsDataPossible(s.margin))
				this.Margin.Copy(s.margin);
			
			if (Rectangle.IsDataPossible(s.padding))
				this.Padding.Copy(s.padding);
			
			if (Shared.BorderDetails.IsDataPossible(s.borderDetails))
				this.BorderDetails.CopyFrom(s.borderDetails);
		}

		/// <summary>
		/// Merges the current style with the one specified, but keeps the current colors where the specified style's colors are transparent.
		/// </summary>
		/// <param name="s">Style to copy from.</param>
		/// <param name="reset">Specifies whether the current style should be reset before copying.</param>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void MergeOld(Style s, bool reset)
		{
			// When a reset is requested, transparent colours are not preserved, because reset has
			// already cleared the originals.
			if (reset && this != s)
			{
				Merge(s, reset);
				return;
			}

			if (s == null)
				return;

			// The colours are captured before Merge overwrites them. They are restored afterwards
			// wherever the source colour is Transparent and the original colour was set.
			System.Drawing.Color backColor = BackColor;
			System.Drawing.Color foreColor = ForeColor;
			System.Drawing.Color borderColor = BorderColor;

			Merge(s, false);
			if (s.BackColor.Equals(System.Drawing.Color.Transparent) && !backColor.IsEmpty)
				BackColor = backColor;
			if (s.ForeColor.Equals(System.Drawing.Color.Transparent) && !foreColor.IsEmpty)
				ForeColor = foreColor;
			if (s.BorderColor.Equals(System.Drawing.Color.Transparent) && !borderColor.IsEmpty)
				BorderColor = borderColor;
		}

		/// <summary>
		/// Merges this style with another Style. Similar to Style.MergeWith, except for Style font and colors are copied if empty in this style.
		/// </summary>
		/// <param name="otherStyle">Style to merge with.</param>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void MergeWith(System.Web.UI.WebControls.Style otherStyle)
		{
			if (otherStyle == null)
				return;
			
			// For a plain web-controls Style, only the base merge applies.
			Shared.Style other = otherStyle as Shared.Style;
			if (other == null)
			{
				base.MergeWith(otherStyle);
				return;
			}

			if (!other.IsFontEmpty())
				Font.MergeWith(other.Font);
			// Colours are rebuilt from their ARGB value. This gives a plain colour with the same
			// value, without the known or named identity of the source.
			if (this.BackColor.IsEmpty && !other.BackColor.IsEmpty)
				this.BackColor = System.Drawing.Color.FromArgb(other.BackColor.ToArgb());
			if (this.BorderColor.IsEmpty && !other.BorderColor.IsEmpty)
				this.BorderColor = System.Drawing.Color.FromArgb(other.BorderColor.ToArgb());
			if (this.ForeColor.IsEmpty && !other.ForeColor.IsEmpty)
				this.ForeColor = System.Drawing.Color.FromArgb(other.ForeColor.ToArgb());
			if (this.BorderStyle == BorderStyle.NotSet && other.BorderStyle != BorderStyle.NotSet)
				this.BorderStyle = other.BorderStyle;
			if (this.BorderWidth == Unit.Empty && other.BorderWidth != this.BorderWidth)
				this.BorderWidth = other.BorderWidth;
			if (this.Width == Unit.Empty && other.Width != this.Width)
				this.Width = other.Width;
			if (this.Height == Unit.Empty && other.Height != this.Height)
				this.Height = other.Height;
			// Because this is a copy and not a set-if-set, a NotSet cursor here always takes
			// other's cursor, even when that is NotSet too.
			if (this.Cursor == Shared.Cursors.NotSet)
				this.Cursor = other.Cursor;
			if (this.BackgroundImage == null || this.BackgroundImage.Length <= 0)
				if (other.BackgroundImage != null)
					this.BackgroundImage = string.Copy(other.BackgroundImage);
			if (this.CustomRules == null || this.CustomRules.Length <= 0)
				if (other.CustomRules != null)
					this.CustomRules = string.Copy(other.CustomRules);
			// The sub-objects are created on demand here through the getters, even when the other
			// style has none set.
			this.Margin.MergeWith( other.Margin );
			this.Padding.MergeWith( other.Padding );
			this.BorderDetails.MergeWith( other.BorderDetails );
		}
		#endregion //Merge methods

		#region HasData methods

		/// <summary>
		/// Returns true if any style value is set
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static bool HasData(Style s)
		{
			return HasData(s, false);
		}

		/// <summary>
		/// Returns true if any style value *except* for width and height is set.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static bool HasData(Style s, bool control)
		{
			return ( s != null && s.HasData(control) );
		}

		/// <summary>
		/// Returns true if any style value *except* for width and height is set.
		/// </summary>
		protected virtual bool HasData(bool control)
		{
			return this.HasData(control, true);
		}

		/// <summary>
		/// Returns true if any style value *except* for width and height is set.
		/// </summary>
		protected virtual bool HasData(bool control, bool includeCssClass)
		{
			// This is a cheap early exit based on ViewState counts before each property is read.
			// Any new state kept outside ViewState must also be added to IsDataPossible, or it
			// will be missed here.
			if (!IsDataPossible(this, includeCssClass))
				return false;
			if (this.internalRules != null && this.internalRules.Length > 0)
				return true;
			if (!BackColor.IsEmpty ||
				!BorderColor.IsEmpty ||
				!ForeColor.IsEmpty ||
				!BorderWidth.IsEmpty ||
				BorderStyle != BorderStyle.NotSet ||
				(CssClass.Length > 0 && includeCssClass) ||
				!IsFontEmpty())
				return true;
			// When control is true, Width and Height are ignored. This matches Reset(true), which
			// keeps dimensions.
			if (!control)
				if (!Height.IsEmpty || !Width.IsEmpty)
					return true;

			if ( this.Cursor != Cursors.NotSet ||
					this.BackgroundImage.Length > 0 ||
					this.CustomRules.Length > 0 )
				return true;

			if ( margin != null && !margin.IsEmpty() )
				return true;

			if (padding != null && !padding.IsEmpty() )
				return true;

			if ( borderDetails != null && !borderDetails.IsEmpty() )
				return true;

			return false;
		}
		#endregion // HasData methods

		#region Methods (protected & internal & private)



		#region IStateManager Members

		/// <summary>
		/// Called when viewstate of a particular style is to be tracked. Safe call for in extensions/derived classes.
		/// </summary>
		void System.Web.UI.IStateManager.TrackViewState()
		{
			// Base ViewState is tracked first. Only sub-objects that already exist are switched to
			// tracking here.
			base.TrackViewState();
			if (this.margin != null)
				((IStateManager)this.margin).TrackViewState();
			if (this.padding != null)
				((IStateManager)this.padding).TrackViewState();
			if (this.borderDetails != null)
				((IStateManager)this.borderDetails).TrackViewState();
		}

		/// <summary>
		/// Called to have a style load previously stored ViewState values.  Safe call for extensions/derived classes.
		/// </summary>
		/// <param name="savedState">Previously saved view state.</param>
		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			if (savedState == null)
				return;
			
			object[] values = null;

			// An array means the shape written by SaveViewState. Any other object is base Style
			// state alone and is passed straight to base LoadViewState.
			if (savedState is object[])
			{
				values = (object[])savedState;
				if (values.Length < 1)
					return;
				savedState = values[0];
				// Each length check matches the trimming in SaveViewState. A shorter array means
				// the later parts had nothing saved, so they are left untouched.
				if (values.Length > 1 && values[1] != null)
					((IStateManager)this.Padding).LoadViewState(values[1]);
				if (values.Length > 2 && values[2] != null)
					((IStateManager)this.BorderDetails).LoadViewState(values[2]);
				if (values.Length > 3 && values[3] != null)
					((IStateManager)this.Margin).LoadViewState(values[3]);
			}
			
			// Base state is loaded last, after the sub-objects.
			LoadViewState ( savedState );
		}

		/// <summary>
		/// Called when viewstate is to be stored. Safe call for extensions/derived classes.
		/// </summary>
		/// <returns>Viewstate object of style.</returns>
		object System.Web.UI.IStateManager.SaveViewState()
		{
			object[] values = new object[4];
			int i = 0;
			// Slot 0 holds the base state, and slots 1 to 3 hold padding, border details and
			// margin in that order. LoadViewState reads the slots by the same positions, so the
			// two methods must change together.
			values[i++] = base.SaveViewState();
			values[i++] = HasPadding ? ((IStateManager)padding).SaveViewState(): null;
			values[i++] = HasBorderDetails ? ((IStateManager)borderDetails).SaveViewState() : null;
			values[i++] = HasMargin ? ((IStateManager)margin).SaveViewState() : null;
			
			// This finds the highest slot that is not null. Trailing null slots are dropped so the
			// saved array stays as short as it can be.
			while (i-- > 0)
				if (values[i] != null)
					break;
			// When only the base state is present (or nothing at all), the bare base object is
			// returned without an array. LoadViewState tells the two shapes apart by checking for
			// object[].
			if (i <= 0)
				return values[0];
			// The result is sized to the last slot that is not null, plus one. For example, if
			// padding is set and border details and margin are not, i ends at 1 and the result has
			// 2 slots.
			object[] results = new object[i = i + 1];
			while (i-- > 0)
				results[i] = values[i];
			return results;
		}
		#endregion // IStateManager Members

		#region Dirty State Methods

		/// <summary>
		/// Method for settting primitive ViewState data. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable(false)]
		public void SetDirty()
		{
			// Copying the style onto itself is meant to mark its base values dirty in ViewState so
			// they are saved. BackgroundImage is marked separately.
			base.CopyFrom(this);
			if (this.BackgroundImage != null && this.BackgroundImage.Length > 0)
				this.ViewState.SetItemDirty(Style.BackgroundImageID, true);
			if (this.HasPadding)
				this.padding.SetDirty();
			if (this.HasMargin)
				this.margin.SetDirty();
			if (this.HasBorderDetails)
				this.borderDetails.SetDirty();
		}

		#endregion // Dirty State Methods

		#region Designer stuff

		/// <summary>
		/// Sets the designer owner control for this style. 
		/// Needed for design-time OnComponentChanged events.
		/// </summary>
        /// <param name="control">Owner control</param>
        /// <param name="ownerPropName">Owner property name that the current style object is a value of.
        /// It's used as a parameter for MemberDescriptor when we do OnComponentChanged(:= model changes).</param>
		[EditorBrowsable( EditorBrowsableState.Never )]
        public void SetDesignerOwner(object control, string ownerPropName)
		{
			designerOwner = control;
            this.ownerPropName = ownerPropName;
		}
		#endregion //Designer stuff
		
		/// <summary>
		/// Notifies the designer of the given control that a style property has changed.
		/// </summary>
        /// <param name="control">Control whose designer host will provide the designer and change service</param>
        /// <param name="propName">Name of style property to be updated, as would be passed to OnComponentChanged</param>
		/// <returns>The control designer, or null if the control has no suitable designer.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public static object UpdateDesigner(object control, string propName)
		{
			// An empty property name returns null without any notification. A null name notifies a
			// change to the whole component with no member descriptor.
			if ( propName != null && propName.Length == 0 )
				return null;

			ISite site = control is IComponent ? 
				(control as IComponent).Site: 
				null;

			if (site == null)
				return null;

			object obj = null;
			object host = site.GetService(typeof (IDesignerHost));
			if (host is IDesignerHost)
			{
				obj = (host as IDesignerHost).GetService (typeof (IComponentChangeService));
				// The host variable is reused to hold the control's designer. The change service
				// is read from the host before that.
				host = (host as IDesignerHost).GetDesigner (control as IComponent);
			}

			if (host == null)
				return null;

			Type	rlType = DesignerProxy.GetControlDesignerType();
			// Notification is sent only when the designer is of the control designer type from
			// DesignerProxy. Other designers get null and no change event.
			if ( rlType.IsAssignableFrom(host.GetType()) == false )
				return null;

			if (obj is IComponentChangeService)
			{
				MemberDescriptor	md = (propName == null)
										? null
										: TypeDescriptor.GetProperties(control)[propName];

				(obj as IComponentChangeService).OnComponentChanged (control, md, null, null);
			}

			return host;
		}

		/// <summary>
		/// Gets or sets additional css rules that are appended to the style.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable(false)]
		public string InternalRules
		{
			get { return internalRules; }
			set { internalRules = value; }
		}


		/// <summary>
		/// Appends styles to the HtmlTextWriter. This method was made to not require an Owner that's a WebControl object.
		/// </summary>
		/// <param name="writer">Writer to send style text to. If owner is null and style has image, image expression will be written to stream.
		/// Image path should be provided in an expression evaluator.</param>
		/// <param name="imagePathProvider">Object implementing Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution. Expression evaluator for $ImagePath expression. If owner is null, image directory will be written to stream.</param>
		public virtual void AppendStyle(System.Web.UI.HtmlTextWriter writer, System.Web.UI.Control imagePathProvider)
		{
			// Building into a StringBuilder lets the writer overload share the single
			// StringBuilder implementation.
			System.Text.StringBuilder sbOptimized = new System.Text.StringBuilder();
			this.AppendStyle(sbOptimized, imagePathProvider);
			writer.Write(sbOptimized.ToString());
			return;
		}

		/// <summary>
		/// Appends styles to the StringBuilder object. This method was made to not require an Owner that's a WebControl object.
		/// </summary>
		/// <param name="sb">StringBuilder to send style text to. If owner is null and style has image, image expression will be written to stream.
		/// Image path should be provided in an expression evaluator.</param>
		/// <param name="imagePathProvider">Object implementing Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution. Expression evaluator for $ImagePath expression. </param>
		public virtual void AppendStyle(System.Text.StringBuilder sb, System.Web.UI.Control imagePathProvider)
		{
			string s;

            bool b = false;
			
			System.Drawing.Color color;
			BorderStyle borderStyle;
			Unit length;

			FontInfo font = Font;
			if (font.ShouldSerializeNames())
			{
				int nCount = font.Names.Length;
				for (int i = 0; i < nCount; i++)
				{
					// Font names of length 0 or 1 are skipped. The "font-family:" prefix is
					// written only before the first name that is kept.
					if (font.Names[i].Length > 1)
					{
						if (b)
							sb.Append(',');
						else
							sb.Append("font-family:");
						sb.Append(font.Names[i]);
						b = true;
					}
				}
				if (b)
					sb.Append(';');
			}
			if (!font.Size.IsEmpty)
			{
				sb.Append("font-size:").Append(font.Size.ToString(CultureInfo.InvariantCulture)).Append(';');

			}
			if (font.Bold)
				sb.Append("font-weight:bold;");
			if (font.Italic)
				sb.Append("font-style:italic;");

			// The flag is reused so that underline, overline and line-through share one
			// text-decoration declaration. For example, underline with strikeout gives
			// "text-decoration:underline line-through;".
			b = false;
			if (font.Underline)
			{
				sb.Append("text-decoration:underline");
				b = true;
			}
			if (font.Overline)
			{
				sb.Append(b ? " overline" : "text-decoration:overline");
				b = true;
			}
			if (font.Strikeout)
			{
				sb.Append(b ? " line-through" : "text-decoration:line-through");
				b = true;
			}
			if (b)
				sb.Append(';');

			color = BackColor;
			if (!color.IsEmpty)
			{
				sb.Append("background-color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
			}
			color = ForeColor;
			if (!color.IsEmpty)
			{
				sb.Append("color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
			}
			color = BorderColor;
			if (!color.IsEmpty)
			{
				sb.Append("border-color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
			}
			borderStyle = BorderStyle;
			if (borderStyle != BorderStyle.NotSet)
			{
				sb.Append("border-style:").Append(borderStyle.ToString()).Append(';');
			}

			length = BorderWidth;
			if (!length.IsEmpty)
			{
				sb.Append("border-width:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');
			}
			length = Width;
			if (!length.IsEmpty)
			{
				sb.Append("width:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');
			}
			length = Height;
			if (!length.IsEmpty)
			{
				sb.Append("height:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');
			}

			if (HasMargin)
				WriteRectangle(sb, margin, "margin");
			if (HasPadding)
				WriteRectangle(sb, padding, "padding");

			Cursors cursor = Cursor;
			if (cursor != Cursors.NotSet)
				sb.Append("cursor:").Append(cursor == Cursors.Hand ? "pointer" : cursor.ToString()).Append(';');

			if (HasBorderDetails)
			{
				color = borderDetails.ColorLeft;
				if (!color.IsEmpty)
					sb.Append("border-left-color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
				color = borderDetails.ColorTop;
				if (!color.IsEmpty)
					sb.Append("border-top-color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
				color = borderDetails.ColorRight;
				if (!color.IsEmpty)
					sb.Append("border-right-color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
				color = borderDetails.ColorBottom;
				if (!color.IsEmpty)
					sb.Append("border-bottom-color:").Append(System.Drawing.ColorTranslator.ToHtml(color)).Append(';');
				length = borderDetails.WidthLeft;
				if (!length.IsEmpty)
					sb.Append("border-left-width:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');
				length = borderDetails.WidthTop;
				if (!length.IsEmpty)
					sb.Append("border-top-width:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');
				length = borderDetails.WidthRight;
				if (!length.IsEmpty)
					sb.Append("border-right-width:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');
				length = borderDetails.WidthBottom;
				if (!length.IsEmpty)
					sb.Append("border-bottom-width:").Append(length.ToString(CultureInfo.InvariantCulture)).Append(';');

				borderStyle = borderDetails.StyleLeft;
				if (borderStyle != BorderStyle.NotSet)
					sb.Append("border-left-style:").Append(borderStyle.ToString()).Append(';');
				borderStyle = borderDetails.StyleTop;
				if (borderStyle != BorderStyle.NotSet)
					sb.Append("border-top-style:").Append(borderStyle.ToString()).Append(';');
				borderStyle = borderDetails.StyleRight;
				if (borderStyle != BorderStyle.NotSet)
					sb.Append("border-right-style:").Append(borderStyle.ToString()).Append(';');
				borderStyle = borderDetails.StyleBottom;
				if (borderStyle != BorderStyle.NotSet)
					sb.Append("border-bottom-style:").Append(borderStyle.ToString()).Append(';');

			}

			s = BackgroundImage;
			if (s.Length > 0)
			{
				// Unlike AddAttributesToRender, this comparison is case-sensitive, so "None" is
				// treated as an image path.
				if (s.Equals("none"))
					sb.Append("background-image:none;");
				else
				{
					// The order of resolution is an app-styling provider, then an image-directory
					// resolver from the provider or the designer owner, then ClientScript. With
					// none of these available, the path is written unchanged.
					IProvideAppStyling headRes = imagePathProvider as IProvideAppStyling;
					if (headRes != null)
					{
						s = headRes.ResolveImageUrl(s);
					}
					else
					{
						IProvideImageDirectoryResolution imgResolver = imagePathProvider as IProvideImageDirectoryResolution;

						if (imgResolver == null)
							imgResolver = designerOwner as IProvideImageDirectoryResolution;

						if (imgResolver != null)
							s = imgResolver.ResolveImageUrl(s);
						else if (imagePathProvider != null)
							s = ClientScript.ResolveUrl(s, imagePathProvider);
					}

					sb.Append("background-image:url(").Append(s).Append(");");
				}
			}

			// Trimmed rules of length 0 or 1 are dropped. A ';' is added when the text lacks one,
			// so rules that follow are not merged into it.
			s = CustomRules.Trim();
			int nStrLen = s.Length;
			if (nStrLen > 1)
			{
				sb.Append(s);
				// The terminator is checked on the trimmed text, so trailing spaces do not cause a
				// second ';'.
				if (s[nStrLen - 1] != ';')
					sb.Append(';');
			}
			// Internal rules are appended after CustomRules with the same ';' terminator rule.
			// Unlike CustomRules, a single character is kept.
			if (null != (s = InternalRules))
			{
				s = s.Trim();
				nStrLen = s.Length;
				if (nStrLen > 0)
				{
					sb.Append(s);
					if (s[nStrLen - 1] != ';')
						sb.Append(';');
				}
			}
		}


		/// <summary>
		/// Writes the set sides of the rectangle as css rules with the given name. Returns true if any side was written.
		/// </summary>
		private bool WriteRectangle(System.Text.StringBuilder sb, Rectangle rect, string name)
		{
			

			System.Web.UI.WebControls.Unit bottom = rect.Bottom; 
			System.Web.UI.WebControls.Unit left = rect.Left; 
			System.Web.UI.WebControls.Unit right = rect.Right; 
			System.Web.UI.WebControls.Unit top = rect.Top;
			

			// These flags are true when the side is set, despite their names. The full four-value
			// shorthand is written only when all four sides are set.
			bool isBottomEmpty = !bottom.IsEmpty;
			bool isTopEmpty = !top.IsEmpty;
			bool isRightEmpty = !right.IsEmpty;
			bool isLeftEmpty = !left.IsEmpty;


			if (isBottomEmpty && isTopEmpty && isRightEmpty && isLeftEmpty)
			{
				// Shorthand order is top, right, bottom, left. For example, top 1px, right 2px,
				// bottom 3px and left 4px give "margin:1px 2px 3px 4px;".
				sb.Append(name).Append(':');
				sb.Append(top.ToString(CultureInfo.InvariantCulture)).Append(' ');
				sb.Append(right.ToString(CultureInfo.InvariantCulture)).Append(' ');
				sb.Append(bottom.ToString(CultureInfo.InvariantCulture)).Append(' ');
				sb.Append(left.ToString(CultureInfo.InvariantCulture)).Append(';');
				return true;
			}

			if (isBottomEmpty)
			{
				sb.Append(name).Append("-bottom:").Append(bottom.ToString(CultureInfo.InvariantCulture)).Append(';');
			}
			if (isTopEmpty)
			{
				sb.Append(name).Append("-top:").Append(top.ToString(CultureInfo.InvariantCulture)).Append(';');
			}
			if (isRightEmpty)
			{
				sb.Append(name).Append("-right:").Append(right.ToString(CultureInfo.InvariantCulture)).Append(';');
			}
			if (isLeftEmpty)
			{
				sb.Append(name).Append("-left:").Append(left.ToString(CultureInfo.InvariantCulture)).Append(';');
			}
			// The non-short-circuit OR is harmless here because all the operands are plain bools
			// already computed.
			return isBottomEmpty | isTopEmpty | isRightEmpty | isLeftEmpty;
		}
		#endregion // Methods (protected & internal & private)

		#region ISupportRollback Members
		/// <summary>
		/// Creates a backup copy of this style
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void CreateBackup()
		{
            // This requires a public constructor with no parameters on the runtime type. A derived
            // class without one makes GetConstructor return null, and the Invoke call fails.
            backup = this.GetType().UnderlyingSystemType.GetConstructor( new Type[]{} ).Invoke( new object[]{} ) as Style;
			backup.CopyFrom( this );
		}
		/// <summary>
		/// Discards the last saved copy
		/// </summary>	
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Commit()
		{
			backup = null;
		}
		/// <summary>
		/// Rolls back to a previously saved state
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void Rollback()
		{
			// Reset is needed first because CopyFrom copies only values that are set. Without it,
			// values added after CreateBackup would remain. Rollback expects CreateBackup to have
			// been called.
			this.Reset();
			this.CopyFrom( backup );
		}

		/// <summary>
		/// Returns true if the object has pending changes to be saved.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool HasChanges
		{
			get
			{
				// Only ViewState keys are checked. Changes held in Margin, Padding, BorderDetails
				// or InternalRules do not count here.
				foreach ( string cur in ViewState.Keys )
					if ( ViewState.IsItemDirty (cur) ) return true;
				return false;
			}
		}
		#endregion
	}
}
