/*
 * A single summary entry in a Summaries collection. Type, custom name and CSS class are kept in
 * view state under short keys, while the computed Value and FormatString are plain fields. The
 * ICollectionObject members record the owning collection so Index can be answered. When a summary
 * is added to a collection that is already tracking, it starts tracking too and marks its existing
 * keys dirty. SaveClientProperties writes the type, name, value and format string, turning a
 * DateTime value into a tilde-separated string flagged with sumValDtConv.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A class that encapsulates the properties of a single Summary.
	/// </summary>
	public class Summary : ObjectBase, ICollectionObject
	{


		#region Private Members

		/// <summary>
		/// Set on add and cleared on removal; it stays null if the owner is not a Summaries,
		/// because the add uses an as cast.
		/// </summary>
		private Summaries _ownerCollection;

		/// <summary>
		/// Plain fields rather than GetValue/SetValue entries like the public properties, and set
		/// only through the internal Value and FormatString.
		/// </summary>
		private object _value;
		private string _formatStr;

		private const string FORMATSTRING = "P2";
		#endregion

		#region Public Properties

		#region SummaryType
		private const string SUMMARYTYPE = "P1";
		/// <summary>
		/// Gets or sets the the <see cref="SummaryType"/> 
		/// <span class="index">SummaryType Property (Summary)</span>
        /// </summary>
		[DefaultValue(typeof(SummaryType), "Count")]
        [LocalizedDescription("LD_P_SummaryType")]
		public SummaryType SummaryType
		{
			get 
			{
				// An unset type reads as SummaryType.Count, matching the DefaultValue attribute.
				return (SummaryType)GetValue(SUMMARYTYPE, SummaryType.Count);
			}
			set
			{
				SetValue(SUMMARYTYPE, value);
			}
		}
		#endregion //SummaryType

		#region CustomSummaryName
		private const string SUMMARYNAME = "P3";
		/// <summary>
		/// Gets or sets the name of a custom summary. 
		/// <span class="index">CustomSummaryName Property (Summary)</span>
		/// </summary>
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
		#endregion //CustomSummaryName

		#region CssClass
		private const string CSSCLASS = "P0";
		/// <summary>
		/// Gets or sets the value for the CSSClass
		/// <span class="index">Cssstyle class (Summary)</span>
		/// </summary>
		[DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		#endregion //Public Properties
        #region Private Properties

        #region Internal

        private Summaries OwnerCollection
		{
			get { return _ownerCollection; }
		}

		internal object Value
		{
			set { _value = value; }
			get { return _value; }
		}

		internal string FormatString
		{
			set { _formatStr = value; }
			get { return _formatStr; }
		}
		#endregion //Internal

		#endregion //Private Properties

		#region ICollectionObject Members

		string ICollectionObject.GetObjectType()
		{
			return "Summary";
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
            _ownerCollection = owner as Summaries;

			// Only when the owner already tracks: the item joins tracking and flags every key it
			// already holds as dirty, so values assigned before the add are kept with the owner's
			// state.
			if (((IStateManager)owner).IsTrackingViewState)
			{
				this.TrackViewState();
				((ICollectionObject)this).SetDirty();
            }
		}

		void ICollectionObject.SetDirty()
		{
			// Marks every key currently in view state, not only the ones that changed.
			foreach (string memberName in this.ViewState.Keys)
				this.ViewState.SetItemDirty(memberName, true);
		}

		int ICollectionObject.Index
		{
			get
			{
				// Returns -1 when detached; otherwise the position reported by the owner's
				// IndexOf.
				if (this.OwnerCollection != null)
					return this.OwnerCollection.IndexOf(this);
				return -1;
			}
		}

		#endregion

		protected override void SaveClientProperties()
		{

			WriteClientOnlyProperty("type", this.SummaryType);
			WriteClientOnlyProperty("cusName", this.CustomSummaryName);
			// Null and DBNull both fall to the outer else branch, which writes the raw value with
			// sumValDtConv false.
			if (this.Value != null && this.Value != DBNull.Value) {
				if (typeof(DateTime).IsAssignableFrom(this.Value.GetType()) || typeof(DateTime?).IsAssignableFrom(this.Value.GetType())) {
					DateTime dateValue = (DateTime)this.Value;
					// The seven parts are year, month, day, hour, minute, second and millisecond,
					// joined by '~' without zero padding, so a month of 3 becomes "3" rather than
					// "03".
					String s = String.Format("{0}~{1}~{2}~{3}~{4}~{5}~{6}",
						dateValue.Year.ToString(),
						dateValue.Month.ToString(),
						dateValue.Day.ToString(),
						dateValue.Hour.ToString(),
						dateValue.Minute.ToString(),
						dateValue.Second.ToString(),
						dateValue.Millisecond.ToString());
					// The tilde string goes through the grid's JavaScript serializer, and
					// sumValDtConv true marks the value as this encoded form.
					this.WriteClientOnlyProperty("sumVal", BaseGrid.JavaScriptSerializer.Serialize(s));
					this.WriteClientOnlyProperty("sumValDtConv", true);
				}
				else {
					this.WriteClientOnlyProperty("sumVal", this.Value);
					this.WriteClientOnlyProperty("sumValDtConv", false);
				}
			}
			else {
				this.WriteClientOnlyProperty("sumVal", this.Value);
				this.WriteClientOnlyProperty("sumValDtConv", false);
			}
			this.WriteClientOnlyProperty("formStr", this.FormatString);

			// The base client properties are written after the summary's own.
			base.SaveClientProperties();
		}
	}
}
