/*
 * Shows a confirmation popup page: the constructor builds a view model from the caller's callback
 * and display text, then makes it the page's binding source.
 */
using Kapitaal.ViewModels.Popups;
using Mopups.Pages;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Extensions;

namespace Kapitaal.Views.Popups;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConfirmationPopup : PopupPage
{
    private readonly 	ConfirmationPopupViewModel _vm;

    public ConfirmationPopup(Action<bool> callBack, string title, string message = "", string icon = "", string yesButtonText = null, string noButtonText = null, Color noButtonColor = null)
    {
        InitializeComponent();
        // Every argument, including null button texts or colour, is passed to the view model
        // unchanged.
        _vm = new ConfirmationPopupViewModel(callBack, title, message, icon, yesButtonText, noButtonText, noButtonColor);
        // Set after InitializeComponent, so the controls built from XAML pick up this view model.
        BindingContext = _vm;
    }
}
