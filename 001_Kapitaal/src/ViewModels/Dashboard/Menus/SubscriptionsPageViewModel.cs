/*
 * View model for a paged list of payment items. Each page is fetched through the mediator and
 * passed through FilterData, which sets a status label and border color on every item.
 * AssignDataToViewModel can then change the cached user's ACTIVE flag based on those statuses.
 * Search and Clear rebuild Items from the base class's AllItems. Tapping an item opens either a
 * PDF or a payment link in the browser, depending on its status.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using Kapitaal.Helper;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ServiceHandlers.Requests;
using Kapitaal.Views;
using MediatR;
using Microsoft.Maui.ApplicationModel;
using System.Collections.ObjectModel;
namespace Kapitaal.ViewModels.Dashboard.Menus;

public partial class SubscriptionsPageViewModel : ListViewModelBase<PagedApiResponse<PAY>, PAY>
{
    IMediator _mediator;

    public SubscriptionsPageViewModel(IMediator mediator)
    {
        _mediator = mediator;
    }

    protected override Func<Task<PagedApiResponse<PAY>>> ApiManagerMethod => async () =>
    {
        ShowSearchBar = true;
        HasPaging = true;
        OnEntryTextChanged += HandleEntryTextChange;
        // The page size is fixed at 8; PageIndex comes from the base class and selects which page
        // is requested.
        return await _mediator.Send(new GetPaymentItemsRequest(new REQ() { P_index = PageIndex, P_size = 8 }));
    };

    public async override Task LoadMoreItems(object param)
    {
        await base.LoadMoreItems(param);
        return;
    }

    public async override Task AssignDataToViewModel(PagedApiResponse<PAY> data)
    {
        await base.AssignDataToViewModel(data);
        // User_Info is loaded lazily here with the stored token, so the ACTIVE check below always
        // has a user object to read.
        if (BaseViewModel.User_Info == null)
        {
            string token = BaseViewModel.StorageService.GetValue("Token", "");
            BaseViewModel.User_Info = await BaseViewModel.ApiManager.USER_DATA(new REQ() { UID = token });
        }

        // ACTIVE "3" is changed to "1" only when every item in this loaded page has status "2" or
        // "6". For statuses ["2","6"] it becomes "1"; for ["2","0"] it stays "3". An empty page
        // also sets "1", because keep_block stays false.
        if (BaseViewModel.User_Info.ACTIVE != null && BaseViewModel.User_Info.ACTIVE == "3")
        {

            bool keep_block = false;
            data.Result.ForEach(xp =>
            {
                if (xp.STATUS != "2" && xp.STATUS != "6")
                {
                    keep_block = true;
                }

            });
            if (!keep_block)
            {
                BaseViewModel.User_Info.ACTIVE = "1";
            }
        }
    }



    public async Task CloseKeyboard()
    {
        BaseViewModel.KeyboardHelper.HideKeyboard();
    }

    protected override void FilterData(List<PAY> data, bool first=false)
    {
        data.ForEach(item =>
        {
            // Statuses "0" and "1" share one label, and "4", "5" and "7" share another; any code
            // not listed gets "Unknown".
            item.T_STATUS = item.STATUS switch
            {
                "0" => "Betalen",
                "1" => "Betalen",
                "2" => "Betaald",
                "6" => "Ontvangen",
                "3" => "Removed",
                "4" => "Incasso",
                "5" => "Incasso",
                "7" => "Incasso",
                _ => "Unknown",
            };

            // Colors are grouped the same way as the labels above; any unlisted status falls back
            // to the NavigationBarTextColor resource.
            item.BorderColor = item.STATUS switch
            {
                "0" => ResourceHelper.FindResource<Color>("OrangeWait").ToHex(),
                "1" => ResourceHelper.FindResource<Color>("OrangeWait").ToHex(),
                "4" => ResourceHelper.FindResource<Color>("TagItemTextColor").ToHex(),
                "5" => ResourceHelper.FindResource<Color>("TagItemTextColor").ToHex(),
                "7" => ResourceHelper.FindResource<Color>("TagItemTextColor").ToHex(),
                "2" => ResourceHelper.FindResource<Color>("OkColor").ToHex(),
                "6" => ResourceHelper.FindResource<Color>("OkColor").ToHex(),
                "3" => ResourceHelper.FindResource<Color>("ErrorColor").ToHex(),
                _ => ResourceHelper.FindResource<Color>("NavigationBarTextColor").ToHex(),
            };
        });
        // The base call always receives false for first, whatever value was passed in.
        base.FilterData(data,false);
    }

    [RelayCommand]
    public async Task OpenPayLink(PAY param)
    {
        // Statuses "2" and "6" have a document to show instead of a payment link, so control goes
        // to ViewPdf and no link is requested.
        if (param.STATUS == "2" || param.STATUS == "6")
        {
            ViewPdfCommand.Execute(param);
            return;
        }

        await BlockUserInputAndExecute(async () =>
        {
            try
            {
                // Without a connection the method returns quietly and the user gets no message.
                if (!await ConnectivityHelper.IsInternetAvailable())
                {
                    return;
                }
                REQ req = new REQ()
                {
                    UID = BaseViewModel.StorageService.GetValue("Token", ""),
                    ID = param.ID
                };

                string link = await BaseViewModel.ApiManager.GET_Payment_LINK(req);
                if (String.IsNullOrWhiteSpace(link)) return;
                // Double quotes are stripped from the returned text before it is parsed. A
                // malformed link makes the Uri constructor throw, and that exception is swallowed
                // by the empty catch.
                var uri = new Uri(link.Replace("\"", ""));
                await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);


            }
            catch (Exception ex)
            {
            }
        });
        
        return;
    }


    [RelayCommand]
    public async Task ViewPdf(PAY item)
    {

        await BlockUserInputAndExecute(async () =>
        {
            try
            {
                if (!await ConnectivityHelper.IsInternetAvailable())
                {
                    return;
                }
                string token = BaseViewModel.StorageService.GetValue("Token", "");
                // The file is located by the OUT root path and the item's FILE_LINK; the response
                // supplies both the name and the content.
                var req = await BaseViewModel.ApiManager.GET_ANY_FILE(new INPUT()
                {
                    UID = token,
                    ID = RootPath.OUT.ToString(),
                    FILE_NA = item.FILE_LINK
                });
                // These keys are the navigation parameters handed to PdfPage; ".pdf" is appended
                // to the returned file name.
                var param = new Dictionary<string, object>
                {
                    { "fileName",req.FILE_NA+".pdf" },
                    { "currentFileData", req.FILE_CONTENT},
                    { "showDownloadButton", true }
                };
                await Shell.Current.GoToAsync(nameof(PdfPage), param);
                return;
            }
            catch (Exception ex)
            {
            }

        });
    }




    /// <summary>
    /// Every text change in the entry triggers a full search over AllItems.
    /// </summary>
    public void HandleEntryTextChange(object sender, string newText)
    {
        SearchCommand.Execute(null);
    }

    [RelayCommand]
    async Task Search()
    {
        try
        {
            if (string.IsNullOrEmpty(SearchText))
            {
                Items = new ObservableCollection<PAY>(AllItems);
            }
            else
            {
                // Both sides are trimmed and lower-cased, so the match is a case-insensitive
                // substring test. An item with a null FAC_NAME throws, the catch returns, and
                // Items keeps its previous contents.
                Items = new ObservableCollection<PAY>(AllItems.Where(w => w.FAC_NAME.Trim().ToLower().Contains(SearchText.Trim().ToLower())));
            }
            return;
        }
        catch (Exception ex)
        {
            return;
        }
    }

    [RelayCommand]
    async Task Clear()
    {
        await BlockUserInputAndExecute(async () =>
        {
            // Items is restored to the full AllItems list, but SearchText is not changed here.
            this.Items = new ObservableCollection<PAY>(AllItems);
            return;
        });
    }
}
