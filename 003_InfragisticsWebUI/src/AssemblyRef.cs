namespace Infragistics.Web.UI
{
	/// <summary>
	/// Names the assembly of the designers and type editors that the controls' attributes point
	/// at: the designers build into this same library.
	/// </summary>
	internal class AssemblyRef
	{
		public const string Design = "WebUI";
	}
}
