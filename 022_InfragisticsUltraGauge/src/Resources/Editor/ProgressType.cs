namespace Infragistics.UltraGauge.Resources.Editor
{
    /// <summary>
    /// Defines the types of progress messages that can be displayed while the 
    /// <see cref="UltraGaugeResourceEditor"/> is loading a library.
    /// </summary>
    internal enum ProgressType
    {
        /// <summary>
        /// Indicates that the library is being opened.
        /// </summary>
        OpenLibrary,

        /// <summary>
        /// Indicates that a new library is being created.
        /// </summary>
        NewLibrary,

        /// <summary>
        /// Indicates that style sets are being imported from a file.
        /// </summary>
        ImportStyleSets,

        /// <summary>
        /// Indicates that the application library is being restored.
        /// </summary>
        RestoreLibrary,

        /// <summary>
        /// Indicates that the library is being saved.
        /// </summary>
        SavingLibrary,

        /// <summary>
        /// Indicates that canvases are currently being loaded from an application library.
        /// </summary>
        LoadingCanvases,

        /// <summary>
        /// Indicates that style sets are being imported from a folder contained on user disk.
        /// </summary>
        ImportFolderStyleSets,
        
        /// <summary>
        /// Indicates that a folder based library is being created.
        /// </summary>
        NewFolderLibrary,
    }
}
