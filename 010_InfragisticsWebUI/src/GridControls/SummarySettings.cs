using System.Diagnostics.CodeAnalysis;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A collection of <see cref="SummarySetting"/> objects. 
	/// </summary>
	public class SummarySettings : ObjectCollection
	{

		/// <summary>
		/// The name overload is needed for Custom summaries; a setting without a name matches no
		/// CustomSummaryByName lookup.
		/// </summary>
		public void Add(SummaryType summaryType)
		{
			InternalAdd(new SummarySetting(summaryType));
		}

		public void Add(SummaryType summaryType, string customSummaryByName)
		{
			InternalAdd(new SummarySetting(summaryType, customSummaryByName));
		}

		

		public void Add(SummarySetting summarySetting)
		{
			this.InternalAdd(summarySetting);
		}			

			

		/// <summary>
		/// Creates a new collection object.
		/// </summary>
		/// <param name="objectType"></param>
		/// <returns></returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new SummarySetting();
		}

		public SummarySetting this[int index]
		{
			get
			{
				return (SummarySetting)InnerList[index];
			}
			set
			{
				InnerList[index] = value;
			}
        }

        /// <summary>
        /// Gets the <see cref="SummarySetting"/> defined by the specified summary type from the SummarySettings collection
        /// </summary>
        /// <param name="summaryType">The SummaryType to find</param>
        /// <returns>A <see cref="SummarySetting"/>Summary</returns>
        public SummarySetting this[SummaryType summaryType]
        {
            get
            {
                // Returns the first setting of the type, or null when none matches.
                foreach (SummarySetting s in InnerList)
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
		/// Gets a <see cref="SummarySetting"/> defined by user from the SummarySettings collection.
		/// </summary>
		/// <param name="name"></param>
		/// <returns>A <see cref="SummarySetting"/> by specified name.</returns>
		public SummarySetting CustomSummaryByName(string name)
        {
            foreach (SummarySetting s in InnerList)
            {
                // Only Custom entries match, and the name comparison is case-sensitive.
                if (s.SummaryType == SummaryType.Custom && s.CustomSummaryName == name)
                {
                    return s;
                }
            }
            return null;
        }
    }
}
