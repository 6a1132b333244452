using System;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A collection of <see cref="Summary"/> objects. 
	/// </summary>
	public class Summaries: ObjectCollection
	{

		/// <summary>
		/// Wraps the type in a new Summary; duplicate types are not rejected here.
		/// </summary>
		public void Add(SummaryType type)
		{
			Summary s = new Summary();
			s.SummaryType = type;
			this.InternalAdd(s);
		}

		public void Add(Summary summary)
		{
			this.InternalAdd(summary);
		}

		

		public void Insert(int index, Summary summary)
		{
			// An item that is already present is skipped silently, while Add does not check for
			// duplicates.
			if (!Contains(summary))
				InternalInsert(index, summary);
		}

		public bool Contains(Summary summary)
		{
			return InnerList.Contains(summary);
		}

		public bool Contains(SummaryType sumType)
		{
			for (int i = 0; i < InnerList.Count; i++){
                // True if any summary has the type; a missing type returns false rather than
                // throwing.
                if (((Summary)InnerList[i]).SummaryType == sumType) { return true; }
            }
            return false;
		}

		/// <summary>
		/// Creates a new collection object.
		/// </summary>
		/// <param name="objectType"></param>
		/// <returns></returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new Summary();
		}

		public override string ToString()
		{
			return string.Empty;
		}


		public Summary this[int index]
		{
			get
			{
				return (Summary)InnerList[index];
			}
            set
            {
                InnerList[index] = value;
            }
        }

		/// <summary>
        /// Gets the <see cref="Summary"/> defined by the specified summary type from the collection
		/// </summary>
        /// <param name="summaryType">The SummaryType to find</param>
        /// <returns>A <see cref="Summary"/>Summary</returns>
        public Summary this[SummaryType summaryType]
        {
			// Returns the first match only, so a type added twice hides the later entry; returns
			// null when no match is found.
			get
			{
				foreach (Summary s in InnerList)
				{
					if (s.SummaryType == summaryType)
					{
						return s;
					}
				}
				return null;
			}
		}

        /// <summary>
        /// Gets a <see cref="Summary"/> defined by user from the collection.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>A <see cref="Summary"/> by specified name.</returns>
        public Summary CustomSummaryByName(string name)
        {
            foreach (Summary s in InnerList)
            {
                // Only Custom summaries are matched, and the name comparison is exact and
                // case-sensitive.
                if (s.SummaryType == SummaryType.Custom && s.CustomSummaryName == name)
                {
                    return s;
                }
            }
            return null;
        }
	}
}
