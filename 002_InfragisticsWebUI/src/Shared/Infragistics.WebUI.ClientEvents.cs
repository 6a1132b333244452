/*
 * Declares a subclass of WebObjectBase that adds no members beyond a parameterless constructor.
 */
namespace Infragistics.WebUI.Shared
{
	public 	class			ClientEventsBase			:	WebObjectBase
	{
		
		public ClientEventsBase() : base()
		{
		}
	}
}
