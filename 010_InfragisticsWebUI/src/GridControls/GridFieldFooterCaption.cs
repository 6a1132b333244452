/*
 * Footer caption for a grid column that can stretch across the columns after it. The ColSpan
 * setter stores the requested span, keeps the grid's MultiColFootersHash in step so a field's key
 * is in it only while its span is above 1, and pushes the new value to the matching copies of the
 * field in the grid's internal columns and in Fields. When the footer XML is built,
 * GenerateAttributes walks the following sibling footers, marks each one it covers with a
 * "skipCaption" value and writes the counted span as "colSpan". ColSpanResolved gets the same
 * count from visible indexes in Fields when no "colSpan" attribute exists yet. Each covered footer
 * is passed to OnGeneratingFooterAttributes, and a false result ends the walk.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A class used to store rendering date information for a specific column.
    /// </summary>
    public class GridFieldFooterCaption : GridFieldCaption
    {
        #region Members
        /// <summary>
        /// Key under which the ColSpan value is held in this caption's stored values.
        /// </summary>
        private const String COLSPANID = "GFFC0";
        #endregion Members

        #region Methods
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the GridFieldFooterCaption class.
        /// </summary>
        public GridFieldFooterCaption()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the GridFieldFooterCaption class with the specified owner column.
        /// </summary>
        public GridFieldFooterCaption(ControlDataField ownerField)
            : base(ownerField)
        { }
        #endregion Contstructor
        #region Public
        /// <summary>
        /// Specifies how many columns a footer column will span. Not applicable to captions on GridField objects.
        /// </summary>
        [LocalizedDescription("WDG_GFFC_P_ColSpan")]
        [DefaultValue(1)]
        [NotifyParentProperty(true)]
        public int ColSpan
        {
            // An unset value reads as 1, so by default a footer covers only its own column.
            get { return GetValue(GridFieldFooterCaption.COLSPANID, 1); }
            set
            {
                // Returning on an unchanged value leaves the hash and the field copies alone, and
                // it also ends the chain of setter calls that the copy updates below start.
                if (value == this.ColSpan) return;

                if ( Grid != null )
                {
                    // this.ColSpan still holds the old value here, so only crossing the boundary
                    // at 1 touches the hash: 3 to 1 removes the key, 1 to 3 adds it, and 2 to 4
                    // leaves it as it is.
                    if ( value <= 1 && this.ColSpan > 1 )
                    {
                        if ( Grid.MultiColFootersHash.ContainsKey( OwnerField.Key ) )
                            Grid.MultiColFootersHash.Remove( OwnerField.Key );
                    }
                    else if ( value > 1 && this.ColSpan <= 1 )
                    {
                        if (!Grid.MultiColFootersHash.ContainsKey(OwnerField.Key))
                            Grid.MultiColFootersHash.Add(OwnerField.Key, true);
                    }
                }

                // The value is stored only after the hash checks, because those checks compare
                // against the old value.
                SetValue(GridFieldFooterCaption.COLSPANID, value);
                

                if ( Grid != null )
                {
                    ControlDataField cloneField = null;
                    // If the owner field is among the grid's internal columns, both the internal
                    // column with the same key and the Fields entry get the new span; otherwise,
                    // if it is in Columns, only the Fields entry gets it.
                    if (Grid.HasColumnsInternal &&
                        Grid.ColumnsContains(this.OwnerField as GridField))
                    {
                        cloneField = Grid.FindInternalColumn(this.OwnerField.Key);
                        if (cloneField != null)
                        {
                            ((GridField)cloneField).Footer.ColSpan = value;
                        }
                        cloneField = Grid.Fields.FromKey(this.OwnerField.Key);
                        if (cloneField != null)
                        {
                            ((GridField)cloneField).Footer.ColSpan = value;
                        }
                    }
                    else if (Grid.Columns.Contains(this.OwnerField))
                    {
                        cloneField = Grid.Fields.FromKey(this.OwnerField.Key);
                        if (cloneField != null)
                        {
                            ((GridField)cloneField).Footer.ColSpan = value;
                        }
                    }
                }
            }
        }
        #endregion Public

        #region Internal
        /// <summary>
        /// Uses the "colSpan" attribute when GenerateAttributes has already written it. Otherwise
        /// it steps through Fields by visible index, starting after the owner field. Example with
        /// ColSpan 3 and the owner at visible index 2: a hidden field at 3 is marked
        /// SkippedAndHidden and not counted, 4 makes the count 2, 5 makes it 3 and the loop stops.
        /// </summary>
        internal int ColSpanResolved
        {
            get
            {
                if (XmlAttributes != null && XmlAttributes.ContainsKey("colSpan"))
                {
                    return int.Parse(XmlAttributes["colSpan"] as string);
                }
                else
                {
                    int visindex = (this.Grid.Fields.FromKey(this.FieldKey) as GridField).VisibleIndexResolved;
                    // The pre-increment starts the walk at the field right after the owner, not at
                    // the owner itself.
                    GridField field = this.Grid.Fields.FromVisibleIndex(++visindex) as GridField;
                    int colSpan = 1;
                    Boolean cancelled = true;
                    while (colSpan < this.ColSpan && field != null && cancelled)
                    {
                        cancelled = this.Grid.BehaviorEvents.OnGeneratingFooterAttributes(this, field.Footer);
                        // A footer that is itself skipped, or whose field is hidden, does not mark
                        // the footers after it.
                        if (!XmlAttributes.ContainsKey("skipCaption") &&
                            !OwnerField.Hidden && cancelled)
                            field.Footer.XmlAttributes["skipCaption"] = (!field.Hidden)
                                    ? ((int)CaptionVisibility.Skipped).ToString()
                                    : ((int)CaptionVisibility.SkippedAndHidden).ToString();
                        // Hidden fields are walked past and marked, but they add nothing to the
                        // span.
                        if (field != null && !field.Hidden && cancelled)
                            colSpan++;
                        field = this.Grid.Fields.FromVisibleIndex(++visindex) as GridField;
                    }
                    return colSpan;
                }
            }
        }



        /// <summary>
        /// Written into "skipCaption" as the enum's integer value in string form: Shown 0,
        /// SkippedAndHidden 1, Skipped 2.
        /// </summary>
        private enum CaptionVisibility
        {
            Shown, SkippedAndHidden, Skipped
        }
        #endregion

        protected override void GenerateAttributes(Hashtable attributes)
        {
            base.GenerateAttributes(attributes);

            if (ColSpan > 1)
            {
                // The walk follows the XML siblings and stops at the end of the list or when it
                // gets back to this caption's own node.
                XPathDataNavigable sibling = this.XML.GetNextSibling() as XPathDataNavigable;
                int colSpan = 1;
                Boolean cancelled = true;
                while (colSpan < this.ColSpan && sibling != null &&
                    (object)sibling != (object)this.XML && cancelled)
                {
                    cancelled = this.Grid.BehaviorEvents.OnGeneratingFooterAttributes(
                        this, (GridFieldFooterCaption)sibling.Owner);
                    if (!attributes.ContainsKey("skipCaption") &&
                        !OwnerField.Hidden && cancelled)
                        ((GridFieldFooterCaption)sibling.Owner).XmlAttributes["skipCaption"]
                                    = (!((GridFieldFooterCaption)sibling.Owner).OwnerField.Hidden)
                                        ? ((int)CaptionVisibility.Skipped).ToString()
                                        : ((int)CaptionVisibility.SkippedAndHidden).ToString();
                    if (sibling != null && !((GridFieldFooterCaption)sibling.Owner).OwnerField.Hidden && cancelled)
                        colSpan++;
                    sibling = sibling.GetNextSibling() as XPathDataNavigable;
                }
                // A footer already covered by an earlier one gets no "colSpan".
                if (!attributes.ContainsKey("skipCaption"))
                    attributes["colSpan"] = colSpan.ToString();
                
                
            }
        }

        /// <summary>
        /// Copies the properties of this caption to the specified caption.
        /// </summary>
        public override void CopyPropertiesTo(FieldCaption caption)
        {
            base.CopyPropertiesTo(caption);

            GridFieldFooterCaption footerCaption = caption as GridFieldFooterCaption;
            if (footerCaption != null)
            {
                // The copy goes through the ColSpan setter, so the target's hash update and
                // field-copy updates run as well.
                footerCaption.ColSpan = ColSpan;
            }
        }
    #endregion
    }
}
