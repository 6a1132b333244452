using System;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.Persistence;
using Infragistics.Web.UI.Framework.Data;
using System.Text;
using Infragistics.Web.UI.ListControls;
using System.Collections.Generic;
using System.Web.UI;
using Infragistics.Web.UI.Framework;




namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Defines a colleciton of GridField objects.
    /// </summary>
	public class GridFieldCollection : FieldCollection, ISupportPersistence
	{
		#region Members

		/// <summary>
        /// Event handler list instance.
		/// </summary>
		private EventHandlerList gridFieldCollectionEvents = new EventHandlerList();

        /// <summary>
        /// Band this collection belongs to; it is only stored and returned here, through the Band
        /// property.
        /// </summary>
        internal IBand _band;

        /// <summary>
        /// Initializes a new instance of the GridFieldCollection class.
        /// </summary>
        public GridFieldCollection() : base() 
        { 
        }
        /// <summary>
        /// Initializes a new instance of the GridFieldCollection class with a specified owner grid.
        /// </summary>
        /// <param name="ownerGrid">A BaseGrid that represents the owner grid for this GridFieldCollection.</param>
        public GridFieldCollection(BaseGrid ownerGrid): base(ownerGrid) 
        {
            // Both ControlMain and Owner point at the grid, so the Grid property resolves for a
            // top-level column collection.
            ControlMain = ownerGrid;
            Owner = ownerGrid;
        }
        /// <summary>
        /// Initializes a new instance of the GridFieldCollection class with a specified parent GroupField object.
        /// </summary>
        /// <param name="grpField">A GroupField object that represents the parent BandField to which the GridFieldCollection belongs.</param>
        public GridFieldCollection(GroupField grpField)
            : base(grpField)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the GridFieldCollection class with a specifed parent GroupField object and owner grid.
        /// </summary>
        /// <param name="grpField">A GroupField object that represents the parent BandField to which the GridFieldCollection belongs.</param>
        /// <param name="ownerGrid">A BaseGrid that represents the owner grid for this GridFieldCollection.</param>
        public GridFieldCollection(GroupField grpField, BaseGrid ownerGrid)
            : base(grpField, ownerGrid)
        {
            // Only ControlMain is set here; Owner is left to the base constructor that takes the
            // parent GroupField.
            ControlMain = ownerGrid;
        }

		/// <summary>
		/// Internal reference to owner grid cast from toward it's expected type.
		/// </summary>
        private WebDataGrid Grid
        {
            // Null when there is no owner grid or when the owner is not a WebDataGrid; every
            // method below checks for null before touching the grid.
            get { return base.Grid as WebDataGrid; }
        }

        /// <summary>
        /// Gets or sets IBand.
        /// </summary>
        internal IBand Band
        {
            get { return _band; }
            set { _band = value; }
        }
		#endregion
		#region Methods

		#region Public
        /// <summary>
        /// Add a BoundDataField object to the collection.
        /// </summary>
        public int Add(BoundDataField item)
        {
            int idx = base.Add(item);
            // Subscribing lets a change on one field raise this collection's GridFieldChanged
            // event.
            item.GridFieldChanged += new EventHandler(item_GridFieldChanged);
            if (Grid != null)
                Grid.ClearFields();
            return idx;
        }

        /// <summary>
        /// Add a TemplateDataField object to the collection.
        /// </summary>
        public int Add(TemplateDataField item)
        {
            int index = base.Add(item);
            item.GridFieldChanged += new EventHandler(item_GridFieldChanged);
            if (Grid != null)
                Grid.ClearFields();
            return index;
        }

        /// <summary>
        /// Add a UnboundField object to the collection.
        /// </summary>
        public int Add(UnboundField item)
        {
            int idx = base.Add(item);
            item.GridFieldChanged += new EventHandler(item_GridFieldChanged);
            if (Grid != null)
            {
                Grid.ClearFields();
                // An unbound column needs a matching unbound data field; the lookup keeps two
                // columns with the same key from creating a second entry.
                if (Grid.UnboundFields.Find(item.Key, false) == null)
                    Grid.UnboundFields.Add(new DataField(item.Key, item.Type, null, true));
            }
            return idx;
        }

        /// <summary>
        /// Add a UnboundCheckBoxField object to the collection.
        /// </summary>
        public int Add(UnboundCheckBoxField item)
        {
            int idx = base.Add(item);
            item.GridFieldChanged += new EventHandler(item_GridFieldChanged);
            if (Grid != null)
            {
                Grid.ClearFields();
                // The checkbox data field copies the column's header check state and mode, so the
                // data field starts in step with the column.
                if (Grid.UnboundFields.Find(item.Key, false) == null)
                {
                    UnboundCheckboxDataField dataField = new UnboundCheckboxDataField(item.Key, item.Type, null, true);
                    dataField.HeaderChecked = item.HeaderCheckedInternal;
                    dataField.HeaderCheckBoxMode = item.HeaderCheckBoxMode;
                    dataField.WasSetTrue = item.WasSetTrue;
                    
                    Grid.UnboundFields.Add(dataField);
                }
            }
            return idx;
        }


        /// <summary>
        /// Adds an item of type ControlDataField to the collection.
        /// </summary>
        /// <param name="item">A ControlDataField object.</param>
        public override int Add(ControlDataField item)
        {
            // Only bound, template, unbound and group columns are accepted; any other type throws
            // before the collection is touched.
            if (!(item is BoundDataField || 
                item is TemplateDataField ||
                item is UnboundField ||
                item is GroupField))
                throw new NotSupportedException(string.Format(
                        SR.GetString("WDG_ColAddBadType"), item.GetType().FullName));

            // The cast routes the call to the GridField overload, which checks the type again and
            // also wires up the unbound data field.
            return Add((GridField)item);
        }

        /// <summary>
        /// Adds an item of type GridField to the collection.
        /// </summary>
        /// <param name="item">A GridField object.</param>
        public int Add(GridField item)
        {
            return this.Add( item, true );
        }


        /// <summary>
        /// Adds an item of type GridField to the collection, optionally resetting the stored field collection.
        /// </summary>
        /// <param name="item">A GridField object.</param>
        /// <param name="clearFields">If specified true, Grid.ClearFields() will be called in order to reset the collection of stored fields. The performance cost involved with such an operation is pretty low, because client componenets do recreate the column definitions on viewstate load, and calling ClearFields simply resets a run-time cached collection.</param>
        public int Add(GridField item, bool clearFields)
        {
            if (!( item is BoundDataField ||
                item is TemplateDataField ||
                item is UnboundField ||
                item is GroupField))
                throw new NotSupportedException(string.Format(
                        SR.GetString("WDG_ColAddBadType"), item.GetType().FullName));

            // Add is followed by event wiring and cache reset in the same order as the typed
            // overloads.
            int idx = base.Add(item);
            item.GridFieldChanged += new EventHandler(item_GridFieldChanged);
            if (Grid != null && clearFields)
                Grid.ClearFields();

            // UnboundCheckBoxField is checked before UnboundField, and this branch returns early,
            // so a checkbox column never also gets a plain DataField.
            if (item is UnboundCheckBoxField)
            {
                if (Grid != null && Grid.UnboundFields.Find(item.Key, false) == null)
                {
                    UnboundCheckboxDataField dataField = new UnboundCheckboxDataField(
                        item.Key, item.Type, null, true);

                    dataField.HeaderChecked = ((UnboundCheckBoxField)item).HeaderCheckedInternal;
                    dataField.HeaderCheckBoxMode = ((UnboundCheckBoxField)item).HeaderCheckBoxMode;
                    dataField.WasSetTrue = ((UnboundCheckBoxField)item).WasSetTrue;

                    Grid.UnboundFields.Add(dataField);
                    return idx;
                }
            }

            // A checkbox column reaches this test only when its data field already exists, so the
            // Find here returns non-null and nothing more is added.
            if (item is UnboundField)
            {
                if (Grid != null && Grid.UnboundFields.Find(item.Key, false) == null)
                    Grid.UnboundFields.Add(new DataField(item.Key, item.Type, null, true));
            }

            return idx;
        }


        /// <summary>
        /// Adds an item of type GridField to the collection with optional clearFields and track parameters.
        /// </summary>
        /// <param name="item">A GridField object.</param>
        /// <param name="clearFields">If specified true, Grid.ClearFields() will be called in order to reset the collection of stored fields. The performance cost involved with such an operation is pretty low, because client componenets do recreate the column definitions on viewstate load, and calling ClearFields simply resets a run-time cached collection.</param>
        /// <param name="track">If specified false, the addition of this item will not be tracked for purposes of serialization. This parameter is useful when declaring new instances bound to an existing WebDataGrid control.</param>
        public int Add( GridField item, bool clearFields, bool track )
        {
            // The tracking flag is saved and put back afterwards, so the caller's journal setting
            // stays in force after this one untracked add.
            bool oldValue = this._trackingJournal;
            this._trackingJournal = track;
            int idx = this.Add( item, clearFields );
            this._trackingJournal = oldValue;
            return idx;
        }
        

        public override bool HasItemTemplates
        {
            get
            {
                // Searches nested group columns recursively, so one template anywhere in the tree
                // is enough to make this true.
                foreach (GridField f in this)
                {
                    TemplateDataField tdf = f as TemplateDataField;
                    GroupField gf = f as GroupField;
                    if ( (tdf != null && tdf.ItemTemplate != null ) 
                        ||
                        (gf != null && gf.HasColumns && gf.Columns.HasItemTemplates ) )
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns a GridField given the index of the column.
        /// </summary>
        /// <param name="index">The index of the column.</param>
        /// <returns>A GridField.</returns>
        public new GridField this[int index]
        {
            get { return base[index] as GridField; }
        }

        /// <summary>
        /// Returns the GridField object for this instance that has a specified field key name.
        /// </summary>
        /// <param name="key">The key name of the column.</param>
        /// <returns>A GridField.</returns>
        public new GridField this[string key]
        {
            get { return this.FromKey( key ) as GridField; }
        }

        public override void Clear()
        {
            // Inside a group, only that group's unbound columns are removed from the grid's
            // unbound fields; other groups and the top level keep theirs.
            if (GroupField != null && Grid != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    GridField f = this[i];
                    if (f is UnboundField)
                    {
                        Grid.UnboundFields.Remove(Grid.UnboundFields[f.Key]);
                    }
                }
            }
            object parent = this.Owner;
            // Owner is detached during base.Clear and restored after it, so the clear is not
            // passed on to the owner; the owner is the same afterwards.
            this.Owner = null;
            base.Clear();
            this.Owner = parent;

            if ( Grid != null )
                Grid.ClearColumnsInternal();

            if ( Grid != null ) 
                Grid._connectdEditorProviders = false;

            // The field cache is reset only once view state has loaded.
            if ( Grid != null && Grid.IsViewStateLoaded ) 
                Grid.ClearFields();


            //
            // #146814: disallow resetting unbound field data when clearing the collection for band fields.
            //
            if (Grid != null && GroupField == null)
                Grid.UnboundFields.Clear();
        }

        /// <summary>
        /// Inserts an item of type ControlDataField to the collection at a specified index.
        /// </summary>
        /// <param name="index">The specified index.</param>
        /// <param name="item">A ControlDataField object.</param>
        public override int Insert(int index, ControlDataField item)
        {
            if (!(item is BoundDataField ||
                item is TemplateDataField ||
                item is UnboundField ||
                item is GroupField))
                throw new NotSupportedException(string.Format(
                        SR.GetString("WDG_ColAddBadType"), item.GetType().FullName));

            if (item is UnboundCheckBoxField)
            {
                if (Grid != null && Grid.UnboundFields.Find(item.Key, false) == null)
                {
                    UnboundCheckboxDataField dataField = new UnboundCheckboxDataField(
                        item.Key, item.Type, null, true);
                    dataField.HeaderChecked = ((UnboundCheckBoxField)item).HeaderCheckedInternal;
                    dataField.HeaderCheckBoxMode = ((UnboundCheckBoxField)item).HeaderCheckBoxMode;
                    dataField.WasSetTrue = ((UnboundCheckBoxField)item).WasSetTrue;
                    Grid.UnboundFields.Add(dataField);
                }
            }
            else if (item is UnboundField)
            {
                if (Grid != null && Grid.UnboundFields.Find(item.Key, false) == null)
                    Grid.UnboundFields.Add(new DataField(item.Key, item.Type, null, true));
            }

            // Each field's VisibleIndex is saved and set to -1 before the insert, so shifting
            // positions does not start the setter's side effects on other fields.
            List<int> visibleTemp = new List<int>();
            bool hasVisible = false;
            foreach (ControlDataField temp in this)
            {
                // Since this is essentially a call to the setter of the VisibleIndex property
                // we don't want to do this the "long way" by modifying VisibleIndex values and forcing
                // side-effects to hit other fields.  We'll clear the current visibles...
                if ( temp.VisibleIndex != -1 )
                    hasVisible = true;
                visibleTemp.Add(temp.VisibleIndex);
                ((IVisibleItem)temp).VisibleIndex = -1;
            }
            // The saved list gets the new item's own visible index at the same position, so
            // visibleTemp[j] matches this[j] after the insert.
            visibleTemp.Insert(index, item.VisibleIndex);

            int inserted = base.Insert(index, item);

            // When no field had a visible index, every saved value is -1 and the re-assignment is
            // skipped.
            if (hasVisible)
            {
                // ... then invalidate and reasign them later.
                ((IVisibleItemsEnumerable)this).GetEnumerator().Invalidate();
                for ( int j = 0; j < Count; j++ )
                {
                    // A -1 entry is left alone, so fields without a visible index keep none.
                    if ( visibleTemp[j] != -1 )
                        this[j].VisibleIndex = visibleTemp[j];
                }
            }

            ((GridField)item).GridFieldChanged += new EventHandler(item_GridFieldChanged);

            if (Grid != null)
                Grid.ClearFields();

            return inserted;
        }

		/// <summary>
		/// Removes a specified field object from this collection.
		/// </summary>
		/// <param name="collectionObject">The ControlDataField object to remove.</param>
		public override void Remove(ICollectionObject collectionObject)
		{
            // Only GridField types are accepted; anything else throws NotSupportedException.
            GridField field = (collectionObject as GridField);
            if (!(field is BoundDataField ||
                field is TemplateDataField ||
                field is UnboundField ||
                field is GroupField))
                throw new NotSupportedException(string.Format(
                        SR.GetString("WDG_ColRemoveBadType"), field.GetType().FullName));
            if (field is UnboundField)
            {
                if (Grid != null)
                    Grid.UnboundFields.Remove(Grid.UnboundFields[field.Key]);
            }

            // On the first request (not a postback) removal is not journaled, because the page
            // builds its declared columns on that request anyway.
            if (Grid != null && Grid.Page != null && !Grid.Page.IsPostBack)
            {
                _trackingJournal = false;
                base.Remove(collectionObject);
                _trackingJournal = true;
            }
            else 
                base.Remove(collectionObject);

            // Unsubscribes the same handler that Add or Insert attached, so a removed field no
            // longer raises this collection's event.
            field.GridFieldChanged -= new EventHandler(item_GridFieldChanged);

            if (Grid != null)
            {
                Grid.ClearFields();
                // A removed column must not stay in the grid's table of footers that span several
                // columns.
                if (Grid.MultiColFootersHash.ContainsKey(field.Key))
                    Grid.MultiColFootersHash.Remove(field.Key);
            }
		}
        /// <summary>
        /// Removes a specified field from this collection at a specified index.
        /// </summary>
        /// <param name="index">The index of the ControlDataField to remove.</param>
        public override void RemoveAt(int index)
        {
            // Unbound and footer-span bookkeeping is done before base.RemoveAt, while this[index]
            // still refers to the field being removed.
            if (this[index] is UnboundField)
            {
                if (Grid != null)
                    Grid.UnboundFields.Remove(Grid.UnboundFields[this[index].Key]);
            }
            if (Grid != null && Grid.MultiColFootersHash.ContainsKey(this[index].Key))
                Grid.MultiColFootersHash.Remove(this[index].Key);


            // Saved before removal; used as the threshold for shifting the later visible indexes
            // down.
            int rmIdx = this[index].VisibleIndex;

            if (Grid != null && Grid.Page != null && !Grid.Page.IsPostBack)
            {
                _trackingJournal = false;
                base.RemoveAt(index);
                _trackingJournal = true;
            }
            else
                base.RemoveAt(index);

            List<int> visibleTemp = new List<int>();
            for (int i = 0; i < this.Count; i++)
            {
                GridField f = this[i];

                int visibleIndex = f.VisibleIndex;

                // Example: removing visible index 2 from 0,1,2,3 leaves 0,1,2 for the remaining
                // fields, because 3 becomes 2.
                if (rmIdx != -1 && visibleIndex > rmIdx)
                    visibleIndex--;

                visibleTemp.Add(visibleIndex);

                ((IVisibleItem)f).VisibleIndex = -1;
            }

            // ... then invalidate and reasign them later.
            ((IVisibleItemsEnumerable)this).GetEnumerator().Invalidate();

            // All indexes are assigned again only after they were all cleared and the enumerator
            // invalidated, so no setter sees two fields with the same index.
            for (int j = 0; j < Count; j++)
                this[j].VisibleIndex = visibleTemp[j];
            

            if (Grid != null)
            {
                if (Grid.HasColumnsInternal)
                {
                    Grid.ClearColumnsInternal();
                }
                Grid.ClearFields();
                Grid.ResetXmlDueToColumnChanges();
            }
        }
		#endregion
		#region Internal/Protected

        /// <summary>
        /// Indicates an event exists when a field is changed.
        /// </summary>
        protected internal void OnFieldChanged()
        {
            // The handler is stored in an EventHandlerList under a string key; when no handler is
            // subscribed the lookup returns null and nothing is raised.
            if (this.gridFieldCollectionEvents["GridFieldChanged"] != null)
            {
                ((EventHandler)this.gridFieldCollectionEvents["GridFieldChanged"])(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Fires when a collection of GridField objects is changed.
        /// </summary>
        protected internal event EventHandler GridFieldChanged
        {
            add { this.gridFieldCollectionEvents.AddHandler( "GridFieldChanged", value ); }
            remove { this.gridFieldCollectionEvents.RemoveHandler( "GridFieldChanged", value ); }
        }

        /// <summary>
        /// Handles the Item_GridFieldChanged event.
        /// </summary>
        protected void item_GridFieldChanged(object sender, EventArgs e)
        {
            this.OnFieldChanged();
        }

        /// <summary>
        /// Captures the current state of this GridFieldCollection.
        /// </summary>
        public ControlData SaveSettings()
        {
            return PersistenceManager.GetInstance().SaveCollectionProperty(this, "Columns");
        }

        public void LoadSettings(ControlData data)
        {
            // When the saved data has no more entries than there are columns, it only updates
            // existing columns matched by key; columns are never created here.
            if (data.ChildControls.Count <= this.Count)
            {
                foreach (ControlData cd in data.ChildControls)
                {
                    LoadExistingGridFieldItemFromControlData(cd);
                }
                SetDirty();
            }
            else
            {
                // Otherwise entries whose key matches an existing column are loaded in place, and
                // the rest are created from their saved type name.
                List<ControlData> unprocessed = new List<ControlData>(data.ChildControls);
                foreach (ControlData cd in data.ChildControls)
                {
                    if (this.LoadExistingGridFieldItemFromControlData(cd) != null)
                        unprocessed.Remove(cd);
                }
                foreach (ControlData cd in unprocessed)
                {
                    string typeName = cd.ControlTypeName;
                    object item = null;
                    try
                    {
                        // A type name that cannot be resolved or created leaves item null and that
                        // entry is skipped, instead of failing the whole load.
                        item = Activator.CreateInstance(Type.GetType(typeName));
                    }
                    catch
                    {
                        item = null;
                    }
                    if (item != null)
                    {
                        PersistenceManager.GetInstance().LoadControl(item, cd);
                        this.Add((GridField)item);
                    }
                }
                // The collection is marked dirty only if there were entries left to create, even
                // if none of them could be created.
                if (unprocessed.Count > 0)
                    SetDirty();
            }
        }

        private PropertyData GetKeyPropertyData(ControlData data)
        {
            foreach (PropertyData pd in data.Properties)
            {
                if (pd.Name.Equals("Key"))
                {
                    return pd;
                }
            }
            return null;
        }

        private GridField LoadExistingGridFieldItemFromControlData(ControlData cd)
        {
            PropertyData pd = GetKeyPropertyData(cd);

            if (pd == null)
                return null;

            // Saved entries are matched to live columns only by the value of their "Key" property.
            object target = this.FromKey((string)pd.Value);

            if (target == null)
                return null;

            PersistenceManager.GetInstance().LoadControl(target, cd);
            return (GridField)target;
        }

		#endregion
		#endregion 
	} 
}
