using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A class that encapsulates the properties of a single SummarySetting.
    /// </summary>
    public class SummarySetting : ObjectBase, ICollectionObject
    {
        #region Private Members
        /// <summary>
        /// These key numbers differ from the ones in Summary, so values must not be copied between
        /// the two classes key by key.
        /// </summary>
        private const string SUMMARYTYPE = "P0";
        private const string FORMATSTRING = "P1";
        private const string SUMMARYNAME = "P2";
        private const string CSSCLASS = "P3";
        private const string SHOWOPTIONINDROPDOWN = "P4";

        /// <summary>
        /// "{0}" takes the summary type name and "{1}" takes the value; for example, a Sum of 42
        /// shows as "Sum = 42".
        /// </summary>
        internal const string DefaultFormatString = "{0} = {1}";

		private SummarySettings _ownerCollection;
        #endregion //Private Members

        #region Constructor
        /// <summary>
        /// Summary Settings Constructor.
        /// </summary>
        public SummarySetting() : base()
        {
        }

        /// <summary>
        /// Summary Settings Constructor.
        /// </summary>
        /// <param name="summaryType">The type of the summary.</param>
        public SummarySetting(SummaryType summaryType)
            : base()
        {
            SummaryType = summaryType;
        }

        /// <summary>
        /// Sets the type before the name; the name only matters when the type is Custom.
        /// </summary>
        public SummarySetting(SummaryType summaryType, string customSummaryName)
            : base()
        {
            SummaryType = summaryType;
            CustomSummaryName = customSummaryName;
        }

        #endregion //Constructor

        #region Public Properties

        #region SummaryType
        /// <summary>
        /// Gets or sets the the <see cref="SummaryType"/>. 
        /// <span class="index">SummaryType Property (SummarySetting)</span>
        /// </summary>
        [DefaultValue(typeof(SummaryType), "Count")]
        [LocalizedDescription("LD_P_SummaryType")]
        public SummaryType SummaryType
        {
            get
            {
                return (SummaryType)GetValue(SUMMARYTYPE, SummaryType.Count);
            }
            set
            {
                SetValue(SUMMARYTYPE, value);
            }
        }
        #endregion //SummaryType

        #region FormatString

        /// <summary>
        /// Gets or sets the FormatString property of this instance of SummarySetting. The summary 
        /// string produced by this instance will use this format string. The following 
        /// placeholders are replaced by summary related data:<br/>
        ///	"{0}" = The text of the SummaryTypeName property of this instance;
        ///	"{1}" = The summary value.
        /// <span class="index">FormatString Property (SummarySetting)</span>
        /// </summary>
        /// <returns>The current format string</returns>
        [DefaultValue(DefaultFormatString)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_FSSumSet_FormatString")]
        public string FormatString
        {
            get
            {
                return (string)GetValue(FORMATSTRING, DefaultFormatString);
            }
            set
            {
                SetValue(FORMATSTRING, value);
            }
        }
        #endregion //FormatString

        #region CustomSummaryName

        /// <summary>
        /// Gets or sets a string that uniquely identifies this <see cref="Summary"/> instance.
        /// <span class="index">Name Property (Summary)</span>
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The Name property is only used when the SummaryType is set to SummaryType.Custom.
        /// </para>
        /// </remarks>
        /// <seealso cref="SummaryType"/>
        /// <seealso cref="SummarySettings.CustomSummaryByName"/>
        /// <returns>The  name of this instance.</returns>
        [DefaultValue("")]
        [LocalizedDescription("LD_P_CustomSummaryName")]
        public string CustomSummaryName
        {
        get
            {
                return (string)GetValue(SUMMARYNAME, string.Empty);
            }
            set
            {
                SetValue(SUMMARYNAME, value);
            }
        }
        #endregion //Name

        #region CssClass
       
        /// <summary>
        /// Gets or sets the CSSClass for the SummarySetting for the summary row element in the grid.
        /// <span class="index">CssClass Property (SummarySetting)</span>
        /// </summary>
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_FSSumSet_CssClass")]
        public string CssClass
        {
			get
			{
				return (string)GetValue(CSSCLASS, "");
			}
			set
			{
				SetValue(CSSCLASS, value);
			}
        }
        #endregion //CssClass

        #region ShowOptionInDropDown
        /// <summary>
        /// Gets or sets whether this summary will be shown as part of the summary dropdown.
        /// </summary>
        [DefaultValue(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_FSSumSet_ShowOptionInDropDown")]
        public bool ShowOptionInDropDown
        {
            get
            {
                return (bool)GetValue(SHOWOPTIONINDROPDOWN, true);
            }
            set
            {
                SetValue(SHOWOPTIONINDROPDOWN, value);
            }
        }
        #endregion //ShowOptionInDropDown
        #endregion //Public Properties

        #region Private Properties

        #region Internal


        private SummarySettings OwnerCollection
        {
			get { return _ownerCollection; }
		}
		#endregion //Internal

		#endregion //Private Properties

		#region ICollectionObject Members

		string ICollectionObject.GetObjectType()
        {
			return "SummarySetting";
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
			_ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            _ownerCollection = owner as SummarySettings;

			// Items added during tracking are fully marked dirty so they persist after a postback.
			if (((IStateManager)owner).IsTrackingViewState)
            {
				this.TrackViewState();
				((ICollectionObject)this).SetDirty();
			}
		}

		void ICollectionObject.SetDirty()
        {
			foreach (string memberName in this.ViewState.Keys)
				this.ViewState.SetItemDirty(memberName, true);
		}

		int ICollectionObject.Index
        {
			get
            {
				if (this.OwnerCollection != null)
					return this.OwnerCollection.IndexOf(this);
				// A setting that belongs to no collection reports an index of -1.
				return -1;
			}
		}
		#endregion //ICollectionObject Members
	}
}
