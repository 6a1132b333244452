using System;
using System.Text;
using Infragistics.Web.UI;
using System.ComponentModel;


namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Drag and drop settings of the tree.
    /// </summary>
    public class DragDropSettings
    {
        #region IDs


        /// <summary>
        /// These keys name entries in the tree's RunBot store, so each must stay unique among the
        /// keys the control uses; changing one moves the value to a different slot.
        /// </summary>
        private const string AllowDropID = "T14";
        private const string EnableDragDropID = "T13";
        private const string EnableExpandOnDropID = "D01";
        private const string ExpandDelayID = "D02";
        private const string DragMarkupCssClassID = "D03";
        private const string DropTargetCssClassID = "D04";
        #endregion //IDs
        private DropIndicator _dropIndicator;
        private WebDataTree _control;
        /// <summary>
        /// Both this object and its DropIndicator keep no state of their own; every property reads
        /// and writes the owning tree's RunBot, so settings live with the control and a null
        /// control fails on first property access.
        /// </summary>
        public DragDropSettings(WebDataTree control)            
        {
            _control = control;
            _dropIndicator = new DropIndicator(control);
        }



        /// <summary>
        /// Enables drag drop in the control
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DT_P_EnableDragDrop")]
        [DefaultValue(false)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        public bool EnableDragDrop
        {
            get
            {
                // The fallback passed to GetValue is the value seen when nothing was set, and it
                // must match the DefaultValue attribute above and the test in IsEmpty, or the
                // designer and IsEmpty will disagree about what counts as changed.
                return (bool)this._control.RunBot.GetValue(DragDropSettings.EnableDragDropID, false);
            }
            set
            {
                this._control.RunBot.SetValue(DragDropSettings.EnableDragDropID, value);
            }
        }


        /// <summary>
        /// Allows the control to accept drops.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DT_P_AllowDrop")]
        [DefaultValue(false)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        public bool AllowDrop
        {
            get
            {
                return (bool)this._control.RunBot.GetValue(DragDropSettings.AllowDropID, false);
            }
            set
            {
                this._control.RunBot.SetValue(DragDropSettings.AllowDropID, value);
            }
        }

        /// <summary>
        /// Enables/Disables drop insertion.  Changing it to false will cause drops be indicated as 'move/copy' only.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.Attribute)]
        [LocalizedDescription("LD_DT_P_EnableDropInsertion")]
        public bool EnableDropInsertion
        {                
            get
            {
                // Unlike the string keys in this class, this entry is keyed by a
                // DataTreePropertyIds number, so it shares the id space of the tree's other
                // properties.
                return (bool)this._control.RunBot.GetValue( (int)DataTreePropertyIds.EnableDropInsertion, true);
            }
            set
            {
                this._control.RunBot.SetValue( (int)DataTreePropertyIds.EnableDropInsertion, value);
            }
        }

        /// <summary>
        /// Enables expanding nodes when dragging and a drop is over a lement 
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        [LocalizedDescription("LD_DT_P_EnableExpandOnDrop")]
        public bool EnableExpandOnDrop
        {
            get
            {
                // Defaults to true, so expand-on-drop is active unless turned off.
                return (bool)this._control.RunBot.GetValue(EnableExpandOnDropID, true);
            }
            set
            {
                this._control.RunBot.SetValue(EnableExpandOnDropID, value);
            }
        }

        /// <summary>
        /// Controls how the drag is initiated. 
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DT_P_DragMode")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DragDropMode.Default)]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public DragDropMode DragDropMode
        {
            get
            {
                // The stored value is cast straight back to DragDropMode, so only a DragDropMode
                // should ever be stored under this key.
                return (DragDropMode)this._control.RunBot.GetValue((int)DataTreePropertyIds.DragDropMode, DragDropMode.Default);
            }
            set
            {
                this._control.RunBot.SetValue( (int)DataTreePropertyIds.DragDropMode, value);
            }
        }

        /// <summary>
        /// Controls the styling of the drag element.   This is the element that is tied to 
        /// the mouse when dragging. 
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_DragMarkupCssClass")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string DragMarkupCssClass
        {

            get
            {
                // An unset class reads as an empty string, which IsEmpty compares against with
                // string.Empty.
                return (string)this._control.RunBot.GetValue(DragDropSettings.DragMarkupCssClassID, "");
            }
            set
            {
                this._control.RunBot.SetValue(DragDropSettings.DragMarkupCssClassID,  value);
            }
        }

        /// <summary>
        /// The CSS class to be applied to a node over which something is being dragged.
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_DropTargetCssClass")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string DropTargetCssClass
        {
            get
            {
                return (string)this._control.RunBot.GetValue(DragDropSettings.DropTargetCssClassID, "");
            }
            set
            {
                this._control.RunBot.SetValue(DragDropSettings.DropTargetCssClassID,  value);
            }
        }

        
        /// <summary>
        /// The time, in milliseconds, used to expand a parent node while dragging and hovering the mouse
        /// over the node.
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [DefaultValue(1000)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_ExpandDelay")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public int ExpandDelay
        {
            get
            {

                // Defaults to 1000 ms, matching the DefaultValue attribute and the check in
                // IsEmpty; a value set to 1000 explicitly is treated the same as unset.
                return (int)this._control.RunBot.GetValue(DragDropSettings.ExpandDelayID, 1000);
            }
            set
            {
                this._control.RunBot.SetValue(DragDropSettings.ExpandDelayID, value);
            }
        }

        /// <summary>
        /// Indicator of position during drop operations
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_DropIndicator")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DropIndicator DropIndicator
        {
            get
            {
                // Created once in the constructor and never replaced, so there is no setter and
                // callers always get the same instance.
                return _dropIndicator;
            }
        }

        /// <summary>
        /// The drag drop settings have no properties set.
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            // True only when every property equals its default; note that the defaults are false
            // for EnableDragDrop and AllowDrop but true for EnableDropInsertion and
            // EnableExpandOnDrop, so those terms are negated differently. A new property with a
            // non-default value must be added here or it will be ignored when deciding whether
            // there is anything to persist.
            get
            {
                return
                !EnableDragDrop &&
                !AllowDrop &&
                EnableDropInsertion &&
                EnableExpandOnDrop &&
                DragDropMode == DragDropMode.Default &&
                DragMarkupCssClass == string.Empty &&
                DropTargetCssClass == string.Empty &&
                ExpandDelay == 1000 &&
                DropIndicator.IsEmpty;
            }
        }
        public override string ToString()
        {
            // Shown in the designer's property grid: blank for defaults, otherwise a localized
            // "has data" marker.
            if (IsEmpty)
            {
                return string.Empty;
            }
            return SR.GetString("LD_HasData");
        }
    }


    /// <summary>
    /// Object used to indicate what action will occur when the mouse is
    /// released at the current drop position.
    /// </summary>
    public class DropIndicator
    {
        #region IDs
        private const string VisibleID = "DI01";
        private const string InsertBeforeTextFormatStringID = "DI02";
        private const string InsertAfterTextFormatStringID = "DI03";
        private const string InsertBetweenTextFormatStringID = "DI04";
        private const string MoveToTextFormatStringID = "DI05";
        private const string CopyToTextFormatStringID = "DI06";
        private const string CssClassID = "DI07";
        #endregion //IDs
        WebDataTree _control;
        /// <summary>
        /// Shares the owning tree's RunBot with DragDropSettings; the DI-prefixed keys keep its
        /// entries apart from the settings' own keys.
        /// </summary>
        public DropIndicator(WebDataTree control)
        {
            _control = control;
        }

        /// <summary>
        /// Controls whether or not the drop indicator is visible when
        /// a drag is occurring.
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [DefaultValue(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_ShowDropIndicator")]
        public bool Visible
        {
            get
            {
                // Defaults to true, so the indicator shows unless hidden.
                return (bool)this._control.RunBot.GetValue(VisibleID, true);;
                   
            }
            set
            {
                this._control.RunBot.SetValue(VisibleID, value);
            }
        }

        /// <summary>
        /// CSS class to be used for the drop indicator.
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [DefaultValue("")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_DropIndicatorCssClass")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string CssClass
        {
            get
            {
                return (string)this._control.RunBot.GetValue(CssClassID, "");
                
            }
            set
            {
                this._control.RunBot.SetValue(CssClassID, value);
            }
        }

        /// <summary>
        /// Tooltip text used for an insert before situation.
        /// <example>
        /// Insert Before {0}
        /// </example>
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_InsertBeforeTextFormatString")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string InsertBeforeTextFormatString
        {
            get
            {
                // The fallback is a localized resource string, so the effective default depends on
                // the current UI culture. The text is a format string whose {0} takes a node, as
                // in "Insert Before {0}".
                return (string)this._control.RunBot.GetValue(InsertBeforeTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString"));
            }
            set
            {
                this._control.RunBot.SetValue(InsertBeforeTextFormatStringID, value);
            }
        }

        /// <summary>
        /// Tooltip text used for an insert after situation.
        /// <example>
        /// Insert After {0}
        /// </example>
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_InsertAfterTextFormatString")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string InsertAfterTextFormatString
        {
            get
            {
                return (string)this._control.RunBot.GetValue(InsertAfterTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString"));
                
            }
            set
            {
                this._control.RunBot.SetValue(InsertAfterTextFormatStringID,  value);
            }
        }

        /// <summary>
        /// Gets/sets the text used for displaying a tooltip when indicating that
        /// a drop will result in an insert in between two existing nodes.
        /// <example>
        /// Insert Between {0} and {1}
        /// </example>
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_InsertBetweenTextFormatString")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string InsertBetweenTextFormatString
        {
            get
            {
                // Takes two placeholders, {0} and {1}, for the nodes on either side of the
                // insertion point, as in "Insert Between {0} and {1}".
                return (string)this._control.RunBot.GetValue(InsertBetweenTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString"));
                
            }
            set
            {
                this._control.RunBot.SetValue(InsertBetweenTextFormatStringID, value);
            }
        }

        /// <summary>
        /// Gets/sets the text used for displaying a tooltip when indicating that
        /// a drop will result in the dragged node(s) being moved into the destination node.
        /// <example>
        /// Move to {0}
        /// </example>
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorMoveToTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_MoveToTextFormatString")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string MoveToTextFormatString
        {
            get
            {
                return (string)this._control.RunBot.GetValue(MoveToTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString"));
                
            }
            set
            {
                this._control.RunBot.SetValue(MoveToTextFormatStringID, value);
            }
        }

        /// <summary>
        /// Gets/sets the text used for displaying a tooltip when indicating that
        /// a drop will result in the dragged node(s) being copied into the destination node.
        /// <example>
        /// Copy to {0}
        /// </example>
        /// </summary>
        [NotifyParentProperty(true)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorCopyToTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DI_D_CopyToTextFormatString")]
        [System.Web.UI.PersistenceModeAttribute(System.Web.UI.PersistenceMode.Attribute)]
        public string CopyToTextFormatString
        {
            get
            {
                return (string)this._control.RunBot.GetValue(CopyToTextFormatStringID, SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString"));
                
            }
            set
            {
                this._control.RunBot.SetValue(CopyToTextFormatStringID,  value);
            }
        }

        /// <summary>
        /// Checks to see if the drop indicator has any properties set to non-default values.
        /// If not, the drop indicator tag will not be persisted.
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            // Each text is compared with the localized default for the current culture, so a value
            // saved under one culture may not count as default under another. Visible must be true
            // for the indicator to count as empty.
            get
            {
                return
                Visible &&
                CssClass == string.Empty &&
                InsertBeforeTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString") &&
                InsertAfterTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString") &&
                InsertBetweenTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString") &&
                MoveToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString") &&
                CopyToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString");
            }
        }
        public override string ToString()
        {
            if (IsEmpty)
            {
                return string.Empty;
            }
            return SR.GetString("LD_HasData");
        }
    }
}
