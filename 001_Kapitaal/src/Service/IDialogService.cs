/*
 * Task-based dialog operations; confirmations come either as a Task<bool> result or through an
 * Action<bool> callback passed first, with optional texts defaulting to empty or null.
 */
using System;
using System.Threading.Tasks;

namespace Kapitaal.Service
{
    public interface IDialogService
    {
        Task AlertAsync(Action<bool> callBack, string headerText, string message = "", string icon = "", string okButtonText = "");
        Task AlertAsync(string title, string message, string okButtonString);
        /// <summary>
        /// The params array lets callers pass any number of button labels, including none.
        /// </summary>
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, params string[] buttons);
        Task<bool> ShowConfirmationAsync(string title, string message);
        Task<bool> ShowConfirmationAsync(string title, string message, string yesButtonString, string noButtonString);
        Task ShowConfirmationAsync(Action<bool> callBack, string title, string message = "", string icon = "", string yesButtonText = null, string noButtonText = null, Microsoft.Maui.Graphics.Color noButtonColor = null);
    }
}
