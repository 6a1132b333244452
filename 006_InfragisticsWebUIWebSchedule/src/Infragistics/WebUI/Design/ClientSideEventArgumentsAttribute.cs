using System;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Specifies the argument names passed to the client-side event handler bound to a string property.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple=false)]
	internal class ClientSideEventArgumentsAttribute : Attribute
	{
		/// <summary>
		/// Holds the comma-separated argument names exactly as given; they are not split or
		/// checked.
		/// </summary>
		string arguments;
		/// <summary>
		/// Initialize a instance of the attribute.
		/// </summary>
		/// <param name="args">The comma separated argument names.</param>
		public ClientSideEventArgumentsAttribute(string args)
		{
			this.arguments = args;
		}
        
		/// <summary>
		/// Return a Value if any has been specified.
		/// </summary>
		public string Arguments
		{
			get
			{
				return this.arguments;
			}
		}
	}

	/// <summary>
	/// Specifies the client-side namespace that a class is bound to for intellisense.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	internal class IntellisenseTargetNamespaceAttribute : Attribute
	{
		/// <summary>
		/// Starts empty, but the constructor always overwrites it, so a null argument stays null.
		/// </summary>
		private string targetNamespace = "";

		/// <summary>
		/// The Target namespace is the namespace in javascript that this is intellisense-wise bound to.
		/// </summary>
		public IntellisenseTargetNamespaceAttribute(string targetNamespace)
		{
			// Stored as given. The value names a client-side script namespace that is used for
			// editor completion.
			this.targetNamespace = targetNamespace;
		}

		/// <summary>
		/// Return a Value if any has been specified.
		/// </summary>
		public string TargetNamespace
		{
			get
			{
				return this.targetNamespace;
			}
		}
	}

}
