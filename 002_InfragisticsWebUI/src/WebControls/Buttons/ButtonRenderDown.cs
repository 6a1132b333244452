/*
 * Renders the owner button as a single HTML input element. The inline style comes from the owner's
 * control style merged with its appearance style. Width and height fall back to the owner's
 * control size when the merged style leaves them empty.
 */
using System;
using System.Drawing; 
using System.Globalization;
using System.Text;
using System.Web.UI; 
using System.Web.UI.HtmlControls; 
using System.Web.UI.WebControls; 
using Style = Infragistics.WebUI.Shared.Style;


using USR = Infragistics.WebUI.Shared.SR;


using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Util.Serialization;


namespace Infragistics.WebUI.WebControls.Buttons
{
	internal class ButtonRenderDown : RendererBase
	{
		internal WebButtonBase owner;

		internal ButtonRenderDown( WebButtonBase owner )
		{
			this.owner = owner;
		}

		public override void VisitObjects( HtmlTextWriter o )
		{
			Style newStyle = new Style(false);
			newStyle.CopyFrom( owner.ControlStyle );
			// The merged copy leaves both source styles unchanged.
			newStyle.Merge( owner.Appearance.Style, false );

			if ( newStyle.Width.IsEmpty )
				newStyle.Width = owner.WidthOfControl;

			if ( newStyle.Height.IsEmpty )
				newStyle.Height = owner.HeightOfControl;

			StringBuilder sb = new StringBuilder();

			sb.Append(o.NewLine);

			wi( sb );
			sb.Append("<input id=\"").Append(owner.htmlID)
				.Append("\" type=\"");

			// A submit input posts the form when clicked; a plain button input does not.
			sb.Append(owner.AutoSubmit ? "submit" : "button");

			sb.Append("\" style=\"");

			Color c = newStyle.BackColor;

			// Empty and transparent colors are left out of the style attribute.
			if ( !c.IsEmpty && !c.Equals( Color.Transparent ) )
				sb.Append( "background-color:" ).Append( ColorTranslator.ToHtml( c ) )
					.Append( ';' );

			Unit u = newStyle.Width;

			if ( !u.IsEmpty )
				sb.Append( "width:" ).Append( u.ToString(CultureInfo.InvariantCulture) ).Append( ';' );

			u = newStyle.Height;

			if ( !u.IsEmpty )
				sb.Append( "height:" ).Append( u.ToString(CultureInfo.InvariantCulture) ).Append( ';' );

			c = newStyle.ForeColor;

			if ( !c.IsEmpty && !c.Equals( Color.Transparent ) )
				sb.Append( "color:" ).Append( ColorTranslator.ToHtml( c ) ).Append( ';' );

			// Writes more attribute text while the style attribute is still open; the closing
			// quote follows.
			RenderAttributes( sb, owner );


			sb.Append("\" name=\"").Append(owner.UniqueID).Append("\"");

			sb.Append(" value=\"")
				.Append(owner.ToHtmlString(owner.Text))
				.Append("\"");

			string ak = owner.AccessKey;

			if ( ak.Length > 0 )
				sb.Append(" accesskey=\"").Append(ak).Append("\"");

			sb.Append(" alt=\"").Append(owner.GetImageAlt()).Append("\"");

			// Disabled state comes from owner.Enabled0, not from Enabled.
			if ( !owner.Enabled0 )
				sb.Append(" disabled=\"true\"");

			sb.Append(" />");

			sb.Append(o.NewLine);

			// The whole element is built in the StringBuilder first and then written in a single
			// call.
			w( sb.ToString() );
		}

		
	}
}
