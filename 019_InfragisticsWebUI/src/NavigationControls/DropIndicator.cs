#region Using Directives

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion Using Directives

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// Contains the settings for the appearance of a drop indication markup
    /// when drop action occurs in a <see cref="WebDataTree"/> control.
    /// </summary>
    public class DropIndicator
    {
        #region Private Members

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="Visible"/>
        /// </summary>
        private const string VisibleID = "DI01";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="InsertBeforeTextFormatString"/>
        /// </summary>
        private const string InsertBeforeTextFormatStringID = "DI02";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="InsertAfterTextFormatString"/>
        /// </summary>
        private const string InsertAfterTextFormatStringID = "DI03";

        /// <summary>
        /// A <see cref="System.String"/> that represents the
        /// id used for serialization of the <see cref="InsertBetweenTextFormatString"/>
        /// </summary>
        private const string InsertBetweenTextFormatStringID = "DI04";

        /// <summary>
        /// A <see cref="System.String"/> that represents the id
        /// used for serialization of the <see cref="MoveToTextFormatString"/>
        /// </summary>
        private const string MoveToTextFormatStringID = "DI05";

        /// <summary>
        /// A <see cref="System.String"/> that represents the id
        /// used for serialization of the <see cref="CopyToTextFormatString"/>
        /// </summary>
        private const string CopyToTextFormatStringID = "DI06";

        /// <summary>
        /// A <see cref="System.String"/> that represents the id
        /// used for serialization of the <see cref="CssClass"/>
        /// </summary>
        private const string CssClassID = "DI07";

        /// <summary>
        /// All properties store their values in this control's RunBot, under keys prefixed with DI,
        /// so none of them may collide with the keys of the drag-drop settings.
        /// </summary>
        private WebDataTree _control;
        
        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DropIndicator"/> class.
        /// </summary>
        public DropIndicator(WebDataTree control)
        {
            _control = control;
        }

        #endregion Constructor

        #region Public Methods

        #region DropIndicator Properties

        /// <summary>
        /// Gets or sets a value indicating whether the DropIndicator will be rendered
        /// when a drop operation occured.
        /// </summary>
        [Browsable(true)]
        [LocalizedDescription("LD_DT_DDS_P_ShowDropIndicator")]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool Visible
        {
            get
            {
                // The true default must match the DefaultValue attribute and the Visible term in
                // IsEmpty.
                return this._control.RunBot.GetValue(
                    VisibleID,
                    true);
            }
            set
            {
                this._control.RunBot.SetValue(
                    VisibleID,
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the value determining the CssClass that will be applied to 
        /// the DropIndicator that is shown when a node has been inserted or a drop
        /// operation has occured.
        /// </summary>
        [Browsable(true)]
        [LocalizedDescription("LD_DT_DDS_P_DropIndicatorCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public string CssClass
        {
            get
            {
                // An empty string is the unset value checked by IsEmpty.
                return this._control.RunBot.GetValue(
                    CssClassID,
                    "");
            }
            set
            {
                this._control.RunBot.SetValue(
                    CssClassID,
                    value);
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="System.String"/> that determines
        /// the <see cref="System.String"/> that will be interpolated 
        /// with the destination node text to indicate the drop operation
        /// when the drag-drop mode is set to Insert and the user is
        /// hovering the mouse cursor over the top part of the destination node.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <see cref="InsertBeforeTextFormatString"/> must contain a
        /// numbered parameter. When a drop indicator
        /// node is displayed, the
        /// value of that node String.Formatmethod.
        /// </p>
        /// <p class="note">
        /// <b>Note: </b> The default value of the 
        /// <see cref="Visible"/> property is 
        /// <see langword="true"/>. Use this
        /// property to specify whether the node
        /// should be displayed indicating the position
        /// of a node being dragged, or if the node being
        /// dragged should just be moved.
        /// <see cref="Visible"/> is determined
        /// whether the <see cref="Node"/> is shown
        /// as a result of a drag-drop operation.
        /// </p>
        /// </remarks>
        [PersistenceMode(PersistenceMode.Attribute)]
        [LocalizedDescription("LD_DT_DI_D_InsertBeforeTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString")]
        public string InsertBeforeTextFormatString
        {
            get
            {
                // The default is a localized resource string, so the unchanged value depends on
                // the current culture. IsEmpty looks up the same key to compare.
                return this._control.RunBot.GetValue(
                    InsertBeforeTextFormatStringID, 
                    SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString"));
            }
            set
            {
                // The stored text is later used as a format pattern with the node text, so it
                // needs a numbered placeholder such as {0}.
                this._control.RunBot.SetValue(
                    InsertBeforeTextFormatStringID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="System.String"/> that determines
        /// the <see cref="System.String"/> that will be interpolated 
        /// with the destination node text to indicate the drop operation
        /// when the drag-drop mode is set to Insert and the user is
        /// hovering the mouse cursor over the bottom part of the destination node.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <see cref="InsertAfterTextFormatString"/> must contain a
        /// numbered parameter. When a drop indicator
        /// node is displayed, the
        /// value of that node String.Formatmethod.
        /// </p>
        /// <p class="note">
        /// <b>Note: </b> The default value of the 
        /// <see cref="Visible"/> property is 
        /// <see langword="true"/>. Use this
        /// property to specify whether the node
        /// should be displayed indicating the position
        /// of a node being dragged, or if the node being
        /// dragged should just be moved.
        /// <see cref="Visible"/> is determined
        /// whether the <see cref="Node"/> is shown
        /// as a result of a drag-drop operation.
        /// </p>
        /// </remarks>
        [Browsable(true)]
        [LocalizedDescription("LD_DT_DI_D_InsertAfterTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString")]
        public string InsertAfterTextFormatString
        {
            get
            {
                // The default is a localized resource string, and IsEmpty compares against the
                // same key, so the two must be kept in step.
                return this._control.RunBot.GetValue(
                    InsertAfterTextFormatStringID,
                    SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString"));
            }
            set
            {
                this._control.RunBot.SetValue(
                    InsertAfterTextFormatStringID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="System.String"/> that determines
        /// the <see cref="System.String"/> that will be interpolated 
        /// with the destination node text to indicate the drop operation
        /// when the drag-drop mode is set to Insert and the user is
        /// hovering the mouse cursor over the middle part of the destination node.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <see cref="InsertBetweenTextFormatString"/> must contain a
        /// numbered parameter. When a drop indicator
        /// node is displayed, the
        /// value of that node String.Formatmethod.
        /// </p>
        /// <p class="note">
        /// <b>Note: </b> The default value of the 
        /// <see cref="Visible"/> property is 
        /// <see langword="true"/>. Use this
        /// property to specify whether the node
        /// should be displayed indicating the position
        /// of a node being dragged, or if the node being
        /// dragged should just be moved.
        /// <see cref="Visible"/> is determined
        /// whether the <see cref="Node"/> is shown
        /// as a result of a drag-drop operation.
        /// </p>
        /// </remarks>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DT_DI_D_InsertBetweenTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        public string InsertBetweenTextFormatString
        {
            get
            {
                // The default comes from the same resource key that IsEmpty uses in its
                // comparison.
                return this._control.RunBot.GetValue(
                    InsertBetweenTextFormatStringID,
                    SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString"));
            }
            set
            {
                this._control.RunBot.SetValue(
                    InsertBetweenTextFormatStringID, 
                    value);
            }
        }
        
        /// <summary>
        /// Gets or sets a <see cref="System.String"/> that determines
        /// the <see cref="System.String"/> that will be interpolated 
        /// with the destination node text to indicate the drop operation
        /// when the drag-drop mode is set to Move.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <see cref="MoveToTextFormatString"/> must contain a
        /// numbered parameter. When a drop indicator
        /// node is displayed, the
        /// value of that node String.Formatmethod.
        /// </p>
        /// <p class="note">
        /// <b>Note: </b> The default value of the 
        /// <see cref="Visible"/> property is 
        /// <see langword="true"/>. Use this
        /// property to specify whether the node
        /// should be displayed indicating the position
        /// of a node being dragged, or if the node being
        /// dragged should just be moved.
        /// <see cref="Visible"/> is determined
        /// whether the <see cref="Node"/> is shown
        /// as a result of a drag-drop operation.
        /// </p>
        /// </remarks>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DT_DI_D_MoveToTextFormatString")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Browsable(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorMoveToTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        public string MoveToTextFormatString
        {
            get
            {
                // The default comes from the same resource key that IsEmpty uses in its
                // comparison.
                return this._control.RunBot.GetValue(
                    MoveToTextFormatStringID,
                    SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString"));
            }
            set
            {
                this._control.RunBot.SetValue(
                    MoveToTextFormatStringID, 
                    value);
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="System.String"/> that determines
        /// the <see cref="System.String"/> that will be interpolated 
        /// with the destination node text to indicate the drop operation
        /// when the drag-drop mode is set to Copy.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// <see cref="CopyToTextFormatString"/> must contain a
        /// numbered parameter. When a drop indicator
        /// node is displayed, the
        /// value of that node String.Formatmethod.
        /// </p>
        /// <p class="note">
        /// <b>Note: </b> The default value of the 
        /// <see cref="Visible"/> property is 
        /// <see langword="true"/>. Use this
        /// property to specify whether the node
        /// should be displayed indicating the position
        /// of a node being dragged, or if the node being
        /// dragged should just be moved.
        /// <see cref="Visible"/> is determined
        /// whether the <see cref="Node"/> is shown
        /// as a result of a drag-drop operation.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_DT_DI_D_CopyToTextFormatString")]
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentProperty(true)]
        [LocalizedDefaultValue("LD_DT_DD_P_DropIndicatorCopyToTextFormatString")]
        [Browsable(true)]
        public string CopyToTextFormatString
        {
            get
            {
                // The default comes from the same resource key that IsEmpty uses in its
                // comparison.
                return this._control.RunBot.GetValue(
                    CopyToTextFormatStringID, 
                    SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString"));
            }
            set
            {
                this._control.RunBot.SetValue(
                    CopyToTextFormatStringID, 
                    value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="DropIndicator"/> object isEmpty
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // The format strings are compared with fresh resource lookups. A value that was
                // saved under one culture and read under another therefore makes the object count
                // as non-empty.
                return (this.Visible) &&
                       (this.CssClass == string.Empty) &&
                       (this.InsertBeforeTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBeforeTextFormatString")) &&
                       (this.InsertAfterTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertAfterTextFormatString")) &&
                       (this.InsertBetweenTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorInsertBetweenTextFormatString")) &&
                       (this.MoveToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorMoveToTextFormatString")) &&
                       (this.CopyToTextFormatString == SR.GetString("LD_DT_DD_P_DropIndicatorCopyToTextFormatString"));
            }
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> value of the current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (this.IsEmpty)
            {
                return string.Empty;
            }

            return SR.GetString("LD_HasData");
        }
        #endregion //DropIndicator Properties

        #endregion Public Methods

    }

}
