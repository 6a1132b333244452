/*
 * Gives WebProgressBar its design-time behaviour. Initialize rejects any other component, and
 * ActionLists adds a smart-tag panel for orientation, fill direction, minimum, maximum and value.
 * Each smart-tag row binds by name to a same-named property on the nested action list. That
 * property forwards to the control's property of the same name through TypeDescriptor, so the
 * designer host sees the edit as it would one made in the property grid. The About link calls back
 * into the designer's ShowAboutBox.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design;
using System.Design;
using Infragistics.Web.UI.DisplayControls;
using Infragistics.Web.UI;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Design.Resources;

namespace Infragistics.Web.UI.Design
{
    internal class WebProgressBarDesigner : DesignerBase
    {
        #region Members

        /// <summary>
        /// Set by Initialize before the base designer is initialized, and it refers to the same
        /// object as Component once Initialize succeeds.
        /// </summary>
        private WebProgressBar _progressBar;

        #endregion //Members

        #region Overrides

        #region Initialize
        public override void Initialize(IComponent component)
        {
            this._progressBar = component as WebProgressBar;

            if (this._progressBar == null)
            {
                // Falls back to a built-in message when the resource is missing or has no {0}
                // placeholder, so the Format call below always has a slot for the control name.
                string error = SR.GetString("LS_Designer_ComponentException");
                if (null == error || error.IndexOf("{0}") < 0)
                    error = "Initialize designer: component must be an instance of {0} control";
                error = string.Format(CultureInfo.InvariantCulture, error, "WebProgressBar");
                // A wrong component type stops initialization here with an ArgumentException
                // naming the component parameter.
                throw new ArgumentException(error, "component");
            }

            // Base initialization runs only after the type check has passed, so the base designer
            // is never set up over a component of the wrong type.
            base.Initialize(component);
        }
        #endregion //Initialize

        #endregion //Overrides

        #region DesignerActionList for progress bar

        #region ActionLists
        /// <summary>
        /// Gets the smart tag action list.
        /// </summary>
        /// <value></value>
        /// <returns> A <see cref="T:System.ComponentModel.Design.DesignerActionListCollection"></see> containing the <see cref="T:System.ComponentModel.Design.DesignerActionList"></see> objects.</returns>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection coll = new DesignerActionListCollection();

                // The base designer's lists come first and the progress bar's own panel follows
                // them. A fresh collection is built on every read of this property.
                coll.AddRange(base.ActionLists);

                coll.Add(new WebProgressBarDesignerActionList(this));
                return coll;
            }
        }
        #endregion //ActionLists

        #region WebProgressBarDesignerActionList

        /// <summary>
        /// Class for the smart tag. Contains the actions and the properties displayed.
        /// </summary>
        internal class WebProgressBarDesignerActionList : DesignerActionList
        {
            #region Members

            /// <summary>
            /// Kept only to reach ShowAboutBox; the control itself is read and written through the
            /// inherited Component.
            /// </summary>
            private WebProgressBarDesigner _designer;

            #endregion //Members

            #region Constructor
            public WebProgressBarDesignerActionList(WebProgressBarDesigner designer) : base(designer.Component)
            {
                this._designer = designer;
            }
            #endregion //Constructor

            #region GetSortedActionItems
            /// <summary>
            /// Returns the <see cref="T:System.ComponentModel.Design.DesignerActionItemCollection"></see>.
            /// </summary>
            /// <returns>Returns the <see cref="T:System.ComponentModel.Design.DesignerActionItemCollection"></see>.</returns>
            public override DesignerActionItemCollection GetSortedActionItems()
            {
                // Items are shown in the order they are added here.
                DesignerActionItemCollection actionItems = new DesignerActionItemCollection();

                string categoryName = SR.GetString("SmartTag_Category_Properties");

                // The first argument must equal the name of a public property on this action list,
                // because the smart tag looks the property up by that name. The remaining
                // arguments are the localized label, the category and the description.
                actionItems.Add(new DesignerActionPropertyItem("FillDirection", SR.GetString("FillDirection"), categoryName, SR.GetString("SmartTag_FillDirection_Description")));
                actionItems.Add(new DesignerActionPropertyItem("Orientation", SR.GetString("Orientation"), categoryName, SR.GetString("SmartTag_Orientation_Description")));
                actionItems.Add(new DesignerActionPropertyItem("Minimum", SR.GetString("Minimum"), categoryName, SR.GetString("SmartTag_Minimum_Description")));
                actionItems.Add(new DesignerActionPropertyItem("Maximum", SR.GetString("Maximum"), categoryName, SR.GetString("SmartTag_Maximum_Description")));
                actionItems.Add(new DesignerActionPropertyItem("Value", SR.GetString("Value"), categoryName, SR.GetString("SmartTag_Value_Description")));
                // "ShowAboutBox" must name a public method of this list. A method item appears as
                // a clickable link rather than an editable row.
                actionItems.Add(new DesignerActionMethodItem(this, "ShowAboutBox", DesignerStrings.SmartTag_About, "Description Text"));
                return actionItems;
            }
            #endregion //GetSortedActionItems

            #region Properties

            #region Orientation
            public Orientation Orientation
            {
                get
                {
                    // The descriptor is looked up by name on every access. The cast unboxes the
                    // control's value, so it throws if the control's Orientation property has a
                    // different type.
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Orientation"];
                    return (Orientation)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Orientation"];
                    // Writing through the PropertyDescriptor instead of the control property lets
                    // the host's component-change notifications, and with them undo and
                    // serialization, see the edit.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //Orientation

            #region FillDirection
            public ProgressBarFillDirection FillDirection
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["FillDirection"];
                    // Follows the same pattern as Orientation: fetched through TypeDescriptor and
                    // unboxed to ProgressBarFillDirection.
                    return (ProgressBarFillDirection)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["FillDirection"];
                    // Goes through the descriptor for the same change-notification reason as the
                    // Orientation setter.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //FillDirection

            #region Minimum
            public double Minimum
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Minimum"];
                    // The control's Minimum must be a double for this unboxing to succeed.
                    return (double)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Minimum"];
                    // The value is passed on unchecked, so any rule relating Minimum, Maximum and
                    // Value is enforced, if at all, by the control's own property.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //Minimum

            #region Maximum
            public double Maximum
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Maximum"];
                    // Read the same way as Minimum, as a boxed double.
                    return (double)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Maximum"];
                    // Written unchecked through the descriptor, like Minimum.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //Maximum

            #region Value
            public double Value
            {
                get
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Value"];
                    // Reads the control's current value through its descriptor.
                    return (double)prop.GetValue(this.Component);
                }
                set
                {
                    PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(this.Component);
                    PropertyDescriptor prop = coll["Value"];
                    // No clamping to the Minimum–Maximum range happens here; the number goes
                    // straight to the control's property.
                    prop.SetValue(this.Component, value);
                }
            }
            #endregion //Value

            #endregion //Properties


            #region Methods

            public void ShowAboutBox()
            {
                // Passes this list as the sender and null event arguments to the designer's method
                // of the same name.
                this._designer.ShowAboutBox(this, null);
            }
            #endregion //Methods
        }
        #endregion //WebProgressBarDesignerActionList
        #endregion //DesignerActionList for progress bar
    }
}
