using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
    /// <summary>
    /// Design-time editor for a grid's column settings. Validate makes sure every setting names an
    /// existing grid column before the edit is saved.
    /// </summary>
    public class ColumnSettingDesignerInfo : IProvideCollectionInfo
    {
        protected ColumnSettingCollection _settings;
        private WebDataGrid _grid;
        private WebDataGridDesigner _designer;
		private string _itemText;

        public ColumnSettingDesignerInfo(WebDataGrid grid, ColumnSettingCollection settings, WebDataGridDesigner designer, string itemText)
        {
            _settings = settings;

            // The grid's comparer will not work if the Grid is not set.
            if (this._settings.Grid == null)
                this._settings.Grid = grid;

            this._grid = grid;

            this._designer = designer;

			this._itemText = itemText;
        }

        public System.Collections.IEnumerable GetRootItems()
        {
            return _settings;
        }
        public string GetItemText(object item)
        {
            ColumnSetting column = item as ColumnSetting;
            if (column != null && !String.IsNullOrEmpty(column.ColumnKey))
            {
                return column.ColumnKey;
            }

            return SR.GetString("ColumnSetting");
        }

		public void SetItemText(object item, string text)
		{
		}

        public object AddItem(object items)
        {
            
            // The new setting starts with an empty key, so Validate will count it as missing until
            // a key is entered.
            ColumnSetting columnSetting = _settings.CreateCollectionObject(string.Empty) as ColumnSetting;            
            _settings.Add(columnSetting);
            return columnSetting;
        }
        /// <summary>
        /// The designer is refreshed even when the item is not a ColumnSetting and nothing was
        /// removed.
        /// </summary>
        public void RemoveItem(object item)
        {
            ColumnSetting columnSetting = item as ColumnSetting;
            if (columnSetting != null)
            {
                _settings.Remove(columnSetting);
            }

            // Fire the UpdateDesignTimeHTML on the parent
            this.UpdateParentDesignTimeHtml();
        }

        /// <summary>
        /// Updates the HTML in the designer.
        /// </summary>
        protected virtual void UpdateParentDesignTimeHtml()
        {
            // Fire the UpdateDesignTimeHTML on the parent
            this._designer.UpdateDesignTimeHtml();
        }

        #region IProvideCollectionInfo Members

        public int GetCollectionCount()
        {
            return 0;
        }

        public ArrayList GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        /// <summary>
        /// Searches only the top-level Columns unless a header layout is present. Unlike the
        /// recursive lookup in the filter and summary editors, it does not descend into GroupField
        /// children.
        /// </summary>
        protected virtual bool FindColumnKeyInColumns(string columnKey)
        {
			// If the GridHeaderLayout is set then we must use that for searching because otherwise
			// we can have trouble validating the keys later on even though we do pass this test.
			//
			if (_grid.HasHeaderLayout && _grid.HasColumnsInternal)
			{
				// In this case, we should only be interested in searching the columns that were not
				// removed as a result of the header layout.
				//
				if (_grid.FindInternalColumn(columnKey) != null)
					return true;
			}
			else
			{
				foreach (GridField column in this._grid.Columns)
				{
					if (column.Key == columnKey)
					{
						return true;
					}
				}
			}

            return false;
        }

        bool IProvideCollectionInfo.Validate()
        {
			// Count the number of ColumnSetting elements which do not have the default "Key" settings
			int invalidItemSettingKeys = 0;
			// Pass one counts entries with no usable key, meaning empty, null, or the placeholder
			// label.
			foreach(ColumnSetting columnSetting in this._settings)
			{
				// A key equal to the localized placeholder label is counted as missing too. That
				// label is what GetItemText shows for an entry with no key, so a typed copy of it
				// is treated as no key.
				if (string.IsNullOrEmpty(columnSetting.ColumnKey) || columnSetting.ColumnKey == SR.GetString("ColumnSetting"))
				{
					invalidItemSettingKeys++;
				}
			}
			// Answering Yes still returns early, so the unknown-key check below only runs when
			// every entry has a real key. Keys that are missing and keys that are unknown are
			// never reported in the same pass.
			if (invalidItemSettingKeys > 0)
			{
				// Display a message box informing that not all ColumnSettings elements contains column keys
				if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreColumnKeysNull", invalidItemSettingKeys)), null, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
					return false;

				// The above dialog boxes should be returned so as to allow the user to cancel the 
				// editor without everything being committed
				return true;
			}

			// At this point all ColumnSetting elements have non-zero length ColumnKey elements, so
			// we just need to verify that those keys actually match items in the Columns
			// collection.

			// Count the number of ColumnSetting elements which do not have matching Column elements
			invalidItemSettingKeys = 0;
			string columnKeys = "";
			// Pass two runs only when every key is present. It collects keys that match no grid
			// column, in collection order.
			foreach(ColumnSetting columnSetting in this._settings)
			{
                if (!this.FindColumnKeyInColumns(columnSetting.ColumnKey))
                {
                    columnKeys = columnKeys + " " + columnSetting.ColumnKey + ",";
					invalidItemSettingKeys++;
                }
            }
			if (invalidItemSettingKeys  > 0)
			{
				// rem the last comma
				int lastComma = columnKeys.LastIndexOf(',');
				// Strips the trailing comma from a list built as " k1, k2,". For keys "A" and "B"
				// the list is " A, B," and becomes " A, B". A comma is always present here,
				// because each unmatched key appends one.
				columnKeys = columnKeys.Substring(0,lastComma);
				// Display a message box informing the that not all ColumnSettings elements have matching Column elements
				if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreColumnSettingColumnKeysInvalid",invalidItemSettingKeys,columnKeys)), null, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
					return false;

			}
			return true;
        }
        

		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "ColumnKey";
		}
		#endregion
	}

    /// <summary>
    /// Design-time editor for a control's item templates. Each new template gets a unique
    /// TemplateID and a control ID derived from it.
    /// </summary>
    internal class GridTemplateCollectionEditor : IProvideCollectionInfo
    {
        private Infragistics.Web.UI.ITemplateCollection _control;

        internal GridTemplateCollectionEditor(Infragistics.Web.UI.ITemplateCollection control)
        {
            _control = control;
        }

        #region IProvideCollectionInfo Members
        string IProvideCollectionInfo.GetItemText(object item)
        {
            return ((ItemTemplate)item).TemplateID;
        }
        object IProvideCollectionInfo.AddItem(object items)
        {
            ItemTemplate newTemplate = new ItemTemplate();
            int templateNum = 1;
            bool keepLooking = false;
            string newID = "Template" + templateNum.ToString();            
            // The caller must pass a ControlCollection holding only ItemTemplate items. Otherwise
            // the cast here or inside the loop throws.
            System.Web.UI.ControlCollection templates = (System.Web.UI.ControlCollection)items;
            // Keeps raising the number until no existing template has the candidate ID. If
            // Template1 and Template2 exist, the scan restarts after each hit and settles on
            // Template3. This costs O(n squared) in the number of templates.
            do
            {
                keepLooking = false;
                
                for (int i = 0; i < templates.Count; i++)
                {
                    if (((ItemTemplate)templates[i]).TemplateID == newID)
                    {
                        templateNum ++;
                        newID = "Template" + templateNum.ToString();                                                
                        keepLooking = true;
                        break;                        
                    }
                }
            }
            while (keepLooking);
            
            newTemplate.TemplateID = newID;
            // The control ID is the owner's ID followed by the template ID. Owner "Grid1" with
            // "Template3" gives "Grid1Template3".
            newTemplate.ID = ((System.Web.UI.Control)_control).ID + newID;
            templates.Add(newTemplate);            
            return newTemplate;
        }

        void IProvideCollectionInfo.RemoveItem(object item)
        {            
            System.Web.UI.Control control = item as System.Web.UI.Control;
            _control.Templates.Remove(control);               
        }

        void IProvideCollectionInfo.SetItemText(object item, string text)
        {
            // No spaces allowed            
            for (; text.IndexOf(" ") >= 0; text = text.Replace(" ", ""))
            {
                ;
            }

            ((ItemTemplate)item).TemplateID = text;
        }
        System.Collections.IEnumerable IProvideCollectionInfo.GetRootItems()
        {
            return _control.Templates;
        }

        int IProvideCollectionInfo.GetCollectionCount()
        {
            return 1;
        }

        ArrayList IProvideCollectionInfo.GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        bool IProvideCollectionInfo.Validate()
        {
            return true;
        }


		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Text";
		}
        #endregion
    }

    /// <summary>
    /// Design-time editor for column filters. Validate checks each filter's key against the grid
    /// columns, including those nested in groups.
    /// </summary>
    public class ColumnFilterDesignerInfo : IProvideCollectionInfo
    {
        private ColumnFilters _columnFilters;
        private WebDataGrid _grid;
        private WebDataGridDesigner _designer;

        public ColumnFilterDesignerInfo(WebDataGrid grid, ColumnFilters columnFilters, WebDataGridDesigner designer)
        {
            this._columnFilters = columnFilters;

            // The grid's comparer will not work if the Grid is not set.
            if (this._columnFilters.Grid == null)
                this._columnFilters.Grid = grid;

            this._grid = grid;

            this._designer = designer;
        }
        public System.Collections.IEnumerable GetRootItems()
        {
            return this._columnFilters;
        }
        public string GetItemText(object item)
        {
            ColumnFilter columnFilter = item as ColumnFilter;
            if (columnFilter != null && !String.IsNullOrEmpty(columnFilter.ColumnKey))
            {
                return columnFilter.ColumnKey;
            }

            return SR.GetString("ColumnFilter");
        }

		public void SetItemText(object item, string text)
		{
		}


        public object AddItem(object items)
        {
            // The filter is built with the grid passed to the constructor, and its key starts
            // unset.
            ColumnFilter newFilter = new ColumnFilter(this._grid);
            this._columnFilters.Add(newFilter);
            return newFilter;
        }

        public void RemoveItem(object item)
        {
            ColumnFilter columnFilter = item as ColumnFilter;
            if (columnFilter != null)
            {
                this._columnFilters.Remove(columnFilter);
            }
            // Fire the UpdateDesignTimeHTML on the parent
            this._designer.UpdateDesignTimeHtml();
        }
        #region IProvideCollectionInfo Members

        public int GetCollectionCount()
        {
            return 0;
        }

        public ArrayList GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        /// <summary>
        /// Returns the GridFieldCollection to check, when validating the column filter's keys
        /// </summary>
        protected virtual GridFieldCollection GetColumns()
        {
            return this._grid.Columns;
        }

        /// <summary>
        /// Recursively go through the collection of fields and groups checking for a key
        /// </summary>
        /// <param name="columns">GridFieldCollection to check</param>
        /// <param name="key">The field key to look for</param>
        /// <returns>Returns true, if the key is found in any fields</returns>
        private bool FindColumnByKey(GridFieldCollection columns, string key)
        {
            foreach (GridField field in columns)
            {
                if (field.Key == key)
                {
                    return true;
                }
                // Descends into group fields so that a key nested at any depth counts as a match.
                if (field is GroupField && ((GroupField)field).HasColumns)
                {
                    if (this.FindColumnByKey(((GroupField)field).Columns, key))
                        return true;
                }
            }
            return false;
        }

        bool IProvideCollectionInfo.Validate()
        {
            // Validate the Column Key inside the Column Filters collection
            // Count the number of ColumnFilter elements which do not have the default "Key" settings
            int invalidItemSettingKeys = 0;
            // Pass one counts filters with no usable key, meaning empty, null, or the placeholder
            // label.
            foreach (ColumnFilter filter in this._columnFilters)
            {
                // A key equal to the localized placeholder label counts as missing, matching the
                // label GetItemText shows for an entry with no key.
                if (string.IsNullOrEmpty(filter.ColumnKey) || filter.ColumnKey == SR.GetString("ColumnFilter"))
                {
                    invalidItemSettingKeys++;
                }
            }
            if (invalidItemSettingKeys > 0)
            {
                // Display a message box informing the that not all ColumnFilter elements 
                // have column keys defined
                if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreColumnFilterColumnKeysNull", invalidItemSettingKeys)), null, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;

                // The above dialog boxes should be returned so as to allow the user to cancel the 
                // editor without everything being committed
                return true;
            }

            // Count the number of ColumnFilter 
            // elements which do not have matching Column elements
            invalidItemSettingKeys = 0;
            string columnKeys = "";
            foreach (ColumnFilter filter in this._columnFilters)
            {
                // GetColumns is called again for every filter. An override should return the same
                // collection each time.
                if (!this.FindColumnByKey(this.GetColumns(), filter.ColumnKey))
                {
                    columnKeys = columnKeys + " " + filter.ColumnKey + ",";
                    invalidItemSettingKeys++;
                }
            }
            if (invalidItemSettingKeys > 0)
            {
                // rem the last comma
                int lastComma = columnKeys.LastIndexOf(',');
                // Strips the trailing comma from a list built as " k1, k2,". For keys "A" and "B"
                // the list is " A, B," and becomes " A, B". Each unmatched key appends one comma,
                // so LastIndexOf never returns -1 here.
                columnKeys = columnKeys.Substring(0, lastComma);
                // Display a message box informing the that not all ColumnFilter elements have matching Column elements
                if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreColumnFilterColumnKeysInvalid", invalidItemSettingKeys, columnKeys)), null, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
            }
            return true;
        }
        string IProvideCollectionInfo.GetTextLabelProperty()
        {
            return "ColumnKey";
        }
        #endregion
    }


	/// <summary>
	/// Design-time editor for column summaries. Validate checks each summary's key against the grid
	/// columns, including those nested in groups.
	/// </summary>
	public class ColumnSummaryDesignerInfo : IProvideCollectionInfo
    {
        private ColumnSummaryInfoCollection _columnSummaries;
        private WebDataGrid _grid;
        private WebDataGridDesigner _designer;

        public ColumnSummaryDesignerInfo(WebDataGrid grid, ColumnSummaryInfoCollection columnSummaries, WebDataGridDesigner designer)
        {
            this._columnSummaries = columnSummaries;

            // The collection needs its Grid set before it is used, so the one passed in is only
            // assigned when none is set yet.
            if (this._columnSummaries.Grid == null)
                this._columnSummaries.Grid = grid;

            this._grid = grid;

            this._designer = designer;
        }
        public System.Collections.IEnumerable GetRootItems()
        {
            return this._columnSummaries;
        }
        public string GetItemText(object item)
        {
            ColumnSummaryInfo columnSummary = item as ColumnSummaryInfo;
            if (columnSummary != null && !String.IsNullOrEmpty(columnSummary.ColumnKey))
			{
                return columnSummary.ColumnKey;
			}

            return SR.GetString("ColumnSummary");
        }

		public void SetItemText(object item, string text)
		{
		}


        public object AddItem(object items)
        {
            ColumnSummaryInfo newSummary = new ColumnSummaryInfo();
            this._columnSummaries.Add(newSummary);
            return newSummary;
        }

        public void RemoveItem(object item)
        {
            ColumnSummaryInfo columnSummaries = item as ColumnSummaryInfo;
            if (columnSummaries != null)
            {
                this._columnSummaries.Remove(columnSummaries);
            }
            
            // Fire the UpdateDesignTimeHTML on the parent
            this._designer.UpdateDesignTimeHtml();
        }
        #region IProvideCollectionInfo Members

        public int GetCollectionCount()
        {
            return 0;
        }

        public ArrayList GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        /// <summary>
        /// Returns the GridFieldCollection to check, when validating the column summary's keys
        /// </summary>
        protected virtual GridFieldCollection GetColumns()
        {
            return this._grid.Columns;
        }

        /// <summary>
        /// Recursively go through the collection of fields and groups checking for a key
        /// </summary>
        /// <param name="columns">GridFieldCollection to check</param>
        /// <param name="key">The field key to look for</param>
        /// <returns>Returns true, if the key is found in any fields</returns>
        private bool FindColumnByKey(GridFieldCollection columns, string key)
        {
            foreach (GridField field in columns)
            {
                if (field.Key == key)
                {
                    return true;
                }
                // Descends into group fields so that a key nested at any depth counts as a match.
                if (field is GroupField && ((GroupField)field).HasColumns)
                {
                    if (this.FindColumnByKey(((GroupField)field).Columns, key))
                        return true;
                }
            }
            return false;
        }

        bool IProvideCollectionInfo.Validate()
        {
			// Count the number of ColumnSummaryInfo elements which do not have the default "Key" settings
			int invalidItemSettingKeys =0;
			// Pass one counts summaries with no usable key, meaning empty, null, or the
			// placeholder label.
			foreach(ColumnSummaryInfo summary in this._columnSummaries)
			{
				// A key equal to the localized placeholder label counts as missing, matching the
				// label GetItemText shows for an entry with no key.
				if (string.IsNullOrEmpty(summary.ColumnKey) || summary.ColumnKey == SR.GetString("ColumnSummary"))
			    {
				    invalidItemSettingKeys++;
			    }
			}
			if (invalidItemSettingKeys > 0)
			{
				// Display a message box informing the that not all ColumnSummaryInfo elements 
                // have column keys defined
				if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreColumnSummaryColumnKeysNull",invalidItemSettingKeys)), null, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
					return false;
				
				// The above dialog boxes should be returned so as to allow the user to cancel the 
				// editor without everything being committed
				return true;
			}

			// Count the number of ColumnSummaryInfo 
            // elements which do not have matching Column elements
			invalidItemSettingKeys = 0;
			string columnKeys ="";
			foreach(ColumnSummaryInfo summary in this._columnSummaries)
			{
                // GetColumns is called again for every summary. An override should return the same
                // collection each time.
                if (!this.FindColumnByKey(this.GetColumns(),summary.ColumnKey))
                {
                    columnKeys = columnKeys + " " + summary.ColumnKey + ",";
					invalidItemSettingKeys++;
                }
            }
			if (invalidItemSettingKeys  > 0)
			{
				// rem the last comma
				int lastComma = columnKeys.LastIndexOf(',');
				// Strips the trailing comma from a list built as " k1, k2,". For keys "A" and "B"
				// the list is " A, B," and becomes " A, B". Each unmatched key appends one comma,
				// so LastIndexOf never returns -1 here.
				columnKeys = columnKeys.Substring(0,lastComma);
				// Display a message box informing the that not all ColumnSummaryInfo elements have matching Column elements
				if (MessageBox.Show(string.Format(SR.GetString("OneOrMoreColumnSummaryColumnKeysInvalid",invalidItemSettingKeys,columnKeys)), null, System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
					return false;
			}
			return true;
        }
        string IProvideCollectionInfo.GetTextLabelProperty() 
		{
			return "ColumnKey";
		}

        #endregion
    }

    /// <summary>
    /// Editor for summaries that can serve a flat grid or a hierarchical band. It labels each item
    /// by SummaryType and CustomSummaryName.
    /// </summary>
    public class SummaryDesignerInfo : IProvideMultiLabelCollectionInfo
    {
        private Summaries _summaries;
        private WebDataGrid _grid;
        private IBand _band;
        private WebDataGridDesigner _designer;
        private WebHierarchicalDataGridDesigner _hdesigner;
        private List<string> _labels;
        /// <summary>
        /// Grid form of the constructor. _designer is set and _hdesigner stays null, and RemoveItem
        /// uses that to pick which designer to refresh.
        /// </summary>
        public SummaryDesignerInfo(WebDataGrid grid, Summaries summaries, WebDataGridDesigner designer)
        {
            this._summaries = summaries;

            this._grid = grid;

            this._designer = designer;

            // These are the property names used as list labels, in display order.
            this._labels = new List<string>();
            this._labels.Add("SummaryType");
            this._labels.Add("CustomSummaryName");
        }

        /// <summary>
        /// Band form of the constructor. _designer stays null, so RemoveItem refreshes _hdesigner
        /// instead.
        /// </summary>
        public SummaryDesignerInfo(IBand band, Summaries summaries, WebHierarchicalDataGridDesigner designer)
        {
            this._summaries = summaries;

            this._band = band;

            this._hdesigner = designer;

            this._labels = new List<string>();
            this._labels.Add("SummaryType");
            this._labels.Add("CustomSummaryName");
        }

        public System.Collections.IEnumerable GetRootItems()
        {
            return this._summaries;
        }
        public string GetItemText(object item)
        {
            Summary summary = item as Summary;
            if (summary != null)
            {
                // A Custom summary shows as its type plus "_" plus its custom name, for example
                // "Custom_MyAvg". Every other type shows its type name alone, such as "Sum".
                return string.Format("{0}{1}", summary.SummaryType.ToString(), summary.SummaryType == SummaryType.Custom ? "_" + summary.CustomSummaryName : "");
            }

            return SR.GetString("Summary");
        }

		public void SetItemText(object item, string text)
		{
		}


        public object AddItem(object items)
        {
            Summary newSummary = new Summary();
            this._summaries.Add(newSummary);
            return newSummary;
        }

        public void RemoveItem(object item)
        {
            Summary summaries = item as Summary;
            if (summaries != null)
            {
                this._summaries.Remove(summaries);
            }
            
            // Fire the UpdateDesignTimeHTML on the parent
            if (this._designer != null)
                this._designer.UpdateDesignTimeHtml();
            else
                this._hdesigner.UpdateDesignTimeHtml();
        }
        #region IProvideCollectionInfo Members

        public int GetCollectionCount()
        {
            return 0;
        }

        

        public ArrayList GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        bool IProvideCollectionInfo.Validate()
        {
            return true;
        }
        string IProvideCollectionInfo.GetTextLabelProperty() 
        {
			return "SummaryType";
		}


        List<string> IProvideMultiLabelCollectionInfo.GetListTextLabelProperty()
        {
            return _labels;
        }

        string IProvideMultiLabelCollectionInfo.GetItemLabel(object item)
        {
            Summary curSummary = item as Summary;
            // Unlike GetItemText, this does not check the cast, so a non-Summary item throws
            // NullReferenceException.
            return string.Format("{0}{1}", curSummary.SummaryType.ToString(), curSummary.SummaryType == SummaryType.Custom ? "_" + curSummary.CustomSummaryName : "");
        }
        #endregion
    }

    /// <summary>
    /// Editor for summary settings that can serve a flat grid or a hierarchical band. It labels
    /// each item by SummaryType and CustomSummaryName.
    /// </summary>
    public class SummarySettingDesignerInfo : IProvideMultiLabelCollectionInfo
    {
        private SummarySettings _summarySettings;
        private WebDataGrid _grid;
        private IBand _band;
        private WebDataGridDesigner _designer;
        private WebHierarchicalDataGridDesigner _hdesigner;
        private List<string> _labels;
        /// <summary>
        /// Grid form of the constructor. _designer is set and _hdesigner stays null, and RemoveItem
        /// uses that to pick which designer to refresh.
        /// </summary>
        public SummarySettingDesignerInfo(WebDataGrid grid, SummarySettings summarySettings, WebDataGridDesigner designer)
        {
            this._summarySettings = summarySettings;

            this._grid = grid;

            this._designer = designer;

            this._labels = new List<string>();
            this._labels.Add("SummaryType");
            this._labels.Add("CustomSummaryName");
        }


        /// <summary>
        /// Band form of the constructor. _designer stays null, so RemoveItem refreshes _hdesigner
        /// instead.
        /// </summary>
        public SummarySettingDesignerInfo(IBand band, SummarySettings summarySettings, WebHierarchicalDataGridDesigner designer)
        {
            this._summarySettings = summarySettings;

            this._band = band;

            this._hdesigner = designer;

            this._labels = new List<string>();
            this._labels.Add("SummaryType");
            this._labels.Add("CustomSummaryName");
        }

        public System.Collections.IEnumerable GetRootItems()
        {
            return this._summarySettings;
        }
        public string GetItemText(object item)
        {
            SummarySetting summarySetting = item as SummarySetting;
            if (summarySetting != null)
            {
                // A Custom setting shows as its type plus "_" plus its custom name, for example
                // "Custom_MyAvg". Every other type shows its type name alone.
                return string.Format("{0}{1}", summarySetting.SummaryType.ToString(), summarySetting.SummaryType == SummaryType.Custom ? "_" + summarySetting.CustomSummaryName : "");
            }

            return SR.GetString("SummarySetting");
        }

        public void SetItemText(object item, string text)
        {
        }


        public object AddItem(object items)
        {
            SummarySetting newSummarySetting = new SummarySetting();
            this._summarySettings.Add(newSummarySetting);
            return newSummarySetting;
        }

        public void RemoveItem(object item)
        {
            SummarySetting summarySetting = item as SummarySetting;
            if (summarySetting != null)
            {
                this._summarySettings.Remove(summarySetting);
            }

            // Fire the UpdateDesignTimeHTML on the parent
            if (this._designer != null)
                this._designer.UpdateDesignTimeHtml();
            else
                this._hdesigner.UpdateDesignTimeHtml();
        }
        #region IProvideCollectionInfo Members

        public int GetCollectionCount()
        {
            return 0;
        }



        public ArrayList GetCollections()
        {
            return new ArrayList(1) { ((IProvideCollectionInfo)this).GetRootItems() };
        }

        bool IProvideCollectionInfo.Validate()
        {
            return true;
        }
        string IProvideCollectionInfo.GetTextLabelProperty()
        {
            return "SummaryType";
        }


        List<string> IProvideMultiLabelCollectionInfo.GetListTextLabelProperty()
        {
            return _labels;
        }

        string IProvideMultiLabelCollectionInfo.GetItemLabel(object item)
        {
            SummarySetting curSetting = item as SummarySetting;
            // Unlike GetItemText, this does not check the cast, so a non-SummarySetting item
            // throws NullReferenceException.
            return string.Format("{0}{1}", curSetting.SummaryType.ToString(), curSetting.SummaryType == SummaryType.Custom ? "_" + curSetting.CustomSummaryName : "");
        }
        #endregion

    }
}
