/*
 * Shows a MAUI page bound to the injected actions view model; tapping its close element pops the
 * topmost modal page from the main navigation stack.
 */
using Kapitaal.ViewModels.Startup;
using Microsoft.Maui.Controls;

namespace Kapitaal.Cells;

public partial class MainMenuActions : ContentPage
{
    public MainMenuActions(ActionsPageViewModel vm)
    {
        InitializeComponent();
        // Set after InitializeComponent so the XAML bindings resolve against this view model.
        BindingContext = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
    }

    private void CloseAction(object sender, TappedEventArgs e)
    {
        Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
