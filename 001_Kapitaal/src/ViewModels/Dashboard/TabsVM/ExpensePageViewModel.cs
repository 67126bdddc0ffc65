/*
 * Lists MAIN_INPUT entries in pages of eight, requested through the mediator with ID "2" when
 * IsExpenseSelected is set and "1" otherwise. A search bar filters the loaded AllItems locally by
 * note text, re-running on every text change. Entries can open their stored PDF on a PdfPage. They
 * can also be deleted after a confirmation, with an internet check; success triggers a reload and
 * clears IsLoaded on the shared MainDashBoardPageViewModel.
 */
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;
using System.Collections.ObjectModel;
using System.Data;

namespace Kapitaal.ViewModels.Dashboard.TabsVM;

public partial class ExpensePageViewModel : ListViewModelBase<PagedApiResponse<MAIN_INPUT>, MAIN_INPUT>
{
    private IMediator _mediator;
    /// <summary>
    /// Read on each fetch to choose the request ID, so changing it takes effect on the next reload.
    /// </summary>
    public bool IsExpenseSelected = false;

    public ExpensePageViewModel(IMediator mediator)
    {
        _mediator = mediator;
    }
    protected override Func<Task<PagedApiResponse<MAIN_INPUT>>> ApiManagerMethod => () =>
    {
        HasPaging = true;
        ShowSearchBar = true;
        // Runs as part of every fetch, so the search handler is attached each time data is
        // requested.
        OnEntryTextChanged += HandleEntryTextChange;
        return _mediator.Send(new GetExpenseItemsRequest(new REQ { ID = (IsExpenseSelected == true ? "2" : "1"), P_index = PageIndex, P_size = 8 }));
    };
    protected override void FilterData(List<MAIN_INPUT> data, bool first = false)
    {
        data.ForEach(item =>
        {
            item.Swipe_Enable = IsExpenseSelected == true;
            // Swipe ends up enabled exactly for items whose STATUS is not "2".
            item.Swipe_Enable = item.STATUS != "2";
        });
        base.FilterData(data, first);
    }

    [RelayCommand]
    private async Task CloseKeyboard()
    {
        KeyboardHelper.HideKeyboard();
    }

    public override async Task AssignDataToViewModel(PagedApiResponse<MAIN_INPUT> data)
    {

        try
        {
            // Exceptions from the base assignment are swallowed, leaving the list as it was.
            this.IsRefreshing = false;
            await base.AssignDataToViewModel(data);
            // HasPas6monthsRecords is always false, so HasMoreData becomes true after every load
            // and every load-more.
            this.HasMoreData = !HasPas6monthsRecords;
        }
        catch (Exception)
        {
        }
    }
    public override async Task LoadMoreItems(object param)
    {
        await base.LoadMoreItems(param);
        this.HasMoreData = !HasPas6monthsRecords;
    }

    private bool HasPas6monthsRecords => false;

    public void HandleEntryTextChange(object sender, string newText)
    {
        // Any change to the entry text re-runs the local search immediately.
        this.SearchCommand.Execute(null);
    }

    [RelayCommand]
    private async Task Search()
    {
        if (string.IsNullOrEmpty(SearchText))
        {
            // An empty search restores a copy of every loaded item.
            Items = new ObservableCollection<MAIN_INPUT>(AllItems);
        }
        else
        {
            try
            {
                // Matching is a case-insensitive substring test on the trimmed note, with a null
                // note treated as empty. For example, " Fuel" matches a note "fuel bill".
                Items = new ObservableCollection<MAIN_INPUT>(AllItems.Where(w => (w.INP_NOTIC ?? string.Empty).Trim().ToLower().Contains(SearchText.Trim().ToLower())));
            }
            catch (Exception)
            {
            }
            
        }
    }

    [RelayCommand]
    public async Task OpenPdf(MAIN_INPUT param)
    {
        LoadingMessage = Localizer.Localize("CustomIndicatorLoadingText");
        await BlockUserInputAndExecute(async () =>
        {
            string token = StorageService.GetValue<string>("Token", "");
            // The file is requested from the OUT root by the entry's FILE_NA. A null FILE_CONTENT
            // means there is no file to show.
            INPUT data = await ApiManager.GET_ANY_FILE(new INPUT
            {
                UID = token,
                ID = RootPath.OUT.ToString(),
                FILE_NA = param.FILE_NA
            });
            if (data.FILE_CONTENT == null)
            {
                await DialogService.AlertAsync((bool isClose) =>
                {
                }, Localizer.Localize("PDFNotAvailable"), Localizer.Localize("PDFFileNotExist"), "", "");
            }
            else
            {
                var currentFileData = new Dictionary<string, object>
                {
                    { "fileName", data.FILE_NA},
                    { "currentFileData", data.FILE_CONTENT},
                    { "showDownloadButton", true },
                };
                // The loading state is cleared before navigating, so the busy indicator does not
                // linger over the PDF page.
                LoadingMessage = string.Empty;
                IsBusy = false;
                await Shell.Current.GoToAsync("PdfPage", currentFileData);
            }
        });
    }
    public async Task BankLink(ANG_ITEM param)
    {
        // Only shows a fixed alert; the item passed in is not used.
        await BlockUserInputAndExecute(async () =>
        {

            await DialogService.AlertAsync(isYes =>
            {
            }, Localizer.Localize("Bank Linking"), Localizer.Localize("test Command"), "", "");
        });
    }

    [RelayCommand]
    public async Task Delete(MAIN_INPUT param)
    {
        // Ignored while a swipe is in progress, so the swipe gesture itself does not start a
        // delete.
        if (IsSwiping == false)
        {
            await BlockUserInputAndExecute(async () =>
            {
                await DialogService.ShowConfirmationAsync(async (bool isYes) =>
                {
                    if (isYes)
                    {
                        var isInternetAvailable = await ConnectivityHelper.IsInternetAvailable();
                        if (!isInternetAvailable)
                        {
                            // Without internet the delete stops silently, with no message shown.
                            return;
                        }
                        // The stored token is written onto the item itself before it is sent for
                        // deletion.
                        param.UID = StorageService.GetValue<string>("Token", "");
                        bool isDone = await ApiManager.DELETE_MAIN_INPUT(param);
                        if (isDone)
                        {
                            await DialogService.AlertAsync(async (bool isClose) =>
                            {
                                // The reload and the dashboard flag reset happen only after the
                                // success alert is closed.
                                await ReloadAsync();
                                ServiceHelper.GetService<MainDashBoardPageViewModel>().IsLoaded = false;
                            }, Localizer.Localize("AlertText"), Localizer.Localize("DeleteExpenseSuccessMessage"), "", "");
                        }
                    }
                }, Localizer.Localize("ExpenseViewModelDeletingExpenseString"), Localizer.Localize("ExpenseViewModelAreYouSureYouWantToDeleteThisExpenseString"));
            });
        }
    }
}
