using Grial.Effects;
using Kapitaal.Resources.Styles;
using Microsoft.Maui.Platform;

namespace Kapitaal.Handlers
{
    public partial class WarnableLabelHandler
    {
    }
}
