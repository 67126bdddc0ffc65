namespace Kapitaal.Controls;

/// <summary>
/// A busy overlay: a spinner with a message, shown while IsBusy is true.
/// </summary>
public class Loader : ContentView
{
    public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Loader), false,
        propertyChanged: (b, o, n) => ((Loader)b).IsVisible = (bool)n);

    public static readonly BindableProperty LoadingMessageProperty = BindableProperty.Create(nameof(LoadingMessage), typeof(string), typeof(Loader));

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    public string LoadingMessage
    {
        get => (string)GetValue(LoadingMessageProperty);
        set => SetValue(LoadingMessageProperty, value);
    }

    public Loader()
    {
        IsVisible = false;
        var spinner = new ActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center };
        var message = new Label { HorizontalTextAlignment = TextAlignment.Center };
        message.SetBinding(Label.TextProperty, new Binding(nameof(LoadingMessage), source: this));
        Content = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.Center,
            Spacing = 10,
            Children = { spinner, message }
        };
    }
}
