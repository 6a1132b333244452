using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Represents the custom AJAX response to be packed as part of the AJAX callback result.
    /// </summary>
    public class CustomAJAXResponse
    {
        #region Private Members
        private string _message;
        private string _tag;
		private Dictionary<string, object> _additionalProperties;
        #endregion // Private Members

        #region Public Properties
        /// <summary>
        /// Gets/sets a message to be packed as part of the AJAX callback result.
        /// </summary>
        /// <value>The custom string message.</value>
        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }

        /// <summary>
        /// Gets/sets a tag to be packed as part of the AJAX callback result.
        /// </summary>
        /// <value>The custom string tag.</value>
        public string Tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                this._tag = value;
            }
        }

        /// <summary>
        /// Returns a key/value pair of additional properties to be serialized in the AJAX response. If no properties are added, an empty <see cref="Dictionary{TKey,TValue}"/> will be returned.
        /// </summary>
        /// <value>The key/value pair of additional properties.</value>
        public Dictionary<string, object> AdditionalProperties
        {
            get
            {
                // Created on first read, so the getter never returns null and IsEmpty can tell an
                // untouched dictionary from a filled one.
                if (this._additionalProperties == null)
                {
                    this._additionalProperties = new Dictionary<string, object>();
                }

                return this._additionalProperties;
            }
        }

        #endregion // Public Properties

        /// <summary>
        /// Returns a boolean indicating whether the current instance is empty or not.
        /// </summary>
        public bool IsEmpty()
        {
            // Reads the fields directly so that checking emptiness never creates the dictionary; a
            // dictionary that exists but has no entries still counts as empty.
            return string.IsNullOrEmpty(this._message) && string.IsNullOrEmpty(this._tag) && (this._additionalProperties == null || this._additionalProperties.Count == 0);
        }
    }
}
