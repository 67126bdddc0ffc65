using System.Collections.ObjectModel;
using Kapitaal.Models;
using static Kapitaal.Enums.PaymentType;

namespace Kapitaal.ViewModels.Popups;

/// <summary>
/// The payment method sheet: bank, cash or private. The tapped label and its Payments value go to
/// the callback, then the sheet closes.
/// </summary>
public partial class PaidOptionsPopupViewModel : BaseViewModel
{
    readonly Action<string, int> _callBack;

    public ObservableCollection<PaymentMethodItems> Items { get; }

    public PaidOptionsPopupViewModel(Action<string, int> callBack)
    {
        _callBack = callBack;
        Items = new ObservableCollection<PaymentMethodItems>
        {
            new PaymentMethodItems { ActionId = (int)Payments.Bank, ActionLabel = Localizer.Localize("AddRevenueViewModelBankString"), ActionIcon = "\ue933" },
            new PaymentMethodItems { ActionId = (int)Payments.Cash, ActionLabel = Localizer.Localize("AddRevenueViewModelCashString"), ActionIcon = "\ue955" },
            new PaymentMethodItems { ActionId = (int)Payments.Private, ActionLabel = Localizer.Localize("AddRevenueViewModelPrivetString"), ActionIcon = "\uea22" },
        };
    }

    [RelayCommand]
    async Task ItemTapped(PaymentMethodItems item)
    {
        _callBack(item.ActionLabel, item.ActionId);
        await Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
