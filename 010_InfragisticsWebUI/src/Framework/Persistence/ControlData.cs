using System;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework.Persistence
{
    /// <summary>
    /// Wrapper for saved control data.
    /// </summary>
    public class ControlData : PersistenceObject
    {
        #region Members

        /// <summary>
        /// ControlId holds a control ID for controls and a property name for nested objects and
        /// collections.
        /// </summary>
        private string _controlTypeName;
        private string _controlId;
        private List<PropertyData> _properties;
        private List<ControlData> _childControls;

        #endregion //Members

        #region Public properties

        /// <summary>
        /// Gets or sets the original type of the saved control.
        /// </summary>
        public string ControlTypeName
        {
            get { return _controlTypeName; }
            set { _controlTypeName = value; }
        }


   
        /// <summary>
        /// Gets or sets the ID of the saved control.
        /// </summary>
        public string ControlId
        {
            get { return _controlId; }
            set { _controlId = value; }
        }

        /// <summary>
        /// Gets a list of <see cref="PropertyData"/> saved for the control.
        /// </summary>
        public List<PropertyData> Properties
        {
            // Created on first read, so this getter never returns null. Even reading it during
            // serialization or registration creates an empty list.
            get 
            {
                if (_properties == null)
                    _properties = new List<PropertyData>();

                return _properties; 
            }
            set { _properties = value; }
        }

        /// <summary>
        /// Returns true if the control has child controls saved.
        /// </summary>
        [XmlIgnore]
        [ScriptIgnore]
        public bool HasChildControls
        {
            // Reads the field instead of ChildControls, so checking never creates the list. It is
            // derived, so the attributes keep it out of XML and JSON output.
            get
            {
                return _childControls != null && _childControls.Count > 0;
            }
        }

        /// <summary>
        /// Gets a collection of <see cref="ControlData"/> saved as child controls.
        /// </summary>
        public List<ControlData> ChildControls
        {
            // Created lazily like Properties. RegisterTypes and loading both read it, so a bare
            // instance gains an empty list.
            get
            {
                if (_childControls == null)
                    _childControls = new List<ControlData>();

                return _childControls;
            }
            set { _childControls = value; }
        }

        #endregion //Public properties

        #region Public methods

        /// <summary>
        /// Returns the child controlData by specified id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ControlData GetChildControlById(string id)
        {
            // ChildControls is never null here, so only the count check can return early.
            if (this.ChildControls == null || this.ChildControls.Count == 0)
                return null;
            foreach (ControlData controlData in this.ChildControls)
            {
                // Ordinal, case-sensitive comparison. The first match wins when IDs repeat, and a
                // null id matches a child with no ControlId.
                if (controlData.ControlId == id)
                    return controlData;
            }
            return null;
        }


        /// <summary>
        /// Loads a <see cref="ControlData"/> from a System.IO.Stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static ControlData FromStream(System.IO.Stream stream)
        {
            return FromStream<ControlData>(stream);
        }

        /// <summary>
        /// Deserializes a <see cref="ControlData"/> from its xml representation.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static ControlData FromXml(string xml)
        {
            return FromXml<ControlData>(xml);
        }

        /// <summary>
        /// Loads a <see cref="ControlData"/> from its json representation. 
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static ControlData FromJson(string json)
        {
            return FromJson<ControlData>(json);
        }

        /// <summary>
        /// Enumerates all typed instances has to be registered in serialization. 
        /// </summary>
        /// <param name="typesDictionary"></param>
        public override void RegisterTypes(System.Collections.Generic.Dictionary<int, Type> typesDictionary)
        {
            // Walks the whole saved tree, so value types at any depth reach the serializer's extra
            // type list.
            foreach (PropertyData propData in Properties)
            {
                propData.RegisterTypes(typesDictionary);
            }

            foreach (ControlData controlData in ChildControls)
            {
                controlData.RegisterTypes(typesDictionary);
            }
        }

        #endregion //Public methods
    }
}
