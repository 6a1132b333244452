namespace Infragistics.UltraGauge.Resources.Editor
{
    /// <summary>
    /// Enumeration indicating how a component directly or indirectly uses a role.
    /// </summary>
    internal enum RoleComponentUsage
    {
        /// <summary>
        /// The role is not directly or indirectly used by the component.
        /// </summary>
        RoleIsNotUsedByComponent,

        /// <summary>
        /// The role is a local role or a shared role used by the component.
        /// </summary>
        RoleIsUsedByComponent,

        /// <summary>
        /// The role is used by a shared object used by the component.
        /// </summary>
        RoleIsUsedBySharedObjectUsedByComponent
    }
}
