// Stand-in for UXDivers.Grial: TabControl lays its TabItems out in a strip; a tap on a tab runs its TapCommand.
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UXDivers.Grial;

public enum TabStripPlacement
{
    Top,
    Bottom,
}

public class TabControl : ContentView
{
    public static readonly BindableProperty TabStripPlacementProperty = Bp.Create<TabControl, TabStripPlacement>("TabStripPlacement");
    public static readonly BindableProperty TabStripHeightProperty = Bp.Create<TabControl, double>("TabStripHeight", -1d);
    public static readonly BindableProperty TabStripStyleProperty = Bp.Create<TabControl, Style>("TabStripStyle");
    public static readonly BindableProperty TabItemStyleProperty = Bp.Create<TabControl, Style>("TabItemStyle");
    public static readonly BindableProperty TabItemControlTemplateProperty = Bp.Create<TabControl, ControlTemplate>("TabItemControlTemplate");
    public static readonly BindableProperty TabStripBackgroundColorProperty = Bp.Create<TabControl, Color>("TabStripBackgroundColor");
    public static readonly BindableProperty TabContentBackgroundColorProperty = Bp.Create<TabControl, Color>("TabContentBackgroundColor");
    public static readonly BindableProperty AnimateTransitionProperty = Bp.Create<TabControl, bool>("AnimateTransition");

    readonly Grid strip = new();

    public TabStripPlacement TabStripPlacement { get => (TabStripPlacement)GetValue(TabStripPlacementProperty); set => SetValue(TabStripPlacementProperty, value); }

    public TabControl()
    {
        Tabs.CollectionChanged += (s, e) => LayoutTabs();
        Content = strip;
    }

    public ObservableCollection<TabItem> Tabs { get; } = new();

    void LayoutTabs()
    {
        strip.Children.Clear();
        strip.ColumnDefinitions.Clear();
        foreach (var tab in Tabs)
        {
            strip.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            Grid.SetColumn(tab, strip.Children.Count);
            strip.Children.Add(tab);
        }
    }
}

public class TabItem : ContentView
{
    public static readonly BindableProperty TapCommandProperty = Bp.Create<TabItem, ICommand>(nameof(TapCommand),
        changed: (b, o, n) => ((TabItem)b).tap.Command = (ICommand)n);
    public static readonly BindableProperty TextProperty = Bp.Create<TabItem, string>("Text");
    public static readonly BindableProperty TextColorProperty = Bp.Create<TabItem, Color>("TextColor");
    public static readonly BindableProperty TextColorSelectedProperty = Bp.Create<TabItem, Color>("TextColorSelected");
    public static readonly BindableProperty FontSizeProperty = Bp.Create<TabItem, double>("FontSize", 14d);
    public static readonly BindableProperty IconTextProperty = Bp.Create<TabItem, string>("IconText");
    public static readonly BindableProperty IconTextColorProperty = Bp.Create<TabItem, Color>("IconTextColor");
    public static readonly BindableProperty IconTextColorSelectedProperty = Bp.Create<TabItem, Color>("IconTextColorSelected");
    public static readonly BindableProperty IconTextFontFamilyProperty = Bp.Create<TabItem, string>("IconTextFontFamily");
    public static readonly BindableProperty IconTextFontSizeProperty = Bp.Create<TabItem, double>("IconTextFontSize", 14d);
    public static readonly BindableProperty BadgeTextProperty = Bp.Create<TabItem, string>("BadgeText");
    public static readonly BindableProperty BadgeTextColorProperty = Bp.Create<TabItem, Color>("BadgeTextColor");
    public static readonly BindableProperty BadgeBackgroundColorProperty = Bp.Create<TabItem, Color>("BadgeBackgroundColor");
    public static readonly BindableProperty IsSelectedProperty = Bp.Create<TabItem, bool>("IsSelected");
    public static readonly BindableProperty CurrentIconImageProperty = Bp.Create<TabItem, ImageSource>("CurrentIconImage");
    public static readonly BindableProperty CurrentIconTextProperty = Bp.Create<TabItem, string>("CurrentIconText");
    public static readonly BindableProperty CurrentIconTextColorProperty = Bp.Create<TabItem, Color>("CurrentIconTextColor");
    public static readonly BindableProperty CurrentTextColorProperty = Bp.Create<TabItem, Color>("CurrentTextColor");

    readonly TapGestureRecognizer tap = new();

    public TabItem() => GestureRecognizers.Add(tap);

    public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }

    // Sources of the TemplateBindings in the app's tab item templates (bindings read CLR properties).
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
    public string IconTextFontFamily { get => (string)GetValue(IconTextFontFamilyProperty); set => SetValue(IconTextFontFamilyProperty, value); }
    public double IconTextFontSize { get => (double)GetValue(IconTextFontSizeProperty); set => SetValue(IconTextFontSizeProperty, value); }
    public string BadgeText { get => (string)GetValue(BadgeTextProperty); set => SetValue(BadgeTextProperty, value); }
    public Color BadgeTextColor { get => (Color)GetValue(BadgeTextColorProperty); set => SetValue(BadgeTextColorProperty, value); }
    public Color BadgeBackgroundColor { get => (Color)GetValue(BadgeBackgroundColorProperty); set => SetValue(BadgeBackgroundColorProperty, value); }
    public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
    public ImageSource CurrentIconImage { get => (ImageSource)GetValue(CurrentIconImageProperty); set => SetValue(CurrentIconImageProperty, value); }
    public string CurrentIconText { get => (string)GetValue(CurrentIconTextProperty); set => SetValue(CurrentIconTextProperty, value); }
    public Color CurrentIconTextColor { get => (Color)GetValue(CurrentIconTextColorProperty); set => SetValue(CurrentIconTextColorProperty, value); }
    public Color CurrentTextColor { get => (Color)GetValue(CurrentTextColorProperty); set => SetValue(CurrentTextColorProperty, value); }
}
