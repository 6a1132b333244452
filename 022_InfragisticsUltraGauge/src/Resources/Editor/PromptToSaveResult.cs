using System;

namespace Infragistics.UltraGauge.Resources.Editor
{
    /// <summary>
    /// Enum indicating the result of displaying prompt to user indicating the library has unsaved changes 
    /// and has the option to continue.
    /// </summary>
    public enum PromptToSaveResult
    {
        /// <summary>
        /// No changes to library requiring a prompt were detected.
        /// </summary>
        NoPromptNeeded = 0,

        /// <summary>
        /// User saved their changes before continuing with the next action.
        /// </summary>
        Saved = 1,

        /// <summary>
        /// User did not save their changes, but wishes to proceed with 
        /// the next action.
        /// </summary>
        NotSaved = 2,

        /// <summary>
        /// User cancelled the next action.
        /// </summary>
        Cancelled = 3,
    }
}
