namespace Infragistics.Web.UI.jQuery.Design
{
    /// <summary>
    /// Identifies a code language.
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// Explicit values keep any stored integers stable.
        /// </summary>
        VB = 0,
        CSharp = 1,
    }
}
