using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Class for Row Adding Column Settings
    /// </summary>
    public class RowAddingColumnSettings : ColumnSettingCollection
    {
        #region Constructors
        /// <summary>
        /// Collection of Column Settings
        /// </summary>
        /// <param name="grid"></param>
        public RowAddingColumnSettings(WebDataGrid grid)
            : base(grid)
        {
        }

        /// <summary>
        /// Collection of Column Settings
        /// </summary>
        public RowAddingColumnSettings()
            : base()
        {
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Adds a column setting to the collection.  
        /// Assigns a key and parent collection.
        /// </summary>
        /// <param name="columnSetting">ColumnSetting To Add</param>
        public void Add(RowAddingColumnSetting columnSetting)
        {
            this.InternalAdd(columnSetting);
            // The collection is marked dirty only while view state is being tracked, so items
            // added before tracking starts are not saved as changes.
            if (((IStateManager)this).IsTrackingViewState)
            {
                this.SetDirty();
            }
        }

        /// <summary>
        /// Returns the index of the requested ColumnSetting.
        /// </summary>
        /// <param name="item">ColumnSetting to get the index for.</param>
        /// <returns></returns>
        public Int32 IndexOf(RowAddingColumnSetting item)
        {
            return base.IndexOf(item);
        }

        /// <summary>
        /// Inserts a setting into the collection at the given position
        /// </summary>
        /// <param name="index">Index to place the item</param>
        /// <param name="item">item to place</param>
        public void Insert(int index, RowAddingColumnSetting item)
        {
            // Unlike Add, Insert and Remove do not call SetDirty here. Any change tracking depends
            // on the base Internal methods.
            base.InternalInsert(index, item);
        }

        /// <summary>
        /// Determines if a specific item is in the ColumnSettingCollection.
        /// </summary>
        /// <param name="item">ColumnSetting to look for in the collection</param>
        /// <returns></returns>
        public Boolean Contains(RowAddingColumnSetting item)
        {
            return base.Contains(item);
        }

        #region InternalHandlers

        /// <summary>
        /// Removes a ColumnSetting from the collection
        /// </summary>
        /// <param name="item">Column to remove</param>
        public void Remove(RowAddingColumnSetting item)
        {
            base.InternalRemove(item);
        }

        #endregion //InternalHandlers

        #endregion //Methods

        #region Properties

        /// <summary>
        ///  Retrives a ColumnSetting based on it's index.
        /// </summary>
        /// <param name="index">Index of the column setting to get</param>
        /// <returns></returns>
        public new RowAddingColumnSetting this[int index]
        {
            get
            {
                // The cast assumes that every item in the list is a RowAddingColumnSetting. An
                // item of another type stored through the base list would throw here.
                return (RowAddingColumnSetting)this.List[index];
            }
            set
            {
                // The setter stores the value without a type check or dirty marking, so a value of
                // the wrong type only fails on a later read.
                this.List[index] = value;
            }
        }

        /// <summary>
        ///  Retrives a ColumnSetting based on its column key.
        /// </summary>
        /// <param name="columnKey">A column setting key to search on</param>
        /// <returns></returns>
        public new RowAddingColumnSetting this[string columnKey]
        {
            get
            {
                // Returns null if no setting has this key, or if the setting found is of another
                // type.
                return base[columnKey] as RowAddingColumnSetting;
            }
        }

        #endregion // Properties

        #region Create ColumnSettings

        /// <summary>
        /// Creates a RowAddingColumnSetting and returns it as an ICollectionObject.
        /// </summary>
        /// <param name="objectType">ICollectionObject type</param>
        /// <returns></returns>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // Always creates a RowAddingColumnSetting, whatever objectType says, so that restored
            // items get the grid and can convert their default values.
            return new RowAddingColumnSetting(this.Grid);
        }

        #endregion // Create ColumnSettings
    }
}
