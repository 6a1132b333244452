namespace Infragistics.Shared
{
	/// <summary>
	/// Strings of an assembly's resources that the application replaces with its own.
	/// </summary>
	public class ResourceCustomizer
	{
	}

	/// <summary>
	/// The one resource customizer of the designers.
	/// </summary>
	public static class ResourceCustomizerLocator
	{
		private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

		public static ResourceCustomizer Customizer
		{
			get { return customizer; }
		}
	}
}
