/*
 * Holds the grid's behaviors and ties each one to the grid and to this collection. Setting
 * ControlMain gives every held behavior the grid, and each insertion gives the new behavior the
 * grid and this collection as its owner. View state passes through by position: once tracking
 * starts, every behavior, including any inserted later, tracks its own state. Lookups scan in
 * order and return the first match or null. Behaviors adds typed lookups, load and unload passes,
 * and the paging offset of the first rendered record.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The behaviors that a grid or a behavior holds; each behavior knows the grid.
	/// </summary>
	[Infragistics.Web.UI.Framework.ElementType(typeof(GridBehavior))]
	public class GridBehaviorCollection : System.Collections.CollectionBase, System.Web.UI.IStateManager
	{
		/// <summary>
		/// Set by TrackViewState and never cleared, so a behavior inserted afterwards starts
		/// tracking at once and its later changes get saved.
		/// </summary>
		private bool _tracking;

		public GridBehavior this[int index]
		{
			get { return (GridBehavior)this.List[index]; }
		}

		public void Add(GridBehavior behavior)
		{
			this.List.Add(behavior);
		}

		public void Insert(int index, GridBehavior behavior)
		{
			this.List.Insert(index, behavior);
		}

		public void Remove(GridBehavior behavior)
		{
			this.List.Remove(behavior);
		}

		public bool Contains(GridBehavior behavior)
		{
			return this.List.Contains(behavior);
		}

		public int IndexOf(GridBehavior behavior)
		{
			return this.List.IndexOf(behavior);
		}

		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get { return _tracking; }
		}

		void System.Web.UI.IStateManager.TrackViewState()
		{
			_tracking = true;
			foreach (System.Web.UI.IStateManager behavior in this)
				behavior.TrackViewState();
		}

		object System.Web.UI.IStateManager.SaveViewState()
		{
			// One slot per behavior by position; with three behaviors where only the second has
			// changes, [null, s, null] is saved.
			object[] state = new object[this.Count];
			bool any = false;
			for (int i = 0; i < state.Length; i++)
				any |= (state[i] = ((System.Web.UI.IStateManager)this[i]).SaveViewState()) != null;
			// When no behavior has state, null is returned so nothing is stored for the
			// collection.
			return any ? state : null;
		}

		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null)
				return;
			// State is matched by position, so behaviors must be held in the same order as when
			// saved; extra slots or extra behaviors are skipped.
			for (int i = 0; i < state.Length && i < this.Count; i++)
				((System.Web.UI.IStateManager)this[i]).LoadViewState(state[i]);
		}

		private WebControl _controlMain;

		[Browsable(false)]
		public WebControl ControlMain
		{
			get { return _controlMain; }
			set
			{
				// A value that is not a WebDataGrid gives every behavior a null grid.
				_controlMain = value;
				foreach (GridBehavior behavior in this)
					behavior.SetGrid(value as WebDataGrid);
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((GridBehavior)value).SetGrid(_controlMain as WebDataGrid);
			((GridBehavior)value).OwnerCollection = this;
			if (_tracking)
				((System.Web.UI.IStateManager)value).TrackViewState();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			((GridBehavior)value).OwnerCollection = null;
		}

		/// <summary>
		/// What holds the behaviors: a grid, a band of a hierarchical grid, or a behavior.
		/// </summary>
		[Browsable(false)]
		public object Owner
		{
			get { return this.OwnerObject; }
		}

		protected virtual object OwnerObject
		{
			get { return _controlMain; }
		}

		/// <summary>
		/// The behavior of the type, or null.
		/// </summary>
		public GridBehavior GetBehaviorByType(Type type)
		{
			// Matches the exact type only, so a derived behavior is not found, unlike
			// GetBehavior<T>.
			foreach (GridBehavior behavior in this)
				if (behavior.GetType() == type)
					return behavior;
			return null;
		}

		public T GetBehavior<T>() where T : GridBehavior
		{
			foreach (GridBehavior behavior in this)
				if (behavior is T)
					return (T)behavior;
			return null;
		}

		/// <summary>
		/// Unlike GetBehavior, T may be an interface, such as IEditingBehavior.
		/// </summary>
		public T GetBehaviorByInterface<T>() where T : class
		{
			foreach (GridBehavior behavior in this)
				if (behavior is T)
					return behavior as T;
			return null;
		}

		/// <summary>
		/// The behavior that the client knows by the name.
		/// </summary>
		public GridBehavior FromName(string name)
		{
			foreach (GridBehavior behavior in this)
				if (behavior.Name == name)
					return behavior;
			return null;
		}
	}

	/// <summary>
	/// The behaviors of a grid, each found by its type.
	/// </summary>
	public class Behaviors : GridBehaviorCollection
	{
		[Browsable(false)]
		public Activation Activation
		{
			// Each typed property scans the collection per call and gives null when no behavior of
			// that type is held.
			get { return this.GetBehavior<Activation>(); }
		}

		[Browsable(false)]
		public EditingCore EditingCore
		{
			get { return this.GetBehavior<EditingCore>(); }
		}

		[Browsable(false)]
		public Selection Selection
		{
			get { return this.GetBehavior<Selection>(); }
		}

		[Browsable(false)]
		public Filtering Filtering
		{
			get { return this.GetBehavior<Filtering>(); }
		}

		[Browsable(false)]
		public ColumnMoving ColumnMoving
		{
			get { return this.GetBehavior<ColumnMoving>(); }
		}

		[Browsable(false)]
		public Paging Paging
		{
			get { return this.GetBehavior<Paging>(); }
		}

		[Browsable(false)]
		public Sorting Sorting
		{
			get { return this.GetBehavior<Sorting>(); }
		}

		[Browsable(false)]
		public SummaryRow SummaryRow
		{
			get { return this.GetBehavior<SummaryRow>(); }
		}

		[Browsable(false)]
		public ColumnFixing ColumnFixing
		{
			get { return this.GetBehavior<ColumnFixing>(); }
		}

		[Browsable(false)]
		public ColumnResizing ColumnResizing
		{
			get { return this.GetBehavior<ColumnResizing>(); }
		}

		[Browsable(false)]
		public RowSelectors RowSelectors
		{
			get { return this.GetBehavior<RowSelectors>(); }
		}

		/// <summary>
		/// Lets each behavior take its part in the grid.
		/// </summary>
		internal void LoadBehaviors()
		{
			foreach (GridBehavior behavior in this)
				behavior.Load();
		}

		internal void UnloadBehaviors()
		{
			foreach (GridBehavior behavior in this)
				behavior.Unload();
		}

		/// <summary>
		/// The offset of the first rendered record's index from the first record of the data.
		/// </summary>
		internal int GetRecordOffsetIndex(Behaviors behaviors)
		{
			// Reads the paging of the given collection, not of this one.
			Paging paging = behaviors.Paging;
			// PageIndex 2 with PageSize 20 gives 40; without paging, or with it disabled, the
			// offset is 0.
			return paging == null || !paging.Enabled ? 0 : paging.PageIndex * paging.PageSize;
		}
	}
}
