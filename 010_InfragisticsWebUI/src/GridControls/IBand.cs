using System;
using System.Collections;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A level of a hierarchical grid: the hierarchical grid itself for the root rows, a band for
	/// the rows of each child level. Its row islands take their settings from it.
	/// </summary>
	public interface IBand
	{
		string Key { get; set; }

		string DataMember { get; set; }

		string DataKeyFields { get; set; }

		bool IsSelfReference { get; set; }

		bool AutoGenerateColumns { get; set; }

		GridFieldCollection Columns { get; }

		bool HasColumns { get; }

		BandCollection Bands { get; }

		bool HasBands { get; }

		Behaviors Behaviors { get; }

		bool BandHasBehaviors { get; }

		GroupingSettings GroupingSettings { get; }

		GridBehaviorsImageButton ExpandButton { get; }

		GridBehaviorsImageButton CollapseButton { get; }

		bool EnableEmptyRowIslands { get; set; }

		bool EnableChildlessRowsPopulation { get; set; }

		bool HasEmptyRowIslandBands { get; }

		IList OwnerCollection { get; }

		/// <summary>
		/// The band's place in the hierarchy: "0" for the root, "0_1" for its second child band.
		/// </summary>
		string BandIndexAddress { get; }

		void OnLoad();

		void OnUnLoad();
	}

	/// <summary>
	/// The child bands of a band or of the hierarchical grid.
	/// </summary>
	public class BandCollection : ObjectCollection
	{
		private object _owner;

		/// <summary>
		/// The band or grid whose child bands these are.
		/// </summary>
		public object Owner
		{
			get { return _owner; }
		}

		internal void InitializeReferences(WebHierarchicalDataGrid grid, object owner)
		{
			this.ControlMain = grid;
			_owner = owner;
		}

		public Band this[int index]
		{
			get { return (Band)((IList)this)[index]; }
		}

		public int Add(Band band)
		{
			return this.InternalAdd(band);
		}

		public Band FindByDataMember(string dataMember)
		{
			foreach (Band band in this)
				if (string.Equals(band.DataMember, dataMember, StringComparison.Ordinal))
					return band;
			return null;
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new Band();
		}
	}

	/// <summary>
	/// A behavior that lets rows without children show an empty row island.
	/// </summary>
	public interface IEmptyRowIslands
	{
		bool EnablesEmptyRowIslands { get; }

		bool EnableChildlessRowsPopulation { get; }
	}

	/// <summary>
	/// A behavior that holds behaviors of its own.
	/// </summary>
	public interface IGridBehaviorContainer
	{
		GridBehaviorCollection Behaviors { get; }
	}

	/// <summary>
	/// The behaviors of a hierarchical grid or of a band.
	/// </summary>
	public class BandBehaviors : Behaviors
	{
		/// <summary>
		/// The band or hierarchical grid that holds the behaviors.
		/// </summary>
		public IBand Owner { get; set; }
	}
}

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A control whose templates its users set: the rows' templates, and those shown when there
	/// are no rows or binding fails.
	/// </summary>
	public interface ITemplateCollection
	{
		System.Web.UI.ControlCollection Templates { get; }

		System.Web.UI.ITemplate EmptyRowsTemplate { get; set; }

		System.Web.UI.ITemplate ErrorTemplate { get; set; }
	}
}
