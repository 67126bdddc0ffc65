/*
 * Shows a payment-options popup whose view model receives the caller's string-and-int callback,
 * and closes on tap by popping the current modal page.
 */
namespace Kapitaal.Views.Popups;

using Kapitaal.ViewModels.Popups;
using Mopups.Services;
using System;

public partial class PaymentMethodsPopup
{
    private readonly PaidOptionsPopupViewModel _vm;
    public PaymentMethodsPopup(Action<string, int> callBack)
    {
        InitializeComponent();
        _vm = new PaidOptionsPopupViewModel(callBack);
        // The view's bindings resolve against this view model.
        BindingContext = _vm;
    }

    private void CloseAction(object sender, TappedEventArgs e)
    {
        Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
