// Stand-in for Mopups: the shared popup navigation; keeps its own stack beside (not in) the app's navigation.
using System.Collections.Immutable;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public static class MopupService
{
    public static IPopupNavigation Instance { get; } = new PopupStackNavigation();
}

internal sealed class PopupStackNavigation : IPopupNavigation
{
    // Replaced, never changed in place, so other threads can read it (SuccessPopup's timer does).
    ImmutableList<PopupPage> _stack = ImmutableList<PopupPage>.Empty;

    public IReadOnlyList<PopupPage> PopupStack => _stack;

    public Task PushAsync(PopupPage page, bool animate = true) => OnUiThread(() =>
    {
        _stack = _stack.Add(page);
        var app = Application.Current;
        return page.ShowAsync((Element)app?.Windows.FirstOrDefault() ?? app);
    });

    public Task PopAsync(bool animate = true) => OnUiThread(() =>
    {
        if (_stack.IsEmpty)
            return Task.CompletedTask;
        var page = _stack[^1];
        _stack = _stack.RemoveAt(_stack.Count - 1);
        page.Hide();
        return Task.CompletedTask;
    });

    static Task OnUiThread(Func<Task> action)
    {
        var dispatcher = Application.Current?.Dispatcher;
        return dispatcher != null && dispatcher.IsDispatchRequired ? dispatcher.DispatchAsync(action) : action();
    }
}
