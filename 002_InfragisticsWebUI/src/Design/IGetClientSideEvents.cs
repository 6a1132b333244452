namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// A control whose client-side events the client-side event editor lists.
	/// </summary>
	public interface IGetClientSideEvents
	{
		string GetClientSideControlName();
		object GetClientSideEvents();
	}
}
