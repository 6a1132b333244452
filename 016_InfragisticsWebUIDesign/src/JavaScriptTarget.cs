/*
 * Internal enum choosing Get, Set or Both as the target.
 */
namespace Infragistics.Web.UI.Design
{
	internal enum JavaScriptTarget
	{
		Get, 
		Set,
		Both
	}
}
