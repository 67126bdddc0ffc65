/*
 * Page that passes its view model to the base page, reloads the model's data each time it is
 * shown, and closes the keyboard on a tap.
 */
using Kapitaal.ViewModels.Dashboard.Menus;
using Microsoft.Maui.Controls;
using UXDivers.Grial;
namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class SubscriptionPage : ContentPageBase
{
    public SubscriptionPage(SubscriptionsPageViewModel vm) : base(vm)
	{
		InitializeComponent();
	}
	protected async override void OnAppearing ()
	{
		// Base appearance handling runs first, before the load is awaited.
		base.OnAppearing ();
		
		await ((SubscriptionsPageViewModel)ViewModel).LoadAsync ();
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        await ((SubscriptionsPageViewModel)ViewModel).CloseKeyboard();
    }
}
