using Grial.Effects;
using Kapitaal.Resources.Styles;

namespace Kapitaal.Handlers
{
    public partial class WarnableLabelHandler
    {
    }
}
