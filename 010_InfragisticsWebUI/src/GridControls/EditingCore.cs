using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	public delegate void RowUpdatingHandler(object sender, RowUpdatingEventArgs e);
	public delegate void RowUpdatedHandler(object sender, RowUpdatedEventArgs e);
	public delegate void RowAddingHandler(object sender, RowAddingEventArgs e);
	public delegate void RowAddedHandler(object sender, RowAddedEventArgs e);
	public delegate void RowDeletingHandler(object sender, RowDeletingEventArgs e);
	public delegate void RowDeletedHandler(object sender, RowDeletedEventArgs e);

	/// <summary>
	/// Marks a behavior that changes the grid's data.
	/// </summary>
	public interface IEditingBehavior
	{
		/// <summary>
		/// Whether changes wait on the client until a postback sends them all.
		/// </summary>
		bool BatchUpdating { get; }
	}

	/// <summary>
	/// The base of the behaviors that edit the grid's cells: their column settings name each
	/// column's editor provider.
	/// </summary>
	public abstract class EditableBehaviorBase : GridBehavior, IColumnSettings
	{
		private ColumnSettingCollection _columnSettings;

		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
					_columnSettings = this.CreateColumnSettings();
				if (_columnSettings.ControlMain == null)
					_columnSettings.ControlMain = this.Grid;
				return _columnSettings;
			}
		}

		public virtual ColumnSettingCollection CreateColumnSettings()
		{
			return new EditingColumnSettings(this.Grid);
		}

		string IColumnSettings.ItemName
		{
			get { return this.Name; }
		}
	}

	/// <summary>
	/// Edits a cell at a time; the changed rows go back to the server through the editing core.
	/// </summary>
	[ParentObjectType(typeof(EditingCore))]
	public class CellEditing : EditableBehaviorBase
	{
		internal const string BehaviorName = "CellEditing";

		public override string Name
		{
			get { return BehaviorName; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public EditingColumnSettings ColumnSettings
		{
			get { return ((IColumnSettings)this).ColumnSettings as EditingColumnSettings; }
		}
	}

	/// <summary>
	/// The behavior under which the editing behaviors stand: it applies the rows that the client
	/// posts as changed, added or deleted to the data source and raises the grid's row events.
	/// </summary>
	public class EditingCore : GridBehavior, IEditingBehavior, IHierarchicalBehavior
	{
		internal const string BehaviorName = "EditingCore";

		private EditingBehaviorCollection _behaviors;
		private object[] _transactions;

		private const string BatchUpdatingProp = "EC0";

		public override string Name
		{
			get { return BehaviorName; }
		}

		[DefaultValue(false)]
		public bool BatchUpdating
		{
			get { return this.GetValue(BatchUpdatingProp, false); }
			set { this.SetValue(BatchUpdatingProp, value); }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public EditingBehaviorCollection Behaviors
		{
			get
			{
				if (_behaviors == null)
					_behaviors = new EditingBehaviorCollection(this, this.Grid);
				if (_behaviors.ControlMain == null && this.Grid != null)
					_behaviors.ControlMain = this.Grid;
				return _behaviors;
			}
		}

		/// <summary>
		/// The editing behaviors take their part in the grid with the editing core.
		/// </summary>
		protected override void OnLoad()
		{
			foreach (GridBehavior behavior in this.Behaviors)
				behavior.Load();
		}

		protected override void OnUnload()
		{
			foreach (GridBehavior behavior in this.Behaviors)
				behavior.Unload();
		}

		/// <summary>
		/// Keeps the posted changes: each is [kind, key, values] with kind "Update", "Add" or
		/// "Delete", the row's data key and the values by column key.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_transactions = data;
		}

		/// <summary>
		/// Applies the posted changes to the data and raises their events.
		/// </summary>
		internal void ProcessTransactions()
		{
			object[] transactions = _transactions;
			_transactions = null;
			if (transactions == null)
				return;
			WebDataGrid grid = this.Grid;
			foreach (object entry in transactions)
			{
				object[] transaction = entry as object[];
				if (transaction == null || transaction.Length < 2)
					continue;
				string kind = transaction[0] as string;
				object[] key = transaction[1] as object[];
				IDictionary values = transaction.Length > 2 ? transaction[2] as IDictionary : null;
				if (kind == "Update")
					this.UpdateRow(grid, grid.Rows.FromKey(key), values);
				else if (kind == "Delete")
					this.DeleteRow(grid, grid.Rows.FromKey(key));
				else if (kind == "Add")
					this.AddRow(grid, values);
			}
		}

		private void UpdateRow(WebDataGrid grid, GridRecord row, IDictionary values)
		{
			if (row == null || values == null)
				return;
			Hashtable newValues = new Hashtable();
			Hashtable oldValues = new Hashtable();
			foreach (DictionaryEntry value in values)
			{
				string columnKey = (string)value.Key;
				ControlDataField field = grid.Fields.FromKey(columnKey);
				if (field == null)
					continue;
				newValues[columnKey] = value.Value;
				oldValues[columnKey] = row.Items[field.Index].Value;
			}
			RowUpdatingEventArgs e = new RowUpdatingEventArgs(row, newValues, oldValues);
			grid.OnRowUpdating(e);
			if (e.Cancel)
				return;
			Exception error = null;
			try
			{
				grid.DataBot.UpdateRow(row, e.Values);
			}
			catch (Exception ex)
			{
				error = ex;
			}
			RowUpdatedEventArgs updated = new RowUpdatedEventArgs(row.IDPair, error);
			grid.OnRowUpdated(updated);
			if (error != null && !updated.ExceptionHandled)
				throw error;
		}

		private void DeleteRow(WebDataGrid grid, GridRecord row)
		{
			if (row == null)
				return;
			RowDeletingEventArgs e = new RowDeletingEventArgs(row);
			grid.OnRowsDeleting(e);
			if (e.Cancel)
				return;
			Exception error = null;
			try
			{
				grid.DataBot.DeleteRow(row);
			}
			catch (Exception ex)
			{
				error = ex;
			}
			RowDeletedEventArgs deleted = new RowDeletedEventArgs(row.IDPair, error);
			grid.OnRowDeleted(deleted);
			if (error != null && !deleted.ExceptionHandled)
				throw error;
		}

		private void AddRow(WebDataGrid grid, IDictionary values)
		{
			if (values == null)
				return;
			Hashtable newValues = new Hashtable();
			foreach (DictionaryEntry value in values)
				newValues[value.Key] = value.Value;
			RowAddingEventArgs e = new RowAddingEventArgs(newValues);
			grid.OnRowAdding(e);
			if (e.Cancel)
				return;
			Exception error = null;
			try
			{
				grid.DataBot.AddRow(e.Values);
			}
			catch (Exception ex)
			{
				error = ex;
			}
			RowAddedEventArgs added = new RowAddedEventArgs(null, error);
			grid.OnRowAdded(added);
			if (error != null && !added.ExceptionHandled)
				throw error;
		}
	}
}

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Which mouse click puts a cell in edit mode.
	/// </summary>
	public enum EditMouseClickAction
	{
		None,
		Single,
		Double
	}

	/// <summary>
	/// The actions that start editing: a mouse click and the F2 key.
	/// </summary>
	public class EditModeActions : ObjectBase
	{
		protected override int PropCount
		{
			get { return 2; }
		}

		[DefaultValue(EditMouseClickAction.Double)]
		[NotifyParentProperty(true)]
		public virtual EditMouseClickAction MouseClick
		{
			get { return (EditMouseClickAction)this.GetValue(0, EditMouseClickAction.Double); }
			set { this.SetValue(0, value); }
		}

		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public virtual bool EnableF2
		{
			get { return (bool)this.GetValue(1, true); }
			set { this.SetValue(1, value); }
		}

		public void CopyTo(EditModeActions actions)
		{
			actions.MouseClick = this.MouseClick;
			actions.EnableF2 = this.EnableF2;
		}
	}
}
