/*
 * Loads the user's linked bank connections through the mediator in a single unpaged request. Each
 * connection gets a logo, a back colour and a command that opens its connection page in the
 * browser. The first bank is selected after loading, and selecting a bank hands it to the shared
 * BankTransactionPageViewModel and reloads that view. Show_btn is true only when no bank loaded
 * and the user's PROD_ID is not "1".
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.ServiceHandlers.Requests;
using MediatR;

namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class BankPageViewModel : ListViewModelBase<PagedApiResponse<PONTO>, PONTO>
{
    private IMediator _mediator;

    #region Observable Property

    [ObservableProperty]
    private bool hasBank;
    [ObservableProperty]
    private bool show_btn;
    [ObservableProperty]
    private PONTO selectedBank;
    [ObservableProperty]
    private BankTransactionPageViewModel transactionViewModel;
    #endregion
    public BankPageViewModel(IMediator mediator, BankTransactionPageViewModel bankTransactionPageViewModel)
    {
        _mediator = mediator;
        HasBank = true;
        TransactionViewModel = bankTransactionPageViewModel;
    }

    public override async Task AssignDataToViewModel(PagedApiResponse<PONTO> data)
    {
        // The selection is cleared and a fresh collection built, so entries from a previous load
        // never mix with the new ones.
        this.SelectedBank = null;
        this.Items = new ObservableCollection<PONTO>();
        foreach (var item in data.Result)
        {
            try
            {
                // Items are enriched one after another. If SetBankDetails or any step after it
                // throws, that item is skipped and not shown. Each iteration's own item is
                // captured by its command.
                var bank = await new BankHelper(ApiManager).SetBankDetails(item);
                item.LOGO_BANK = bank.LOGO_BANK;
                item.BACK_COLOR = bank.BACK_COLOR;
                // The card's link button opens this bank's connection page.
                item.BankLinkActionCommand = new AsyncRelayCommand(() => OpenBankLink(item));

                this.Items.Add(item);
            }
            catch (Exception)
            {

            }

        }

        await base.AssignDataToViewModel(data);
        // HasBank counts only the items that survived enrichment, not the raw result.
        HasBank = this.Items.Any();
        if (HasBank)
        {
            this.SelectedBank = this.Items.FirstOrDefault();
        }
        Show_btn = !HasBank;
        // User info is fetched lazily with the stored token only when it is not already held.
        if (User_Info == null)
        {
            string token = StorageService.GetValue<string>("Token", "");
            User_Info = await ApiManager.USER_DATA(new REQ { UID = token });
        }
        // A PROD_ID of "1" hides the button even when no bank is linked.
        if (User_Info.PROD_ID == "1")
        {
            Show_btn = false;
        }
        this.IsLoaded = false;
    }
    protected override Func<Task<PagedApiResponse<PONTO>>> ApiManagerMethod => () =>
    {
        // The bank list comes back in one request, so paging is switched off before the call.
        HasPaging = false;
        return _mediator.Send(new GetBankItemsRequest());
    };

    public override Task ReloadAsync()
    {
        // Clearing both the selection and the transaction view's bank means that when the reload
        // selects the first bank again, CurrentBankChanged sees a different ID (against null) and
        // loads its transactions.
        this.SelectedBank = null;
        this.TransactionViewModel.Init(SelectedBank);
        return base.ReloadAsync();
    }

    [RelayCommand]
    private async Task CurrentBankChanged()
    {
        // Runs when the selection changes. It returns early on no selection or on the bank already
        // shown, which avoids reloading identical transactions.
        if (object.Equals(SelectedBank, null)) return;
        if (SelectedBank.ID == TransactionViewModel?.Ponto?.ID)
            return;
        TransactionViewModel.Init(SelectedBank);
        await TransactionViewModel.ReloadAsync();
    }
    [RelayCommand]
    private async Task OpenLinkBroswer()
    {
        await BlockUserInputAndExecute(async () =>
        {
            // A null or blank link from the server opens nothing.
            string url = await create_bank_and_return_link();
            if (!string.IsNullOrWhiteSpace(url))
            {
                await Browser.Default.OpenAsync(new Uri(url));
            }
        });
    }

    private Task OpenBankLink(PONTO bank) => BlockUserInputAndExecute(async () =>
    {
        string url = await connect_bank_link(StorageService.GetValue<string>("Token", ""), bank);
        if (!string.IsNullOrWhiteSpace(url))
        {
            await Browser.Default.OpenAsync(new Uri(url));
        }
    });

    public async Task<string> create_bank_and_return_link()
    {
        string token = StorageService.GetValue<string>("Token", "");
        string isabel_link_state = await ApiManager.GET_PONTO_LINK(new REQ
        {
            UID = token
        });

        if (isabel_link_state != null)
        {
            return isabel_link_state;
        }
        return null;
    }

    private async Task<string> connect_bank_link(string token, PONTO bank)
    {
        // Reads the decrypted STATE_ID column of the ISABEL row whose ID matches this bank.
        string state = await ApiManager.READ_VAL(new REQ
        {
            UID = token,
            WHERE = "ID",
            WHERE_VAL = bank.ID,
            DECRIPT = true,
            COLOM = "STATE_ID",
            TABLE = "ISABEL"
        });
        // A state of three characters or fewer yields null, so no page opens. For example, "abcd"
        // gives API_URL + "/Pages/bank.html?state=abcd".
        if (!string.IsNullOrEmpty(state) && state.Length > 3)
        {
            return ApiManager.API_URL + "/Pages/bank.html?state=" + state;
        }
        return null;
    }
}
