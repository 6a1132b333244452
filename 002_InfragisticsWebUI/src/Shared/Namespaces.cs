// Namespaces of the shared classic base that files import; they hold no types of their own here.
namespace Infragistics.WebUI.Shared.Native
{
}

namespace Infragistics.WebUI.Shared.Layout
{
}

namespace Infragistics.WebUI.Shared.UIElements
{
}

namespace Infragistics.WebUI.Shared.Serialization
{
}

namespace Infragistics.Serialization
{
}

namespace Infragistics.Shared.Serialization
{
}
