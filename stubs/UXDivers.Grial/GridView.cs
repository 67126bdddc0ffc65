// Stand-in for UXDivers.Grial: GridView — one ItemTemplate child per item in ColumnCount columns; a tap runs ItemClickCommand(item).
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;

namespace UXDivers.Grial;

public class GridView : Grid
{
    static readonly BindableProperty.BindingPropertyChangedDelegate Rebuild = (b, o, n) => ((GridView)b).CreateChildren();

    public static readonly BindableProperty ItemsSourceProperty = Bp.Create<GridView, IEnumerable>(nameof(ItemsSource), changed: OnItemsSourceChanged);
    public static readonly BindableProperty ItemTemplateProperty = Bp.Create<GridView, DataTemplate>(nameof(ItemTemplate), changed: Rebuild);
    public static readonly BindableProperty ColumnCountProperty = Bp.Create<GridView, int>(nameof(ColumnCount), 1, Rebuild);
    public static readonly BindableProperty RowCountProperty = Bp.Create<GridView, int>("RowCount");
    public static readonly BindableProperty ItemClickCommandProperty = Bp.Create<GridView, ICommand>(nameof(ItemClickCommand), changed: Rebuild);

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public DataTemplate ItemTemplate
    {
        get => (DataTemplate)GetValue(ItemTemplateProperty);
        set => SetValue(ItemTemplateProperty, value);
    }

    public int ColumnCount
    {
        get => (int)GetValue(ColumnCountProperty);
        set => SetValue(ColumnCountProperty, value);
    }

    public ICommand ItemClickCommand
    {
        get => (ICommand)GetValue(ItemClickCommandProperty);
        set => SetValue(ItemClickCommandProperty, value);
    }

    static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var view = (GridView)bindable;
        if (oldValue is INotifyCollectionChanged oldCollection)
            oldCollection.CollectionChanged -= view.OnCollectionChanged;
        if (newValue is INotifyCollectionChanged newCollection)
            newCollection.CollectionChanged += view.OnCollectionChanged;
        view.CreateChildren();
    }

    void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => CreateChildren();

    void CreateChildren()
    {
        Children.Clear();
        if (ItemsSource == null || ItemTemplate == null)
            return;

        int columns = Math.Max(1, ColumnCount), index = 0;
        foreach (var item in ItemsSource)
        {
            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            if (template?.CreateContent() is not View child)
                continue;
            child.BindingContext = item;
            child.GestureRecognizers.Add(new TapGestureRecognizer { Command = ItemClickCommand, CommandParameter = item });
            SetRow((BindableObject)child, index / columns);
            SetColumn((BindableObject)child, index % columns);
            Children.Add(child);
            index++;
        }
    }
}
