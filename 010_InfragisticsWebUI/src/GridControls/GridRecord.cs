/*
 * Grid row that writes its data into the row's XML. CssClass and Height are kept in the record's
 * stored values. Tag is kept in the owning GridRecordCollection's Tags table, keyed by the
 * record's IDPair key string. GenerateAttributes writes the absolute render index as "adr" and the
 * same index shifted by the behaviors' offset as "idx", then builds the class list from any
 * existing class, the alternate-row class on odd rows and the record's own CssClass.
 */
using System;
using System.Collections;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.Persistence;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A class used to store data and render it to a single row during an intial request.
    /// </summary>
    public class GridRecord : ControlDataRecord
    {
        /// <summary>
        /// Keys for the record's stored property values.
        /// </summary>
        private const String CssClassProp = "GR0";
        private const String HeightProp = "GR1";
        private const String TagProp = "GR2";

        #region Methods

        protected override ControlDataItemCollection CreateControlDataItemCollection()
        {
            // View state tracking starts as soon as the collection is created, so changes made to
            // items from then on are recorded.
            GridRecordItemCollection collection = new GridRecordItemCollection(this);
            ((IStateManager)collection).TrackViewState();
            return collection;
        }

        #region Public

        /// <summary>
        /// Returns the collection of GridRecordItem objects.
        /// </summary>
        public new GridRecordItemCollection Items
        {
            get { return base.Items as GridRecordItemCollection; }
        }

        /// <summary>
        /// Gets or sets the CSS class to use for row alternate rendering only.
        /// </summary>
        [DefaultValue("")]
        public String CssClass
        {
            get { return GetValue(GridRecord.CssClassProp, String.Empty); }
            set
            {
                SetValue(GridRecord.CssClassProp, value);
                // Each set raises a property-change notice, even when the value is the same.
                NotifyPropertyChange();
            }
        }

        [DefaultValue(typeof(Unit), "Empty")]
        public Unit Height
        {
            get { return GetValue(GridRecord.HeightProp, Unit.Empty); }
            set
            {
                SetValue(GridRecord.HeightProp, value);
                NotifyPropertyChange();
            }
        }

        public object Tag
        {
            // The getter and setter both need Owner to be a GridRecordCollection; the value lives
            // in that collection's table and not on the record.
            get { return ((GridRecordCollection)Owner).Tags[IDPair.KeyString]; }
            set { ((GridRecordCollection)Owner).Tags[IDPair.KeyString] = value; }
        }
        #endregion Public

        #region Protected

        /// <summary>
        /// Used to add additional attributes to the objects XML.
        /// </summary>
        protected override void GenerateAttributes(Hashtable attributes)
        {
            base.GenerateAttributes(attributes);

            WebDataGrid grid = ControlMain as WebDataGrid;

            int absIdx = this.RenderIndex;
            attributes["adr"] = absIdx.ToString();
            // Example: RenderIndex 5 with a record offset of 20 gives adr "5" and idx "25".
            int relIdx = absIdx;
            relIdx += grid.BehaviorsInternal.GetRecordOffsetIndex(grid.BehaviorsInternal);
            attributes["idx"] = relIdx.ToString();

            StringBuilder className = new StringBuilder();

            if (attributes.ContainsKey("class"))
            {
                className.Append(attributes["class"]);
            }

            // Odd absolute indexes such as 1, 3 and 5 get the alternate-item class on top of any
            // class already there.
            if ((absIdx % 2) == 1)
            {
                if (className.Length > 0) 
                    className.Append(" ");

                className.Append(grid.RunBot.StyleBot.GetStyleClassString(6, grid.AltItemCssClass));
            }

            // The record's own CssClass comes last in the class list.
            if (CssClass.Length > 0)
            {
                if (className.Length > 0) 
                    className.Append(" ");

                className.Append(CssClass);
            }

            if (className.Length > 0)
                attributes["class"] = className.ToString();

            StringBuilder style = new StringBuilder();
            // An empty Height writes no style attribute; otherwise the result looks like
            // "height:20px;".
            if (!Height.IsEmpty)
            {
                style.Append("height:");
                style.Append(Height);
                style.Append(";");
            }

            if (style.Length > 0)
                attributes["style"] = style.ToString();

            if (Tag != null)
            {
                // Tag is serialized to JSON, and every colon is replaced with ColonSubs before it
                // goes into the attribute.
                attributes["tag"] = WebDataGrid.JavaScriptSerializer.Serialize(Tag).Replace(":", ColonSubs);
            }

            attributes["role"] = "row";
        }
        #endregion Protected

        #endregion Methods
    }
}
