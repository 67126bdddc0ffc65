using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Kapitaal.Handlers
{
    public partial class CircleImageHandler
    {
    }
}
