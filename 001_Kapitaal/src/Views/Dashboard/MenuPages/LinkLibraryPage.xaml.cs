/*
 * Shows the link library page, handing its view model to the base page and reloading the data each
 * time the page appears.
 */
using Kapitaal.Helper;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Dashboard.Menus;
using Kapitaal.Views;
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace Kapitaal.Views.Dashboard.MenuPages;

public partial class LinkLibraryPage : ContentPageBase
{

    public LinkLibraryPage(LinKLibraryPageViewModel vm) : base(vm)
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // This runs on every appearance, not only the first.
        await ((LinKLibraryPageViewModel)ViewModel).LoadAsync();
    }
}
