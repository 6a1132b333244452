/*
 * Column-setting designer info for a hierarchical grid band. It gives the base class null in place
 * of a grid and designer, and binds the settings collection to the band if it is unbound. It
 * checks keys against the band's columns, including those nested in group fields, and forwards
 * design-time HTML refreshes to the hierarchical grid designer.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.GridControls;
using System.ComponentModel.Design.Serialization;
using Infragistics.Web.UI.Design;

namespace Infragistics.Web.UI.Design
{
	#region WHDGColumnSettingDesignerInfo Class

	public class WHDGColumnSettingDesignerInfo : ColumnSettingDesignerInfo
	{
		private IBand _band;
		private WebHierarchicalDataGridDesigner _designer;
		private string _itemText;

		#region Constructor

		public WHDGColumnSettingDesignerInfo(IBand band, ColumnSettingCollection settings, 
			WebHierarchicalDataGridDesigner designer, string itemText)
			: base(null, settings, null, itemText)
		{
			_band = band;
			_designer = designer;
			if (_settings.Band == null)
				_settings.Band = band;
		}


		#endregion //Constructor

		#region Base Class Overrides

		#region FindColumnKeyInColumns

		protected override bool FindColumnKeyInColumns(string columnKey)
		{
			return FindColumnByKey(_band.Columns, columnKey);
		}

		/// <summary>
		/// Depth-first search: a direct key match returns true at once. A GroupField with columns
		/// is searched recursively, and the loop moves on if nothing is found there.
		/// </summary>
		private bool FindColumnByKey( GridFieldCollection columns, string key )
		{
			foreach ( GridField column in columns )
			{
				if ( column.Key == key )
					return true;
				else
				{
					if ( column is GroupField && ((GroupField)column).HasColumns)
					{
						bool found = FindColumnByKey( ((GroupField)column).Columns, key );

						if ( found )
							return found;
					}
				}

			}
			return false;
		}

		#endregion //FindColumnKeyInColumns

		#region UpdateParentDesignTimeHtml

		protected override void UpdateParentDesignTimeHtml()
		{
			_designer.UpdateDesignTimeHtml();
		}

		#endregion //UpdateParentDesignTimeHtml

		#endregion //Base Class Overrides
	}

	#endregion //WHDGColumnSettingDesignerInfo Class
}
