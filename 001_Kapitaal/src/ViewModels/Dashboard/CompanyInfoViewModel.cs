using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.Services;
using Microsoft.Maui.Controls;


namespace Kapitaal.ViewModels.Dashboard
{
    public partial class CompanyInfoViewModel: BaseViewModel
    {
        /// <summary>
        /// Holds the item the page shows; it is replaced as a whole on each successful load and is
        /// also passed on to the edit page.
        /// </summary>
        [ObservableProperty]
        CompanyInfoItems originalCompanyInfo;

        public CompanyInfoViewModel()
        {
            this.EditCommand = new Command(EditCommandExecuted);
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {

            // Clearing IsLoaded makes the next LoadAsync rebuild the item, but Company_Info is not
            // cleared here, so the rebuild reads the cached record.
            if (query.ContainsKey("COMPANYINFO"))
            {
                this.IsLoaded = false;
            }

            base.ApplyQueryAttributes(query);
        }

        /// <summary>
        /// Loads the profile at most once until IsLoaded is cleared. Offline or on a failed load,
        /// IsLoaded is cleared again, so the next appearance tries again.
        /// </summary>
        public async Task LoadAsync()
        {
            if (this.IsLoaded)
                return;

            // Set before the first await so that a second call made while this one is still
            // running returns at once.
            this.IsLoaded = true;
            this.IsBusy = true;

            try
            {
                if (!await ConnectivityHelper.IsInternetAvailable())
                {
                    this.IsLoaded = false;
                    return;
                }


                // The stored token, or an empty string if none is stored, is what authorises the
                // settings request.
                var element = StorageService.GetValue<string>(Kapitaal.Service.StorageService.Keys.Token, "");


                // Company_Info is static, so one fetched record serves every instance; the API is
                // called only while it is null, and only the first returned record is kept.
                if (CompanyInfoViewModel.Company_Info == null)
                {
                    var seting = await ApiManager.GET_SETING(element);

                    CompanyInfoViewModel.Company_Info = seting.FirstOrDefault();
                }

                var seting1 = CompanyInfoViewModel.Company_Info;
                var companyInfo = new CompanyInfoItems()
                {
                    CompanyId = seting1.ID,
                    CompanyName = seting1.NAME,
                    CompanyKvk = seting1.CO_KVK,
                    CompanyBtwNumber = seting1.CO_BTW,
                    CompanyOmzetNumber = seting1.OB_ID,
                    CompanyIBAN = seting1.CO_IBAN,
                    Street = seting1.ADDRES,
                    City = seting1.CITY,
                    Email = seting1.EMAIL,
                    TelephoneNumber = seting1.TEL,
                };

                // The generated property raises change notification, so bound views update.
                this.OriginalCompanyInfo = companyInfo;
                
            }
            catch (Exception)
            {
                this.IsLoaded = false;
            }
            finally
            {
                // Runs on every path, including the offline return inside the try.
                this.IsBusy = false;
            }
        }
        public ICommand EditCommand { get; }


        /// <summary>
        /// async void because Command takes a plain Action.
        /// </summary>
        async void EditCommandExecuted()
        {

            await BlockUserInputAndExecute(async () =>
            {
                // Uses the same COMPANYINFO key that ApplyQueryAttributes checks for.
                await Shell.Current.GoToAsync("EditCompanyInfo", new Dictionary<string, object>
                {
                    { "COMPANYINFO", this.OriginalCompanyInfo }
                });
            });
        }
    }
}
