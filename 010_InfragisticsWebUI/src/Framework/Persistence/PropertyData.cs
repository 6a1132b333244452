using System;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework.Persistence
{
    /// <summary>
    /// Wrapper for saved property data.
    /// </summary>
    public class PropertyData : PersistenceObject
    {
        #region Members

        private string _name;
        /// <summary>
        /// Usually an invariant-culture string from SaveProperty. Otherwise it is the raw value,
        /// whose runtime type must be registered for XML.
        /// </summary>
        private object _value;
        #endregion //Members


        #region Public properties

        /// <summary>
        /// Gets or sets the name of the saved property.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the value of the saved property.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        } 
        #endregion //Public properties

        #region Public methods

        /// <summary>
        /// Loads a <see cref="PropertyData"/> from a System.IO.Stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static PropertyData FromStream(System.IO.Stream stream)
        {
            return FromStream<PropertyData>(stream);
        }

        /// <summary>
        /// Deserializes a <see cref="PropertyData"/> from its xml representation.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static PropertyData FromXml(string xml)
        {
            return FromXml<PropertyData>(xml);
        }

        /// <summary>
        /// Loads a <see cref="PropertyData"/> from its json representation. 
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static PropertyData FromJson(string json)
        {
            return FromJson<PropertyData>(json);
        }

        /// <summary>
        /// Enumerates all typed instances has to be registered in serialization. 
        /// </summary>
        /// <param name="typesDictionary"></param>
        public override void RegisterTypes(Dictionary<int, Type> typesDictionary)
        {
            // Strings need no extra type, and a null value registers nothing.
            if (_value == null || _value is string)
                return;
            
                RegisterTypes(typesDictionary, _value);
        }

        /// <summary>
        /// Enumerates instance type for a given object used during xml serialization.
        /// </summary>
        protected virtual void RegisterTypes(Dictionary<int, Type> typesDictionary, object obj)
        {
            if (obj == null || obj is string)
                return;
            Type type = obj.GetType();

            // XmlSerializer handles primitives in object members without registration. Enums and
            // structs such as Unit are registered.
            if (type.IsPrimitive)
            {
                // It is a pass by value type
                return;
            }
            // Keyed by the type's hash code, so repeated values of one type register it once.
            if (!typesDictionary.ContainsKey(type.GetHashCode()))
            {
                typesDictionary.Add(type.GetHashCode(), type);
            }


        }
        #endregion //Public methods
    }
}
