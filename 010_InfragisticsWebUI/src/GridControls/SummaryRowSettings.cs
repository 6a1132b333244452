/*
 * A collection of per-column summary row settings built on ColumnSettingCollection. Add marks the
 * collection dirty when it is tracking view state, while Insert and Remove only call the base.
 * GetSummaryRowSetting compares ColumnKey ignoring case under the current culture and returns the
 * first match, or null. CreateCollectionObject builds new items bound to this collection's grid.
 */
using System;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    public class SummaryRowSettings : ColumnSettingCollection
    {
        public SummaryRowSettings()
        {
        }

        public SummaryRowSettings(WebDataGrid grid) : base(grid)
        {
        }

        public void Add(SummaryRowSetting item)
        {
            InternalAdd(item);
            if (((IStateManager)this).IsTrackingViewState)
                SetDirty();
        }

        public int IndexOf(SummaryRowSetting item)
        {
            return base.IndexOf(item);
        }

        public SummaryRowSetting GetSummaryRowSetting(string key)
        {
            foreach (SummaryRowSetting setting in List)
            {
                // The comparison ignores case, so the key "amount" matches a setting whose
                // ColumnKey is "Amount"; when two settings match, the first in list order wins.
                if (string.Equals(setting.ColumnKey, key, StringComparison.CurrentCultureIgnoreCase))
                    return setting;
            }
            return null;
        }

        public void Insert(int index, SummaryRowSetting item)
        {
            base.InternalInsert(index, item);
        }

        public bool Contains(SummaryRowSetting item)
        {
            return base.Contains(item);
        }

        public void Remove(SummaryRowSetting item)
        {
            base.InternalRemove(item);
        }

        public SummaryRowSetting this[string columnKey]
        {
            // The as cast yields null, rather than throwing, when the base returns nothing or an
            // item of another type.
            get { return base[columnKey] as SummaryRowSetting; }
        }

        public SummaryRowSetting this[int index]
        {
            get { return (SummaryRowSetting)List[index]; }
            set { List[index] = value; }
        }

        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // The objectType argument is ignored; every created item is a SummaryRowSetting for
            // the same grid.
            return new SummaryRowSetting(Grid);
        }
    }
}
