using System;
using System.Xml.Serialization;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework.Persistence
{
    /// <summary>
    /// A wrapper class for persistence data.
    /// </summary>
    public class PersistenceData : PersistenceObject
    {
        #region Members

        /// <summary>
        /// Root of a saved page, with one entry per direct child of the form as built by
        /// PersistenceManager.SavePage.
        /// </summary>
        private List<ControlData> _controls;
        /// <summary>
        /// Set to the construction time. XML or JSON loading overwrites it with the saved value
        /// when present.
        /// </summary>
        private DateTime _dateCreated = DateTime.Now;

        #endregion //Members

        #region Public Properties
        /// <summary>
        /// Gets or sets a list of <see cref="ControlData"/> object that corresponds to the saved controls.
        /// </summary>
        public List<ControlData> Controls
        {
            // Created on first read, so LoadPage and RegisterTypes can enumerate it without a null
            // check.
            get 
            {
                if (_controls == null)
                    _controls = new List<ControlData>();

                return _controls; 
            }
            set { _controls = value; }
        }

        /// <summary>
        /// Gets or sets the date the data was created. Used for user reference only.
        /// </summary>
        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }
        #endregion //Public Properties

        #region Public methods

        /// <summary>
        /// Loads a <see cref="PersistenceData"/> from a System.IO.Stream.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static PersistenceData FromStream(System.IO.Stream stream)
        {
            return PersistenceObject.FromStream<PersistenceData>(stream);
        }

        /// <summary>
        /// Deserializes a <see cref="PersistenceData"/> from its xml representation.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static PersistenceData FromXml(string xml)
        {
            return PersistenceObject.FromXml<PersistenceData>(xml);
        }

        /// <summary>
        /// Loads a <see cref="PersistenceData"/> from its json representation.
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static PersistenceData FromJson(string json)
        {
            return PersistenceObject.FromJson<PersistenceData>(json);
        }

        /// <summary>
        /// Enumerates all typed instances has to be registered in serialization.
        /// </summary>
        /// <param name="typesDictionary"></param>
        public override void RegisterTypes(System.Collections.Generic.Dictionary<int, Type> typesDictionary)
        {
            // Only property values need extra types, so registration just recurses through the
            // controls. DateCreated needs none.
            foreach (ControlData controlData in Controls)
            {
                controlData.RegisterTypes(typesDictionary);
            }
        }

        #endregion //Public methods
    }

}
