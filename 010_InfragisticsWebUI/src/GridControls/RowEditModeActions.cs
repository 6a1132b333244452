using System;

using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
	// Derived ClientStart/End actions for RowEditingTemplate
	/// <summary>
	/// Specifies Row Editing start / end actions for the <see cref="RowEditingTemplate"/> editing behavior.
	/// </summary>
	public class RowEditModeActions : EditModeActions
	{
		/// <summary>
		/// Five slots are reserved. Slots 0, 1 and 4 are used in this class, and slots 2 and 3 are
		/// presumably defined by the base class.
		/// </summary>
		protected override int PropCount
		{
			get { return 5; }
		}

		/// <summary>
		/// Returns or sets EditMouseClickAction instance specifying when the edit mode gets started when user clicks
		/// on the cell or row depending on the editing mode (cell, row)
		/// </summary>
		[DefaultValue(EditMouseClickAction.None)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_MouseClickAction")]
		public override EditMouseClickAction MouseClick
		{
			get
			{
				return (EditMouseClickAction)this.GetValue(0, EditMouseClickAction.None);
			}
			set
			{
				this.SetValue(0, value);
			}
		}

		/// <summary>
		/// Returns or sets boolean value that determines whether pressing F2 key while cell/row is selected starts the edit mode
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_EnableF2")]
		public override bool EnableF2
		{
			get
			{
				return (bool)this.GetValue(1, false);
			}
			set
			{
				this.SetValue(1, value);
			}
		}

		/// <summary>
		/// Determines whether the record is placed in edit mode when user clicks the row selector.
		/// </summary>
		[DefaultValue(EditMouseClickAction.Double)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_RowSelectorMouseClickAction")]
		public EditMouseClickAction RowSelectorMouseClick
		{
			get
			{
				// This default must match the DefaultValue(Double) attribute. Otherwise the
				// designer will persist or drop the value incorrectly.
				return (EditMouseClickAction)this.GetValue(4, EditMouseClickAction.Double);
			}
			set
			{
				this.SetValue(4, value);
			}
		}
	}
}
