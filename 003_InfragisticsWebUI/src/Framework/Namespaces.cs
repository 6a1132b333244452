// Namespaces of the framework that files import; they hold no types of their own here.
namespace Infragistics.Web.UI.Framework.Util
{
}

namespace Infragistics.Web.UI.Framework.Resources
{
}

namespace Infragistics.Web.UI.Framework.Filtering
{
}

namespace Infragistics.Web.UI.Framework.LayoutEngine
{
}

namespace Infragistics.Web.UI.Framework.JScript
{
}

namespace Infragistics.Web.UI.Framework.DataSource
{
}

namespace Infragistics.Web.Framework
{
}

namespace Infragistics.Web.Resources
{
}

namespace Infragistics.Web.UI.UltraWebGrid
{
}

namespace Infragistics.Web.UI.LayoutControls
{
}

namespace Infragistics.Web.UI.GridControls.DBUtilities
{
}

namespace Infragistics.Text
{
}

namespace Infragistics.Web.UI.GridControls
{
}

namespace Infragistics.Web.UI.Misc
{
}

namespace Infragistics.Web.UI.Framework.SmMap
{
}

namespace Infragistics.Web.UI.Framework.Design
{
}

namespace Infragistics.Web.UI.Framework.UtilityClasses
{
}

namespace Infragistics.Web.UI.Shared
{
}

namespace Infragistics.Web.Shared
{
}

namespace Infragistics.Shared
{
}

namespace Infragistics.Web.UI.Framework.Licensing
{
}

namespace Infragistics.Collections
{
}

namespace Infragistics.Services.Document
{
}

namespace Infragistics.Web.UI.NavigationControls.Design
{
}

namespace Infragistics.Web.UI.Framework.Validators
{
}

namespace Infragistics.Web.UI.Framework.Events
{
}

namespace Infragistics.Web.UI.Framework.DesignSupport
{
}

namespace Infragistics.Script
{
}

namespace Infragistics.Licensing
{
}

namespace Infragistics.Script.Serialization
{
}

namespace Infragistics.Web.UI.Editors.Mask
{
}

namespace Infragistics.JScript
{
}

namespace Infragistics.Web.UI.Framework.CSSStyles
{
}

namespace Infragistics.Web.Design
{
}
