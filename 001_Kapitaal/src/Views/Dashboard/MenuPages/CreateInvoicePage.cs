using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;

namespace Kapitaal.Views.Dashboard.MenuPages
{
    public partial class CreateInvoicePage : ContentPage
    {
        private sealed partial class hj
        {
        }
    }
}
