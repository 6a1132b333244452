// Assemply Ref for AssemblyInfo
namespace Infragistics.UltraGauge.Design 
{
    internal class AssemblyRef
    {
        #region Constants
        /// <summary>
        /// Three compile-time constants declared in one statement; referencing assemblies embed
        /// their values.
        /// </summary>
        internal const string AssemblyPrefix = "Ixnelia",
                             AssemblyTitleString = "Ixnelia.WebUI.UltraGauge.16.2.Design",
                             AssemblySuffix = "";

        /// <summary>
        /// Base name for the design assembly's string resources.
        /// </summary>
        public const string BaseResourceName = "Infragistics.UltraGauge.Design.Strings";
        #endregion
    }
}
