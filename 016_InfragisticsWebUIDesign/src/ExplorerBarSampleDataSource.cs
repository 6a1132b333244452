/*
 * Builds a fixed sample hierarchy for an explorer bar to bind to. The parameterless constructor
 * makes three expanded groups of three items each and wraps every group in ExplorerBarSampleGroup.
 * Children are made only on request: a wrapper's GetChildren builds a new data source over the
 * wrapped object's Items, which wraps each entry in ExplorerBarSampleItem, and items go down
 * further levels the same way. GetParent always returns null and Path is always empty, so the
 * hierarchy can only be walked downward from the root.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Web.UI;
using Infragistics.Web.UI.NavigationControls;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.Design
{
    internal class ExplorerBarSampleDataSource : IHierarchicalEnumerable
    {
		/// <summary>
		/// Holds only IHierarchyData wrappers (groups from the parameterless constructor, items
		/// from the collection constructor), which is what lets GetHierarchyData cast every entry
		/// this source enumerates.
		/// </summary>
		private ArrayList _list = new ArrayList();

        public ExplorerBarSampleDataSource()
        {
			for (int i = 1; i <= 3; i++)
			{
				// i is passed as the format argument, so the pattern SR.GetString returns gets 1,
				// 2 or 3 filled into its placeholder; items below use j the same way.
				ExplorerBarGroup group = new ExplorerBarGroup(string.Format(SR.GetString("SampleGroupName"), i));
				group.Expanded = true;

				for (int j = 1; j <= 3; j++)
				{
					ExplorerBarItem child = new ExplorerBarItem(string.Format(SR.GetString("SampleItemName"), j));

					group.Items.Add(child);
				}

				this._list.Add(new ExplorerBarSampleGroup( group ));
			}
        }

        /// <summary>
        /// Wraps each entry of coll in ExplorerBarSampleItem, keeping the collection's order; an
        /// empty collection gives an empty enumeration.
        /// </summary>
        public ExplorerBarSampleDataSource(ExplorerBarItemCollection coll)
        {
            foreach (ExplorerBarItem item in coll)
            {
                this._list.Add(new ExplorerBarSampleItem (item));
            }
        }


        public IHierarchyData GetHierarchyData(object enumeratedItem)
        {
            // The cast throws InvalidCastException for anything that does not implement
            // IHierarchyData; entries from this source's own enumerator always pass.
            return (IHierarchyData)enumeratedItem;
        }

        public IEnumerator GetEnumerator()
        {
            return this._list.GetEnumerator();
        }
    }

    internal class ExplorerBarSampleGroup : IHierarchyData
    {

        private ExplorerBarGroup _group;
        
		public ExplorerBarSampleGroup(ExplorerBarGroup group)
        {
			this._group = group;
        }


        public override string ToString()
        {
            return this._group.Text;
        }

        public IHierarchicalEnumerable GetChildren()
        {
            // A fresh data source and fresh wrappers are built on every call, so nothing is cached
            // or shared between calls.
            return new ExplorerBarSampleDataSource(this._group.Items);
        }

        public IHierarchyData GetParent()
        {
            return null;
        }
        
        public bool HasChildren
        {
            get
            {
                return this._group.HasChildren;
            }
        }

        public object Item
        {
            get
            {
                return this._group;
            }
        }

        public string Path
        {
            get
            {
                return String.Empty;
            }
        }

        public string Type
        {
            get
            {
                return "ExplorerBarGroup";
            }
        }
    }

    internal class ExplorerBarSampleItem : IHierarchyData
    {

        private ExplorerBarItem _item;

        public ExplorerBarSampleItem(ExplorerBarItem item)
        {
			this._item = item;
        }


        public override string ToString()
        {
            return this._item.Text;
        }

        public IHierarchicalEnumerable GetChildren()
        {
            return new ExplorerBarSampleDataSource(this._item.Items);
        }

        public IHierarchyData GetParent()
        {
            return null;
        }
        
        public bool HasChildren
        {
            get
            {
                return this._item.HasChildren;
            }
        }

        public object Item
        {
            get
            {
                return this._item;
            }
        }

        public string Path
        {
            get
            {
                return String.Empty;
            }
        }

        public string Type
        {
            get
            {
                return "ExplorerBarItem";
            }
        }
    }
}
