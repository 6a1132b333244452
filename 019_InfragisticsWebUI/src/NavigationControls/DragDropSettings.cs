#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;

#endregion Using Directives

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Represents the settings that determine the behavior of the 
    /// <see cref="Infragistics.Web.UI.NavigationControls.WebDataTree"/> when 
    /// dragging and dropping
    /// </summary>
    public class DragDropSettings
    {
        #region Private Members

        /// <summary>
        /// A <see cref="System.String"/> that represents the 
        /// id used for serialization of the <see cref="AllowDrop"/>
        /// </summary>
        private const string AllowDropID = "T14";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="EnableDragDrop"/>
        /// </summary>
        private const string EnableDragDropID = "T13";

        /// <summary>
        /// A <see cref="System.String"/> that represents the 
        /// id used for serialization of the <see cref="EnableExpandOnDrop"/>
        /// </summary>
        private const string EnableExpandOnDropID = "D01";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="ExpandDelay"/>
        /// </summary>
        private const string ExpandDelayID = "D02";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="DragMarkupCssClass"/>
        /// </summary>
        private const string DragMarkupCssClassID = "D03";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="DropTargetCssClass"/>
        /// </summary>
        private const string DropTargetCssClassID = "D04";

        /// <summary>
        /// The drop indicator object is created once per settings object and shares the owning
        /// tree, so its values live in the same store as these settings.
        /// </summary>
        private DropIndicator _dropIndicator;
        /// <summary>
        /// Every property reads and writes through this control's RunBot, so this object holds no
        /// state of its own and two settings objects built on the same tree see the same values.
        /// </summary>
        private WebDataTree _control;
        
        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DragDropSettings"/> class
        /// </summary>
        /// <param name="control"></param>
        public DragDropSettings(WebDataTree control)
        {
            _control = control;
            // The indicator receives the same control, which keeps its values in the one store
            // that the drag-drop settings also use.
            _dropIndicator = new DropIndicator(control);
        }

        #endregion Constructor

        #region Public Methods

        #region DragDropSettings Properties

        /// <summary>
        /// Gets or sets the value determing whether dragging is enabled
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When this property is set to <see langword="true"/>, 
        /// the DataTree allows you to drag the nodes from it 
        /// and drop them in another DataTree control. 
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DT_P_EnableDragDrop")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(false)]
        public bool EnableDragDrop
        {
            get 
            {
                // The default passed here must match the DefaultValue attribute above and the
                // check in IsEmpty, or the designer and IsEmpty will disagree about what counts as
                // unchanged.
                return this._control.RunBot.GetValue(
                    EnableDragDropID, 
                    false);
            }
            set
            {
                this._control.RunBot.SetValue(
                    EnableDragDropID,
                    value);
            }
        }

        /// <summary>
        /// Determines whether the DataTree accepts nodes coming from other
        /// DataTree controls.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_AllowDrop")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool AllowDrop
        {
            get
            {
                // The false default here is also what IsEmpty compares against, so the two must
                // change together.
                return this._control.RunBot.GetValue(
                    AllowDropID,
                    false);
            }
            set
            {
                this._control.RunBot.SetValue(
                    AllowDropID,
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining whether the DataTree control will
        /// render drop insertion markup when dropping
        /// </summary>
        /// <remarks>
        /// <p class="body">When this property is set to true, the DataTree is able
        /// to show drop indicator markup when a drop occurs.</p>
        /// <p class="body">By default, the drop indicator markup is in a form of 
        /// an <see cref="Infragistics.Web.UI.NavigationControls.DataTreeNode"/> 
        /// added as a child node to the destination DataTreeNode of the drop 
        /// operation. However, the appereance of this node can be customized 
        /// through the <see cref="Infragistics.Web.UI.NavigationControls.DragDropSettings.DropIndicator"/>
        /// property of <see cref="Infragistics.Web.UI.NavigationControls.DragDropSettings"/>
        /// that contains the drop indication settings.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_DT_P_EnableDropInsertion")]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool EnableDropInsertion
        {
            get
            {
                // This key comes from DataTree rather than from the local constants, so it is
                // shared with that type and must not be renamed in only one place.
                return this._control.RunBot.GetValue(
                    DataTree.EnableDropInsertionID, 
                    true);
            }
            set
            {

                this._control.RunBot.SetValue(
                    DataTree.EnableDropInsertionID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining whether a node will be automatically
        /// expanded when a node is dragged over the time of the <see cref="ExpandDelay"/>
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// When <see cref="EnableExpandOnDrop"/> is set to <see langword="true"/>,
        /// a node will be automatically expanded when you drag a node over it for the
        /// time specified by the <see cref="ExpandDelay"/> property. If 
        /// <see cref="EnableExpandOnDrop"/> is set to <see langword="false"/>, hovering
        /// over a node will not automatically expand it.
        /// <para/>
        /// The <see cref="ExpandDelay"/> is specified in miliseconds. The default 
        /// value of <see cref="ExpandDelay"/> is <see langword="1000"/> miliseconds
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DT_P_EnableExpandOnDrop")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool EnableExpandOnDrop
        {
            get
            {
                // The true default here must agree with the DefaultValue attribute and with the
                // check in IsEmpty.
                return this._control.RunBot.GetValue(
                    EnableExpandOnDropID, 
                    true);
            }
            set
            {
                this._control.RunBot.SetValue(
                    EnableExpandOnDropID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining what happens with the dragged node when a 
        /// drag-drop operation is completed
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// By default the <see cref="DragDropMode"/> is set to <see cref="Infragistics.Web.UI.NavigationControls.DragDropMode.Default"/>
        /// If the <see cref="DragDropMode"/> property is set to 
        /// <see cref="Infragistics.Web.UI.NavigationControls.DragDropMode.Move"/>
        /// then the dragged node will be removed from the source DataTree and added to 
        /// the destination DataTree on a completed drag-drop operation. If the mode is set
        /// to <see cref="Infragistics.Web.UI.NavigationControls.DragDropMode.Copy"/> the 
        /// node will be copied over rather than removed from source DataTree.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_DT_P_DragMode")]
        [LocalizedCategory("LC_Behavior")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [DefaultValue(DragDropMode.Default)]
        [NotifyParentProperty(true)]
        public DragDropMode DragDropMode
        {
            get
            {
                // The stored value comes back through GetValue and is cast to the enum, so the key
                // must only ever be written with a DragDropMode value.
                return (DragDropMode)this._control.RunBot.GetValue(
                    DataTree.DragDropModeID, 
                    DragDropMode.Default);
            }
            set
            {
                this._control.RunBot.SetValue(
                    DataTree.DragDropModeID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining the CssClass that 
        /// will be applied to the DropIndicator that is shown when a node is
        /// has been inserted as a result of a drag-drop operation.
        /// </summary>
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("LD_DT_DDS_P_DragMarkupCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string DragMarkupCssClass
        {
            get
            {
                // An empty string is the unset value, and IsEmpty compares against string.Empty,
                // so storing null would make the object report data.
                return this._control.RunBot.GetValue(
                    DragMarkupCssClassID, 
                    "");
            }
            set
            {
                this._control.RunBot.SetValue(
                    DragMarkupCssClassID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining the CssClass that 
        /// will be applied to the DataTree that will be the drop
        /// target of the drag-drop operation.
        /// </summary>
        [Browsable(true)]
        [LocalizedDescription("LD_DT_DDS_P_DropTargetCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string DropTargetCssClass
        {
            get
            {
                // As with DragMarkupCssClass, an empty string stands for unset, and IsEmpty relies
                // on that.
                return this._control.RunBot.GetValue(
                    DropTargetCssClassID,
                    "");
            }
            set
            {
                this._control.RunBot.SetValue(
                    DropTargetCssClassID,
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining the delay of time
        /// that will elapse from a node begining to expand when the mouse
        /// is hovering over it.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <see cref="ExpandDelay"/> is specified in milliseconds and the
        /// default is 1000 miliseconds (1 second)
        /// </p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_DT_DDS_P_ExpandDelay")]
        [Browsable(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DefaultValue(1000)]
        public int ExpandDelay
        {
            get
            {
                // The unit is milliseconds, so 1000 gives a one-second hover before expanding. The
                // literal also appears in the DefaultValue attribute and in IsEmpty, so all three
                // must change together.
                return this._control.RunBot.GetValue(
                    ExpandDelayID, 
                    1000);
            }
            set
            {
                // No range check is made here, so zero or negative values are stored as given.
                this._control.RunBot.SetValue(
                    ExpandDelayID, 
                    value);
            }
        }

        /// <summary>
        /// Gets the <see cref="Infragistics.Web.UI.NavigationControls.DropIndicator"/>
        /// object that contains the settings for the appearance of the DropIndicator
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedDescription("LD_DT_P_DropIndicator")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DropIndicator DropIndicator
        {
            get
            {
                // This always returns the instance built in the constructor, never null, which is
                // why IsEmpty can call into it without a check.
                return this._dropIndicator;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="DragDropSettings"/> object isEmpty
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Each term compares a property with the default its getter supplies, including
                // the nested indicator. The object counts as empty only when every value is at its
                // default, and ToString uses this to show whether anything was set.
                return (!this.EnableDragDrop) &&
                       (!this.AllowDrop) &&
                       (this.EnableDropInsertion) &&
                       (this.EnableExpandOnDrop) &&
                       (this.DragDropMode == DragDropMode.Default) &&
                       (this.DragMarkupCssClass == string.Empty) &&
                       (this.DropTargetCssClass == string.Empty) &&
                       (this.ExpandDelay == 1000) && 
                       (this.DropIndicator.IsEmpty);
            }
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> value of the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty string means nothing to show, while any changed value gives the localized
            // has-data text.
            if ( this.IsEmpty )
            {
                return string.Empty;
            }

            return SR.GetString("LD_HasData");
        }
        #endregion DragDropSettings Properties

        #endregion Public Methods   
    }
}
