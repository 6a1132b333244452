using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The behaviors that a grid or a behavior holds; each behavior knows the grid.
	/// </summary>
	public class GridBehaviorCollection : Collection<GridBehavior>
	{
		private WebControl _controlMain;

		[Browsable(false)]
		public WebControl ControlMain
		{
			get { return _controlMain; }
			set
			{
				_controlMain = value;
				foreach (GridBehavior behavior in this)
					behavior.SetGrid(value as WebDataGrid);
			}
		}

		protected override void InsertItem(int index, GridBehavior item)
		{
			base.InsertItem(index, item);
			item.SetGrid(_controlMain as WebDataGrid);
		}

		public T GetBehavior<T>() where T : GridBehavior
		{
			foreach (GridBehavior behavior in this)
				if (behavior is T)
					return (T)behavior;
			return null;
		}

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
			get { return this.GetBehavior<Activation>(); }
		}

		[Browsable(false)]
		public EditingCore EditingCore
		{
			get { return this.GetBehavior<EditingCore>(); }
		}

		/// <summary>
		/// The offset of the first rendered record's index from the first record of the data.
		/// </summary>
		internal int GetRecordOffsetIndex(Behaviors behaviors)
		{
			return 0;
		}
	}
}
