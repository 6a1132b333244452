namespace Infragistics.UltraGauge.Resources.Editor
{
    /// <summary>
    /// An enum that describes the extent to which a state is represented in a set of roles.
    /// </summary>
    internal enum StateCommonality
    {
        /// <summary>
        /// Indicates that a role state applies to every role and all of their descendants.
        /// </summary>
        AppliesToRoleAndAllDescendants,

        /// <summary>
        /// Indicates that a role state exists for at least one role and at least one descendant
        /// but not for all roles and all descendants.
        /// </summary>
        AppliesToRoleOrSomeDescandantsButNotAll,

        /// <summary>
        /// Indicates that a role state does not apply.
        /// </summary>
        DoesNotApply
    }
}
