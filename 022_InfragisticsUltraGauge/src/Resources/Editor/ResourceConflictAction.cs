namespace Infragistics.UltraGauge.Resources.Editor
{
    /// <summary>
    /// The programmatic action to take when additional copies of an existing resource is discovered.
    /// </summary>
    internal enum ResourceConflictAction
    {
        /// <summary>
        /// Prompt user for what to do.
        /// </summary>
        Prompt,

        /// <summary>
        /// Automatically rename the copy.
        /// </summary>
        Rename,

        /// <summary>
        /// Overwrite the copy.
        /// </summary>
        Replace,

        /// <summary>
        /// Do not attempt to add the resource.
        /// </summary>
        Skip,

        /// <summary>
        /// Cancel the import.
        /// </summary>
        Stop,
    }
}
