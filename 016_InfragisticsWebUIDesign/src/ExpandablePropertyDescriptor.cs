/*
 * Describes one fixed object as a property so a property grid can show it as a child row. The
 * value given to the constructor is returned for any component. Setting and resetting do nothing
 * and serialization is always declined, so the object is edited only through its own properties.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Design
{
    internal class ExpandablePropertyDescriptor : PropertyDescriptor
    {
        // data members
        private String _name = string.Empty;
        /// <summary>
        /// The object shown as this row's value; it is fixed at construction.
        /// </summary>
        private Object _value;
        private Type _componentType;
        private Type _propertyType;


        public ExpandablePropertyDescriptor(Object value, String name,
                                              Attribute[] attrs, Type componentType, Type propertyType)
            : base(name, attrs)
        {
            _name = name;
            _value = value;
            _componentType = componentType;
            _propertyType = propertyType;
        }
        public override string Name
        {
            get { return _name; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return _componentType; }
        }

        public override object GetValue(object component)
        {
            // The component argument is ignored: the same object comes back for any owner.
            return _value;
        }
        public override bool IsReadOnly
        {
            // Not read-only, so the grid lets the object's own sub-properties be edited in place.
            get { return false; }
        }

        public override Type PropertyType
        {
            get { return _propertyType; }
        }
        public override void ResetValue(object component)
        {

        }

        /// <summary>
        /// Assigning a whole new value has no effect; only the held object's properties can change.
        /// </summary>
        public override void SetValue(object component, object value)
        {
        }
        public override bool ShouldSerializeValue(object component)
        {
            // Returning false keeps the row out of serialized markup.
            return false;
        }

    }
}
