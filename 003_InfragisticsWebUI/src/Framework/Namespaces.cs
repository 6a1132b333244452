// Namespaces of the framework that files import; they hold no types of their own here.
namespace Infragistics.Web.UI.Framework.Util
{
}

namespace Infragistics.Web.UI.Framework.Resources
{
}

namespace Infragistics.Web.UI.GridControls
{
}

namespace Infragistics.Web.UI.Misc
{
}
