using Microsoft.Maui.Handlers;

namespace Kapitaal.Handlers
{
    public partial class ButtonThatDoesntFuckUpThePaddingPartClass : ButtonHandler
    {
    }
}
