/*
 * Abstract base for list controls that keeps a lazily created item collection and fills it from a
 * data source through a data-binding manager. DataBind checks that exactly one of DataSource and
 * DataSourceID is set, clears the items, hands the resolved source to the manager and then raises
 * the data-bound event. Each item gets a template chosen in order from its own template, a named
 * entry in Templates or the shared ItemTemplate, and is then data-bound. View state is saved as a
 * pair of the base state and the item collection's state, and it is read back in that same shape.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework;
using System.Data;
using Infragistics.Web.UI.Framework.Data;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;
using DataBinding = Infragistics.Web.UI.Framework.Data.DataBinding;

namespace Infragistics.Web.UI.ListControls
{
    [ToolboxItem(false)]
    [LocalizedDescription("LD_ListControl")]
    public abstract class ListControl : FlatDataBoundControl
    {
        #region Fields

        /// <summary>
        /// Key under which item-bound handlers are stored in Events; OnItemBound looks handlers up
        /// with it.
        /// </summary>
        protected const string ITEMBOUND = "Item";

		/// <summary>
		/// Source resolved by the most recent DataBind call that got past the source checks.
		/// </summary>
		object _currentDataSource;
        DataBindingManager _dataBindingManager;
        ListItemCollection _items;
        DataBinding _itemBinding;
        private ItemTemplateCollection _templates;
        ITemplate _itemTemplate;

        #endregion //Fields

        #region Methods

        #region Public/Internal Methods

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        [Browsable(false)]
        protected internal ListItemCollection Items
        {
            get
            {
                // Created on first access with this control set as its owner, so every caller,
                // including view-state save, load and tracking, works on the same collection.
                if (this._items == null)
                {
                    this._items = (ListItemCollection)this.CreateItemsCollection(null);
                    this._items.ControlMain = this;
                }
                return this._items;
            }
        }

        protected internal virtual void OnItemBound(EventArgs e)
        {
            // Handlers are read from the Events list under ITEMBOUND; when none were added the
            // call does nothing.
            EventHandler onItem = this.Events[ITEMBOUND] as EventHandler;
            if (onItem != null)
            {
                onItem(this, e);
            }
        }

        protected internal DataBindingManager DataBindingManager
        {
            get
            {
                if (this._dataBindingManager == null)
                {
                    this._dataBindingManager = CreateDataBindingManager(this);
                }

                return this._dataBindingManager;
            }
        }

        protected internal DataBinding ItemBinding
        {
            get
            {
                if (this._itemBinding == null)
                {
                    // CreateDataBinding returns null here, so unless a subclass overrides it the
                    // field stays null and creation runs again on every read.
                    this._itemBinding = this.CreateDataBinding();
                }

                return this._itemBinding;
            }
        }

        protected virtual DataBinding CreateDataBinding()
        {
            return null;
        }

        protected override void ClearDataItems()
        {
            this.Items.Clear();
        }

        public override void DataBind()
        {
            // Exactly one source must be set: having both throws, and having neither returns
            // without clearing items or changing any binding state.
            if (this.DataSource != null && this.DataSourceID.Length > 0)
            {
                throw new InvalidOperationException(SR.GetString("DataBot_MultipleDataSources",
                    new object[] { this.ID }));
            }
            else if (this.DataSource == null && this.DataSourceID.Length == 0)
            {
                return;
            }

            // Items are cleared before the new source is bound, so items from an earlier bind are
            // dropped first.
            this.ClearDataItems();
            this._currentDataSource = this.GetDataSource();
            this.DataBindingManager.DataBind(this._currentDataSource);
            // Reached only after the manager's bind returns; if it throws, the flag stays set and
            // the data-bound event is not raised.
            this.RequiresDataBinding = false;
            this.MarkAsDataBound();
            this.OnDataBound(EventArgs.Empty);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedDescription("LD_P_Templates")]
        [Browsable(false)]
        public ItemTemplateCollection Templates
        {
            get
            {
                if (this._templates == null)
                {
                    this._templates = new ItemTemplateCollection(this);
                }

                return this._templates;
            }
        }
                

        public ItemTemplate FindTemplateById(string templateId)
        {
            // Linear search using string equality on TemplateID; when IDs repeat the first match
            // wins, and null is returned when none match.
            foreach (ItemTemplate t in this.Templates)
            {
                if (t.TemplateID == templateId)
                {
                    return t;
                }
            }

            return null;
        }

        public override void EnsureTemplates()
        {
            this.InstantiateTemplates(this.Items);
        }

        protected internal void InstantiateTemplates(ObjectCollection items)
        {
            foreach (ListItem item in items)
            {
                InstantiateTemplate(item);
            }
        }

        public override void ClearTemplates()
        {
            this.ClearTemplates((ObjectCollection)this.Items);
        }

        protected internal void ClearTemplates(ObjectCollection items)
        {
            foreach (ListItem item in items)
            {
                item.ClearTemplate();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TemplateContainer(typeof(TemplateContainer), BindingDirection.OneWay)]
        [Bindable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public virtual ITemplate ItemTemplate
        {
            get
            {
                return _itemTemplate;
            }
            set
            {
                _itemTemplate = value;
            }
        }

        protected internal virtual void InstantiateTemplate(ListItem item)
        {
            ITemplate template = null;

            // Items that report HasTemplate are skipped, so calling EnsureTemplates again does not
            // instantiate their template a second time.
            if (item.HasTemplate)
            {
                return;
            }
            else if (item.Template != null)
            {
                template = item.Template;
            }
            else if (item.TemplateId != String.Empty)
            {
                var tmpItem = FindTemplateById(item.TemplateId);

                // A TemplateId that names no entry in Templates throws instead of falling back to
                // ItemTemplate.
                if (tmpItem == null)
                {
                    throw new Exception("Template not found: " + item.TemplateId);
                }

                template = tmpItem.Template;
            }
            else if (ItemTemplate != null)
            {
                template = this.ItemTemplate;
            }

            RunBot.InstantiateTemplate(item, template);

            // Binding runs only when a container exists for the item after instantiation.
            if (item.TemplateContainer != null)
                item.TemplateContainer.DataBind();
           
        }
                

        protected override object SaveViewState()
        {    
            // Index 0 holds the base state and index 1 the items' state; LoadViewState reads them
            // back by these positions.
            var state = new ArrayList
            {
                base.SaveViewState(), ((IStateManager)this.Items).SaveViewState()
            };

            return state;

        }
        
        protected override void LoadViewState(object savedState)
        {
            ArrayList state = savedState as ArrayList;

            // Any other shape, including null, skips restoring both parts, but the handler call
            // below still runs.
            if (state != null && state.Count == 2)
            {                
                base.LoadViewState(state[0]);
                ((IStateManager)this.Items).LoadViewState(state[1]);
            }            

            RunBot.HandleLoadViewState();
        }


        protected override void TrackViewState()
        {
            // Items start tracking together with the control, so their later changes are included
            // in saved view state.
            base.TrackViewState();
            ((IStateManager)this.Items).TrackViewState();
        }


        #endregion //Public/Internal Methods

        #region Private/Internal Methods

        protected internal ListItem ResolveItem(string fullAddress)
        {
            // Only a single-segment address is resolved: "3" gives Items[3], while "3.1" has two
            // segments and returns null. A non-numeric segment makes int.Parse throw
            // FormatException.
            string[] splAddress = fullAddress.Split('.');

            if (splAddress.Length == 1)
            {
                return this.Items[int.Parse(splAddress[0])] as ListItem;
            }
           
            return null;
        }

        #endregion 

        #endregion //Methods
    }
}
