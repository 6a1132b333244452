using System.Web.UI;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// A control whose image URLs are resolved through a filter; the designer sets itself as the
	/// filter before it renders the control.
	/// </summary>
	public interface IUrlResolutionFilter
	{
		IUrlResolutionService UrlResolutionFilter { get; set; }
	}
}
