using System.Collections;
using System.Web.UI;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Renders the pop-up of the InsertTable, ModifyTable and CellProperties dialogs: rows and
	/// columns for a table, width, height and alignment, vertical alignment for a cell, then OK and
	/// Cancel. The field ids start with iged_it_, iged_mt_ or iged_cp_ after the dialog type; OK
	/// hands the dialog type and the field values to the client action.
	/// </summary>
	internal class TableDialog : BaseChildControl
	{
		internal TableDialog(WebHtmlEditor owner)
			: base(owner)
		{
		}

		protected override void Render(HtmlTextWriter writer)
		{
			bool accessible = OwnerEditor != null && OwnerEditor.Section508Compliant;
			HtmlBoxDialog dialog = (HtmlBoxDialog)this.Parent;
			InternalDialogType type = dialog.InternalDialogType;
			string prefix = type == InternalDialogType.InsertTable ? "iged_it_" : type == InternalDialogType.ModifyTable ? "iged_mt_" : "iged_cp_";
			bool insert = type == InternalDialogType.InsertTable;
			ArrayList values = new ArrayList();

			writer.AddAttribute("igf", "d");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "5");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			if (type != InternalDialogType.CellProperties)
			{
				RenderField(writer, dialog, prefix + "r", "DialogRows", insert ? "2" : null, accessible, values);
				RenderField(writer, dialog, prefix + "c", "DialogColumns", insert ? "2" : null, accessible, values);
			}
			RenderField(writer, dialog, prefix + "w", "DialogWidth", insert ? "100%" : null, accessible, values);
			RenderField(writer, dialog, prefix + "h", "DialogHeight", null, accessible, values);
			RenderField(writer, dialog, prefix + "al", "DialogAlign", false, accessible, values);
			if (type == InternalDialogType.CellProperties)
				RenderField(writer, dialog, prefix + "va", "DialogVerticalAlign", true, accessible, values);

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			RenderButton(writer, dialog, "DialogOK", "iged_act('" + type + "'," + string.Join(",", (string[])values.ToArray(typeof(string))) + ")", accessible);
			writer.Write("&nbsp;&nbsp;&nbsp;");
			RenderButton(writer, dialog, "DialogCancel", "iged_closePop('" + type + "')", accessible);
			writer.RenderEndTag(); //</td>
			writer.RenderEndTag(); //</tr>
			writer.RenderEndTag(); //</table>
		}

		/// <summary>
		/// One row: the label, then a text box holding the value (a string or null) or an alignment
		/// select (a bool, true for vertical alignment).
		/// </summary>
		private static void RenderField(HtmlTextWriter writer, HtmlBoxDialog dialog, string id, string key, object value, bool accessible, ArrayList values)
		{
			string text = dialog.GetStr(key);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.AddAttribute(HtmlTextWriterAttribute.For, id);
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			writer.Write(text);
			writer.RenderEndTag(); //</label>
			writer.RenderEndTag(); //</td>
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			if (value is bool)
				Shared.RenderSelect(writer, dialog, id, (bool)value, accessible, text);
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
				writer.AddAttribute(HtmlTextWriterAttribute.Id, id);
				writer.AddAttribute(HtmlTextWriterAttribute.Size, "10");
				if (value != null)
					writer.AddAttribute(HtmlTextWriterAttribute.Value, (string)value);
				if (accessible)
					writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, Shared.ForInput));
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
			}
			writer.RenderEndTag(); //</td>
			writer.RenderEndTag(); //</tr>
			values.Add("iged_el('" + id + "').value");
		}

		private static void RenderButton(HtmlTextWriter writer, HtmlBoxDialog dialog, string key, string script, bool accessible)
		{
			string text = dialog.GetStr(key);
			writer.AddAttribute("onclick", script);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
			if (accessible)
				writer.AddAttribute("title", Shared.GetTooltipFor(dialog, text, Shared.ForButton));
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}
}
