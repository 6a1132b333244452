using System;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Tells the designer to show the design view when the property changes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SwitchToDesignViewAttribute : Attribute
	{
		private bool _switch;

		public SwitchToDesignViewAttribute(bool switchToDesignView)
		{
			_switch = switchToDesignView;
		}

		public bool SwitchToDesignView
		{
			get { return _switch; }
		}
	}

	/// <summary>
	/// Names the arguments, and their client types, that a client event handler gets.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		private string[] _arguments;

		public ClientSideEventArgumentsAttribute(params string[] arguments)
		{
			_arguments = arguments;
		}

		public string[] Arguments
		{
			get { return _arguments; }
		}
	}
}
