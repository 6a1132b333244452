// Namespaces of the schedule controls that files import; they hold no types of their own here.
namespace Infragistics.WebUI.WebSchedule.Html
{
}

namespace Infragistics.WebUI.WebSchedule.Render
{
}

namespace Infragistics.WebUI.WebSchedule.Printing
{
}

namespace Infragistics.WebUI.WebSchedule.Localization
{
}

namespace Infragistics.WebUI.WebSchedule.Serialization
{
}

namespace Infragistics.WebUI.WebSchedule.Util
{
}

namespace Infragistics.WebUI.UltraWebSchedule
{
}

namespace Infragistics.WebUI.Misc
{
}

namespace Infragistics.WebUI.Resources
{
}
