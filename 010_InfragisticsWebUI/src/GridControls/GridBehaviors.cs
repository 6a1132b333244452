/*
 * Keeps the grid's active cell across postbacks. LoadClientCollections only stores the posted
 * [rowKey, columnKey] pair; ProcessPostedActiveCell later resolves it against the grid's rows and
 * fields and raises the grid's ActiveCellChanged only when the resolved cell differs from the
 * current one.
 */
using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The behavior that keeps the grid's active cell.
	/// </summary>
	public class Activation : GridBehavior
	{
		internal const string BehaviorName = "Activation";

		public override string Name
		{
			get { return BehaviorName; }
		}

		private ActivationAutoPostBackFlags _autoPostBackFlags;

		public ActivationAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// Created on first use, passing whether the behavior already tracks view state.
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new ActivationAutoPostBackFlags(this.IsTrackingViewState);
				return _autoPostBackFlags;
			}
		}

		private GridRecordItem _activeCell;
		private object[] _posted;

		/// <summary>
		/// The cell that the client made active.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public GridRecordItem ActiveCell
		{
			get { return _activeCell; }
		}

		/// <summary>
		/// [rowKey, columnKey] of the active cell.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			_posted = data;
		}

		internal void ProcessPostedActiveCell()
		{
			object[] posted = _posted;
			// Clearing first means each posted pair is processed at most once.
			_posted = null;
			if (posted == null || posted.Length < 2)
				return;
			GridRecord row = this.Grid.Rows.FromKey(posted[0] as object[]);
			ControlDataField field = this.Grid.Fields.FromKey(posted[1] as string);
			// An unknown row or field key yields null, so a stale post clears the active cell.
			GridRecordItem cell = row == null || field == null ? null : row.Items[field.Index];
			// Re-posting the same cell raises no event.
			if (cell == _activeCell)
				return;
			GridRecordItem previous = _activeCell;
			_activeCell = cell;
			this.Grid.OnActiveCellChanged(new ActiveCellEventArgs(previous, cell));
		}

		public ActivationClientEvents ActivationClientEvents
		{
			get { return (ActivationClientEvents)this.ClientEvents; }
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ActivationClientEvents(this.Grid, this, true);
		}
	}
}
