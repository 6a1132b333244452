/*
 * Renders an editor toolbar button as a table cell and carries its per-state appearance. Image
 * names and file type live directly in ViewState, while per-state colors, border styles, cursor
 * and image size live in a ButtonStyle built over that same ViewState. AddAttributesToRender
 * merges each of the button's own values with the owner editor's ButtonStyle defaults and writes
 * them as CSS style attributes. When the editor has EnabledJS set and the button is enabled, it
 * also writes "im2" (image URLs per state) and "mm" (per-state colors and styles) attributes.
 * SaveItemViewState and LoadItemViewState flatten these properties to delimited fields at fixed
 * positions and restore them, so the two must stay in the same order.
 */
namespace Infragistics.WebUI.WebHtmlEditor
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Resources;

	using System.Web.UI;
	using System.Web.UI.WebControls;

	using System.Drawing;
	using System.Drawing.Design;
	using System.IO;
	using Infragistics.WebUI.Shared;
	using Style = System.Web.UI.WebControls.Style;


	using System.Web;

	/// <summary>
	/// Base class for button controls.
	/// </summary>
	/// <seealso cref="BaseToolbarItem"/>.
	public class BaseToolbarButton : BaseToolbarItem
    {
		#region Public Methods 

        /// <summary>
        /// Initializes a new instance of the BaseToolbarButton class. 
        /// </summary>
        public BaseToolbarButton()
        {            
        }

		#endregion Public Methods 

		#region Public Properties


		/// <summary>
        /// Gets/sets image name
        /// </summary>
		/// <remarks>
		/// File name pattern is the following<div dir="rtl">
		/// <tt> [ImageName][FileType] </tt> for normal state
		/// <tt> [ImageName][_over][FileType] </tt> for over state
		/// <tt> [ImageName][_down][FileType] </tt> for down state
		/// </div>
		/// </remarks>
		/// <seealso cref = "FileType"/>
		/// <seealso cref = "MouseDownImageName"/>
		/// <seealso cref = "MouseOverImageName"/>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
		public string ImageName
        {
            get
            {
                // Any stored value that is not a string, including null for a key never set, reads
                // as an empty string.
                object s = ViewState["ImageName"];
                return s is string? (string)s: string.Empty;
            }
            set
            {
                ViewState["ImageName"] = value;                
            }
        }

		/// <summary>
        /// Gets/sets explicit image name for mouse over state.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseOverImageName
        {
            get
            {
                object s = ViewState["MouseOverImageName"];
                return s is string? (string)s: string.Empty;
            }
            set
            {
                ViewState["MouseOverImageName"] = value;                
            }
        }

		/// <summary>
        /// Gets/sets explicit image name for mouse down state.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string MouseDownImageName
        {
            get
            {
                object s = ViewState["MouseDownImageName"];
                return s is string? (string)s: string.Empty;
            }
            set
            {
                ViewState["MouseDownImageName"] = value;                
            }
        }
        
		/// <summary>
        /// Gets/sets images file type
        /// </summary>
		/// <see cref="ImageName"/>
        [NotifyParentProperty(true)]
        [DefaultValue(".gif")]
        public string FileType
        {
            get
            {
                object s = ViewState["FileType"];
                // A key that was never set reads as ".gif", the same value SaveItemViewState
                // leaves out of its output.
                return s != null? (string)s: ".gif";
            }
            set
            {
                ViewState["FileType"] = value;                
            }
        }	    


        #region BaseToolbarButton Style Properties
		/// <summary>
		/// Client-side id of the button's image element, for example "Editor1_Bold_image" for a
		/// ClientID of "Editor1_Bold"; it is the first field of the "im2" attribute.
		/// </summary>
		internal string ImageID { get { return ClientID + "_image"; } }


        /// <summary>
        /// Gets/sets the border color for the Button when the mouse is over it.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [NotifyParentProperty(true)]
        public Color MouseOverBorderColor
        {
            get
            {
                // Reading never forces the style into existence: until ControlStyleCreated is
                // true, the getter returns the same value that DefaultValue declares. The setter
                // goes through ControlStyle, which creates the style through CreateControlStyle,
                // so the cast to ButtonStyle holds. Every style property below follows this
                // pattern.
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseOverBorderColor;
                else
                    return Color.Empty;
            }
            set { ((ButtonStyle)ControlStyle).MouseOverBorderColor = value; }
        }

        /// <summary>
        /// Gets/sets the background color for the Button when the mousem is over it.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [NotifyParentProperty(true)]
        public Color MouseOverBackColor
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseOverBackColor;
                else
                    return Color.Empty;
            }
            set { ((ButtonStyle)ControlStyle).MouseOverBackColor = value; }
        }

        /// <summary>
        /// Gets/sets the border style for the Button when the mouse is over it.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(BorderStyle.NotSet)]
        public BorderStyle MouseOverBorderStyle
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseOverBorderStyle;
                else
                    return BorderStyle.NotSet;
            }
            set { ((ButtonStyle)ControlStyle).MouseOverBorderStyle = value; }
        }


        /// <summary>
        /// Gets/sets the cursor shape of the Button.
        /// </summary>
        [LocalizedDescription("LD_BaseToolbarButton_P_Cursor")]
        [DefaultValue(Cursors.NotSet)]
        [NotifyParentProperty(true)]
        public Cursors Cursor
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).Cursor;
                else
                    return Cursors.NotSet;
            }
            set { ((ButtonStyle)ControlStyle).Cursor = value; }
        }

        /// <summary>
        /// Gets/sets the border color for the Button when the mouse presses it down.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [NotifyParentProperty(true)]
        public Color MouseDownBorderColor
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseDownBorderColor;
                else
                    return Color.Empty;
            }
            set { ((ButtonStyle)ControlStyle).MouseDownBorderColor = value; }
        }

        /// <summary>
        /// Gets/sets the background color for the Button when it is mouse down.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [NotifyParentProperty(true)]
        public Color MouseDownBackColor
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseDownBackColor;
                else
                    return Color.Empty;
            }
            set { ((ButtonStyle)ControlStyle).MouseDownBackColor = value; }
        }

        /// <summary>
        /// Gets/sets the border style for the Button when the mouse presses it down.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(BorderStyle.NotSet)]
        public BorderStyle MouseDownBorderStyle
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseDownBorderStyle;
                else
                    return BorderStyle.NotSet;
            }
            set { ((ButtonStyle)ControlStyle).MouseDownBorderStyle = value; }
        }

        /// <summary>
        /// Gets/sets the border color for the Button when the mouse presses it down and releaed it.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [NotifyParentProperty(true)]
        public Color MouseUpBorderColor
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseUpBorderColor;
                else
                    return Color.Empty;
            }
            set { ((ButtonStyle)ControlStyle).MouseUpBorderColor = value; }
        }

        /// <summary>
        /// Gets/sets the background color for the Button when the mouse will up it.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [NotifyParentProperty(true)]
        public Color MouseUpBackColor
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseUpBackColor;
                else
                    return Color.Empty;
            }
            set { ((ButtonStyle)ControlStyle).MouseUpBackColor = value; }
        }

        /// <summary>
        /// Gets/sets the border style for the Button when the mouse presses it up.
        /// </summary>
        [DefaultValue(BorderStyle.NotSet)]
        [NotifyParentProperty(true)]
        public BorderStyle MouseUpBorderStyle
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).MouseUpBorderStyle;
                else
                    return BorderStyle.NotSet;
            }
            set { ((ButtonStyle)ControlStyle).MouseUpBorderStyle = value; }
        }


        /// <summary>
        /// Gets/sets the height of the button image.
        /// </summary>
        [LocalizedDescription("LD_BaseToolbarButton_P_ImageHeight")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int ImageHeight
        {
            get
            {
                // Zero means "not set": AddAttributesToRender then falls back to the editor's
                // ButtonStyle.ImageHeight when it fills ImageHeightMerged.
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).ImageHeight;
                else
                    return 0;
            }
            set { ((ButtonStyle)ControlStyle).ImageHeight = value; }
        }

        /// <summary>
        /// Gets/sets the width of the button image.
        /// </summary>
        [LocalizedDescription("LD_BaseToolbarButton_P_ImageWidth")]
        [DefaultValue(0)]
        [NotifyParentProperty(true)]
        public int ImageWidth
        {
            get
            {
                if (ControlStyleCreated)
                    return ((ButtonStyle)ControlStyle).ImageWidth;
                else
                    return 0;
            }
            set { ((ButtonStyle)ControlStyle).ImageWidth = value; }


        }
		#endregion BaseToolbarButton Style Properties

		#endregion Public Properties

		#region Methods 

		/// <summary>
		/// Internal algorithm
		/// </summary>
		/// <param name="writer">The HtmlTextWriter object that receives the server control content. </param>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{		
			// Without an owner editor no attributes are added, and Render returns early too, so a
			// button with no editor produces no markup at all.
			WebHtmlEditor t = this.OwnerEditor;	
			if (t == null)
				return;

			string toolTip = this.ToolTip;

			// The resource-based tooltip from GetToolTipStr is only added as the title when
			// ToolTip is empty.
			if (toolTip.Length < 1) {
				toolTip = GetToolTipStr();
				if (toolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, toolTip);
			}

			base.AddAttributesToRender(writer);

			ButtonStyle defaults = t.ButtonStyle;
			// Merged image size is the button's own value unless it is 0, and then the editor
			// default: ImageHeight 0 with a default of 20 gives 20. The result is stored in fields
			// so it can be used after this method.
			this.ImageHeightMerged = this.ImageHeight;
			if (this.ImageHeightMerged == 0)
				this.ImageHeightMerged = defaults.ImageHeight;
			this.ImageWidthMerged = this.ImageWidth;
			if (this.ImageWidthMerged == 0)
				this.ImageWidthMerged = defaults.ImageWidth;

			// In the editor's Borders mode, a border that nothing else sets becomes solid, 1px, in
			// the editor's default button border color.
			bool unif = t.UseDefaultStyles == UseDefaultStyles.Borders;

			string css = CssClass;
			if (css.Length == 0)
				css = defaults.CssClass;
			// Any CSS class, from the button or from the editor defaults, turns the Borders-mode
			// fallback off and leaves those border parts to the stylesheet.
			if (css.Length > 0) {
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
				unif = false;
			}

			// Precedence for every style below is the button's own value, then the editor's
			// ButtonStyle default, then any built-in fallback.
			Color bcolor = BackColor;
			if (bcolor.IsEmpty)
				bcolor = defaults.BackColor;
			string backcolor = (bcolor.IsEmpty)? string.Empty:ColorTranslator.ToHtml(bcolor);
			if (backcolor.Length > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, backcolor);

			

			BorderStyle bStyle = BorderStyle;
			// Solid is used only as a last resort in Borders mode; otherwise a NotSet style writes
			// no border-style attribute.
			if (bStyle == BorderStyle.NotSet) {
				bStyle = defaults.BorderStyle;
				if (bStyle == BorderStyle.NotSet && unif) {
					bStyle = BorderStyle.Solid;
				}
			}
			if (bStyle != BorderStyle.NotSet)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, bStyle.ToString());

			// Invariant culture keeps the unit text culture-independent, for example "1px".
			Unit bwidth = BorderWidth;
			if (bwidth.IsEmpty)
			{
				bwidth = defaults.BorderWidth;
				if (bwidth.IsEmpty && unif) {
					bwidth = Unit.Pixel(1);
				}
			}
			if (!bwidth.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, bwidth.ToString(CultureInfo.InvariantCulture));

			bcolor = BorderColor;
			if (bcolor.IsEmpty)
				bcolor = defaults.BorderColor;
			// An empty border color falls back to the editor's default color in three cases:
			// Borders mode, a width above zero, or a set width together with a set style. For
			// example, BorderWidth 2px with no colors anywhere gets the editor color.
			if (bcolor.IsEmpty) { 
				if (unif || bwidth.Value > 0 || 
					!bwidth.IsEmpty && bStyle != BorderStyle.NotSet) // HTML width and style...
					bcolor = t.defButtonBoderColor;
			}
			// A transparent or empty color writes no border-color attribute.
			string bordercolor = (bcolor.IsEmpty ||
				bcolor.Equals(Color.Transparent))? string.Empty:ColorTranslator.ToHtml(bcolor);
			if (bordercolor.Length > 0)
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, bordercolor);

			// The bwidth variable is reused here for Width and then Height, with the same
			// own-then-default precedence and no built-in fallback.
			bwidth = Width;
			if (bwidth.IsEmpty)
				bwidth = defaults.Width;
			if (!bwidth.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, bwidth.ToString(CultureInfo.InvariantCulture));

			bwidth = Height;
			if (bwidth.IsEmpty)
				bwidth = defaults.Height;
			if (!bwidth.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, bwidth.ToString(CultureInfo.InvariantCulture));

			// A disabled button, or an editor without script, gets the Default cursor and skips
			// the NotSet chain. Otherwise the chain is own value, then editor default, then Hand.
			// A cursor style is always written.
			Cursors cursor = ((t.EnabledJS && this.Enabled) ? Cursor : Cursors.Default);
			if (cursor == Cursors.NotSet) {
				cursor = defaults.Cursor;
				if (cursor == Cursors.NotSet)
					cursor = Cursors.Hand;
			}
			writer.AddStyleAttribute("cursor", ButtonStyle.CursorToString(cursor));


			// Everything below feeds client script, so it is written only for enabled buttons in
			// an editor with script on.
			if (!t.EnabledJS || !this.Enabled)
				return;

			// HTML button mode needs neither image swapping nor the "mm" attribute.
			ButtonMode bmode = t.ButtonMode;
			if (bmode == ButtonMode.HTML)
				return;

			string im2;
			// "im2" is ImageID|normal|down, with the over image appended as a fourth field only in
			// three-state mode. Down therefore comes before over in the field order.
			if (bmode == ButtonMode.TwoStateImage || bmode == ButtonMode.ThreeStateImage) {
				im2 = string.Format(CultureInfo.InvariantCulture,
					"{0}|{1}|{2}", this.ImageID, t.ImageUrl(this.ImageName, this, ImgState.normal, this.FileType),
					t.ImageUrl(this.MouseDownImageName, this, ImgState._down, this.FileType));
				if (bmode == ButtonMode.ThreeStateImage)
					im2 = string.Format(CultureInfo.InvariantCulture,
						"{0}|{1}", im2, t.ImageUrl(this.MouseOverImageName, this, ImgState._over, this.FileType));

				writer.AddAttribute("im2", im2);
			}

			// "mm" uses only the button's own values, never the editor defaults. It holds four
			// groups, in the order normal, over, down and up, each as back color|border
			// color|border style, making twelve fields joined by eleven pipes. An empty color, a
			// transparent border color or a NotSet style gives an empty field.
			bcolor = BackColor;
			string bc1 = bcolor.IsEmpty? string.Empty: ColorTranslator.ToHtml(bcolor);
			bcolor = BorderColor;
			string bc2 = (bcolor.IsEmpty || bcolor.Equals(Color.Transparent))? string.Empty:ColorTranslator.ToHtml(bcolor);
			bStyle = BorderStyle;
			im2 = string.Format(CultureInfo.InvariantCulture, 
				"{0}|{1}|{2}", bc1, bc2, (bStyle == BorderStyle.NotSet)? string.Empty:bStyle.ToString());

			bcolor = MouseOverBackColor;
			bc1 = bcolor.IsEmpty? string.Empty: ColorTranslator.ToHtml(bcolor);
			bcolor = MouseOverBorderColor;
			bc2 = (bcolor.IsEmpty || bcolor.Equals(Color.Transparent))? string.Empty:ColorTranslator.ToHtml(bcolor);
			bStyle = MouseOverBorderStyle;
			im2 = string.Format(CultureInfo.InvariantCulture, 
				"{0}|{1}|{2}|{3}", im2, bc1, bc2, (bStyle == BorderStyle.NotSet)? string.Empty:bStyle.ToString());
			bcolor = MouseDownBackColor;
			bc1 = bcolor.IsEmpty? string.Empty: ColorTranslator.ToHtml(bcolor);
			bcolor = MouseDownBorderColor;
			bc2 = (bcolor.IsEmpty || bcolor.Equals(Color.Transparent))? string.Empty:ColorTranslator.ToHtml(bcolor);
			bStyle = MouseDownBorderStyle;
			im2 = string.Format(CultureInfo.InvariantCulture,
				"{0}|{1}|{2}|{3}", im2, bc1, bc2, (bStyle == BorderStyle.NotSet)? string.Empty:bStyle.ToString());
			bcolor = MouseUpBackColor;
			bc1 = bcolor.IsEmpty? string.Empty: ColorTranslator.ToHtml(bcolor);
			bcolor = MouseUpBorderColor;
			bc2 = (bcolor.IsEmpty || bcolor.Equals(Color.Transparent))? string.Empty:ColorTranslator.ToHtml(bcolor);
			bStyle = MouseUpBorderStyle;
			im2 = string.Format(CultureInfo.InvariantCulture,
				"{0}|{1}|{2}|{3}", im2, bc1, bc2, (bStyle == BorderStyle.NotSet)? string.Empty:bStyle.ToString());

			// With every field empty the string is just eleven pipes. Because any one non-empty
			// field makes it at least 14 characters long, a length under 13 marks a button with no
			// state styling, sent as "x".
			if (im2.Length < 13)
				im2 = "x";

			writer.AddAttribute("mm", im2);
		}

        /// <summary>
        /// Creates the button style backed by the view state.
        /// </summary>
        /// <returns></returns>
        protected override Style CreateControlStyle()
        {
            // Backing the style with this control's ViewState makes style values persist alongside
            // ImageName and the other ViewState keys.
            return new ButtonStyle(this.ViewState);
        }

		/// <summary>
		/// Gets tag for this class
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			// The button renders as a td cell, so it must sit inside a table row.
			get { return HtmlTextWriterTag.Td; }
		}

        /// <summary>
        /// Renders the button cell.
        /// </summary>
        /// <param name="writer">Param</param>
        protected override void Render(HtmlTextWriter writer)
        {
			WebHtmlEditor t = this.OwnerEditor;	
			if (t == null)
				return;

			// Attributes are added first so that they land on the td tag that RenderBeginTag opens
			// next.
			this.AddAttributesToRender(writer);
			writer.RenderBeginTag(this.TagKey);
			this.RenderContents(writer);
			writer.RenderEndTag();	
		}

		public override void CopyProps(WebControl src)
		{
			// A null source is ignored. A source that is not a BaseToolbarButton gets only the
			// base copy.
			if (src == null)
				return;
			base.CopyProps(src);
			if (!(src is BaseToolbarButton))
				return;
			BaseToolbarButton sb = src as BaseToolbarButton;
			ImageName = sb.ImageName;
			// Each assignment goes through a style setter, so copying always creates this button's
			// ControlStyle, even when the source values are defaults.
			MouseDownBackColor = sb.MouseDownBackColor;
			MouseDownBorderColor = sb.MouseDownBorderColor;
			MouseDownBorderStyle = sb.MouseDownBorderStyle;
			MouseDownImageName = sb.MouseDownImageName;
			MouseOverBackColor = sb.MouseOverBackColor;
			MouseOverBorderColor = sb.MouseOverBorderColor;
			MouseOverBorderStyle = sb.MouseOverBorderStyle;
			Cursor = sb.Cursor;
			MouseOverImageName = sb.MouseOverImageName;
			MouseUpBackColor = sb.MouseUpBackColor;
			MouseUpBorderColor = sb.MouseUpBorderColor;
			MouseUpBorderStyle = sb.MouseUpBorderStyle;
		}	

		#endregion Methods

		#region Internal Methods
		internal string GetToolTipStr()
		{
			// An explicit tooltip has '>' and '<' replaced with the text "&gt" and "&lt".
			// Otherwise the Resolver is looked up under the Act value followed by "Tooltip"; an
			// Act of Bold, for example, gives the key "BoldTooltip". When no resource is found,
			// the result is empty.
			string tip = ToolTip;
			if (tip != null && tip.Length > 0)
				return tip.Replace(">", "&gt").Replace("<", "&lt");
			else {
				tip = this.Resolver[string.Format(CultureInfo.InvariantCulture, "{0}Tooltip", this.Act)];
				if (tip != null)
					return tip;
			}
			return string.Empty;		
		}
		internal void RenderHTMLButton(HtmlTextWriter writer,WebHtmlEditor owner, string script)
		{
			// Renders a plain input type=button whose caption is the tooltip text, with script
			// attached by WriteScript. A title attribute is added only in Section 508 mode.
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			string tip = GetToolTipStr();
			writer.AddAttribute(HtmlTextWriterAttribute.Value, tip);
			writer.AddAttribute("unselectable", "on");
			this.WriteScript(writer, owner, script, true);
			if (owner.Section508Compliant)
				writer.AddAttribute("title", tip);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
		#endregion Internal Methods

		#region Serialization
		internal override string SaveItemViewState(string act, int index)
		{
			return string.Format(CultureInfo.InvariantCulture,
				"{0}{17}{1}{17}{2}{17}{3}{17}{4}{17}{5}{17}{6}{17}{7}{17}{8}{17}{9}{17}{10}{17}{11}{17}{12}{17}{13}{17}{14}{17}{15}{17}{16}",
			base.SaveItemViewState(act, index),
				ImageName, 
				MouseOverImageName, 
				MouseDownImageName, 
				FileType.Equals(".gif")? string.Empty:FileType, 
				ImageHeight == 0? string.Empty:ImageHeight.ToString(CultureInfo.InvariantCulture),
				ImageWidth == 0? string.Empty:ImageWidth.ToString(CultureInfo.InvariantCulture),
				(int)Cursor == 0? string.Empty:((int)Cursor).ToString(CultureInfo.InvariantCulture),
				(int)MouseOverBorderStyle == 0? string.Empty:((int)MouseOverBorderStyle).ToString(CultureInfo.InvariantCulture),
				(int)MouseDownBorderStyle == 0? string.Empty:((int)MouseDownBorderStyle).ToString(CultureInfo.InvariantCulture),
				(int)MouseUpBorderStyle == 0? string.Empty:((int)MouseUpBorderStyle).ToString(CultureInfo.InvariantCulture),
				MouseOverBorderColor.IsEmpty? string.Empty:MouseOverBorderColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				MouseOverBackColor.IsEmpty? string.Empty:MouseOverBackColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				MouseDownBorderColor.IsEmpty? string.Empty:MouseDownBorderColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				MouseDownBackColor.IsEmpty? string.Empty:MouseDownBackColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				MouseUpBorderColor.IsEmpty? string.Empty:MouseUpBorderColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				MouseUpBackColor.IsEmpty? string.Empty:MouseUpBackColor.ToArgb().ToString(CultureInfo.InvariantCulture),
				'\u0004');
		}

		internal override void LoadItemViewState(string[] flags)
		{
			// The base fields come first; this method reads positions 11 through 26 that follow
			// them. With fewer than 26 entries, all button properties are left unchanged.
			base.LoadItemViewState(flags);
			if (flags.Length < 26)
				return;
			ImageName = flags[11];
			MouseOverImageName = flags[12];
			MouseDownImageName =flags[13];
			// An empty entry leaves the current value as it is rather than resetting it. A
			// non-empty entry that is not an integer makes int.Parse throw a FormatException.
			if (flags[14].Length > 0)
				FileType =flags[14];
			if (flags[15].Length > 0)
				ImageHeight = int.Parse(flags[15], CultureInfo.InvariantCulture);
			if (flags[16].Length > 0)
				ImageWidth =int.Parse(flags[16], CultureInfo.InvariantCulture);
			if (flags[17].Length > 0)
				Cursor =(Cursors)int.Parse(flags[17], CultureInfo.InvariantCulture);
			if (flags[18].Length > 0)
				MouseOverBorderStyle =(BorderStyle)int.Parse(flags[18], CultureInfo.InvariantCulture);
			if (flags[19].Length > 0)
				MouseDownBorderStyle =(BorderStyle)int.Parse(flags[19], CultureInfo.InvariantCulture);
			if (flags[20].Length > 0)
				MouseUpBorderStyle =(BorderStyle)int.Parse(flags[20], CultureInfo.InvariantCulture);
			if (flags[21].Length > 0)
				MouseOverBorderColor =
					Color.FromArgb(int.Parse(flags[21], CultureInfo.InvariantCulture));
			if (flags[22].Length > 0)
				MouseOverBackColor =
					Color.FromArgb(int.Parse(flags[22], CultureInfo.InvariantCulture));
			if (flags[23].Length > 0)
				MouseDownBorderColor =
					Color.FromArgb(int.Parse(flags[23], CultureInfo.InvariantCulture));
			if (flags[24].Length > 0)
				MouseDownBackColor =
					Color.FromArgb(int.Parse(flags[24], CultureInfo.InvariantCulture));
			if (flags[25].Length > 0)
				MouseUpBorderColor =
					Color.FromArgb(int.Parse(flags[25], CultureInfo.InvariantCulture));
			if (flags[26].Length > 0)
				MouseUpBackColor =
					Color.FromArgb(int.Parse(flags[26], CultureInfo.InvariantCulture));
		}
		#endregion //Serialization

		#region Internal Memebrs

		/// <summary>
		/// Filled in by AddAttributesToRender with the button's size or the editor default; they
		/// stay 0 until that method runs.
		/// </summary>
		internal int ImageWidthMerged;
		internal int ImageHeightMerged;

		#endregion Internal Memebrs
	}
}
