using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The state of an object that goes to the client and comes back with the postback.
	/// </summary>
	public interface IClientState
	{
		void SaveClientProperties();
		string GetClientPropertiesArray();
		void WriteClientState(StringBuilder sb);
		void LoadClientState(object[] state);
		void LoadClientProperties(object[] properties);
		void LoadTransationList(bool clear);
	}

	/// <summary>
	/// The base of the framework's objects: keeps its property values by id in view state, and
	/// sends them to the client and loads them back as client state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ObjectBase : IStateManager, IClientState
	{
		private StateBag _state = new StateBag();
		private bool _tracking;
		private Dictionary<string, object> _clientOnly;

		public ObjectBase()
		{
		}

		public ObjectBase(bool trackViewState)
		{
			if (trackViewState)
				this.TrackViewState();
		}

		#region Values

		private static string Key(int id)
		{
			return id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Gets the value stored under the id, or the default when none is stored.
		/// </summary>
		public object GetValue(int id, object defaultValue)
		{
			return this.GetValue(Key(id), defaultValue);
		}

		public T GetValue<T>(int id)
		{
			return this.GetValue<T>(id, default(T));
		}

		public T GetValue<T>(int id, T defaultValue)
		{
			object value = this.GetValue(Key(id), null);
			return value == null ? defaultValue : (T)ConvertValue(value, typeof(T));
		}

		public T GetValue<T>(string id, T defaultValue)
		{
			object value = this.GetValue(id, null);
			return value == null ? defaultValue : (T)ConvertValue(value, typeof(T));
		}

		public object GetValue(string id, object defaultValue)
		{
			object value = _state[id];
			return value == null ? defaultValue : value;
		}

		public void SetValue(int id, object value)
		{
			this.SetValue(Key(id), value);
		}

		public void SetValue(string id, object value)
		{
			_state[id] = value;
			if (_tracking && value != null)
				_state.SetItemDirty(id, true);
		}

		public void SetValue<T>(int id, T value)
		{
			this.SetValue(Key(id), value);
		}

		/// <summary>
		/// Sets the value, or drops it when it equals the default.
		/// </summary>
		public void SetValue(string id, object value, object defaultValue)
		{
			if (object.Equals(value, defaultValue))
				_state.Remove(id);
			else
				this.SetValue(id, value);
		}

		internal static object ConvertValue(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return Enum.ToObject(type, Convert.ToInt32(value, CultureInfo.InvariantCulture));
			if (value is string && type != typeof(string))
				return TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)value);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The number of value ids that go to the client.
		/// </summary>
		/// <summary>
		/// Whether a value is stored under the key.
		/// </summary>
		public bool HasValue(string id)
		{
			return _state[id] != null;
		}

		protected virtual int PropCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Tells whether no value is set.
		/// </summary>
		[Browsable(false)]
		public virtual bool IsEmpty
		{
			get { return _state.Count == 0; }
		}

		/// <summary>
		/// Clears every value, so each property reads its default again.
		/// </summary>
		public virtual void Reset()
		{
			_state.Clear();
		}

		/// <summary>
		/// Whether the object holds any value at all.
		/// </summary>
		[Browsable(false)]
		protected internal virtual bool IsDataPossible
		{
			get { return _state.Count > 0; }
		}

		/// <summary>
		/// The address of this object among the client objects of its control.
		/// </summary>
		protected internal virtual string FullAddress
		{
			get { return string.Empty; }
		}

		#endregion Values

		#region Copy

		/// <summary>
		/// Copies the object's values to another of its type.
		/// </summary>
		public virtual void CopyTo(ObjectBase obj, bool deep)
		{
			foreach (string key in _state.Keys)
				obj.SetValue(key, _state[key]);
		}

		public virtual object Clone()
		{
			ObjectBase clone = (ObjectBase)Activator.CreateInstance(this.GetType());
			this.CopyTo(clone, true);
			return clone;
		}

		#endregion Copy

		#region View state

		/// <summary>
		/// The values of this object, by id.
		/// </summary>
		protected StateBag ViewState
		{
			get { return _state; }
		}

		protected bool IsTrackingViewState
		{
			get { return _tracking; }
		}

		protected virtual void TrackViewState()
		{
			_tracking = true;
			((IStateManager)_state).TrackViewState();
		}

		protected virtual object SaveViewState()
		{
			return ((IStateManager)_state).SaveViewState();
		}

		protected virtual void LoadViewState(object savedState)
		{
			if (savedState != null)
				((IStateManager)_state).LoadViewState(savedState);
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			this.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		void IStateManager.LoadViewState(object state)
		{
			this.LoadViewState(state);
		}

		#endregion View state

		#region Client state

		/// <summary>
		/// Queues a property that only the client reads.
		/// </summary>
		protected void WriteClientOnlyProperty(string name, object value)
		{
			if (_clientOnly == null)
				_clientOnly = new Dictionary<string, object>();
			_clientOnly[name] = value;
		}

		/// <summary>
		/// Queues the properties that only the client reads; called before the state is written.
		/// </summary>
		protected virtual void SaveClientProperties()
		{
		}

		/// <summary>
		/// Adds the child objects whose client state goes with this object's.
		/// </summary>
		protected virtual void SaveClientObjects(ArrayList propertyObjectList)
		{
		}

		/// <summary>
		/// Loads the child objects' posted state; returns the index of the first slot it did not read.
		/// </summary>
		protected virtual int LoadClientObjects(object[] objects)
		{
			return 0;
		}

		protected virtual void LoadClientObjectsTransactionList()
		{
		}

		internal object[] GetClientProperties()
		{
			object[] props = new object[this.PropCount];
			for (int i = 0; i < props.Length; i++)
				props[i] = _state[Key(i)];
			return props;
		}

		internal object[] GetClientState()
		{
			_clientOnly = null;
			this.SaveClientProperties();
			ArrayList objects = new ArrayList();
			this.SaveClientObjects(objects);
			object[] children = new object[objects.Count];
			for (int i = 0; i < children.Length; i++)
			{
				ObjectBase child = objects[i] as ObjectBase;
				ObjectCollection collection = objects[i] as ObjectCollection;
				children[i] = child != null ? (object)child.GetClientState() : collection != null ? collection.GetClientState() : null;
			}
			return new object[] { this.GetClientProperties(), _clientOnly, children };
		}

		protected virtual void LoadClientProperties(object[] properties)
		{
			if (properties == null)
				return;
			for (int i = 0; i < properties.Length && i < this.PropCount; i++)
			{
				if (properties[i] == null)
					continue;
				object current = _state[Key(i)];
				this.SetValue(i, current == null ? properties[i] : ConvertValue(properties[i], current.GetType()));
			}
		}

		protected virtual void LoadClientState(object[] state)
		{
			if (state == null)
				return;
			if (state.Length > 0)
				this.LoadClientProperties(state[0] as object[]);
			if (state.Length > 2 && state[2] is object[])
				this.LoadClientObjects((object[])state[2]);
		}

		void IClientState.SaveClientProperties()
		{
			_clientOnly = null;
			this.SaveClientProperties();
		}

		string IClientState.GetClientPropertiesArray()
		{
			return new JavaScriptSerializer().Serialize(this.GetClientProperties());
		}

		void IClientState.WriteClientState(StringBuilder sb)
		{
			sb.Append(new JavaScriptSerializer().Serialize(this.GetClientState()));
		}

		void IClientState.LoadClientState(object[] state)
		{
			this.LoadClientState(state);
		}

		void IClientState.LoadClientProperties(object[] properties)
		{
			this.LoadClientProperties(properties);
		}

		void IClientState.LoadTransationList(bool clear)
		{
			this.LoadClientObjectsTransactionList();
		}

		#endregion Client state
	}
}
