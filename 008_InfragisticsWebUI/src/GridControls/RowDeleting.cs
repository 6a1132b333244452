using System;
using System.Collections.Generic;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// A behavior used to enable row deleting in WebDataGrid.
    /// </summary>
    [LocalizedDescription("BHVRD_RowDeleting")]
    [ParentObjectType(typeof(EditingCore))]
    [LocalizedDisplayName("BHVR_RowDeleting")]
    public class RowDeleting : GridBehavior, IInheritableBehavior, IHierarchicalBehavior
    {
        internal const string BehaviorName = "RowDeleting";
        const string EnableInheritanceID = "EB0";
        const string ShowDeleteButtonID = "RDEB";

        const string ButtonHtmlID = "RDBH";
        const string ButtonToolTipID = "RDBT";
        const string ButtonCssClassID = "RDBC";
        const string ButtonHoverCssClassID = "RDBHC";
        const string ButtonPressedCssClassID = "RDBPC";

        /// <summary>
        /// Three AppStyling roles in a fixed order: index 0 is the normal button, 1 hover, 2
        /// pressed. SaveClientProperties reads them by these indexes, so reordering changes which
        /// class goes to which button state.
        /// </summary>
        RoleInfo[] _roleInfos = new RoleInfo[] { new RoleInfo("RowDeletingButton", -1, null, 500), 
                                        new RoleInfo("RowDeletingButtonHover", -1, null, 500), 
                                        new RoleInfo("RowDeletingButtonPressed", -1, null, 500) };

        /// <summary>
        /// Overridden to return the number of AppStyling roles that this behavior supports.
        /// </summary>
        protected override int GetRoleCount()
        {
            // Must equal the length of _roleInfos. A larger value would let GetRoleInfo index past
            // the array, and a smaller one hides roles from styling.
            return 3;
        }

        /// <summary>
        /// Returns information about specific AppStyling roles that this behavior supports.
        /// </summary>
        protected override RoleInfo GetRoleInfo( int index )
        {
            // An out-of-range index returns null rather than throwing, so callers must check for
            // null.
            if ( index < 0 || index >= this.GetRoleCount() )
            {
                return null;
            }

            return _roleInfos[index];
        }


        /// <summary>
        /// Gets the name of behavior used in serialization.
        /// </summary>
        public override string Name
        {
            get
            {
                return BehaviorName;
            }
        }

        /// <summary>
        /// Gets the number of client properties of the behavior.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                // Two client properties. The "rd" value written in SaveClientProperties is a
                // client-only property and is not counted here.
                return 2;
            }
        }

        /// <summary>
        /// Customizes the client behavior properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // The "rd" string is written only when the button is shown. When it is absent, the
            // client gets no button configuration at all.
            if (this.ShowDeleteButton)
            {
                // The client splits this value on commas, so the order is fixed: normal classes,
                // hover classes, pressed classes, tooltip, and optional HTML. Commas inside user
                // values become spaces so they cannot add fields; for example ButtonCssClass "a,b"
                // is sent as "a b".
                string sr = this.Grid.RunBot.StyleBot.GetStyleClassString( this.GetRoleInfo(0).Index );
                string tempClass = this.ButtonCssClass;
                if (!String.IsNullOrEmpty(tempClass))
                {
                    sr += " " + tempClass.Replace(',', ' ');
                }

                sr += "," + this.Grid.RunBot.StyleBot.GetStyleClassString( this.GetRoleInfo(1).Index );
                tempClass = this.ButtonHoverCssClass;
                if (!String.IsNullOrEmpty(tempClass))
                {
                    sr += " " + tempClass.Replace(',', ' ');
                }

                sr += "," + this.Grid.RunBot.StyleBot.GetStyleClassString( this.GetRoleInfo(2).Index );
                tempClass = this.ButtonPressedCssClass;
                if (!String.IsNullOrEmpty(tempClass))
                {
                    sr += " " + tempClass.Replace(',', ' ');
                }

                // The tooltip field is always appended, even when empty, so the HTML field keeps
                // its fifth position. A null ButtonToolTip would throw on Replace here.
                tempClass = this.ButtonToolTip;
                sr += "," + tempClass.Replace(',', ' ');

                // The HTML is appended only when it is non-empty, so the string has either four or
                // five fields. Any commas in the markup are turned into spaces.
                tempClass = this.ButtonHtml;
                if (!String.IsNullOrEmpty(tempClass))
                {
                    sr += "," + tempClass.Replace(',', ' ');
                }

                base.WriteClientOnlyProperty( "rd", sr ); 
            }

            // The base call runs in both branches, so the counted properties are saved whether or
            // not the button is shown.
            base.SaveClientProperties();
        }

        /// <summary>
        /// Sets or returns whether the delete button is visible.
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_WDG_RD_ShowDeleteButton")]
        [NotifyParentProperty(true)]
        public bool ShowDeleteButton
        {
            get
            {
                return this.GetValue(ShowDeleteButtonID, false);
            }
            set
            {
                this.SetValue(ShowDeleteButtonID, value);
            }
        }


        /// <summary>
        /// Sets or returns a CSS class used for the delete button in normal state.
        /// </summary>
        [LocalizedDescription("LD_WDG_RD_ButtonCssClass")]
        [DefaultValue("")]  
        [NotifyParentProperty(true)]
        public string ButtonCssClass
        {
            get
            {
                return this.GetValue(ButtonCssClassID, "");
            }
            set
            {
                this.SetValue(ButtonCssClassID, value);
            }
        }

        /// <summary>
        /// Sets or returns a CSS class used for the delete button in hover state.
        /// </summary>
        [LocalizedDescription("LD_WDG_RD_ButtonHoverCssClass")]
        [NotifyParentProperty(true)] 
        [DefaultValue("")]  
        public string ButtonHoverCssClass
        {
            get
            {
                return this.GetValue(ButtonHoverCssClassID, "");
            }
            set
            {
                this.SetValue(ButtonHoverCssClassID, value);
            }
        }

        /// <summary>
        /// Sets or returns a CSS class used for the delete button in pressed state.
        /// </summary>
        [LocalizedDescription("LD_WDG_RD_ButtonPressedCssClass")]
        [DefaultValue("")]  
        [NotifyParentProperty(true)]
        public string ButtonPressedCssClass
        {
            get
            {
                return this.GetValue(ButtonPressedCssClassID, "");
            }
            set
            {
                this.SetValue(ButtonPressedCssClassID, value);
            }
        }

        /// <summary>
        /// Sets or returns the HTML code to be displayed in the delete button.
        /// </summary>
        [DefaultValue("")]  
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_WDG_RD_ButtonHtml")]
        public string ButtonHtml 
        {
            get
            {
                return this.GetValue(ButtonHtmlID, "");
            }
            set
            {
                this.SetValue(ButtonHtmlID, value);
            }
        }

        /// <summary>
        /// Sets or returns the tooltip to be displayed for the delete button.
        /// </summary>
        [DefaultValue("")]  
        [LocalizedDescription("LD_WDG_RD_ButtonToolTip")]
        [NotifyParentProperty(true)]
        public string ButtonToolTip
        {
            get
            {
                return this.GetValue(ButtonToolTipID, "");
            }
            set
            {
                this.SetValue(ButtonToolTipID, value);
            }
        }

        /// <summary>
        /// Exposes adding of scripts for this behavior.
        /// </summary>
        protected override void RegisterScripts(List<System.Web.UI.ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);

            // Adds the deleting client script after the base scripts, so it loads after the
            // scripts the base class registers.
            scriptReferences.Add( ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridDeleting.js") );
        }

        /// <summary>
        /// Returns an object with server-side client events.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_ClientEvents")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RowDeletingClientEvents RowDeletingClientEvents
        {
            get
            {
                // Returns null if ClientEvents is not a RowDeletingClientEvents.
                // CreateClientEvents below supplies that type.
                return this.ClientEvents as RowDeletingClientEvents;
            }
        }

        /// <summary>
        /// Overriden to create a collection of client events.
        /// </summary>
        protected override ClientEventsBase CreateClientEvents()
        {
            return new RowDeletingClientEvents(this.Grid, true);
        }

        /// <summary>
        /// Gets or sets whether band settings will be inherited by child bands. 
        /// </summary>
        [DefaultValue(false)]
        [LocalizedDescription("LD_WHDG_HB_P_EnableInheritance")]
        [NotifyParentProperty(true)]
        public bool EnableInheritance
        {
            get
            {
                return this.GetValue(EnableInheritanceID, false);
            }
            set
            {
                this.SetValue(EnableInheritanceID, value);
            }
        }

        /// <summary>
        /// Implements IInheritableBehavior; this behavior has no band events to copy.
        /// </summary>
        void IInheritableBehavior.CopyBandEvents(IBand band)
        {
            
        }
    }
}
