// Stand-in for Mopups: the popup navigation service (pushes popups above the app's pages).
using Mopups.Pages;

namespace Mopups.Interfaces;

public interface IPopupNavigation
{
    IReadOnlyList<PopupPage> PopupStack { get; }

    Task PushAsync(PopupPage page, bool animate = true);

    Task PopAsync(bool animate = true);
}
