using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A callback that the client made to a control: what the client sent, and what goes back.
	/// </summary>
	public class CallbackObject
	{
		private Dictionary<string, object> _context;
		private ArrayList _returnList = new ArrayList();

		public CallbackObject(Dictionary<string, object> context)
		{
			_context = context ?? new Dictionary<string, object>();
		}

		/// <summary>
		/// The values that the client sent, by name.
		/// </summary>
		public Dictionary<string, object> Context
		{
			get { return _context; }
		}

		/// <summary>
		/// The values that go back to the client.
		/// </summary>
		public ArrayList ReturnList
		{
			get { return _returnList; }
		}
	}
}
