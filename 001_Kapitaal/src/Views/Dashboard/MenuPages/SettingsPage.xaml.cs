/*
 * Settings page that builds its XAML layout, passes its view model to the base page, and loads the
 * view model's data each time it appears.
 */
using Kapitaal.ViewModels.Startup;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class SettingsPage : ContentPageBase
{
	public SettingsPage(SettingsPageViewModel vm) : base(vm)
	{
		InitializeComponent();
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		// This runs on every appearance, so returning to the page reloads its data.
		await ((SettingsPageViewModel)ViewModel).LoadAsync();
	}
}
