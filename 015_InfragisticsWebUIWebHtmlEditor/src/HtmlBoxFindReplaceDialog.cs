/*
 * Renders the bodies of three editor dialogs as HTML tables: a find/replace form, a bookmark-name
 * form and a grid of special characters. Each class is a child control whose Render casts its
 * Parent to HtmlBoxDialog and that dialog's Parent to ToolbarDialogButton, so it has to sit in
 * that hierarchy before it renders. Visible text comes from dialog.GetStr. Buttons emit onclick
 * calls to client functions such as iged_act, which receives an ActionType value, and
 * iged_closePop. Element ids such as iged_b_n are both emitted here and read back inside those
 * onclick strings. When the owner editor is Section508Compliant, labels and Shared.GetTooltipFor
 * titles are added.
 */
using System;
using Infragistics.WebUI.WebHtmlEditor;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Globalization;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Find/replace form: a Find input and a Replace input, Find Next, Replace, Replace All and
	/// Cancel buttons, and two checkboxes.
	/// </summary>
	internal class FindReplaceDialog : BaseChildControl
	{
		internal FindReplaceDialog(WebHtmlEditor owner)
			: base(owner)
		{
		}
		/// <summary>
		/// HtmlTextWriter applies pending AddAttribute and AddStyleAttribute calls to the next
		/// RenderBeginTag, so each group of attributes below must come right before its own tag.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// Without an owner editor the accessible extras are left out.
			bool accessible = OwnerEditor != null && OwnerEditor.Section508Compliant;

			// Throws InvalidCastException if the control is not hosted in an HtmlBoxDialog inside
			// a ToolbarDialogButton.
			HtmlBoxDialog dialog = (HtmlBoxDialog)this.Parent;
			ToolbarDialogButton button = (ToolbarDialogButton)dialog.Parent;
			// One width is shared by all four buttons so that they line up in their column.
			string buttonWidth = "80";

			string replaceAllText = dialog.GetStr("DialogReplaceAll");
			string findNextText = dialog.GetStr("DialogFindNext");
			// Only the Replace All and Find Next captions decide the width. An 11-character
			// caption keeps 80, while a 13-character translation of either caption widens every
			// button to 105.
			if (replaceAllText.Length > 12 || findNextText.Length > 12)
			{
				buttonWidth = "105";
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute("igf", "d");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// This For matches the input id iged_f_fw below, so clicking the label focuses the
			// Find box.
			writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_f_fw");
			writer.AddStyleAttribute(HtmlTextWriterStyle.WhiteSpace, "nowrap");
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			string text = dialog.GetStr("DialogFind");
			writer.Write(text);
			writer.RenderEndTag(); //</label>
			writer.RenderEndTag(); //</td>

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_f_fw");
			writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, "1");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "160");
			// Text inputs pass tooltip index 0. Buttons pass 1 and checkboxes pass 2 throughout
			// these dialogs.
			if (accessible)
				writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 0));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag(); //</input>
			writer.RenderEndTag(); //</td>

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The ActionType value is formatted with the invariant culture into a quoted script
			// argument, so client script receives it as a string.
			writer.AddAttribute("onclick", String.Format(CultureInfo.InvariantCulture,
				"iged_act('{0}')", ActionType.FindDialog));
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, findNextText);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, buttonWidth);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "25");
			if (accessible)
				writer.AddAttribute("title", Shared.GetTooltipFor(dialog, findNextText, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag(); //</td>

			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			writer.AddAttribute("igf", "d");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_f_rw");
			writer.AddStyleAttribute(HtmlTextWriterStyle.WhiteSpace, "nowrap");
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			text = dialog.GetStr("DialogReplaceWith");
			writer.Write(text);
			writer.RenderEndTag(); //</label>
			writer.RenderEndTag(); //</td>

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_f_rw");
			writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, "2");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "160");
			if (accessible)
				writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 0));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag(); //</input>
			writer.RenderEndTag(); //</td>

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute("onclick", String.Format(CultureInfo.InvariantCulture,
				"iged_act('{0}')", ActionType.ReplaceDialog));
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            text = dialog.GetStr("DialogReplace");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, buttonWidth);
            writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "25");
			if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag(); //</td>

			writer.RenderEndTag(); //</tr>

			// This row starts a cell spanning two rows and two columns, with the Replace All
			// button beside it. The next row's single Cancel cell therefore falls into the third
			// column, under the other buttons.
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			writer.AddAttribute("igf", "d");
			writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, "2");
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);

			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_f_mc");
			writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, "3");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            text = dialog.GetStr("DialogMatchCase");
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 2));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_f_mc");
            writer.AddStyleAttribute(HtmlTextWriterStyle.WhiteSpace, "nowrap");
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(text);
			writer.RenderEndTag(); //</label>
			// A raw line break puts the second checkbox under Match Case inside the same cell.
			writer.Write("<br />");

			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_f_mw");
			writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, "4");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            // SAFARI
            text = dialog.GetStr((this.OwnerEditor != null && this.OwnerEditor.IsSafari) ? "DialogUpward" : "DialogMatchWord");
            // If the resource lookup returns null or empty, a fixed English caption is used
            // instead.
            if (String.IsNullOrEmpty(text))
                text = (this.OwnerEditor != null && this.OwnerEditor.IsSafari) ? "Upward/Forward" : "Match word";
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 2));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_f_mw");
            writer.AddStyleAttribute(HtmlTextWriterStyle.WhiteSpace, "nowrap");
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(text);
			writer.RenderEndTag(); //</label>
			writer.RenderEndTag(); //</td>

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute("onclick", String.Format(CultureInfo.InvariantCulture,
				"iged_act('{0}')", ActionType.ReplaceAllDialog));
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, replaceAllText);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, buttonWidth);
            writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "25");
			if (accessible)
				writer.AddAttribute("title", Shared.GetTooltipFor(dialog, replaceAllText, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag(); //</td>

			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // Cancel only closes the FindReplace popup on the client. Nothing is posted back.
            writer.AddAttribute("onclick", "iged_closePop('FindReplace')");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            text = dialog.GetStr("DialogCancel");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, buttonWidth);
            writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "25");
			if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 1));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag(); //</td>

			writer.RenderEndTag(); //</tr>

			// Closes the table opened at the top.
			writer.RenderEndTag();
		}


	}


	/// <summary>
	/// Bookmark form: one name input and OK/Cancel buttons.
	/// </summary>
	internal class InsertBookmarkDialog : BaseChildControl
	{
		internal InsertBookmarkDialog(WebHtmlEditor owner)
			: base(owner)
		{
		}
		protected override void Render(HtmlTextWriter writer)
		{
			bool accessible = OwnerEditor != null && OwnerEditor.Section508Compliant;
			HtmlBoxDialog dialog = (HtmlBoxDialog)this.Parent;
			ToolbarDialogButton button = (ToolbarDialogButton)dialog.Parent;

			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			writer.AddAttribute("igf", "d");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            string text;
            // The label wrapper is emitted only in accessible mode. Otherwise the caption is plain
            // text in front of the input in the same cell.
            if (accessible)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_b_n");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
            }
            text = dialog.GetStr("DialogBookmarkName");
            writer.Write(text);
            // The end tag is written only when the label was opened, which keeps the tag nesting
            // balanced.
            if (accessible)
                writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_b_n");
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 0));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag(); //</input
			writer.RenderEndTag(); //</td>
			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// An empty spacer row separates the input from the buttons.
			writer.Write("&nbsp;");
			writer.RenderEndTag(); //</td>
			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The OK handler reads the input's value by id at click time and passes it to iged_act
			// along with the bookmark action.
			writer.AddAttribute("onclick", String.Format(CultureInfo.InvariantCulture,
				"iged_act('{0}',iged_el('iged_b_n').value)", ActionType.BookmarkDialog));
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            text = dialog.GetStr("DialogOK");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 1));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			// Non-breaking spaces separate OK and Cancel inside the single right-aligned cell.
			writer.Write("&nbsp;&nbsp;&nbsp;");
            writer.AddAttribute("onclick", "iged_closePop('Bookmark')");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            text = dialog.GetStr("DialogCancel");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 1));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag(); //</td>
			writer.RenderEndTag(); //</tr>

			writer.RenderEndTag();
		}


	}


	/// <summary>
	/// Lays out the owner editor's special character list as a roughly square table, one character
	/// per cell.
	/// </summary>
	internal class SpecialCharacterPicker : BaseChildControl
	{


		internal SpecialCharacterPicker(WebHtmlEditor owner) : base(owner)
		{
		}


		protected override void Render(HtmlTextWriter writer)
		{
            Infragistics.WebUI.WebHtmlEditor.HtmlBoxDialog dialog = (Infragistics.WebUI.WebHtmlEditor.HtmlBoxDialog)this.Parent;

            Infragistics.WebUI.WebHtmlEditor.ToolbarDialogButton button = (Infragistics.WebUI.WebHtmlEditor.ToolbarDialogButton)dialog.Parent;

            // The list is taken through the parent button's owner editor. Each item must be a
            // string, or the foreach cast throws InvalidCastException.
            ArrayList characters = button.OwnerEditor.SpecialCharacterList;

            // Column count is the floor of the square root of the item count. With 20 characters
            // that gives 4 columns and 5 rows, and with 10 characters it gives 3 columns.
            int columns = (int)Math.Sqrt(characters.Count);
            int count = 0;

            // The dialog's own CSS class wins. If it is empty, the editor's DialogStyle class is
            // used. If both are empty, no class attribute is written.
            string cssClass = String.Empty;
            if (dialog != null)
            {
                cssClass = dialog.CssClass;
                if (cssClass.Length == 0 && this.OwnerEditor != null)
                    cssClass = this.OwnerEditor.DialogStyle.CssClass;
            }
            if (cssClass.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "2");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "2");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			foreach (string character in characters)
			{
				writer.AddAttribute("igf", "l");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                // The string is written as-is, with no HTML encoding.
                writer.Write(character);
				writer.RenderEndTag(); //</td>
 
 				count++;
				// A new row starts after each full row except after the last item, so no empty
				// trailing row appears. With 16 items in 4 columns, breaks happen after items 4, 8
				// and 12 only.
				if (count % columns == 0 && count != characters.Count)
				{
					writer.RenderEndTag(); //</tr>
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				}
			}

			// Pads a short last row with blank cells so that every row has the same width. With 10
			// items in 3 columns, 10 % 3 = 1, so 2 filler cells are added.
			if (count % columns != 0)
			{
				for (int index = 0; index < columns - count % columns; index++)
				{
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.Write("&nbsp;");
					writer.RenderEndTag(); //</td>
				}
			}

			// Closes the row that is still open, whether it is full or padded.
			writer.RenderEndTag(); //</tr>

			writer.RenderEndTag();
		}


	}
}
