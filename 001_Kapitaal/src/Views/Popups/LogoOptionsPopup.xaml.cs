/*
 * Hands the caller's string-and-int callback to its view model, binds the page to that view model,
 * and closes itself when tapped.
 */
using Kapitaal.ViewModels.Popups;
using Mopups.Pages;

namespace Kapitaal.Views.Popups
{
    public partial class LogoOptionsPopup : ContentPage
    {
        private readonly LogoOptionsPopupViewModel _vm;

        public LogoOptionsPopup(Action<string, int> callBack)
        {
            InitializeComponent();
            _vm = new LogoOptionsPopupViewModel(callBack);
            BindingContext = _vm;
        }

        private void CloseAction(object sender, TappedEventArgs e)
        {
            // Pops whichever page is on top of the main page's modal stack, so this page must have
            // been pushed modally.
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
