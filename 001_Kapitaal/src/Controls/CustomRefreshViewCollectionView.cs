using System.Collections;
using System.Windows.Input;

namespace Kapitaal.Controls;

/// <summary>
/// A pull-to-refresh list that asks for the next page when the end is near, while the list has
/// paging and more data.
/// </summary>
public class CustomRefreshViewCollectionView : RefreshView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CustomRefreshViewCollectionView),
        propertyChanged: (b, o, n) => ((CustomRefreshViewCollectionView)b).list.ItemsSource = (IEnumerable)n);

    public static readonly BindableProperty ItemsDataTemplateProperty = BindableProperty.Create(nameof(ItemsDataTemplate), typeof(DataTemplate), typeof(CustomRefreshViewCollectionView),
        propertyChanged: (b, o, n) => ((CustomRefreshViewCollectionView)b).list.ItemTemplate = (DataTemplate)n);

    public static readonly BindableProperty IItemsLayoutOptionsProperty = BindableProperty.Create(nameof(IItemsLayoutOptions), typeof(IItemsLayout), typeof(CustomRefreshViewCollectionView),
        propertyChanged: (b, o, n) => ((CustomRefreshViewCollectionView)b).list.ItemsLayout = (IItemsLayout)n);

    public static readonly BindableProperty LoadMoreItemsCommandProperty = BindableProperty.Create(nameof(LoadMoreItemsCommand), typeof(ICommand), typeof(CustomRefreshViewCollectionView),
        propertyChanged: OnPagingChanged);

    public static readonly BindableProperty IncrementalLoadingThresholdProperty = BindableProperty.Create(nameof(IncrementalLoadingThreshold), typeof(int), typeof(CustomRefreshViewCollectionView), -1,
        propertyChanged: OnPagingChanged);

    public static readonly BindableProperty CanUseIncrementalLoadingProperty = BindableProperty.Create(nameof(CanUseIncrementalLoading), typeof(bool), typeof(CustomRefreshViewCollectionView), true,
        propertyChanged: OnPagingChanged);

    public static readonly BindableProperty HasPagingProperty = BindableProperty.Create(nameof(HasPaging), typeof(bool), typeof(CustomRefreshViewCollectionView), false,
        propertyChanged: OnPagingChanged);

    public static readonly BindableProperty HasMoreDataProperty = BindableProperty.Create(nameof(HasMoreData), typeof(bool), typeof(CustomRefreshViewCollectionView), false,
        propertyChanged: OnPagingChanged);

    private readonly CollectionView list = new();

    public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public DataTemplate ItemsDataTemplate { get => (DataTemplate)GetValue(ItemsDataTemplateProperty); set => SetValue(ItemsDataTemplateProperty, value); }
    public IItemsLayout IItemsLayoutOptions { get => (IItemsLayout)GetValue(IItemsLayoutOptionsProperty); set => SetValue(IItemsLayoutOptionsProperty, value); }
    public ICommand LoadMoreItemsCommand { get => (ICommand)GetValue(LoadMoreItemsCommandProperty); set => SetValue(LoadMoreItemsCommandProperty, value); }
    public int IncrementalLoadingThreshold { get => (int)GetValue(IncrementalLoadingThresholdProperty); set => SetValue(IncrementalLoadingThresholdProperty, value); }
    public bool CanUseIncrementalLoading { get => (bool)GetValue(CanUseIncrementalLoadingProperty); set => SetValue(CanUseIncrementalLoadingProperty, value); }
    public bool HasPaging { get => (bool)GetValue(HasPagingProperty); set => SetValue(HasPagingProperty, value); }
    public bool HasMoreData { get => (bool)GetValue(HasMoreDataProperty); set => SetValue(HasMoreDataProperty, value); }

    public CustomRefreshViewCollectionView()
    {
        Content = list;
    }

    private static void OnPagingChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var view = (CustomRefreshViewCollectionView)bindable;
        var paging = view.CanUseIncrementalLoading && view.HasPaging && view.HasMoreData;
        view.list.RemainingItemsThreshold = paging ? view.IncrementalLoadingThreshold : -1;
        view.list.RemainingItemsThresholdReachedCommand = paging ? view.LoadMoreItemsCommand : null;
    }
}
