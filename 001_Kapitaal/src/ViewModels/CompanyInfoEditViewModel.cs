/*
 * Lets the user edit company details that arrive through navigation and save them to the server.
 * ApplyQueryAttributes keeps the passed record, LoadAsync copies it into EditedCompanyInfo for
 * editing, and the save command maps those edits onto a SETING record and sends it. LoadAsync must
 * run after the query is applied, since it reads originalCompanyInfo without a null check. On a
 * successful save the edited details go back to the previous page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;
using Kapitaal.Helper;
using Kapitaal.Models;

namespace Kapitaal.ViewModels
{
    public partial class CompanyInfoEditViewModel : BaseViewModel
    {
        #region Constructor

        public CompanyInfoEditViewModel()
        {
            // Errors are caught inside SaveCompanyInfoCommandExecuted, so the command's lambda
            // itself does not handle them.
            SaveCompanyInfoCommand = new Command(async () =>
            {
                await SaveCompanyInfoCommandExecuted();
            });            
        }
        #endregion

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // Without this key originalCompanyInfo keeps its old value; a value of another type
            // makes it null, and LoadAsync then throws.
            if (query.ContainsKey("COMPANYINFO"))
            {
                originalCompanyInfo = query["COMPANYINFO"] as CompanyInfoItems;
            }

            base.ApplyQueryAttributes(query);
        }

        /// <summary>
        /// Builds a separate object, so edits leave the original record alone; nothing here is
        /// awaited despite the async signature.
        /// </summary>
        public async Task LoadAsync()
        {
            EditedCompanyInfo = new()
            {
                CompanyId = originalCompanyInfo.CompanyId,
                CompanyName = originalCompanyInfo.CompanyName,
                CompanyKvk = originalCompanyInfo.CompanyKvk,
                CompanyBtwNumber = originalCompanyInfo.CompanyBtwNumber,
                CompanyOmzetNumber = originalCompanyInfo.CompanyOmzetNumber,
                CompanyIBAN = originalCompanyInfo.CompanyIBAN,
                Street = originalCompanyInfo.Street,
                City = originalCompanyInfo.City,
                Email = originalCompanyInfo.Email,
                TelephoneNumber = originalCompanyInfo.TelephoneNumber,

            };          
        }     


        public ICommand SaveCompanyInfoCommand { get; }

        private async Task SaveCompanyInfoCommandExecuted()
        {
            await BlockUserInputAndExecute(async () =>
            {
                try
                {
                    // With no connection nothing is sent and no message is shown.
                    var isConnected = await ConnectivityHelper.IsInternetAvailable();

                    if (isConnected)
                    {
                        // The stored token serves both as the user id for the fetch and as the new
                        // record's ID.
                        string userId = StorageService.GetValue<string>("Token", "");
                        // The settings record is fetched once, when none is held yet; only the first
                        // item returned is used.
                        if(Company_Info == null)
                        {
                            Company_Info = (await ApiManager.GET_SETING(userId)).FirstOrDefault();
                        }

                        // The edits go into a new record; Company_Info takes it only once it is saved.
                        var data = new SETING();

                        data.NAME = EditedCompanyInfo.CompanyName;
                        data.CO_KVK = EditedCompanyInfo.CompanyKvk;
                        data.CO_BTW = EditedCompanyInfo.CompanyBtwNumber;
                        data.CO_IBAN = EditedCompanyInfo.CompanyIBAN;
                        data.OB_ID = EditedCompanyInfo.CompanyOmzetNumber;
                        data.ADDRES = EditedCompanyInfo.Street;
                        data.CITY = EditedCompanyInfo.City;
                        data.EMAIL = EditedCompanyInfo.Email;
                        data.TEL = EditedCompanyInfo.TelephoneNumber;
                        data.ID = userId;                       
                           
                        // Only a true result keeps the new record and hands the edited details
                        // back.
                        if (await ApiManager.SEND_SETING(data))
                        {
                            Company_Info = data;
                            await DialogService.AlertAsync(async isClose =>
                            {
                                var navigationParameter = new Dictionary<string, object>
                                {
                                    { "COMPANYINFO", EditedCompanyInfo }
                                };

                                // Going to ".." returns one page, passing EditedCompanyInfo under
                                // the same key that ApplyQueryAttributes reads.
                                await Shell.Current.GoToAsync("..", navigationParameter);

                            }, Localizer.Localize("AlertText"), Localizer.Localize("CompanyUpdateSuccessMessage"), "", "");
                        }
                        else
                        {
                            await DialogService.AlertAsync(isClose => { }, Localizer.Localize("StringError"), Localizer.Localize("CompanyUpdateErrorSuccessMessage"), "", "");
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Any exception, such as a failed fetch, shows the same message as a rejected
                    // save.
                    await DialogService.AlertAsync(isClose => { }, Localizer.Localize("StringError"), Localizer.Localize("CompanyUpdateErrorSuccessMessage"), "", "");

                }
            });
        }

        [ObservableProperty]
        CompanyInfoItems editedCompanyInfo;

        /// <summary>
        /// Set only from navigation and read by LoadAsync.
        /// </summary>
        CompanyInfoItems originalCompanyInfo;
    }
}
