using System;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A band of a hierarchical grid: the settings that the row islands of its level share.
	/// </summary>
	public interface IBand
	{
		Behaviors Behaviors { get; }

		bool BandHasBehaviors { get; }
	}

	/// <summary>
	/// A flat grid that shows one level of a hierarchical grid: the root rows, or the child rows
	/// of one row.
	/// </summary>
	public class ContainerGrid : WebDataGrid
	{
		private IBand _band;
		private int _level;

		public ContainerGrid()
		{
		}

		/// <summary>
		/// The band whose settings the grid takes.
		/// </summary>
		public IBand Band
		{
			get { return _band; }
			set { _band = value; }
		}

		public int Level
		{
			get { return _level; }
			set { _level = value; }
		}
	}
}
