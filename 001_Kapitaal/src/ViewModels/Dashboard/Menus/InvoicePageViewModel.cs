/*
 * Drives an invoice list screen: the base list view model fetches pages of INVO records through
 * the mediator, and this class adds search by relation name, grouping by GroupHeader, and
 * per-invoice commands to create, edit, view a PDF, submit and delete. AllItems holds every loaded
 * invoice and Items holds the current view of it. Commands that change an invoice update both
 * lists in place, so a later search still sees the change. Search and Clear rebuild GroupedItems
 * from Items and broadcast a copy through WeakReferenceMessenger. Every command except Search runs
 * inside BlockUserInputAndExecute.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Kapitaal.Helper;
using Kapitaal.Helpers.Maping;
using Kapitaal.Models;
using Kapitaal.ServiceHandlers.Requests;
using Kapitaal.Views;
using Kapitaal.Views.Dashboard.MenuPages;
using MediatR;
using Mopups.Services;
using System.Collections.ObjectModel;

namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class InvoicePageViewModel:ListViewModelBase<PagedApiResponse<INVO>, INVO> {

    #region ctor
    /// <summary>
    /// Mediator used for the page fetch and for the CreateMainInputRequest sent when an invoice is
    /// submitted.
    /// </summary>
    private readonly IMediator cpy;
    public InvoicePageViewModel(IMediator mediator) {
        cpy = mediator;

        // Starts empty so GroupedItems is never null before the first Search or Clear fills it.
        _groupedItems = new ObservableCollection<Grouping<string, INVO>>();
    }

    /// <summary>
    /// Assigned by the view and invoked after an insert or a submission so the list returns to its
    /// first row; when nothing is assigned, the null-conditional calls do nothing.
    /// </summary>
    public Action ScrollToTopAction { get; set; }
    #endregion

    /// <summary>
    /// Runs on each page load by the base class: it shows the search bar, enables paging,
    /// subscribes text changes to Search, and requests page PageIndex with 8 invoices per page.
    /// </summary>
    protected override Func<Task<PagedApiResponse<INVO>>> ApiManagerMethod =>
        () => {
            ShowSearchBar = true;
            HasPaging = true;
            OnEntryTextChanged += HandleEntryTextChange;
            return cpy.Send(new GetInvoiceItemsRequest(new REQ {
                P_index = PageIndex,
                P_size = 8
            }));
        };

    /// <summary>
    /// Takes the invoice just saved, or null. Null reloads everything through RefreshCommand on the
    /// main thread. Otherwise the invoice goes to index 0 of both AllItems and Items, and
    /// ScrollToTopAction runs after a 200 ms pause.
    /// </summary>
    public async Task UpdateUI(INVO addedItem) {
        if (addedItem == null) {
            MainThread.BeginInvokeOnMainThread(() => {
                RefreshCommand.Execute(null);
            });
        } else {
            AllItems.Insert(0, addedItem);
            Items.Insert(0, addedItem);
            // Insert only raises CollectionChanged, so PropertyChanged for Items is raised by
            // hand.
            OnPropertyChanged("Items");

            await Task.Delay(200);
            ScrollToTopAction?.Invoke();

        }
    }
    public void HideKeyboard() {
        KeyboardHelper.HideKeyboard();
    }

    public Task ShowMenu() {
        HideKeyboard();
        return Task.CompletedTask;
    }

    public override async Task AssignDataToViewModel(PagedApiResponse<INVO> data) {

        await base.AssignDataToViewModel(data);

    }



    public override async Task LoadMoreItems(object param) {

        await base.LoadMoreItems(param);

    }

    /// <summary>
    /// The new text argument is ignored because Search reads SearchText itself, so every edit
    /// reruns the filter.
    /// </summary>
    public void HandleEntryTextChange(object sender, string newText) {
        SearchCommand.Execute(null);
    }

    protected override async void FilterData(List<INVO> data, bool first = false) {
        base.FilterData(data);
    }

    /// <summary>
    /// Matches trimmed, lower-cased RelationName against trimmed, lower-cased SearchText. For
    /// example, " abc " keeps an invoice whose relation is "ABC Transport". An empty SearchText
    /// restores every loaded invoice. If a Relation is null, building the new collection throws
    /// before Items is assigned, and the catch leaves Items and the groups as they were.
    /// </summary>
    [RelayCommand]
    private async Task Search() {

        try {
            if (string.IsNullOrEmpty(SearchText)) {
                Items = new ObservableCollection<INVO>(AllItems);
            }
            else {
                Items = new ObservableCollection<INVO>(AllItems.Where(w => w.Relation.RelationName.Trim().ToLower().Contains(SearchText.Trim().ToLower())));
            }
            await UpdateGroupedInvoiceList(Items.ToList(), true);

        }
        catch (Exception) {


        }
    }
    /// <summary>
    /// Restores Items to all loaded invoices and rebuilds the groups. SearchText is left as it is.
    /// </summary>
    [RelayCommand]
    private async Task Clear() {
        await BlockUserInputAndExecute(async () => {

            try {
                Items = new ObservableCollection<INVO>(AllItems);
              

                await UpdateGroupedInvoiceList(Items.ToList(), true);
            }
            catch (Exception) {


            }
        });
    }

   /// <summary>
   /// Merges data into GroupedItems by GroupHeader key. Without clear, it adds only invoices whose
   /// Id is not yet in the matching group, plus any missing groups. With clear, the collection is
   /// emptied first, so every group is built fresh from data. Then the whole collection is replaced
   /// and broadcast.
   /// </summary>
   private async Task UpdateGroupedInvoiceList(List<INVO> data, bool clear = false) { 

        if (clear) {
            GroupedItems.Clear();
        }

        // Sorting before grouping keeps each group's invoices newest first. GroupBy keeps groups
        // in the order their first item appears, so the group holding the newest invoice comes
        // first.
        var updatedGroupedItems = data.OrderByDescending(invoice => invoice.CreatedAt)
                                      .GroupBy(invoice => invoice.GroupHeader)
                                      .Select(invoiceGroup => new Grouping<string, INVO>(invoiceGroup.Key, invoiceGroup))
                                      .ToList();

        foreach (var newGroup in updatedGroupedItems) {
            // Bestaande groep vinden
            var existingGroup = GroupedItems.FirstOrDefault(g => g.Key == newGroup.Key);

            if (existingGroup != null) {
                // Voeg alleen items toe die nog niet in de groep zitten
                foreach (var item in newGroup) {
                    // Identity is by Id, so a different object with the same Id is not added
                    // twice.
                    if (!existingGroup.Any(existingItem => existingItem.Id == item.Id)) {
                        existingGroup.Add(item);
                    }
                }
                if (clear) {
                    // Verwijder items die niet meer voorkomen in het zoekresultaat
                    foreach (var item in existingGroup.Where(existingItem => !data.Any(d => d.Id == existingItem.Id)).ToList()) {
                        existingGroup.Remove(item);
                    }
                }
            }
            else {
                // Voeg een nieuwe groep toe als deze nog niet bestaat
                GroupedItems.Add(new Grouping<string, INVO>(newGroup.Key, newGroup));
            }
        }
        if (clear) {
            // Verwijder groepen die niet meer voorkomen in de zoekresultaten
            var groupedKeys = updatedGroupedItems.Select(g => g.Key).ToList();
            foreach (var g in GroupedItems.Where(g => !groupedKeys.Contains(g.Key)).ToList()) {
                GroupedItems.Remove(g);
            }

            // **Forceer UI-update door de ObservableCollection opnieuw aan te maken**
            GroupedItems = new ObservableCollection<Grouping<string, INVO>>(GroupedItems);
            // The message is a new collection holding the same groups but its own list of them.
            // Only recipients registered for object receive it.
            WeakReferenceMessenger.Default.Send<object>(new ObservableCollection<Grouping<string, INVO>>(GroupedItems));


        }
    }

   

    private ObservableCollection<Grouping<string, INVO>> _groupedItems;
    public ObservableCollection<Grouping<string, INVO>> GroupedItems {
        get => _groupedItems;
        // SetProperty raises PropertyChanged only when a different collection instance is
        // assigned.
        set => SetProperty(ref _groupedItems, value);
    }


    /// <summary>
    /// Opens the create page with no parameters. IsLoaded is set once GoToAsync completes.
    /// </summary>
    [RelayCommand]
    private async Task Create() {

        await BlockUserInputAndExecute(async () => {
            await Shell.Current.GoToAsync(nameof(CreateInvoicePage));
            IsLoaded = true;
        });
    }

    /// <summary>
    /// Does nothing while IsSwiping is true. Otherwise it fetches the invoice's PDF using the
    /// stored token. The result is base64-decoded, then decompressed, and the bytes are passed to
    /// PdfPage named after InvoiceNumber, with download and email buttons enabled. No internet, a
    /// null response or any exception ends the command without a message.
    /// </summary>
    [RelayCommand]
    private async Task ViewPdf(INVO item) {

        await BlockUserInputAndExecute(async () => {
            if (!IsSwiping) {

                try {
                    LoadingMessage = Localizer.Localize("CustomIndicatorLoadingText");

                    if (!await ConnectivityHelper.IsInternetAvailable()) {
                        return;
                    }
                    var token = StorageService.GetValue<string>("Token", "");

                    // WHERE gets a new value on every call: a GUID string with its first 8
                    // characters dropped.
                    var data = await ApiManager.GET_INVO_PDF_OBJ(new REQ() { UID = token, ID = item.Id, WHERE = (Guid.NewGuid().ToString("D").Substring(8)) });
                    if (data == null) {
                        return;
                    }

                    var pdfBytes = StringZip.Decompress_ARR(Convert.FromBase64String(data.PDF_Base64));
                    var parameters = new Dictionary<string, object>
                    {
                        { "fileName", $"{item.InvoiceNumber}.pdf" },
                        { "currentFileData", pdfBytes },
                        { "showDownloadButton", true },
                        { "showEmailButton", true }
                    };
                    await Shell.Current.GoToAsync(nameof(PdfPage), parameters);





                }
                catch (Exception ex) {


                }
            }

        });

    }
    /// <summary>
    /// Uses the same CreateInvoicePage as Create; only the INVO parameter tells that page it has an
    /// invoice to edit.
    /// </summary>
    [RelayCommand]
    private async Task Edit(INVO item) {

        await BlockUserInputAndExecute(async () => {

            var parameters = new Dictionary<string, object>
                {
                    { "INVO", item } // `item` is het invoice-object dat je wilt bewerken
                };

            await Shell.Current.GoToAsync(nameof(CreateInvoicePage), parameters);
            IsLoaded = true;
        });
    }

    /// <summary>
    /// Runs only after the user confirms and internet is available. An invoice already at Status
    /// "2" is just reinserted at its index in both lists. Otherwise it is mapped to a main input
    /// and sent. On success it gets Status "2", is reinserted the same way and a success popup
    /// appears. On failure it is left unchanged. IsBusy is raised for the duration of the work.
    /// </summary>
    [RelayCommand]
    private async Task AddToData(INVO item) {
        await BlockUserInputAndExecute(async () => {
            await DialogService.ShowConfirmationAsync(async (isYes) => {

                if (isYes) {
                    if (!await ConnectivityHelper.IsInternetAvailable()) {
                        return;
                    }
                    IsLoaded = false;
                    IsBusy = true;
                    await Task.Delay(200);

                    // Status "2" is the value written after a successful submission, and the same
                    // value Delete refuses to delete.
                    if (item.Status == "2") {
                        var existIndex = Items.IndexOf(item);
                        var allIndex = AllItems.IndexOf(item);
                        var itemRemove = Items[Items.IndexOf(item)];
                        var allItemRemove = AllItems[allIndex];
                        // Removing and reinserting at the same index raises collection change
                        // events for that position, so a bound list gets notified about the row.
                        Items.Remove(itemRemove);
                        AllItems.Remove(allItemRemove);

                        itemRemove.Status = "2";
                        allItemRemove.Status = "2";
                        Items.Insert(existIndex, itemRemove);
                        AllItems.Insert(allIndex, itemRemove);
                        await Task.Delay(100);
                        OnPropertyChanged("Items");
                        OnPropertyChanged("AllItems");
                        await Task.Delay(100);
                        IsLoaded = true;
                        IsBusy = false;

                        return;
                    }

                    var input = Maping.ConvertInvoToMainInput(item);
                    var result = await cpy.Send(new CreateMainInputRequest(input));
                    if (result) {
                        item.Status = "2";
                        var existIndex = Items.IndexOf(item);
                        var allIndex = AllItems.IndexOf(item);
                        var itemRemove = Items[Items.IndexOf(item)];
                        var allItemRemove = AllItems[allIndex];
                        Items.Remove(itemRemove);
                        AllItems.Remove(allItemRemove);

                        itemRemove.Status = "2";
                        allItemRemove.Status = "2";
                        Items.Insert(existIndex, itemRemove);
                        AllItems.Insert(allIndex, itemRemove);
                        await Task.Delay(100);
                        OnPropertyChanged("Items");
                        OnPropertyChanged("AllItems");
                        await Task.Delay(100);

                        SuccessPopup popup = ServiceHelper.GetService<SuccessPopup>();
                        popup.SuccessMessage = Localizer.Localize("ChangesSaveSuccessfully");
                        await MopupService.Instance.PushAsync(popup, true);

                    }
                    // Reached whether or not the send succeeded, so the busy state always clears
                    // on this path.
                    IsLoaded = true;
                    IsBusy = false;
                    ScrollToTopAction?.Invoke();
                }
            }, Localizer.Localize("InvoiceAddTitle"), Localizer.Localize("InvoiceAddText"), "");




        });
    }

    /// <summary>
    /// An invoice with Status "2" gets only an alert, and nothing is sent. Otherwise, after
    /// confirmation and with internet, the stored token is written to item.UserId before
    /// DELETE_INVO_LOW is called. Only when that returns true is the invoice removed from both
    /// lists and a popup shown. GroupedItems is not rebuilt here.
    /// </summary>
    [RelayCommand]
    private async Task Delete(INVO item) {
        await BlockUserInputAndExecute(async () => {
            if (item is not null && item.Status == "2") {
                await DialogService.AlertAsync(async (isClose) => {
                }, Localizer.Localize("DeletingInvoiceAlertTitle"), Localizer.Localize("InvoiceApprovedDeleteMessage"), "", "");
                return;
            }


            await DialogService.ShowConfirmationAsync(async (isYes) => {

                if (isYes) {
                    if (await ConnectivityHelper.IsInternetAvailable()) {

                        // The token is written onto the invoice object itself, so it stays on the
                        // item after the call.
                        item.UserId = StorageService.GetValue<string>("Token", "");
                        if (await ApiManager.DELETE_INVO_LOW(item)) {
                            var existIndex = Items.IndexOf(item);
                            var itemRemove = Items[Items.IndexOf(item)];
                            var allItemRemove = AllItems[AllItems.IndexOf(item)];
                            Items.Remove(itemRemove);
                            AllItems.Remove(allItemRemove);
                            await Task.Delay(100);
                            OnPropertyChanged("Items");
                            OnPropertyChanged("AllItems");
                            await Task.Delay(100);
                            SuccessPopup popup = ServiceHelper.GetService<SuccessPopup>();
                            popup.SuccessMessage = Localizer.Localize("DeleteInvoiceSuccessMessage");
                            await MopupService.Instance.PushAsync(popup, true);

                        }

                    }
                }
            }, Localizer.Localize("DeletingInvoiceAlertTitle"), Localizer.Localize("DeleteInvoiceAlertMessage"), "");
        });
    }

}
