using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Names the behavior that a property, event or column setting belongs to.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class GridBehaviorAttribute : Attribute
	{
		private Type _behaviorType;

		public GridBehaviorAttribute(Type behaviorType)
		{
			_behaviorType = behaviorType;
		}

		public Type BehaviorType
		{
			get { return _behaviorType; }
		}
	}

	/// <summary>
	/// Tells the band designer whether it shows a member.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class BandEditorBrowsableAttribute : Attribute
	{
		private bool _browsable;

		public BandEditorBrowsableAttribute(bool browsable)
		{
			_browsable = browsable;
		}

		public bool Browsable
		{
			get { return _browsable; }
		}
	}

	/// <summary>
	/// Names the designer type of a behavior.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class GridBehaviorDesignerAttribute : Attribute
	{
		private string _typeName;

		public GridBehaviorDesignerAttribute(string typeName)
		{
			_typeName = typeName;
		}

		public string TypeName
		{
			get { return _typeName; }
		}
	}

	/// <summary>
	/// A behavior that the hierarchical grid's bands may hold.
	/// </summary>
	public interface IHierarchicalBehavior
	{
	}

	/// <summary>
	/// A behavior that the editing core holds.
	/// </summary>
	public interface IEditingBehavior
	{
	}

	/// <summary>
	/// A behavior with templates that are instantiated with the grid.
	/// </summary>
	public interface ITemplateBehavior
	{
		void InstantiateTemplates();
	}

	/// <summary>
	/// A behavior that forgets what it knows of the columns when the columns are rebuilt.
	/// </summary>
	public interface IClearBehaviorColumnInfo
	{
		void ClearColumnInfo();
	}

	/// <summary>
	/// The base of the grid's behaviors: its properties go to the client and come back with the
	/// postback under the behavior's name.
	/// </summary>
	public abstract class GridBehavior : ObjectBase, ICollectionObject
	{
		private const string EnabledID = "GBE";
		private WebDataGrid _grid;
		private ClientEventsBase _clientEvents;
		private int _index = -1;

		protected GridBehavior()
		{
		}

		/// <summary>
		/// The name under which the client knows the behavior.
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// The grid that holds the behavior.
		/// </summary>
		public WebDataGrid Grid
		{
			get { return _grid; }
		}

		internal void SetGrid(WebDataGrid grid)
		{
			_grid = grid;
		}

		public RunBot ControlRunBot
		{
			get { return _grid == null ? null : _grid.RunBot; }
		}

		public bool Enabled
		{
			get { return this.GetValue(EnabledID, true); }
			set { this.SetValue(EnabledID, value); }
		}

		public ClientEventsBase ClientEvents
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = this.CreateClientEvents();
				return _clientEvents;
			}
		}

		protected virtual ClientEventsBase CreateClientEvents()
		{
			return null;
		}

		protected virtual int GetRoleCount()
		{
			return 0;
		}

		protected virtual RoleInfo GetRoleInfo(int index)
		{
			return null;
		}

		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		protected internal virtual void OnLoad()
		{
		}

		protected internal virtual void OnUnload()
		{
		}

		/// <summary>
		/// Loads the collections that the client posts with the behavior's state.
		/// </summary>
		protected virtual void LoadClientCollections(object[] data)
		{
		}

		/// <summary>
		/// Loads the behavior's posted state: [properties, collections].
		/// </summary>
		internal void LoadPostedState(object[] state)
		{
			if (state == null)
				return;
			if (state.Length > 0)
				this.LoadClientProperties(state[0] as object[]);
			if (state.Length > 1 && state[1] is object[])
				this.LoadClientCollections((object[])state[1]);
		}

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			if (this.ClientEvents != null)
				propertyObjectList.Add(this.ClientEvents);
		}

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_index = owner.IndexOf(this);
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_index = -1;
		}

		void ICollectionObject.SetDirty()
		{
		}

		int ICollectionObject.Index
		{
			get { return _index; }
		}

		#endregion
	}
}
