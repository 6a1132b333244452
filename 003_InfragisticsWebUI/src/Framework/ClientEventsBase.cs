using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// How a client event posts back to the server.
	/// </summary>
	public enum AutoPostBackFlag
	{
		/// <summary>The event does not post back.</summary>
		Off = 0,
		/// <summary>The event makes a full postback.</summary>
		On = 1,
		/// <summary>The event posts back asynchronously.</summary>
		Async = 2
	}

	/// <summary>
	/// The names of the client-side functions that handle a control's client events, kept by
	/// event id: the id of an event is its position in the list of names, the base names first.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ClientEventsBase : ObjectBase
	{
		/// <summary>
		/// The number of client events that this class names; a derived class's ids start here.
		/// </summary>
		protected const int NumberOfProperties = 3;

		private static readonly string[] _namesBase = { "Initialize", "AJAXResponse", "AJAXResponseError" };

		private List<string> _names = new List<string>(_namesBase);
		private IControlMain _owner;

		public ClientEventsBase(IControlMain owner, bool trackViewState)
			: base(trackViewState)
		{
			_owner = owner;
		}

		/// <summary>
		/// The control whose client events these are.
		/// </summary>
		[Browsable(false)]
		public IControlMain Owner
		{
			get { return _owner; }
			protected internal set { _owner = value; }
		}

		/// <summary>
		/// Appends event names; each takes the next id.
		/// </summary>
		protected void AddNames(string[] names)
		{
			_names.AddRange(names);
		}

		protected string GetProperty(int id)
		{
			return (string)this.GetValue(id, string.Empty);
		}

		protected void SetProperty(int id, string value)
		{
			this.SetValue(id, value);
		}

		protected override int PropCount
		{
			get { return _names.Count; }
		}

		/// <summary>
		/// How the event of the id posts back; no event posts back unless a derived class says so.
		/// </summary>
		protected virtual AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			return AutoPostBackFlag.Off;
		}

		public override bool IsEmpty
		{
			get
			{
				for (int i = 0; i < _names.Count; i++)
					if (this.GetProperty(i).Length > 0)
						return false;
				return true;
			}
		}

		/// <summary>
		/// The client events that have a handler or post back, as pairs of the event name and
		/// [handler, post back action].
		/// </summary>
		internal Dictionary<string, object> GetClientEvents()
		{
			Dictionary<string, object> events = new Dictionary<string, object>();
			for (int i = 0; i < _names.Count; i++)
			{
				string handler = this.GetProperty(i);
				AutoPostBackFlag flag = this.PostBackAction(i);
				if (handler.Length > 0 || flag != AutoPostBackFlag.Off)
					events[_names[i]] = new object[] { handler, (int)flag };
			}
			return events;
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// The client events of a behavior of a control.
	/// </summary>
	public class BehaviorClientEventsBase : ClientEventsBase
	{
		protected new const int NumberOfProperties = ClientEventsBase.NumberOfProperties;

		public BehaviorClientEventsBase(IControlMain owner, bool trackViewState)
			: base(owner, trackViewState)
		{
		}
	}
}
