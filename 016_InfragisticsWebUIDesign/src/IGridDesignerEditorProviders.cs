/*
 * Declares shared designer enumerations: commands naming which component editor to open, a source
 * language choice, and whether a relationship editor adds a new relationship or edits one. It also
 * declares an internal interface with one callback for editing editor providers.
 */
using Infragistics.Web.UI.Framework.Data;
using System.Windows.Forms;

namespace Infragistics.Web.UI.Design
{
    public enum ComponentEditorCommand
    {
        EditItemCollection,
        EditHierarchicalItemCollection,
        EditDataBindings,
        EditHierarchicalDataBindings,
        EditDataSourcesFormingHierarchy,
        AddDataRelation,
        AddDataView,
        EditDataRelation,
        EditTemplateCollection,
        EditBehaviors,
        EditColumns,
        EditEditorProviders,
        EditBands
    }

    internal interface IGridDesignerEditorProviders
    {
        void CallOnEditEditorProviders();
    }

    public enum Language
    {
        VB,
        CSharp
    }

    public enum RelationshipEditorMode
    {
        AddNew,
        Edit
    }
}
