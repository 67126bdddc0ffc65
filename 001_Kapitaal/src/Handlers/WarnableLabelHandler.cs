using Microsoft.Maui.Platform;

namespace Kapitaal.Handlers
{
    public partial class WarnableLabelHandler
    {
    }
}
