/*
 * Holds the grid's GridRecord rows and finds them by data key, by IDPair, or as a cell through an
 * ItemIDPair. New records come from the grid's CreateRecord and take this collection's ControlMain
 * and Owner. A record is bound to its data row once its view state is loaded, unless the grid
 * defers data loading. Clear first removes template containers from the grid's template control,
 * and then clears the records.
 */
using System;
using System.Collections;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Defines a collection of GridRecord objects.
    /// </summary>
    [ObjectCollectionItemType(typeof(GridRecord))]
    public class GridRecordCollection : ControlDataRecordCollection
    {

        #region Methods

        /// <summary>
        /// Used to add additional attributes to the objects XML.
        /// </summary>
        protected override void GenerateAttributes(Hashtable attributes)
        {
            base.GenerateAttributes(attributes);
            WebDataGrid grid = ControlMain as WebDataGrid;
            // The class attribute is overwritten here, not appended to.
            attributes["class"] = grid.RunBot.StyleBot.GetStyleClassString(5, grid.ItemCssClass);

        }

        /// <summary>
        /// Returns a record given the index of the row.
        /// </summary>
        /// <param name="index">The index of the column.</param>
        /// <returns>A GridRecord.</returns>
        public new GridRecord this[int index]
        {
            get
            {
                return this.GetItem(index) as GridRecord;
            }
        }

        public override ControlDataRecord CreateRecord()
        {
            // The grid builds the record; ControlMain is then set directly rather than taken from
            // the owner, and Owner is set so Tag and the other owner-based lookups work.
            GridRecord record = Grid.CreateRecord() as GridRecord;
            
            //We want to be able to set the control main as internal (not as taken from the owner
            record.ControlMain = this.ControlMain;

            ((CollectionUIObject)record).Owner = this;
            return record;
        }

        internal protected override ICollectionObject CreateCollectionObject(string objectType)
        {
            // objectType is ignored, so every object this collection restores is a GridRecord.
            return CreateRecord();
        }
        #endregion
        #region Internal/Protected

        /// <summary>
        /// Internal helper to encapsulate ControlMain in it's expected type.
        /// </summary>
        protected WebDataGrid Grid { get { return this.ControlMain as WebDataGrid; } }

        /// <summary>
        /// Returns the GridRecord given the key.
        /// </summary>
        /// <param name="dataKey">The key.</param>
        /// <returns>A GridRecord.</returns>
        public GridRecord FromKey(object[] dataKey)
        {
            // Linear scan. A record matches when its DataKey has the same length as dataKey and
            // every element compares equal through DataBot.Compare. Records with a null key or a
            // different length are passed over.
            if (dataKey == null)
                return null;
            for (int i = 0; i < Count; i++)
            {
                GridRecord record = this[i];
                if (record != null)
                {
                    object[] key = record.DataKey;
                    if (key != null)
                    {
                        if (key.Length == dataKey.Length)
                        {
                            int j = 0;
                            for (; j < key.Length; j++)
                            {
                                try
                                {
                                    // DateTime parts are compared as client date strings made by
                                    // the grid, so two values match when those strings match.
                                    if ((key[j] != null && key[j] is DateTime) || key[j] is DateTime?)
                                    {
                                        if (DataBot.Compare(Grid.ConvertServerDateToClientString((DateTime)key[j]), Grid.ConvertServerDateToClientString((DateTime)dataKey[j])) != 0)
                                            break;
                                    }
                                    else if (DataBot.Compare(key[j], dataKey[j]) != 0)
                                        break;
                                }
                                catch (InvalidCastException)
                                {
                                    // A failed cast, such as a stored DateTime paired with a
                                    // non-date value in dataKey, ends the whole search with null
                                    // rather than moving on to the next record.
                                    return null;
                                }
                            }
                            // j reaches the key length only when no element broke the loop, so all
                            // parts matched.
                            if (j == key.Length)
                                return record;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the GridRecord given an IDPair.
        /// </summary>
        /// <param name="idPair">The IDPair.</param>
        /// <returns>A GridRecord.</returns>
        public GridRecord FromIDPair(IDPair idPair)
        {
            object[] dataKey = idPair.Key;
            // A non-empty key takes priority over the index. An empty key falls back to Index, and
            // an Index of -1 gives null.
            if (dataKey != null && dataKey.Length != 0)
                return FromKey(dataKey);
            else if (idPair.Index != -1)
                return this[idPair.Index];
            return null;
        }

        public GridRecordItem GetCellFromIDPair(ItemIDPair idPair)
        {
            if (idPair == null)
                return null;

            GridRecord record = this.FromIDPair(idPair.RecordIDPair);
            ControlDataField field = this.Grid.Fields.FromIDPair(idPair.FieldIDPair);

            // The cell is the record's item at the field's Index in Grid.Fields; if either lookup
            // fails, the result is null.
            if (field != null && record != null)
            {
                return record.Items[field.Index];
            }
            else
                return null;
        }
        /// <summary>
        /// Binds a loaded record to its data once its view state has been loaded.
        /// </summary>
        protected override void OnItemViewStateLoaded(int index, ICollectionObject item)
        {
            base.OnItemViewStateLoaded( index, item );

            GridRecord gr = item as GridRecord;
            // The base handler runs before binding, and DeferDataLoading on the grid's GridBot
            // skips the binding.
            if ( gr != null && !((GridBot)Grid.RunBot).DeferDataLoading )
                Grid.DataBot.BindRow( gr, index );
        }

        internal System.Collections.Hashtable Tags
        {
            get
            {
                // The table is created on first use.
                if (this._tags == null)
                {
                    this._tags = new System.Collections.Hashtable();
                }
                return this._tags;
            }
        }
        private System.Collections.Hashtable _tags;

        protected virtual void ClearChildControls()
        {
            // Template cleanup runs only when the grid has a data source and its columns have item
            // templates.
            if (Grid != null && Grid.HasDataSource && Grid.Columns.HasItemTemplates)
            {
                for (int i = 0; i < InnerList.Count; i++ )
                {
                    ClearTemplates((GridRecord)InnerList[i]);
                }
            }
        }

        protected void ClearTemplates(GridRecord row)
        {
            if (Grid == null) return;

            for (int j = 0; j < row.Items.Count; j++)
            {
                GridRecordItem item = row.Items[j];
                if (item != null && item.HasTemplate)
                {
                    // Each templated cell's container is detached from the grid's shared
                    // TemplateContainerControl.
                    Grid.TemplateContainerControl.Controls.Remove((Control)item.TemplateContainer);
                }
            }
        }

        public override void Clear()
        {
            // Templates are cleared first, while the records are still in the list.
            ClearChildControls();
            base.Clear();
        }
        #endregion
    }
}
