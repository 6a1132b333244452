namespace Infragistics.UltraGauge.Resources.Editor
{
    using System;

    #region RoleStateCategory enum

    /// <summary>
    /// Enum that indicates the catetory of <see cref="RoleState"/> in the <see cref="UltraGaugeResourceEditor"/>.
    /// </summary>
    public enum RoleStateCategory
    {
        /// <summary>
        /// A <see cref="RoleState"/> that is common to the editors supported by the application (see also:  <see cref="UltraGaugeResourceEditor.SupportedProperties"/>).
        /// </summary>
        Common = 10,

        /// <summary>
        /// A <see cref="RoleState"/> that is used by the ConditionalSettings editor.
        /// </summary>
        Editor = 20,

        /// <summary>
        /// A <see cref="RoleState"/> that is used by the GridBagLayoutEditor.
        /// </summary>
        Grid = 30,

        /// <summary>
        /// A <see cref="RoleState"/> that is not common and has not been indentified with an editor context.
        /// </summary>
        Other = 40,
    }

    #endregion // RoleStateCategory enum
}
