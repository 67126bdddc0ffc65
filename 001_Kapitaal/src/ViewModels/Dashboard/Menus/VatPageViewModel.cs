/*
 * A paged list view model for ANG_ITEM rows, with a search that runs on the client over the rows
 * already loaded. ApiManagerMethod fetches each page through the mediator with a
 * GetTaxItemsRequest. AssignDataToViewModel then appends that page to both Items and AllItems. On
 * page one, when the task list holds a task of TYPE 6, it first puts a row with ID "New" and
 * STATUS "-1" at the top. AllItems keeps every loaded row, while Items is what is shown and is
 * rebuilt from AllItems by Search and Clear. Tapping the "New" row runs Create, which asks for
 * confirmation, checks for invoices in a quarter range and otherwise posts the row; tapping any
 * other row opens its PDF on PdfPage.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;
using Mopups.Services;
using System.Threading.Tasks;
namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class VatPageViewModel :  ListViewModelBase<PagedApiResponse<ANG_ITEM>, ANG_ITEM>
{
    /// <summary>
    /// Mediator from the constructor; it is used only by ApiManagerMethod to send the page request.
    /// </summary>
    private IMediator dil;
    /// <summary>
    /// Filled from GetTasks on each AssignDataToViewModel call. Create declares its own local list
    /// of the same name, which hides this field inside its callback.
    /// </summary>
    List<INPUT> tasks;

    public VatPageViewModel(IMediator mediator)
    {
        dil = mediator;
    }

    public override async Task AssignDataToViewModel(PagedApiResponse<ANG_ITEM> data)
    {
        ShowSearchBar = true;
        OnEntryTextChanged += HandleEntryTextChange;
        // The collections are created only on the first call; later calls append to the existing
        // ones.
        if (IsFirstRun)
        {
            IsFirstRun = false;
            Items = new ObservableCollection<ANG_ITEM>();
            AllItems = new ObservableCollection<ANG_ITEM>();
        }

        bool is_there_task = false;

        // The stored token is sent as UID on every API call in this class.
        var _token = BaseViewModel.StorageService.GetValue<string>("Token");
        tasks = await BaseViewModel.ApiManager.GetTasks(new REQ
        {
            UID = _token,


        });

        if (tasks != null && tasks.Any())
        {
            foreach (var task in tasks)
            {
                // Only the first task of TYPE 6 is used, because the loop breaks after it.
                if (task.TYPE == 6)
                {
                    // DATE_USER must be exactly in dd-MM-yyyy form, or ParseExact throws a
                    // FormatException that this method does not catch.
                    var dateParsed = DateTime.ParseExact(task.DATE_USER, "dd-MM-yyyy", null);

                    // ID "New" together with STATUS "-1" is the pair that OpenPdf checks to send a
                    // tap to Create instead of opening a PDF.
                    var itemAG = new ANG_ITEM
                    {
                        QUART = DateUt.NUMB_OF_THIS_Q(dateParsed).ToString(),
                        DATE = task.DATE_USER,
                        STATUS = "-1",
                        ID = "New"
                    };
                    // The flag is set on every page, not only page one. So once a TYPE 6 task
                    // exists, loaded rows with STATUS "-1" are left unchanged below.
                    is_there_task = true;
                    // The pending row is inserted at index 0 of both collections on the first
                    // page, so it is shown first and both lists keep the same order.
                    if (PageIndex == 1)
                    {
                        Items.Insert(0, itemAG);
                        AllItems.Insert(0, itemAG);
                    }

                    break;
                }
            }
        }



        // A null Result counts as an empty page, which also sets HasMoreData to false.
        var list = data.Result ?? new List<ANG_ITEM>();

        foreach (var itemAG in list)
        {
            Items.Add(itemAG);
            AllItems.Add(itemAG);
            // With no TYPE 6 task, each loaded row whose STATUS is "-1" goes through Updateitem,
            // which sets it to "1". The ToLower call throws if STATUS is null.
            if(!is_there_task && itemAG.STATUS.ToLower() == "-1")
            {
                await Updateitem(itemAG);
            }
        }

        // An empty page ends the paging.
        HasMoreData = list.Count > 0;
        IsRefreshing = false;
        await Task.Delay(10);
        // IsLoaded is cleared after a 10 ms yield, once IsRefreshing is already false.
        IsLoaded = false;

    }



    /// <summary>
    /// Both collections are emptied before the first page is fetched, so AssignDataToViewModel
    /// adds the pending row and the first page to empty lists, and later pages after them.
    /// </summary>
    protected override Func<Task<PagedApiResponse<ANG_ITEM>>> ApiManagerMethod => () =>
    {
        // Paging is switched on at every fetch, not only at construction.
        HasPaging = true;
        if (PageIndex == 1)
        {
            Items = new ObservableCollection<ANG_ITEM>();
            AllItems = new ObservableCollection<ANG_ITEM>();
        }
        // PageIndex and DynamicPageSize are read inside Task.Run, when the request is built on the
        // thread pool. The collection reset above runs on the caller's thread first.
        return Task.Run(async () =>
        {
            var r = await dil.Send(new GetTaxItemsRequest(new REQ { P_index = PageIndex, P_size = DynamicPageSize }));
            return r;
        });
    };

    

    /// <summary>
    /// There is no await inside, so this runs synchronously.
    /// </summary>
    public async Task CloseKeyboard()
    {
        BaseViewModel.KeyboardHelper.HideKeyboard();
    }

    /// <summary>
    /// Every text change in the search entry runs the generated SearchCommand, so filtering happens
    /// as the user types.
    /// </summary>
    public void HandleEntryTextChange(object sender, string newText)
    {
        SearchCommand.Execute(null);
    }

    


    [RelayCommand]
    private async Task Search()
    {
        try
        {
            // Empty text shows a fresh copy of every loaded row.
            if (string.IsNullOrEmpty(SearchText))
            {

                Items = new ObservableCollection<ANG_ITEM>(AllItems);


            }
            else
            {
                // The match is a case-insensitive substring test on trimmed text. For example, a
                // search of " Q1 " becomes "q1" and keeps each row whose lowercased, trimmed
                // FormattedQUART contains "q1". Any exception is swallowed, and Items then stays
                // as it was.
                Items = new ObservableCollection<ANG_ITEM>(AllItems.Where(w => w.FormattedQUART.Trim().ToLower().Contains(SearchText.Trim().ToLower()) ));
            }
        }
        catch (Exception)
        {
        }
    }


    [RelayCommand]
    private async Task Clear()
    {
        // Restores the full list in Items; SearchText is not touched here.
        await BlockUserInputAndExecute(async () =>
        {
            try
            {
                Items = new ObservableCollection<ANG_ITEM>(AllItems);
            }
            catch (Exception ex)
            {
            }
            
        });
    }

    [RelayCommand]
    public async Task OpenPdf(ANG_ITEM param)
    {
        await BlockUserInputAndExecute(async () =>
        {
            try
            {
                // When offline, nothing opens and IsLoaded is set back to true.
                if (!await ConnectivityHelper.IsInternetAvailable())
                {
                    IsLoaded = true;
                    return;
                }

                

                // The ID test ignores case. After Create posts the row, STATUS becomes "1", and a
                // later tap on the same row takes the PDF path below.
                if (param.ID != null && param.ID.ToLower() == "new" && param.STATUS == "-1")
                {
                    await Create(param);
                    IsLoaded = true;
                    return;
                }

                var _token = BaseViewModel.StorageService.GetValue<string>("Token");
                // The file is looked up by the row's OUR_REF under RootPath.ANGV.
                var data = await BaseViewModel.ApiManager.GET_ANY_FILE(new INPUT
                {
                    UID = _token,
                    ID = RootPath.ANGV.ToString(),
                    FILE_NA = param.OUR_REF

                });



                // These are the navigation parameters handed to PdfPage; ".pdf" is appended to the
                // returned file name.
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    { "fileName", $"{data.FILE_NA}.pdf" },
                    { "currentFileData", data.FILE_CONTENT },
                    { "showDownloadButton", true },


                };

                await Shell.Current.GoToAsync("PdfPage", dictionary);
            }
            catch (Exception ex)
            {
            }

        });
    }



    /// <summary>
    /// Returns silently when offline. The real work runs in the dialog callback, which calls an
    /// async void local function. So the callback returns at that function's first await and does
    /// not wait for the post to finish.
    /// </summary>
    public async Task Create(ANG_ITEM param)
    {
        if (!await ConnectivityHelper.IsInternetAvailable())
        {
            return;
        }

       await BaseViewModel.DialogService.ShowConfirmationAsync
        (
            (isYes) =>
            {
                async void action(bool isYes)
                {
                    try
                    {
                        if (isYes)
                        {
                            LoadingMessage = BaseViewModel.Localizer.Localize("CustomIndicatorLoadingText");



                            List<INVO> tasks;
                            int q, y;
                            // NUMB_OF_Q_BACK fills q and y from the current date, and
                            // RANGE_OF_THIS_Q turns them into date1 and date2. That overwrites the
                            // two initial values.
                            DateUt.NUMB_OF_Q_BACK(DateTime.Now, out q, out y);
                            DateTime date1 = new();
                            DateTime date2 = new();
                            DateUt.RANGE_OF_THIS_Q(q, y, out date1, out date2);



                            var _token = BaseViewModel.StorageService.GetValue<string>("Token");

                            // If this returns null, the foreach below throws. The catch then
                            // resets STATUS to "-1" and shows the error alert.
                            tasks = await BaseViewModel.ApiManager.GET_INVO_LOW(new REQ
                            {
                                UID = _token,


                            });

                            var isConflict = false;

                            // A conflict is any invoice with Status "1" whose CreatedAt, with its
                            // time cut to zero, lies between date1 and date2, both ends included.
                            // CreatedAt is overwritten on the returned objects.
                            foreach (var task in tasks)
                            {
                                if (task.Status == "1")
                                {
                                    task.CreatedAt = DateUt.SET_TIME_TO_ZERO(task.CreatedAt);
                                    if(task.CreatedAt >= date1 && task.CreatedAt <= date2)
                                    {
                                        isConflict = true;
                                    }
                                }
                            }

                            // On a conflict the row is not posted and keeps STATUS "-1". A second
                            // dialog lets the user go to InvoicePage.
                            if (isConflict)
                            {
                                await BaseViewModel.DialogService.ShowConfirmationAsync
                                (
                                    (isYes) =>
                                    {
                                        async void action(bool isYes)
                                        {
                                            if (isYes)
                                            {
                                                IsLoaded = true;
                                                await Shell.Current.GoToAsync("InvoicePage");
                                            }
                                        }
                                        action(isYes);
                                    },
                                    BaseViewModel.Localizer.Localize("Confirmation"),
                                    "er is een onverwerkte factuur, voeg de factuur toe aan de administratie of verwijder deze voordat u uw kwartaalgegevens bevestigt.",
                                    "",
                                    null,
                                    null
                                );
                                IsLoaded = true;
                            }
                            else
                            {
                                // STATUS is set to "1" before posting so the sent row carries it.
                                // It is reset to "-1" if the post is refused.
                                param.UID = _token;
                                param.STATUS = "1";
                                var ok = await BaseViewModel.ApiManager.POST_ANGV(param);

                                if (!ok)
                                {
                                    param.STATUS = "-1";
                                    await BaseViewModel.DialogService.AlertAsync
                                    (
                                        (isClose) =>
                                        {
                                            return;
                                        },
                                        BaseViewModel.Localizer.Localize("StringError"),
                                        BaseViewModel.Localizer.Localize("CreateVatErrorMessage"),
                                        "",
                                        ""

                                    );
                                    IsLoaded = true;
                                    return;
                                }
                                await BaseViewModel.DialogService.AlertAsync
                                (
                                    async (isClose) =>
                                    {
                                        
                                    },
                                    BaseViewModel.Localizer.Localize("AlertText"),
                                    BaseViewModel.Localizer.Localize("CreateVatSuccessMessage"),
                                    "",
                                    ""

                                );

                                // Re-inserting the row refreshes its place in the lists so the new
                                // status shows.
                                await Updateitem(param);
                                IsLoaded = true;
                            }
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        // As a refused post: the row can be submitted again, and the user is told.
                        param.STATUS = "-1";
                        await BaseViewModel.DialogService.AlertAsync(isClose => { }, BaseViewModel.Localizer.Localize("StringError"),
                            BaseViewModel.Localizer.Localize("CreateVatErrorMessage"), "", "");
                        IsLoaded = true;
                    }
                }
                action(isYes);
            },
            BaseViewModel.Localizer.Localize("Confirmation"),
            "Wil je je kwartaalcijfers bevestigen?",
            "",
            null,
            null
        );
    }

    /// <summary>
    /// Each row is removed and re-inserted at the same index with STATUS "1". The
    /// ObservableCollection remove and add events make bound views redraw it. Change notices for
    /// both properties are then raised between two 100 ms delays.
    /// </summary>
    private async Task Updateitem(ANG_ITEM item)
    {
        // The item must be in Items and AllItems. IndexOf returns -1 otherwise, and indexing then
        // throws ArgumentOutOfRangeException. Each list keeps the row at its own position.
        var index = Items.IndexOf(item);
        var allIndex = AllItems.IndexOf(item);
        var item_1 = Items[index];
        var item_2 = AllItems[allIndex];

        // Remove takes out the first matching occurrence, which is the one found by IndexOf above.
        Items.Remove(item_1);
        AllItems.Remove(item_2);

        item_1.STATUS = "1";
        item_2.STATUS = "1";

        Items.Insert(index, item_1);
        AllItems.Insert(allIndex, item_1);

        await Task.Delay(100);
        OnPropertyChanged(nameof(Items));
        OnPropertyChanged(nameof(AllItems));
        await Task.Delay(100);
    }



}
