using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A div that an explorer bar's templates build their headers and items of.
	/// </summary>
	public class IGDiv : WebControl
	{
		public IGDiv()
			: base(HtmlTextWriterTag.Div)
		{
		}
	}

	/// <summary>
	/// An image of an explorer bar's templates. The expander image carries a client marker that
	/// tells whether it shows the expand or the collapse action.
	/// </summary>
	public class IGImage : Image
	{
		private bool? _expand;

		public IGImage()
		{
		}

		public IGImage(bool expand)
		{
			_expand = expand;
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			if (_expand.HasValue)
				writer.AddAttribute(RendererBase.ClientAttributeMarker, _expand.Value ? "expand" : "collapse");
		}
	}
}
