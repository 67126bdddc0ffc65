using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Kapitaal.ViewModels;

/// <summary>
/// A paged list loaded through ApiManagerMethod. Items is what the page shows, AllItems every
/// loaded item (searches filter AllItems into Items). Pages are counted from 1.
/// </summary>
public abstract partial class ListViewModelBase<TResponse, TItem> : BaseViewModel where TResponse : PagedApiResponse<TItem>
{
    protected abstract Func<Task<TResponse>> ApiManagerMethod { get; }

    public event EventHandler<string> OnEntryTextChanged;

    [ObservableProperty]
    ObservableCollection<TItem> items = new();

    [ObservableProperty]
    ObservableCollection<TItem> allItems = new();

    [ObservableProperty]
    bool isRefreshing;

    [ObservableProperty]
    bool hasPaging;

    [ObservableProperty]
    bool hasMoreData = true;

    [ObservableProperty]
    bool canUseIncrementalLoading = true;

    [ObservableProperty]
    bool showSearchBar;

    [ObservableProperty]
    bool showLoadMoreButton;

    [ObservableProperty]
    string searchText;

    public bool IsSwiping { get; set; }
    public bool IsFirstRun { get; set; } = true;
    public int PageIndex { get; set; } = 1;
    public int DynamicPageSize { get; set; } = 10;
    public int IncrementalLoadingThreshold { get; set; } = 2;

    partial void OnSearchTextChanged(string value) => OnEntryTextChanged?.Invoke(this, value);

    /// <summary>
    /// Loads the first page, unless the list is loaded already.
    /// </summary>
    public async Task LoadAsync()
    {
        if (IsLoaded)
            return;
        IsLoaded = true;
        PageIndex = 1;
        IsBusy = true;
        try
        {
            await AssignDataToViewModel(await ApiManagerMethod());
        }
        finally
        {
            IsBusy = false;
            IsRefreshing = false;
        }
    }

    public virtual Task ReloadAsync()
    {
        IsLoaded = false;
        return LoadAsync();
    }

    [RelayCommand]
    public virtual async Task LoadMoreItems(object param)
    {
        if (!HasPaging || !HasMoreData || IsBusy)
            return;
        PageIndex++;
        IsBusy = true;
        try
        {
            await AssignDataToViewModel(await ApiManagerMethod());
        }
        finally
        {
            IsBusy = false;
        }
    }

    public virtual Task AssignDataToViewModel(TResponse data)
    {
        var result = data?.Result ?? new List<TItem>();
        if (PageIndex == 1)
        {
            Items = new ObservableCollection<TItem>();
            AllItems = new ObservableCollection<TItem>();
        }
        FilterData(result, PageIndex == 1);
        HasMoreData = HasPaging && result.Count > 0;
        ShowLoadMoreButton = HasMoreData && !CanUseIncrementalLoading;
        IsRefreshing = false;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Adds the items to both lists; first tells that they are the first page.
    /// </summary>
    protected virtual void FilterData(List<TItem> data, bool first = false)
    {
        foreach (var item in data)
        {
            Items.Add(item);
            AllItems.Add(item);
        }
    }

    Task refreshing = Task.CompletedTask;

    /// <summary>
    /// Setting IsRefreshing makes every RefreshView bound to this view model run this command
    /// again; those runs join the reload under way, so the list loads once.
    /// </summary>
    [RelayCommand]
    Task Refresh()
    {
        IsRefreshing = true;
        return refreshing.IsCompleted ? refreshing = ReloadAsync() : refreshing;
    }
}
