// Namespaces that the designers import and whose types no file of the design parts uses.
namespace Infragistics.WebUI.UltraWebDock { }
namespace Infragistics.Web.UI.Shared.Primitives { }
namespace Infragistics.WebUI.Design.Misc { }
namespace Infragistics.WebUI.Shared.Design { }
namespace Infragistics.WebUI.DesignerLib.UIBuilder.DataSources.SchemaObjects { }
namespace Infragistics.WebUI.Design.DataSources { }
namespace Infragistics.Web.UI.DataSourceControls.Design { }
namespace Infragistics.Win.AppStyling.Designers { }
