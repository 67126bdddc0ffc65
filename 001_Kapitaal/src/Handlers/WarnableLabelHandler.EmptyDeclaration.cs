
namespace Kapitaal.Handlers
{
    public partial class WarnableLabelHandler
    {
    }
}
