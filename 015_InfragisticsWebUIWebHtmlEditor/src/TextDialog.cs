using System.Web.UI;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Defines a basic dialog.
	/// </summary>
	internal class TextDialog : BaseChildControl
	{
		/// <summary>
		/// Text.
		/// </summary>
		internal string Text;

		/// <summary>
		/// TextDialog's constructor.
		/// </summary>
		internal TextDialog(WebHtmlEditor owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Renders a tag that just contains text.
		/// </summary>
		protected override void Render(HtmlTextWriter writer) 
		{
			// Writes Text as it is with no HTML encoding; a null Text writes nothing.
			writer.Write(Text);
		}
	}
}
