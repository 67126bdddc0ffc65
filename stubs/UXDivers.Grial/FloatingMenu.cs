// Stand-in for UXDivers.Grial: FloatingMenu shows its items in a row; a tap on an item runs its TapCommand.
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace UXDivers.Grial;

public enum FloatingMenuLinearDirection
{
    Up,
    Down,
    Left,
    Right,
}

public enum ItemAlignment
{
    Start,
    Center,
    End,
}

public class FloatingMenu : ContentView
{
    public static readonly BindableProperty ItemsProperty = Bp.Create<FloatingMenu, ObservableCollection<FloatingMenuItem>>(nameof(Items));
    public static readonly BindableProperty DirectionProperty = Bp.Create<FloatingMenu, FloatingMenuLinearDirection>("Direction");
    public static readonly BindableProperty ItemsAlignmentProperty = Bp.Create<FloatingMenu, ItemAlignment>("ItemsAlignment");
    public static readonly BindableProperty SpacingProperty = Bp.Create<FloatingMenu, float>("Spacing");
    public static readonly BindableProperty CloseButtonTemplateProperty = Bp.Create<FloatingMenu, ControlTemplate>("CloseButtonTemplate");
    public static readonly BindableProperty ItemControlTemplateProperty = Bp.Create<FloatingMenu, ControlTemplate>("ItemControlTemplate");

    readonly HorizontalStackLayout row = new();

    // Items live in the menu's content row, so they inherit the menu's BindingContext.
    public FloatingMenu()
    {
        var items = new ObservableCollection<FloatingMenuItem>();
        items.CollectionChanged += (s, e) =>
        {
            row.Children.Clear();
            foreach (var item in Items)
                row.Children.Add(item);
        };
        SetValue(ItemsProperty, items);
        Content = row;
    }

    public ObservableCollection<FloatingMenuItem> Items => (ObservableCollection<FloatingMenuItem>)GetValue(ItemsProperty);
}

public class FloatingMenuItem : ContentView
{
    public static readonly BindableProperty TapCommandProperty = Bp.Create<FloatingMenuItem, ICommand>(nameof(TapCommand),
        changed: (b, o, n) => ((FloatingMenuItem)b).tap.Command = (ICommand)n);
    public static readonly BindableProperty TextProperty = Bp.Create<FloatingMenuItem, string>("Text");
    public static readonly BindableProperty FontSizeProperty = Bp.Create<FloatingMenuItem, double>("FontSize", 14d);
    public static readonly BindableProperty IconTextProperty = Bp.Create<FloatingMenuItem, string>("IconText");
    public static readonly BindableProperty IconFontFamilyProperty = Bp.Create<FloatingMenuItem, string>("IconFontFamily");

    readonly TapGestureRecognizer tap = new();

    public FloatingMenuItem() => GestureRecognizers.Add(tap);

    public ICommand TapCommand
    {
        get => (ICommand)GetValue(TapCommandProperty);
        set => SetValue(TapCommandProperty, value);
    }
}
