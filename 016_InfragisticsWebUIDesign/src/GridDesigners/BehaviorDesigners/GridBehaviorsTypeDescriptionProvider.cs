/*
 * Hides the Behaviors property from the designer's property list whenever a grid behavior
 * container holds no behaviors. The provider wraps the default descriptor for any instance
 * implementing IGridBehaviorContainer. The custom descriptor filters the properties that the
 * default descriptor reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using System.Windows.Forms;
using Infragistics.Web.UI.Design;
using System.Web.UI;

namespace Infragistics.Web.UI.Design.GridDesigners.BehaviorDesigners
{
    public class GridBehaviorsTypeDescriptionProvider : TypeDescriptionProvider 
    {
        /// <summary>
        /// Built on the first call that receives a container and returned on every later call, so
        /// it stays tied to that first instance and its base descriptor.
        /// </summary>
        private BehaviorContainerCustomTypeDescriptor _descriptor;

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            // Null instances and objects that are not behavior containers get the default
            // descriptor unchanged.
            if (instance == null)
            {
                return base.GetTypeDescriptor(objectType, instance);
            }

            IGridBehaviorContainer lc = instance as IGridBehaviorContainer;
            if (lc == null)
            {
                return base.GetTypeDescriptor(objectType, instance);
            }

            if (_descriptor == null)
            {
                _descriptor = new BehaviorContainerCustomTypeDescriptor(base.GetTypeDescriptor(objectType, instance), lc);
            }

            return _descriptor;
        }
    }

    public class BehaviorContainerCustomTypeDescriptor : CustomTypeDescriptor
    {
        private IGridBehaviorContainer _behaviors;

        internal BehaviorContainerCustomTypeDescriptor(ICustomTypeDescriptor parent, IGridBehaviorContainer behaviors)
            : base(parent)
        {
            this._behaviors = behaviors;
        }

        #region ICustomTypeDescriptor Members

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Delegate to base parent class
            PropertyDescriptorCollection props = base.GetProperties(attributes);
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();

            foreach (PropertyDescriptor prop in props)
            {
                // Every property passes except Behaviors, which is kept only while the container
                // holds at least one behavior; with a Count of 0 the returned collection lacks
                // Behaviors.
                if (prop.Name != "Behaviors" || this._behaviors.Behaviors.Count > 0)
                {
                    list.Add(prop);
                }

            }

            return new PropertyDescriptorCollection(list.ToArray());
        }

        #endregion
    }
}
