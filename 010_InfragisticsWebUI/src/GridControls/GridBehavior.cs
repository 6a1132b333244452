using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The base of the grid's behaviors: its properties go to the client and come back with the
	/// postback under the behavior's name.
	/// </summary>
	public abstract class GridBehavior : ObjectBase, IGridBehavior
	{
		private WebDataGrid _grid;
		private ClientEventsBase _clientEvents;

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

		void IGridBehavior.RegisterScripts(List<ScriptReference> scriptReferences)
		{
			this.RegisterScripts(scriptReferences);
		}

		/// <summary>
		/// The css classes of the behavior's role of the index and the user's class.
		/// </summary>
		public string ResolveCssClass(string cssClass, int roleIndex)
		{
			RoleInfo role = this.GetRoleInfo(roleIndex);
			string roleClass = role == null || this.Grid == null ? string.Empty : this.Grid.RunBot.StyleBot.GetStyleClassString(role.Index);
			if (string.IsNullOrEmpty(cssClass))
				return roleClass;
			return roleClass.Length == 0 ? cssClass : roleClass + " " + cssClass;
		}

		private const string EnabledProp = "GB0";

		/// <summary>
		/// Whether the behavior works on the grid.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public virtual bool Enabled
		{
			get { return this.GetValue(EnabledProp, true); }
			set { this.SetValue(EnabledProp, value); }
		}

		protected virtual void OnLoad()
		{
		}

		protected virtual void OnUnload()
		{
		}

		internal void Load()
		{
			this.OnLoad();
		}

		internal void Unload()
		{
			this.OnUnload();
		}

		/// <summary>
		/// Drops what the behavior put into the grid's controls.
		/// </summary>
		protected virtual void OnPartialClear()
		{
		}

		/// <summary>
		/// Whether the behavior needs the grid to bind its data again.
		/// </summary>
		protected virtual bool RequiresDataBinding
		{
			get { return false; }
		}

		protected virtual void OnCallbackCreated(CallbackObject callbackObject)
		{
		}

		/// <summary>
		/// Handles an action that the client asks of the behavior in a callback.
		/// </summary>
		protected virtual void OnAction(string actionType, object id, object value, object tag)
		{
		}

		protected virtual void SaveClientCollections(ArrayList collectionList)
		{
		}

		/// <summary>
		/// Loads the collections that the client posts with the behavior's state.
		/// </summary>
		protected virtual void LoadClientCollections(object[] data)
		{
		}

		internal void PerformAction(string actionType, object id, object value, object tag)
		{
			this.OnAction(actionType, id, value, tag);
		}

		internal void LoadPostedState(object[] data)
		{
			this.LoadClientCollections(data);
		}

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			if (this.ClientEvents != null)
				propertyObjectList.Add(this.ClientEvents);
		}
	}
}
