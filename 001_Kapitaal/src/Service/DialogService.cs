/*
 * Shows alerts, confirmations, action sheets and popups from any thread by dispatching the UI work
 * to the application's dispatcher, then awaiting a semaphore that the dispatched code releases
 * when it finishes. Methods that use DisplayAlert or DisplayActionSheet complete only after the
 * user answers, and they pass the answer back through a captured local. The popup-based overloads
 * complete once the popup has been pushed.
 */
using System.Diagnostics.CodeAnalysis;
using Kapitaal.Views.Popups;
using Microsoft.Maui.Graphics;
using Mopups.Interfaces;
using Mopups.Pages; 

namespace Kapitaal.Service
{
    /// <summary>
    /// Each method declares its own semaphore, starting at zero; its dispatched action releases
    /// it once and its caller waits once, so overlapping calls each wake only their own waiter.
    /// </summary>
    public class DialogService : IDialogService
    {
        private readonly ILocalizer _localizer;
        private readonly IPopupNavigation _popupNavigation;
        public DialogService(ILocalizer localizer, IPopupNavigation popupNavigation)
        {
            this._localizer = localizer;
            this._popupNavigation = popupNavigation;
        }

        /// <summary>
        /// Completes once the AlertPopup is pushed, not when it closes; callBack is passed straight
        /// to the popup.
        /// </summary>
        async Task IDialogService.AlertAsync(Action<bool> callBack, string headerText, string message = "", string icon = "", string okButtonText = "")
        {
            var signal = new SemaphoreSlim(0);
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                await _popupNavigation.PushAsync(new AlertPopup(callBack, headerText, message, icon, okButtonText));
                signal.Release();
            });
            // Waits here until the dispatched lambda has finished the push and released the
            // semaphore.
            await signal.WaitAsync();
        }
        #region private code
        async Task IDialogService.AlertAsync(string title, string message, string okButtonString)
        {
            var signal = new SemaphoreSlim(0);
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                await Application.Current.MainPage.DisplayAlert(title, message, okButtonString);
                signal.Release();
            });
            await signal.WaitAsync();
        }
        /// <summary>
        /// Yes and No labels come from the localizer keys AlertYesButtonText and AlertNoButtonText;
        /// DisplayAlert yields true for the yes button.
        /// </summary>
        async Task<bool> IDialogService.ShowConfirmationAsync(string title, string message)
        {
            var signal = new SemaphoreSlim(0);
            bool result = false;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                result = await Application.Current.MainPage.DisplayAlert(title, message, _localizer.Localize("AlertYesButtonText"), _localizer.Localize("AlertNoButtonText"));
                signal.Release();
            });
            // result is read only after Release, and Release follows the assignment, so the caller
            // sees the dialog's answer.
            await signal.WaitAsync();
            return result;
        }

        async Task<bool> IDialogService.ShowConfirmationAsync(string title, string message, string yesButtonString, string noButtonString)
        {
            var signal = new SemaphoreSlim(0);
            bool result = false;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
                result = await Application.Current.MainPage.DisplayAlert(title, message, yesButtonString, noButtonString);
                signal.Release();
            });
            await signal.WaitAsync();
            return result;
        }

        async Task<string> IDialogService.ActionSheetAsync(string title, string cancel, string destructive,  params string[] buttons)
        {
            var signal = new SemaphoreSlim(0);
            string result = string.Empty;
            Application.Current.Dispatcher.Dispatch(async () =>
            {
              
                // DisplayActionSheet returns the text of the button the user tapped, and that text
                // becomes the result.
                result = await Application.Current.MainPage.DisplayActionSheet(title, cancel, destructive, buttons);
                signal.Release();
            });
            await signal.WaitAsync();
            return result;
        }
        async Task IDialogService.ShowConfirmationAsync(Action<bool> callBack, string title, string message = "",
            string icon = "", string yesButtonText = null, string noButtonText = null, Color noButtonColor = null)
        {
            var signal = new SemaphoreSlim(0);
            Application.Current.Dispatcher.Dispatch(async () =>
            {                
                // Pushed without animation. As with the alert popup, the task completes after the
                // push, and callBack travels to the popup with the other arguments.
                await _popupNavigation.PushAsync(new ConfirmationPopup(callBack, title, message, icon, yesButtonText, noButtonText, noButtonColor), false);
                signal.Release();
            });
            await signal.WaitAsync();
        }
        #endregion
    }
}
