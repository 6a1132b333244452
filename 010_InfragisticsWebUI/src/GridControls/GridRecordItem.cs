using System;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A cell of a grid row.
	/// </summary>
	public class GridRecordItem : ControlDataItem
	{
		private TemplateContainer _templateContainer;
		private System.Collections.Hashtable _extraInternalProps;

		/// <summary>
		/// Values that behaviors keep on the cell, such as how it merges with its neighbours.
		/// </summary>
		internal System.Collections.Hashtable ExtraInternalProps
		{
			get
			{
				if (_extraInternalProps == null)
					_extraInternalProps = new System.Collections.Hashtable();
				return _extraInternalProps;
			}
		}

		[System.ComponentModel.DefaultValue("")]
		public string CssClass { get; set; }

		public GridRecord Row
		{
			get { return this.Owner == null ? null : ((GridRecordItemCollection)this.Owner).Row; }
		}

		public new GridField Column
		{
			get { return base.Column as GridField; }
			internal set { base.Column = value; }
		}

		public bool HasTemplate
		{
			get { return _templateContainer != null; }
		}

		public TemplateContainer TemplateContainer
		{
			get { return _templateContainer; }
		}
	}

	/// <summary>
	/// The cells of a grid row.
	/// </summary>
	public class GridRecordItemCollection : ControlDataItemCollection
	{
		public GridRecordItemCollection(GridRecord row)
			: base(row)
		{
		}

		public GridRecord Row
		{
			get { return (GridRecord)this.Record; }
		}

		public new GridRecordItem this[int index]
		{
			get { return (GridRecordItem)base[index]; }
		}
	}
}
