// Stand-in for Mopups: the popup page base, a ContentPage shown by MopupService above the app's pages.
using Mopups.Animations.Base;

namespace Mopups.Pages;

public class PopupPage : ContentPage
{
    public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
        BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty HasSystemPaddingProperty =
        BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

    public bool CloseWhenBackgroundIsClicked
    {
        get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
        set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
    }

    public bool HasSystemPadding
    {
        get => (bool)GetValue(HasSystemPaddingProperty);
        set => SetValue(HasSystemPaddingProperty, value);
    }

    public IPopupAnimation Animation
    {
        get => (IPopupAnimation)GetValue(AnimationProperty);
        set => SetValue(AnimationProperty, value);
    }

    protected virtual Task OnAppearingAnimationEndAsync() => Task.CompletedTask;

    // Hangs the page under the app's window (or the app) so resources and Window resolve, then
    // runs the appearing steps; with no window MAUI's SendAppearing does nothing, so OnAppearing runs directly.
    internal Task ShowAsync(Element host)
    {
        Parent = host;
        if (host is Window)
            SendAppearing();
        else
            OnAppearing();
        return OnAppearingAnimationEndAsync();
    }

    internal void Hide()
    {
        if (Parent is Window)
            SendDisappearing();
        else
            OnDisappearing();
        Parent = null;
    }
}
