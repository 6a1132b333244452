/*
 * Lets the property grid expand a collection property, turning each collection item into a child
 * row whose value is the item itself. Rows are named from the item's DisplayNameAttribute, falling
 * back to its type name, and carry the item's attributes plus NotifyParentProperty so edits report
 * up to the parent property.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Design
{
    internal class ExpandableCollectionConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Without an instance and property descriptor there is no collection to read, so no
            // child rows are produced.
            if (context == null || context.Instance == null || context.PropertyDescriptor == null)
                return null;

            ICollection collection = context.PropertyDescriptor.GetValue(context.Instance) as ICollection;

            // An empty or non-collection value yields null, so the property shows no expand button
            // content.
            if (collection == null || collection.Count == 0)
                return null;

            PropertyDescriptor[] propertyDescriptors = new PropertyDescriptor[collection.Count];

            int index = 0;
            // Each item is cast to ICollectionObject by the foreach, so the collection may hold
            // only such items.
            foreach (ICollectionObject item in collection)
            {
                AttributeCollection itemAttribues = TypeDescriptor.GetAttributes(item);
                string displayName = null;
                DisplayNameAttribute displayNameAttribute = itemAttribues[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                if (displayNameAttribute != null)
                    displayName = displayNameAttribute.DisplayName;

                if (String.IsNullOrEmpty(displayName))
                {
                    Type type = item.GetType();

                    DisplayNameAttribute dna = itemAttribues[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
                    if (dna != null && !String.IsNullOrEmpty(dna.DisplayName))
                    {
                        displayName = dna.DisplayName;
                    }
                    else
                    {
                        // With no usable display name, the row shows the item's type name, for
                        // example "SortingColumnSetting" for an item of that type.
                        displayName = type.Name;
                    }
                }

                Attribute[] attrs = null;
                // Items with attributes get a copy of them plus NotifyParentProperty(true); items
                // with none get a null attribute array.
                if (itemAttribues.Count > 0)
                {
                    attrs = new Attribute[itemAttribues.Count + 1];
                    itemAttribues.CopyTo(attrs, 0);
                    attrs[itemAttribues.Count] = new NotifyParentPropertyAttribute(true);
                }

                propertyDescriptors[index++] = new ExpandablePropertyDescriptor(item, displayName, attrs, context.Instance.GetType(), item.GetType());
            }

            return new PropertyDescriptorCollection(propertyDescriptors);
        }

        public override Boolean GetPropertiesSupported(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null || context.PropertyDescriptor == null)
                return false;

            // Expansion is offered only for an ObjectCollection holding at least one item.
            ObjectCollection collection = context.PropertyDescriptor.GetValue(context.Instance) as ObjectCollection;
            if (collection == null)
                return false;

            return collection.Count > 0;
        }
    }
}
