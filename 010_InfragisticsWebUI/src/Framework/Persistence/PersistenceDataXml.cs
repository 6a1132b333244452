using System.Collections.Generic;


namespace Infragistics.Web.UI.Framework.Persistence
{
    /// <summary>
    /// Wrapper class for serializing persistence data.
    /// </summary>
    public class PersistenceDataXml
    {
        #region Members

        /// <summary>
        /// Holds the object already serialized with its extra types. Types lists their
        /// assembly-qualified names so loading can rebuild the same serializer.
        /// </summary>
        private string _xml;
        private List<string> _types;

        #endregion //Members

        #region Properties

        /// <summary>
        /// Gets or sets the xml of the serialized data.
        /// </summary>
        public string Xml
        {
            get { return _xml; }
            set { _xml = value; }
        }
        
        /// <summary>
        /// Gets or sets a list of extra types used during xml serialization/deserialization.
        /// </summary>
        public List<string> Types
        {
            get { return _types; }
            set { _types = value; }
        }

        #endregion //Properties

    }
}
