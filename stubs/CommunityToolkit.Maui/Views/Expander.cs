// Stand-in for CommunityToolkit.Maui: a view showing Header always and Content only while expanded; a tap on the header toggles.
namespace CommunityToolkit.Maui.Views;

public class Expander : ContentView
{
    public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool),
        typeof(Expander), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((Expander)b).OnIsExpandedChanged((bool)n));

    public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View),
        typeof(Expander), propertyChanged: (b, o, n) => ((Expander)b).OnHeaderChanged((View)o, (View)n));

    readonly ContentView _headerHost = new();
    readonly ContentPresenter _body = new() { IsVisible = false };
    readonly TapGestureRecognizer _headerTap;

    public Expander()
    {
        _headerTap = new TapGestureRecognizer { Command = new Command(() => IsExpanded = !IsExpanded) };
        ControlTemplate = new ControlTemplate(() => new VerticalStackLayout { _headerHost, _body });
    }

    public event EventHandler<ExpandedChangedEventArgs> ExpandedChanged;

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    // Gets the tap recognizer that toggles IsExpanded added to its GestureRecognizers.
    public View Header
    {
        get => (View)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    void OnHeaderChanged(View oldHeader, View newHeader)
    {
        oldHeader?.GestureRecognizers.Remove(_headerTap);
        newHeader?.GestureRecognizers.Add(_headerTap);
        _headerHost.Content = newHeader;
    }

    void OnIsExpandedChanged(bool isExpanded)
    {
        _body.IsVisible = isExpanded;
        ExpandedChanged?.Invoke(this, new ExpandedChangedEventArgs(isExpanded));
    }
}

public class ExpandedChangedEventArgs(bool isExpanded) : EventArgs
{
    public bool IsExpanded { get; } = isExpanded;
}
