namespace Infragistics.WebUI.WebDataInput.Design
{
	/// <summary>
	/// Holds the base name of the assembly's string resources.
	/// </summary>
	class AssemblyRef
	{
		public AssemblyRef()
		{
		}

		#region generated code
		/// <summary>
		/// Base name handed to SR's ResourceManager. It must match the embedded .resources name, or
		/// every lookup fails.
		/// </summary>
		public const string BaseResourceName = "Infragistics.WebUI.WebDataInput.Design.Strings";
		#endregion
	}
}
