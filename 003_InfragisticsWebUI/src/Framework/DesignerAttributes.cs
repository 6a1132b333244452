using System;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// You can specify the client side event arguments( like for eg: event.cancel ) to be displayed in it's designer by applying this attribute on the<see cref="ClientSideEvent"/>property
	/// </summary>
	/// <example>
	/// [ClientSideEventArguments("sender", "e", "e.cancel")]
	///	
	///	public ClientSideEvents ClientSideEvents
	/// { get {yourCode} }
	/// </example>
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public class ClientSideEventArgumentsAttribute : Attribute
	{
		#region Members
		private string[] arguments;
		#endregion

		/// <summary>
		/// Initializes <see cref="ClientSideEventArgumentsAttribute"/> with the desired client side event arguments.
		/// </summary>
		/// <param name="args">The set of event arguments to search.</param>
		public ClientSideEventArgumentsAttribute (params string[] args)
		{
			// The array is stored as passed, without a copy; with no arguments params supplies an
			// empty array.
			this.arguments = args;
		}

		/// <summary>
		/// Gets the set of specified client side event arguments.
		/// </summary>
		public string[] Arguments
		{
			get
			{
				return this.arguments;
			}
		}
	}

	/// <summary>
	/// This attribute allows control representatives to indicate whether the property/event supports invoking the design time or not in the designer view.
	/// </summary>
	[AttributeUsage (AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
	public class SwitchToDesignViewAttribute: Attribute
	{
		/// <summary>
		/// The constructor always overwrites this initial true.
		/// </summary>
		private bool allow =  true;
		/// <summary>
		/// Allows control representatives to indicate whether the property/event supports invoking the design time or not in the designer view.
		/// </summary>
		/// <param name="automatically">Indicates whether the variable supports invoking the design time or not</param>
		public SwitchToDesignViewAttribute(bool automatically)
		{
			// IsAllowed is also settable, so this value can be changed after construction.
			this.allow = automatically;
		}

		public bool IsAllowed
		{
			get
			{
				return this.allow;
			}
			set
			{
				this.allow = value;
			}
		}
	}
}
