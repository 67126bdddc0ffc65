/*
 * Binds the page to a view model built from the caller's callback and, on a close tap, pops the
 * topmost modal page.
 */
using Kapitaal.ViewModels.Popups;
using Microsoft.Maui.Controls;
using Mopups.Pages;
using Mopups.Services;
using System;

namespace Kapitaal.Views.Popups
{
    public partial class RelationTypesPopup : ContentPage
    {
        private readonly RelationTypesPopupViewModel _vm;

        public RelationTypesPopup(Action<string, int> callBack)
        {
            InitializeComponent();

            _vm = new RelationTypesPopupViewModel(callBack);
            BindingContext = _vm;
        }

        private void CloseAction(object sender, TappedEventArgs e)
        {
            // Pops whichever modal is topmost on the main page's stack, so this page closes only
            // when it is that modal.
            Application.Current.MainPage.Navigation.PopModalAsync();
            return;
        }
    }
}
