/*
 * Adapts the grouped-column collection of a grouping settings object to the collection editor's
 * IProvideCollectionInfo contract. The constructor attaches the collection to its grouping
 * settings when it has no owner yet. The editor then lists, labels, adds and removes GroupedColumn
 * items through this class. After a removal, the WebHierarchicalDataGridDesigner is asked to
 * redraw the design-time HTML. Validation counts grouped columns whose key is empty or still the
 * default label, and lets the user choose whether to keep them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Infragistics.Web.UI.GridControls;
using System.Windows.Forms;
using System.Collections;

namespace Infragistics.Web.UI.Design
{
	#region GroupedColumnDesignerInfo Class

	public class GroupedColumnDesignerInfo : IProvideCollectionInfo
	{
		#region Member Variables

		private GroupedColumns _groupedColumns;
		private GroupingSettings _groupingSettings;
		private WebHierarchicalDataGridDesigner _designer;
		#endregion //Member Variables

		#region Constructor
		public GroupedColumnDesignerInfo(GroupingSettings groupingSettings, GroupedColumns groupedColumns, WebHierarchicalDataGridDesigner designer)
		{
			_groupedColumns	= groupedColumns;

			// Only an unowned collection is attached, so an existing owner is kept.
			if (_groupedColumns.Owner == null)
				_groupedColumns.Owner = groupingSettings;

			_groupingSettings = groupingSettings;
			_designer = designer;

		}
		#endregion // Constructor

		#region GetRootItems
		/// <summary>
		/// Called to retrieve a list of the items.
		/// </summary>
		/// <returns>An enumerable used to walk through the collection being edited</returns>
		public System.Collections.IEnumerable GetRootItems()
		{
			return _groupedColumns;
		}
		#endregion // GetRootItems

		#region GetItemText
		public string GetItemText(object item)
		{
			GroupedColumn groupedColumn = item as GroupedColumn;
			if (groupedColumn != null && !String.IsNullOrEmpty(groupedColumn.ColumnKey))
			{
				return groupedColumn.ColumnKey;
			}
			// Items with no key, and items that are not GroupedColumn, show a default label from
			// the string resources; Validate treats a key equal to this label as unset.
			return SR.GetString("WHDG_Def_ColKey_GroupedCol");
		}
		#endregion // GetItemText

		#region SetItemText
		public void SetItemText(object item, string text)
		{
			// not called because we cannot rename a GroupedColumn
		}
		#endregion // SetItemText

		#region AddItem
		public object AddItem(object items)
		{
			// A new item starts with no ColumnKey, so it shows the default label until a key is
			// chosen.
			GroupedColumn newGroupedColumn = new GroupedColumn();

			_groupedColumns.Add(newGroupedColumn);

			return newGroupedColumn;
		}
		#endregion // AddItem

		#region RemoveItem
		public void RemoveItem(object item)
		{
			GroupedColumn groupedColumn = item as GroupedColumn;
			if (groupedColumn != null)
			{
				_groupedColumns.Remove(groupedColumn);
			}

			//Update grid design mode HTML
			_designer.UpdateDesignTimeHtml();
		}
		#endregion // RemoveItem

		#region GetCollectionCount
		public int GetCollectionCount()
		{
			return 0;
		}
		#endregion // GetCollectionCount

		#region GetCollections
		public System.Collections.ArrayList GetCollections()
		{
			// Wraps the single root collection in a one-element list.
			return new System.Collections.ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
		}
		#endregion //GetCollections
		#region Validate
		bool IProvideCollectionInfo.Validate()
		{
			int nullAndEmptyColumnKeyCount = 0;

			foreach (GroupedColumn groupedColumn in _groupedColumns)
			{
				if (string.IsNullOrEmpty(groupedColumn.ColumnKey) || groupedColumn.ColumnKey == SR.GetString("WHDG_Def_ColKey_GroupedCol"))
				{
					nullAndEmptyColumnKeyCount++;
				}
			}

			if (nullAndEmptyColumnKeyCount > 0)
			{
				// Answering No returns false; Yes falls through to return true, with the unset
				// items still in place.
				if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreGroupedColumnsKeysNull", nullAndEmptyColumnKeyCount), new object[0]), null, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return false;
				}

				//We return true to indicate that the collection is valid, meaning we 
				//log/write the code gen values for the collection. The designer is responsible for 
				//insuring the final written out values are always valid.
				return true;
			}

			return true;
		}
		#endregion //Validate

		#region GetTextLabelProperty

		
		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			// Names the property the editor uses as each item's text label, matching the key shown
			// by GetItemText.
			return "ColumnKey";
		}
		#endregion //GetTextLabelProperty
	}
	#endregion //GroupedColumnDesignerInfo Class
}
