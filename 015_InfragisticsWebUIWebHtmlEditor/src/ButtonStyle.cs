/*
 * Keeps the display settings of one editor toolbar button in the inherited ViewState bag. These
 * are the border color, border style and background color for the mouse-over, mouse-down and
 * mouse-up states, plus a cursor and an image height and width. Each getter falls back to a fixed
 * default when its key is missing. CopyFrom and Reset act only on keys that are actually present
 * in a bag. Clear instead writes the defaults back, and IsEmpty compares every value against those
 * same defaults.
 */
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Defines the format of a tool.
	/// </summary>
	public class ButtonStyle : BaseStyle
	{
		/// <summary>
		/// ButtonStyle constructor.
		/// </summary>
		internal ButtonStyle(StateBag bag) : base(bag) { }

		/// <summary>
		/// ButtonStyle constructor.
		/// </summary>
		internal ButtonStyle(bool trackViewState) : base(trackViewState) { }


		/// <summary>
		/// Gets/sets the border color when the mouse is over the button.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ButtonStyle_P_MouseOverBorderColor")]
		public Color MouseOverBorderColor
		{
			get
			{
				// StateBag returns null for a key that was never set, so an unset property is read
				// here as null.
				object value = this.ViewState["MouseOverBorderColor"];
				// A type test rather than a cast: a null entry, or one holding some other type,
				// yields Color.Empty instead of throwing.
				if (!(value is Color))
				{
					return Color.Empty;
				}
				return (Color)value;
			}
			set 
			{
				// Storing through the indexer adds the key even when the value equals the default.
				// CopyFrom checks for the key, not the value, so this matters there.
				this.ViewState["MouseOverBorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the background color when the mouse is over the button.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ButtonStyle_P_MouseOverBackColor")]
		public Color MouseOverBackColor
		{
			get
			{
				object value = this.ViewState["MouseOverBackColor"];
				if (!(value is Color))
				{
					return Color.Empty;
				}
				return (Color)value;
			}
			set
			{
				this.ViewState["MouseOverBackColor"] = value;
			}
		}
		
		/// <summary>
		/// Gets/sets the border style when the mouse is over the button.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_ButtonStyle_P_MouseOverBorderStyle")]
		public BorderStyle MouseOverBorderStyle
		{
			get
			{
				object value = this.ViewState["MouseOverBorderStyle"];
				// The same null-or-wrong-type fallback applies, returning NotSet to match the
				// declared DefaultValue.
				if (!(value is BorderStyle))
				{
					return BorderStyle.NotSet;
				}
				return (BorderStyle)value;
			}
			set
			{
				this.ViewState["MouseOverBorderStyle"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the cursor.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(Cursors.Default)]
		[LocalizedDescription("LD_ButtonStyle_P_Cursor")]
		public Cursors Cursor
		{
			get
			{
				object value = this.ViewState["Cursor"];
				// An unset cursor reads as Cursors.Default, which CursorToString turns into an
				// empty string.
				if (!(value is Cursors))
				{
					return Cursors.Default;
				}
				return (Cursors)value;
			}
			set
			{
				this.ViewState["Cursor"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the border color when the mouse button is down.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ButtonStyle_P_MouseDownBorderColor")]
		public Color MouseDownBorderColor
		{
			get
			{
				object value = this.ViewState["MouseDownBorderColor"];
				if (!(value is Color))
				{
					return Color.Empty;
				}
				return (Color)value;
			}
			set
			{
				this.ViewState["MouseDownBorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the background color when the mouse button is down.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ButtonStyle_P_MouseDownBackColor")]
		public Color MouseDownBackColor
		{
			get
			{
				object value = this.ViewState["MouseDownBackColor"];
				if (!(value is Color))
				{
					return Color.Empty;
				}
				return (Color)value;
			}
			set
			{
				this.ViewState["MouseDownBackColor"] = value;
			}
		}
		
		/// <summary>
		/// Gets/sets the border style when the mouse button is down.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_ButtonStyle_P_MouseDownBorderStyle")]
		public BorderStyle MouseDownBorderStyle
		{
			get
			{
				object value = this.ViewState["MouseDownBorderStyle"];
				if (!(value is BorderStyle))
				{
					return BorderStyle.NotSet;
				}
				return (BorderStyle)value;
			}
			set
			{
				this.ViewState["MouseDownBorderStyle"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the border color when the mouse button is up.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ButtonStyle_P_MouseUpBorderColor")]
		public Color MouseUpBorderColor
		{
			get
			{
				object value = this.ViewState["MouseUpBorderColor"];
				if (!(value is Color))
				{
					return Color.Empty;
				}
				return (Color)value;
			}
			set
			{
				this.ViewState["MouseUpBorderColor"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the background color when the mouse button is up.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		[LocalizedDescription("LD_ButtonStyle_P_MouseUpBackColor")]
		public Color MouseUpBackColor
		{
			get
			{
				object value = this.ViewState["MouseUpBackColor"];
				if (!(value is Color))
				{
					return Color.Empty;
				}
				return (Color)value;
			}
			set
			{
				this.ViewState["MouseUpBackColor"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the border style when the mouse button is up.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_ButtonStyle_P_MouseUpBorderStyle")]
		public BorderStyle MouseUpBorderStyle
		{
			get
			{
				object value = this.ViewState["MouseUpBorderStyle"];
				if (!(value is BorderStyle))
				{
					return BorderStyle.NotSet;
				}
				return (BorderStyle)value;
			}
			set
			{
				this.ViewState["MouseUpBorderStyle"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the image height
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[LocalizedDescription("LD_ButtonStyle_P_ImageHeight")]
		public int ImageHeight
		{
			get
			{
				object value = this.ViewState["ImageHeight"];
				// An unset key and an explicit 0 both read as 0 here, so the getter alone cannot
				// tell them apart.
				if (!(value is int))
				{
					return 0;
				}
				return (int)value;
			}
			set
			{
				this.ViewState["ImageHeight"] = value;
			}
		}

		/// <summary>
		/// Gets/sets the image width
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[LocalizedDescription("LD_ButtonStyle_P_ImageWidth")]
		public int ImageWidth
		{
			get
			{
				object value = this.ViewState["ImageWidth"];
				if (!(value is int))
				{
					return 0;
				}
				return (int)value;
			}
			set
			{
				this.ViewState["ImageWidth"] = value;
			}
		}

		#region Style Interface (the virtual functions)

		/// <summary>
		/// Copies the properties of the specified Style object, overwriting the current style information.
		/// </summary>
		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			// A null source returns before base.CopyFrom runs, so the base properties are left
			// untouched as well.
			if (s == null)
			{
				return;
			}
			// Base properties are copied for any Style. Only when the source is also a ButtonStyle
			// are the button-specific keys copied below.
			base.CopyFrom(s);
			if (s is ButtonStyle)
			{
				ButtonStyle style = (ButtonStyle)s;
				// Presence in the source bag decides whether a value is copied, not whether it
				// differs from the default. For example, a source with MouseOverBorderColor
				// explicitly set to Color.Empty still overwrites a red value in this style. A
				// source that never set the key leaves the red value in place.
				if (style.ViewState["MouseOverBorderColor"] != null)
				{
					this.MouseOverBorderColor = style.MouseOverBorderColor;
				}
				if (style.ViewState["MouseOverBackColor"] != null)
				{
					this.MouseOverBackColor = style.MouseOverBackColor;
				}
				if (style.ViewState["MouseOverBorderStyle"] != null)
				{
					this.MouseOverBorderStyle = style.MouseOverBorderStyle;
				}
				if (style.ViewState["Cursor"] != null)
				{
					this.Cursor = style.Cursor;
				}
				if (style.ViewState["MouseDownBorderColor"] != null)
				{
					this.MouseDownBorderColor = style.MouseDownBorderColor;
				}
				if (style.ViewState["MouseDownBackColor"] != null)
				{
					this.MouseDownBackColor = style.MouseDownBackColor;
				}
				if (style.ViewState["MouseDownBorderStyle"] != null)
				{
					this.MouseDownBorderStyle = style.MouseDownBorderStyle;
				}
				if (style.ViewState["MouseUpBorderColor"] != null)
				{
					this.MouseUpBorderColor = style.MouseUpBorderColor;
				}
				if (style.ViewState["MouseUpBackColor"] != null)
				{
					this.MouseUpBackColor = style.MouseUpBackColor;
				}
				if (style.ViewState["MouseUpBorderStyle"] != null)
				{
					this.MouseUpBorderStyle = style.MouseUpBorderStyle;
				}
				// ImageHeight and ImageWidth are checked independently, so copying a source that
				// set only the height keeps this style's width.
				if (style.ViewState["ImageHeight"] != null)
				{
					this.ImageHeight = style.ImageHeight;
				}
				if (style.ViewState["ImageWidth"] != null)
				{
					this.ImageWidth = style.ImageWidth;
				}
			}
		}

		/// <summary>
		/// Clears the state bag.
		/// </summary>
		public override void Reset()
		{
			// Base entries are cleared first, then every button-specific key is removed. After
			// that, each getter reports its default because its key is gone.
			base.Reset();
			// The null test skips keys that are absent. It also skips a key whose stored value is
			// null.
			if (this.ViewState["MouseOverBorderColor"] != null)
			{
				this.ViewState.Remove("MouseOverBorderColor");
			}
			if (this.ViewState["MouseOverBackColor"] != null)
			{
				this.ViewState.Remove("MouseOverBackColor");
			}
			if (this.ViewState["MouseOverBorderStyle"] != null)
			{
				this.ViewState.Remove("MouseOverBorderStyle");
			}
			if (this.ViewState["Cursor"] != null)
			{
				this.ViewState.Remove("Cursor");
			}
			if (this.ViewState["MouseDownBorderColor"] != null)
			{
				this.ViewState.Remove("MouseDownBorderColor");
			}
			if (this.ViewState["MouseDownBackColor"] != null)
			{
				this.ViewState.Remove("MouseDownBackColor");
			}
			if (this.ViewState["MouseDownBorderStyle"] != null)
			{
				this.ViewState.Remove("MouseDownBorderStyle");
			}
			if (this.ViewState["MouseUpBorderColor"] != null)
			{
				this.ViewState.Remove("MouseUpBorderColor");
			}
			if (this.ViewState["MouseUpBackColor"] != null)
			{
				this.ViewState.Remove("MouseUpBackColor");
			}
			if (this.ViewState["MouseUpBorderStyle"] != null)
			{
				this.ViewState.Remove("MouseUpBorderStyle");
			}
			if (this.ViewState["ImageHeight"] != null)
			{
				this.ViewState.Remove("ImageHeight");
			}
			if (this.ViewState["ImageWidth"] != null)
			{
				this.ViewState.Remove("ImageWidth");
			}
		}

		/// <summary>
		/// Clears the values.
		/// </summary>
		public override void Clear()
		{
			// Unlike Reset, these assignments store default values in the bag rather than removing
			// the keys. As a result, CopyFrom from a cleared style will copy these defaults over
			// the target's values.
			this.MouseDownBackColor = Color.Empty;
			this.MouseDownBorderColor = Color.Empty;
			this.MouseDownBorderStyle = BorderStyle.NotSet;
			this.MouseOverBackColor = Color.Empty;
			this.MouseOverBorderColor = Color.Empty;
			this.MouseOverBorderStyle = BorderStyle.NotSet;
			// Cursor is written as Default, which matches the value IsEmpty treats as empty.
			this.Cursor = Cursors.Default;
			this.MouseUpBackColor = Color.Empty;
			this.MouseUpBorderColor = Color.Empty;
			this.MouseUpBorderStyle = BorderStyle.NotSet;
			this.ImageHeight = 0;
			this.ImageWidth = 0;
			// The base style is cleared last, after all button-specific values have been set to
			// their defaults.
			base.Clear();
		}
		#endregion End Style Interface
		#region RenderButton
		/// <summary>
		/// Converts the cursor enum into the text used for a cursor value when the button is
		/// rendered.
		/// </summary>
		internal static string CursorToString(Infragistics.WebUI.Shared.Cursors type)
		{
			// Hand is the one member whose text is rewritten, becoming "pointer".
			if (type == Infragistics.WebUI.Shared.Cursors.Hand)
			{
				return "pointer";
			} 
			else if (type == Infragistics.WebUI.Shared.Cursors.Default)
			{
				// Default maps to an empty string. Every other member falls through to its enum
				// member name, returned exactly as ToString gives it.
				return string.Empty;
			}
			else return type.ToString();
		}
		#endregion
		/// <summary>
		/// Gets a value indicating whether there is any data.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When the base style holds any data the result is false at once, and none of the
				// button values are read.
				if (!base.IsEmpty)
				{
					return false;
				}
				// Emptiness is judged by value, not by key presence. A bag holding ImageWidth = 0
				// and MouseUpBorderStyle = NotSet still counts as empty, while a single non-empty
				// color or any cursor other than Default makes it non-empty.
				return 
					this.MouseDownBackColor.IsEmpty &&  
					this.MouseDownBorderColor.IsEmpty &&
					this.MouseOverBackColor.IsEmpty &&
					this.MouseOverBorderColor.IsEmpty &&
					this.MouseUpBackColor.IsEmpty &&
					this.MouseUpBorderColor.IsEmpty &&
					this.MouseDownBorderStyle == BorderStyle.NotSet &&
					this.MouseOverBorderStyle == BorderStyle.NotSet &&
					this.MouseUpBorderStyle == BorderStyle.NotSet &&
					this.ImageHeight == 0 &&
					this.ImageWidth == 0 && 
					this.Cursor == Cursors.Default;	
			}
		}
	}
} 
