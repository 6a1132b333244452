/*
 * Static helpers that turn ASP.NET Style and FontInfo settings into inline CSS on an
 * HtmlTextWriter, resolve localized strings through fallback chains, render an alignment drop-down
 * for HtmlBoxDialog and build accessibility tooltips. The attribute helpers only queue attributes,
 * so they must run before the RenderBeginTag that should carry them. RenderSelect calls
 * GetTooltipFor for its title. The two tooltip string tables and the dummy resolver are static,
 * filled on first use, and shared by every caller.
 */
namespace Infragistics.WebUI.WebHtmlEditor
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Resources;
	using System.Security;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Xml;
	using System.Web.UI.Design;

	// Shared members for Input field, Button, CheckBox, Radio button and Drop-down list [start here]

	internal class Shared
	{
		/// <summary>
		/// Type codes that index FlagsFor and DefaultFor; GetTooltipFor throws for any value
		/// outside 0..4.
		/// </summary>
		internal const int ForInput = 0, ForButton = 1, ForCheckBox = 2, ForDropDown = 3, ForRadio = 4;
		static string[] FlagsFor;
		static string[] DefaultFor;

		/// <summary>
		/// Only properties that are set produce output. Each queued attribute attaches to the next
		/// tag the writer begins. CssClass goes out as a class attribute, not a style. Units are
		/// formatted with the invariant culture, so 1.5px stays "1.5px" under cultures that use a
		/// decimal comma.
		/// </summary>
		internal static void AddStyleAttributes(HtmlTextWriter writer, Style s)
		{
			if (! s.BackColor.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(s.BackColor));
			}
			if (! s.BorderColor.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, ColorTranslator.ToHtml(s.BorderColor));
			}
			if (s.BorderStyle != BorderStyle.NotSet)
			{
				// The enum member name is written as is, for example "Solid".
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, s.BorderStyle.ToString());
			}
			if (! s.BorderWidth.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, s.BorderWidth.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			if (s.CssClass.Length > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, s.CssClass);
			}
			if (! s.ForeColor.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(s.ForeColor));
			}
			if (! s.Height.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, s.Height.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			if (! s.Width.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, s.Width.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Builds a comma-joined font-family list, a space-joined text-decoration list, and
		/// separate weight, style and size entries.
		/// </summary>
		internal static void AddFontAttributes(HtmlTextWriter writer, FontInfo font)
		{
			string str = string.Empty;
			for (int i = 0; i < font.Names.Length; ++i)
			{
				// Names of length 0 or 1 are skipped; ["Arial", "", "x", "Verdana"] gives
				// "Arial,Verdana".
				if (font.Names[i].Length > 1)
				{
					if (str.Length > 0)
					{
						str = str + ",";
					}
					str = str + font.Names[i];
				}
			}
			if (str.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, str);
			}
			// str is reused for text-decoration. Underline plus strikeout gives "underline
			// line-through"; overline alone gives " overline" with a leading space.
			str = string.Empty;
			if (font.Underline)
			{
				str = "underline";
			}
			if (font.Overline)
			{
				str = str + " overline";
			}
			if (font.Strikeout)
			{
				str = str + " line-through";
			}
			if (str.Length > 0)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, str);
			}
			if (font.Bold)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
			}
			if (font.Italic)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");
			}
			if (! font.Size.IsEmpty)
			{
				writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		// Shared members for Input field, Button, CheckBox, Radio button and Drop-down list [done]
		// Shared members for Localization [start here]

		internal static XmlDocument XmlDocument;


		private static LocalizationResolver dummyResolver;

		/// <summary>
		/// Created once from whatever XmlDocument holds at the first call. Later assignments to
		/// XmlDocument do not reach the cached resolver.
		/// </summary>
		internal static LocalizationResolver GetDummyResolver()
		{
			if (dummyResolver == null)
			{
				dummyResolver = new LocalizationResolver(XmlDocument);
			}
			return dummyResolver;
		}

		/// <summary>
		/// Looks in strings first, if it is not null, then in defStrings; an empty value in strings
		/// counts as missing. The result is never null, only empty. defStrings must be non-null
		/// whenever strings lacks the key.
		/// </summary>
		internal static string GetStr(string key, StringValueCollection strings, StringValueCollection defStrings)
		{
			string str = (strings != null) ? strings[key] : null;
			if ((str == null) || (str.Length == 0))
			{
				str = defStrings[key];
			}
			if (str != null)
			{
				return str;
			}
			return string.Empty;
		}

		/// <summary>
		/// Needed for the internal implementation of the control.  Do not remove.  For the
		/// new XHTML RenderSelect that is used for vertical alignment
		/// </summary>
		internal static void RenderSelect(HtmlTextWriter writer, HtmlBoxDialog dialog, string id, bool vert, bool title, string text)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Id, id);
			// Size 1 makes the select a single-line drop-down rather than a list box.
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "1");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, "arial,sans-serif");
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
			if (title)
			{
				// The tooltip uses the drop-down wording; text "Align:" with no resolver entry
				// gives "Dropdown for Align ".
				writer.AddAttribute("title", GetTooltipFor(dialog, text, ForDropDown));
			}

			writer.RenderBeginTag(HtmlTextWriterTag.Select);

			//--default
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "default");
			writer.RenderBeginTag(HtmlTextWriterTag.Option);
			// Each option label tries dialog.GetStr, then dialog.Resolver, then a fixed English
			// word. This first option falls back to the key "DialogDefault" itself.
			string str = dialog.GetStr("DialogDefault");
			if (str == null || str.Length == 0)
				str = dialog.Resolver["DialogDefault"];

			if (str == null || str.Length == 0)
				str = "DialogDefault";

			writer.Write(str);

			writer.RenderEndTag();

			// vert selects vertical-align values (top, middle, bottom, baseline); otherwise
			// horizontal ones (left, right, center). Option values stay fixed lowercase whatever
			// the localized label.
			if (vert)
			{
				//--top
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "top");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				str = dialog.GetStr("DialogTop");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogTop"];

				if (str == null || str.Length == 0)
					str = "Top";

				writer.Write(str);
				writer.RenderEndTag();

				//--middle
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "middle");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				str = dialog.GetStr("DialogMiddle");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogMiddle"];

				if (str == null || str.Length == 0)
					str = "Middle";

				writer.Write(str);

				writer.RenderEndTag();

				//--bottom
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "bottom");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				str = dialog.GetStr("DialogBottom");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogBottom"];

				if (str == null || str.Length == 0)
					str = "Bottom";

				writer.Write(str);
				writer.RenderEndTag();

				//--baseline
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "baseline");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				str = dialog.GetStr("DialogBaseline");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogBaseline"];

				if (str == null || str.Length == 0)
					str = "Baseline";

				writer.Write(str);
				writer.RenderEndTag();
			}
			else
			{
				//--left
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "left");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				str = dialog.GetStr("DialogLeft");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogLeft"];

				if (str == null || str.Length == 0)
					str = "Left";

				writer.Write(str);
				writer.RenderEndTag();

				//--right
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "right");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);

				str = dialog.GetStr("DialogRight");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogRight"];

				if (str == null || str.Length == 0)
					str = "Right";

				writer.Write(str);

				writer.RenderEndTag();

				//--center
				writer.AddAttribute(HtmlTextWriterAttribute.Value, "center");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				str = dialog.GetStr("DialogCenter");
				if (str == null || str.Length == 0)
					str = dialog.Resolver["DialogCenter"];

				if (str == null || str.Length == 0)
					str = "Center";

				writer.Write(str);
				writer.RenderEndTag();

			}

			// Closes the select opened before the options; every option above closes its own tag.
			writer.RenderEndTag();	//--Select
		}

		internal static string GetTooltipFor(BaseChildControl control, string text, int type)
		{
			// The message comes from SR when it has one, with a built-in English text as the
			// fallback.
			if ((type < ForInput) || (type > ForRadio))
			{
				string str = SR.GetString("LD_Exception_GetResorceTooltip");
				if ((str == null) || (str.Length == 0))
				{
					str = "The type (last) param of GetResorceTooltip should be in range of 0..4";
				}
				throw new Exception(str);
			}
			if (FlagsFor == null)
			{
				FlagsFor = new string[] { "Section508_InputFieldFor", "Section508_ButtonFor", "Section508_CheckBoxFor", "Section508_DropDownFor", "Section508_RadioButtonFor"};
			}
			// The ?? turns a null lookup into an empty string, so the check below only needs to
			// catch missing or empty entries before the English defaults apply.
			string tip = control.Resolver[FlagsFor[type]] ?? string.Empty;
			if ((tip == null) || (tip.Length == 0))
			{
				if (DefaultFor == null)
				{
					DefaultFor = new string[] { "Input field for {0}", "{0} button", "Checkbox for {0}", "Dropdown for {0}", "Radio button for {0}"};
				}
				tip = DefaultFor[type];
			}
			// Formatting happens only when the placeholder is present; a localized tip without {0}
			// is returned unchanged. Colons in text become spaces, and text must be non-null in
			// that case.
			if (tip.IndexOf("{0}") >= 0)
			{
				tip = string.Format(tip, text.Replace(':', ' '));
			}
			return tip;
		}
	}
}
