using System.Diagnostics.CodeAnalysis;
using Kapitaal.Views.Popups;
using Microsoft.Maui.Graphics;
using Mopups.Interfaces;
using Mopups.Pages; 

namespace Kapitaal.Service
{
    public class DialogService : IDialogService
    {
        private readonly ILocalizer _localizer;
        private readonly IPopupNavigation _popupNavigation;
        /// <summary>
        /// One semaphore starting at zero is shared by every method; each dispatched action
        /// releases it once and its caller waits once. Overlapping calls can therefore wake the
        /// wrong waiter.
        /// </summary>
        private readonly SemaphoreSlim _signal = new(0);
        public DialogService(ILocalizer localizer, IPopupNavigation popupNavigation)
        {
            this._localizer = localizer;
            this._popupNavigation = popupNavigation;
        }

        /// <summary>
        /// Completes once the popup has been pushed, not when it is dismissed; the result comes
        /// later through callBack.
        /// </summary>
        async Task IDialogService.AlertAsync(Action<bool> callBack, string headerText, string message = "", string icon = "", string okButtonText = "")
        {
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                await _popupNavigation.PushAsync(new AlertPopup(callBack, headerText, message, icon, okButtonText));
                _signal.Release();
            });
            await _signal.WaitAsync();
        }
        #region private code
        async Task IDialogService.AlertAsync(string title, string message, string okButtonString)
        {
            // DisplayAlert must run on the UI thread, so it is dispatched and the caller waits for
            // the release.
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                await Application.Current.MainPage.DisplayAlert(title, message, okButtonString);
                _signal.Release();
            });
            await _signal.WaitAsync();
        }
        async Task<bool> IDialogService.ShowConfirmationAsync(string title, string message)
        {
            // Written by the dispatched action before Release, so it is read only after the wait
            // finishes.
            bool result = false;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                // The Yes/No texts come from resources, with the resource key returned if no
                // translation is found.
                result = await Application.Current.MainPage.DisplayAlert(title, message, _localizer.Localize("AlertYesButtonText"), _localizer.Localize("AlertNoButtonText"));
                _signal.Release();
            });
            await _signal.WaitAsync();
            return result;
        }

        async Task<bool> IDialogService.ShowConfirmationAsync(string title, string message, string yesButtonString, string noButtonString)
        {
            bool result = false;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                result = await Application.Current.MainPage.DisplayAlert(title, message, yesButtonString, noButtonString);
                _signal.Release();
            });
            await _signal.WaitAsync();
            return result;
        }

        async Task<string> IDialogService.ActionSheetAsync(string title, string cancel, string destructive,  params string[] buttons)
        {
            string result = string.Empty;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
              
                // Returns whatever text the tapped button shows, including cancel or destructive.
                result = await Application.Current.MainPage.DisplayActionSheet(title, cancel, destructive, buttons);
                _signal.Release();
            });
            await _signal.WaitAsync();
            return result;
        }
        async Task IDialogService.ShowConfirmationAsync(Action<bool> callBack, string title, string message = "",
            string icon = "", string yesButtonText = null, string noButtonText = null, Color noButtonColor = null)
        {
            Application.Current.Dispatcher.Dispatch(async () =>
            {                
                // Pushed with animation off; as with the alert popup, the answer arrives through
                // callBack.
                await _popupNavigation.PushAsync(new ConfirmationPopup(callBack, title, message, icon, yesButtonText, noButtonText, noButtonColor), false);
                _signal.Release();
            });
            await _signal.WaitAsync();
        }
        #endregion
    }
}
