/*
 * Records how statically declared toolbar items were moved or removed, so that the removals and a
 * new ordering can be reported. An item counts as static when its LifeStage is PreInit and as
 * dynamic when it is PostInit, and only static items are tracked. Remove adds a zero-based index
 * derived from ParentTxn to a list kept largest first, Move takes an index back out, and Removals
 * returns the list as an array. PHT maps ProofIDs to earlier indexes; nothing here writes to it,
 * and GetRearrangementMapping reads it against the current items.
 */
namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    internal class StateManager
    {
        private DosRemovals dosRemovals;
        private Hashtable pastHashTable;
        private ArrayList pdrsRehydrates;

        public StateManager()
        {
            this.dosRemovals = new DosRemovals(new DescendingComparer());
            this.pastHashTable = new Hashtable();
            this.pdrsRehydrates = new ArrayList();
        }

        /// <summary>
        /// Math.Abs(oldIndex) - 1 turns a one-based index, possibly stored negated, into a
        /// zero-based one, so 3 and -3 both remove 2. ArrayList.Remove drops the first equal boxed
        /// int and does nothing if none is present.
        /// </summary>
        public void Move(TBCustom customWrapper, int oldIndex)
        {
            if (IsStatic(customWrapper))
            {
                this.dosRemovals.Remove(Math.Abs(oldIndex) - 1);
            }
        }

        public void Move(TBObject toolbarItem, int oldIndex)
        {
            if (IsStatic(toolbarItem))
            {
                this.dosRemovals.Remove(Math.Abs(oldIndex) - 1);
            }
        }

        /// <summary>
        /// Uses the same conversion as Move, applied to ParentTxn; adding the same index twice
        /// keeps both copies.
        /// </summary>
        public void Remove(TBCustom customWrapper)
        {
            if (IsStatic(customWrapper))
            {
                this.dosRemovals.Add(Math.Abs(customWrapper.ParentTxn) - 1);
            }
        }

        public void Remove(TBObject toolbarItem)
        {
            if (IsStatic(toolbarItem))
            {
                this.dosRemovals.Add(Math.Abs(toolbarItem.ParentTxn) - 1);
            }
        }

        internal static bool IsDynamic(TBCustom customWrapper)
        {
            return (customWrapper.LifeStage == InitLifecycle.PostInit);
        }

        internal static bool IsDynamic(TBObject toolbarItem)
        {
            return (toolbarItem.LifeStage == InitLifecycle.PostInit);
        }

        internal static bool IsStatic(TBCustom customWrapper)
        {
            return (customWrapper.LifeStage == InitLifecycle.PreInit);
        }

        internal static bool IsStatic(TBObject toolbarItem)
        {
            return (toolbarItem.LifeStage == InitLifecycle.PreInit);
        }

        /// <summary>
        /// Returns null when PHT is empty. Each item whose ProofID has a past index other than -1
        /// writes its running position into the slot for that past index. Unmatched items shrink
        /// limit instead. Past indexes must be below the item count plus the removal count.
        /// Compacting away the -1 slots lists new positions in past-index order. Example: A, B, C
        /// with past indexes 2, 0, 1 gives mapping [1, 2, 0]. Two items sharing a past index leave
        /// only the later one.
        /// </summary>
        public int[] GetRearrangementMapping(object[] itemsCollection)
        {
            if (this.PHT.Count == 0)
            {
                return null;
            }
            int[] mapping = new int[itemsCollection.Length + this.dosRemovals.Count];
            for (int i = 0; i < mapping.Length; i++)
            {
                mapping[i] = -1;
            }
            int position = 0;
            int limit = itemsCollection.Length;
            for (int itemIndex = 0; position < limit; itemIndex++)
            {
                Guid proofId = Guid.Empty;
                TBObject toolbarItem = itemsCollection[itemIndex] as TBObject;
                if (toolbarItem != null)
                {
                    proofId = toolbarItem.ProofID;
                }
                else
                {
                    TBCustom customWrapper = itemsCollection[itemIndex] as TBCustom;
                    if (customWrapper != null)
                    {
                        proofId = customWrapper.ProofID;
                    }
                }
                if (proofId != Guid.Empty)
                {
                    object pastIndex = this.PHT[proofId];
                    if ((pastIndex == null) || (((int)pastIndex) == -1))
                    {
                        limit--;
                    }
                    else
                    {
                        mapping[(int)pastIndex] = position;
                        position++;
                    }
                }
                else
                {
                    limit--;
                }
            }
            ArrayList result = new ArrayList(mapping.Length);
            foreach (int index in mapping)
            {
                if (index != -1)
                {
                    result.Add(index);
                }
            }
            return (int[])result.ToArray(typeof(int));
        }

        public int[] Removals
        {
            get
            {
                return (int[])this.dosRemovals.ToArray(typeof(int));
            }
        }

        public ArrayList StaticRehydrates
        {
            get
            {
                return this.pdrsRehydrates;
            }
        }

        public Hashtable PHT
        {
            get
            {
                return this.pastHashTable;
            }
        }

        /// <summary>
        /// Orders boxed ints largest first by returning y - x; if either value is not an int, the
        /// cast fails and the pair compares equal.
        /// </summary>
        private class DescendingComparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                int num = 0;
                try
                {
                    num = ((int)y) - ((int)x);
                }
                catch
                {
                }
                return num;
            }
        }

        /// <summary>
        /// An ArrayList that re-sorts itself with its comparer after every Add or AddRange; adding
        /// 1, 4, 2 yields 4, 2, 1, and Add returns the position after sorting.
        /// </summary>
        private class DosRemovals : ArrayList
        {
            private IComparer mComparer;

            public DosRemovals(IComparer ic)
            {
                this.mComparer = ic;
            }

            public override int Add(object dosStaticItemIndex)
            {
                base.Add(dosStaticItemIndex);
                base.Sort(this.mComparer);
                return base.IndexOf(dosStaticItemIndex);
            }

            public override void AddRange(ICollection dosIndexCollection)
            {
                base.AddRange(dosIndexCollection);
                base.Sort(this.mComparer);
            }
        }
    }
}
