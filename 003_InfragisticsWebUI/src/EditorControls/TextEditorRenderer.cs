/*
 * Writes a text editor as a span carrying the control's client id, role class, user class and
 * width, around one inner element. That element is a textarea in multi-line mode and otherwise an
 * input of type password or text, with the client id plus "_t" as its id.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Writes a text editor: a span with the control's id around the input (or text area) that
	/// shows the editor's text.
	/// </summary>
	internal class TextEditorRenderer : RendererBase
	{
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebTextEditor editor = (WebTextEditor)this.Control;
			TextBoxMode mode = editor.TextMode;
			writer.AddAttribute(HtmlTextWriterAttribute.Id, editor.ClientID);
			// The role is EditWithButtons when the editor has buttons, and Edit otherwise. Its
			// class is joined with CssClass, and an empty result leaves the class attribute off.
			string css = this.StyleBot.GetStyleClassString((int)(editor.HasButtons ? AppRole.EditWithButtons : AppRole.Edit), editor.CssClass);
			if (css.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
			if (!editor.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, editor.Width.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Span);

			writer.AddAttribute(HtmlTextWriterAttribute.Id, editor.ClientID + "_t");
			if (!editor.Enabled0)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			if (editor.ReadOnly)
				writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
			// In password mode the text is never written, so the rendered page carries no password
			// value.
			string text = mode == TextBoxMode.Password ? string.Empty : editor.Text;
			if (mode == TextBoxMode.MultiLine)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Rows, editor.MultiLine.Rows.ToString());
				writer.AddAttribute(HtmlTextWriterAttribute.Cols, editor.MultiLine.Columns.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
				// The text is encoded, so markup in it shows as text inside the textarea.
				writer.WriteEncodedText(text);
			}
			else
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Type, mode == TextBoxMode.Password ? "password" : "text");
				writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
				if (editor.MaxLength > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, editor.MaxLength.ToString());
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
			}
			// This first end tag closes the textarea or input, and the next one closes the span.
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
	}
}
