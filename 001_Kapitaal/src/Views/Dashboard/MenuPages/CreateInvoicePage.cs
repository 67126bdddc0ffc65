using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;

namespace Kapitaal.Views.Dashboard.MenuPages
{
    public partial class CreateInvoicePage : ContentPage
    {
        public CreateInvoicePage(Kapitaal.ViewModels.Dashboard.Menus.CreateInvoiceViewModel vm)
        {
            InitializeComponent();
            BindingContext = vm;
        }

        private sealed partial class hj
        {
        }
    }
}
