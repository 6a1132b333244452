/*
 * Base renderer that keeps one RenderProps instance and gives subclasses shared helpers:
 * writeStyles turns a WebControls Style into an inline CSS declaration string, and
 * writeHiddenDataField writes a hidden input keyed to the control's UniqueID. VisitObjects,
 * RenderSpecificJavaScript and ImagePath are empty or pass-through hooks that subclasses can
 * override.
 */
using System.Web.UI;
using System.Text;
using System.Drawing;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebDropDown
{
	internal abstract class ComboRendererBase : RendererBase
	{
		internal RenderProps rp;
		
		internal ComboRendererBase(RenderProps rp)
		{
			this.rp = rp;
		}
		
		override public void VisitObjects(HtmlTextWriter o)
		{
			
		}

		virtual public string RenderSpecificJavaScript()
		{
			return string.Empty;
		}

		protected string writeStyles(System.Web.UI.WebControls.Style style)
		{
			StringBuilder sb = new StringBuilder();

			// A null style yields an empty string, so callers can append the result without
			// checking.
			if( null == style )
				return sb.ToString();

			// add in the font first
			sb.Append(WriteFont(style.Font, newLine));
		
			// now add everything else
			if( !style.BackColor.IsEmpty )
				sb.Append("background:").Append(System.Drawing.ColorTranslator.ToHtml(style.BackColor)).Append(";");

			// Each property is appended only when set, so a default Style produces just the font
			// output.
			if( !style.BorderColor.IsEmpty )
				sb.Append("border-color:").Append(System.Drawing.ColorTranslator.ToHtml(style.BorderColor)).Append(";");

			if( !style.ForeColor.IsEmpty )
				sb.Append("color:").Append(System.Drawing.ColorTranslator.ToHtml(style.ForeColor)).Append(";");

			// The enum name is written as is, e.g. BorderStyle.Inset gives "border-style:Inset;".
			if ( style.BorderStyle != BorderStyle.NotSet )
				sb.Append("border-style:").Append(style.BorderStyle.ToString()).Append(";");
		
			// Unit.ToString includes the unit type, e.g. new Unit(2) gives "border-width:2px;".
			if( !style.BorderWidth.IsEmpty )
				sb.Append("border-width:").Append(style.BorderWidth.ToString()).Append(";");
		
			if( !style.Width.IsEmpty )
				sb.Append("width:").Append(style.Width.ToString()).Append(";");
		
			if( !style.Height.IsEmpty )
				sb.Append("height:").Append(style.Height.ToString()).Append(";");
		
			return sb.ToString();
		}

		#region writeHiddenDataField

		internal void writeHiddenDataField()
		{
			// In IE the hidden data field has to be there in order for the
			// client-side script not to generate an exception.
			//
			iw("<input type=\"hidden\" id=\"");
			// Id and name are the same, e.g. UniqueID "dd1" gives id="dd1_hidden"
			// name="dd1_hidden".
			w( this.rp.UniqueID ); 
			w( "_hidden\" name=\"" );
			w( this.rp.UniqueID );
			w( "_hidden\" />" );
		}
		#endregion // writeHiddenDataField

		/// <summary>
		/// Returns the name unchanged; subclasses can override it to resolve a full path.
		/// </summary>
		protected virtual string ImagePath(string img)
		{
			return img;
		}
	}
}
