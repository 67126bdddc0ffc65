/*
 * Bindable payment action whose id, label and icon each raise change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Kapitaal.Models;
public partial class PaymentMethodItems : ObservableObject
{

    [ObservableProperty]
    int actionId;
    [ObservableProperty]
    string actionLabel;
    [ObservableProperty]
    string actionIcon;
}
