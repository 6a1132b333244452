using System;


namespace Infragistics.Web.UI.Framework.Persistence
{
    /// <summary>
    /// Prevents the property to be saved during persistence if set to true.
    /// <para></para>
    /// Can be used on complex, collection and simple properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PersistenceIgnoreAttribute : Attribute
    {
        #region Constructor

        /// <summary>
        /// Ctor.
        /// </summary>
        public PersistenceIgnoreAttribute()
        {
        }

        #endregion //Constructor
    }

    /// <summary>
    /// If the specified value is not default, but empty however
    /// the property is not persisted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PersistenceIgnoreEmptyAttribute : Attribute
    {
        #region Members

        /// <summary>
        /// Defaults to true, the same value SaveComplexProperty assumes when the attribute is
        /// absent. While the marked property is being saved, this value replaces SkipEmptyChild.
        /// </summary>
        private bool ignoreEmpty = true;

        #endregion //Members

        #region Constructor

        /// <summary>
        /// Ctor.
        /// </summary>
        public PersistenceIgnoreEmptyAttribute()
        {
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="ignoreEmpty"></param>
        public PersistenceIgnoreEmptyAttribute(bool ignoreEmpty)
        {
            this.ignoreEmpty = ignoreEmpty;
        }

        #endregion //Constructor

        #region Properties

        public bool IgnoreEmpty
        {
            get { return ignoreEmpty; }
        }

        #endregion //Properties
    }
}
