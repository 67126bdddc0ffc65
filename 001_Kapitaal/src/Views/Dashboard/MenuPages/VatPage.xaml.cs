/*
 * Page that reloads its view model whenever it appears and asks that view model to close the
 * keyboard when its tap gesture fires.
 */
using Kapitaal.ViewModels.Dashboard.Menus;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class VatPage : ContentPageBase
{
    public VatPage(VatPageViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // The cast relies on the constructor having passed a VatPageViewModel to the base class.
        await ((VatPageViewModel)ViewModel).ReloadAsync();
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        await ((VatPageViewModel)ViewModel).CloseKeyboard();
    }
}
