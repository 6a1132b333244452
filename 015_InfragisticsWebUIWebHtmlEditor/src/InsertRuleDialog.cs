/*
 * Renders the body of the horizontal-rule dialog. It offers width and size inputs prefilled with
 * 100% and 2, an alignment select built by Shared.RenderSelect, a color button, a solid-line
 * checkbox and OK/Cancel buttons. OK sends the ActionType.RuleDialog value to iged_act with five
 * values read by element id at click time, so the ids emitted here must match those in that
 * onclick string. In Section508Compliant mode the captions are wrapped in labels tied to those
 * ids, and title tooltips are added. As with the other dialogs, Parent must be an HtmlBoxDialog
 * inside a ToolbarDialogButton.
 */
using System;
using Infragistics.WebUI.WebHtmlEditor;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebHtmlEditor
{
	internal class InsertRuleDialog : BaseChildControl
	{
		internal InsertRuleDialog(WebHtmlEditor owner)
			: base(owner)
		{
		}
		/// <summary>
		/// The table has four columns: the first two rows hold caption/control pairs, then a
		/// full-width checkbox row and a button row.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			bool accessible = OwnerEditor != null && OwnerEditor.Section508Compliant;
			// Throws InvalidCastException if the control is not hosted in an HtmlBoxDialog inside
			// a ToolbarDialogButton.
			HtmlBoxDialog dialog = (HtmlBoxDialog)this.Parent;

			ToolbarDialogButton button = (ToolbarDialogButton)dialog.Parent;

			// Here igf is set once on the table rather than on each cell.
			writer.AddAttribute("igf", "d");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "5");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            string text;
            // The label exists only in accessible mode. Its For points at the width input id
            // iged_r_w.
            if (accessible)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_r_w");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
            }
            text = dialog.GetStr("DialogWidth");
			writer.Write(text);
            if (accessible)
                writer.RenderEndTag(); //</label>
            writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The width is a text value, so a percentage such as the default 100% passes through
			// unchanged.
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_r_w");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "10");
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 0));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            if (accessible)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_r_s");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
            }
            text = dialog.GetStr("DialogSize");
			writer.Write(text);
            if (accessible)
                writer.RenderEndTag(); //</label>
            writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The default size value is 2.
			writer.AddAttribute(HtmlTextWriterAttribute.Value, "2");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_r_s");
			writer.AddAttribute(HtmlTextWriterAttribute.Size, "10");
            if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 0));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();

			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            if (accessible)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_r_al");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
            }
            text = dialog.GetStr("DialogAlign");
			writer.Write(text);
            if (accessible)
                writer.RenderEndTag(); //</label>
            writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // The select gets id iged_r_al, which the OK handler reads as the alignment.
            Shared.RenderSelect(writer, dialog, "iged_r_al", false, accessible, text);
            writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // The Color caption is not wrapped in a label even in accessible mode. The button
            // below carries tooltip index 3 instead.
            text = dialog.GetStr("DialogColor");
            writer.Write(text);
			writer.RenderEndTag();

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// Clicking passes this button element to the editor's color drop-down. OK later reads
			// the button's value as the chosen color.
			writer.AddAttribute("onclick", "iged_all._cur._clrDrop(iged_el('iged_r_c1'))");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_r_c1");
	        writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "11px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "22px");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#F0F0F0");
			if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 3));
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();

			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// This checkbox row spans all four columns.
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "4");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "iged_r_sld");
            text = dialog.GetStr("DialogSolidLine");
			if (accessible)
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 2));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();

            if (accessible)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, "iged_r_sld");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
            }
            writer.Write(text);
            if (accessible)
                writer.RenderEndTag();
            writer.RenderEndTag(); //</td>
			writer.RenderEndTag(); //</tr>

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// An empty two-column cell fills the left half, pushing the buttons to the right.
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.RenderEndTag(); //</td>
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// The argument order is alignment, width, color, size, then the checkbox's checked
			// state. Changing the order or any id changes what iged_act receives.
			writer.AddAttribute("onclick", String.Format(CultureInfo.InvariantCulture,
				"iged_act('{0}',iged_el('iged_r_al').value,iged_el('iged_r_w').value,iged_el('iged_r_c1').value,iged_el('iged_r_s').value,iged_el('iged_r_sld').checked)", ActionType.RuleDialog));
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "hrOK");
            text = dialog.GetStr("DialogOK");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            if (accessible)
            {
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 1));
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.Write("&nbsp;&nbsp;&nbsp;");
            // Cancel only closes the InsertRule popup on the client.
            writer.AddAttribute("onclick", "iged_closePop('InsertRule')");
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, "hrCancel");
            text = dialog.GetStr("DialogCancel");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            if (accessible)
            {
                writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, 1));
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag(); //</td>

			writer.RenderEndTag(); //</tr>

			writer.RenderEndTag();
		}


	}

}
