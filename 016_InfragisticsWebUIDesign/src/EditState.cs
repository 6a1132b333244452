/*
 * Internal enum with two states, Simple and Advanced, for editing.
 */
namespace Infragistics.Web.UI.Design
{
	internal enum EditState
	{
		Simple,
		Advanced
	}
}
