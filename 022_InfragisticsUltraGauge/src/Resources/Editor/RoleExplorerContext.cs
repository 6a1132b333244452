namespace Infragistics.UltraGauge.Resources.Editor
{
    #region RoleExplorerContext enum

    /// <summary>
    /// The context in which the explorer has been activated.
    /// </summary>
    internal enum RoleExplorerContext
    {
        /// <summary>
        /// Modes that apply only to a ui role.
        /// </summary>
        UIRole,

        /// <summary>
        /// Modes that apply only to a component role.
        /// </summary>
        ComponentRole,

        /// <summary>
        /// Modes that make sense for a shared style set.
        /// </summary>
        StyleSet,

        /// <summary>
        /// Modes that apply only to a shared role.
        /// </summary>
        SharedObjectRole,

        /// <summary>
        /// Resource explorer context.
        /// </summary>
        Resource,

        /// <summary>
        /// Nothing currently selected
        /// </summary>
        None,

        /// <summary>
        /// An unknown editor context.
        /// </summary>
        Unknown,
    }
    #endregion // RoleExplorerContext enum
}
