/*
 * Backs a page that creates a relation or edits the Relation passed under the "REL" navigation
 * key, keeping the form's values in NewRelation. ApplyQueryAttributes resets the form on each
 * visit: it fills it from the passed relation, or starts an empty one and opens the relation type
 * picker. If no country was matched, it falls back to "nl". The country picker, relation type
 * picker and company lookup write their results into NewRelation and the flags the page binds to.
 * Save turns NewRelation into a Relation payload, fills empty fields, sends it with
 * ApiManager.Create_RELATION, and after the success alert goes back and reloads
 * RelationsViewModel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using HR.KvkConnector.Entity;
using HR.KvkConnector.Model;
using Kapitaal.Enums;
using Kapitaal.Extensions;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.Services.KvkConnector;
using Kapitaal.ViewModels.Popups;
using Kapitaal.Views.Popups;
using Mopups.Interfaces;
using System.Diagnostics.CodeAnalysis;
using MediatR;

namespace Kapitaal.ViewModels.Dashboard.Menus;

/// <summary>
/// Wraps an InvoiceLineItems value as a CommunityToolkit ValueChangedMessage so it can be sent
/// through the messenger.
/// </summary>
public class InvoiceLineItemMessage(InvoiceLineItems value) : ValueChangedMessage<InvoiceLineItems>(value);
/// <summary>
/// Wraps a Relation value as a ValueChangedMessage in the same way.
/// </summary>
public class RelationItemMessage(Relation value) : ValueChangedMessage<Relation>(value);
public partial class CreateRelationViewModel : BaseViewModel
{
    /// <summary>
    /// Null while a new relation is being created and set to the relation being edited; Save
    /// chooses between its create and update payloads on this value.
    /// </summary>
    internal Relation relation { get; set; }

    public CreateRelationViewModel(IMediator mediator, IPopupNavigation popupNavigation)
    {
        _mediator = mediator;
        _popupNavigation = popupNavigation;
        NewRelation = new RelationsItems();
        NewRelation.InitializeId();
        // Starts loading the country list's view model without waiting for it to finish.
        ServiceHelper.GetService<CountryListPopupViewModel>().LoadAsync();
        Title = Localizer.Localize("CreateRelationPageTitle");
        // SelectedCountry has not been set yet at this point, so this starts as false.
        IsCountrySelected = SelectedCountry is not null;
        First_run = true;
    }

    /// <summary>
    /// Stays true until the first visit is handled, so a new relation is preset to company on the
    /// first create visit only. A first visit that edits also clears it at the end of
    /// ApplyQueryAttributes.
    /// </summary>
    bool First_run = true;

    [RelayCommand]
    async Task CloseKeyboard()
    {
        KeyboardHelper.HideKeyboard();
    }

    /// <summary>
    /// Being async void, the caller does not wait for it. base.ApplyQueryAttributes runs only after
    /// the delay and the push of the type picker on a create visit.
    /// </summary>
    public override async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The view model is shared by every visit: the country of the last visit is not kept.
        SelectedCountry = null;
        if (query.ContainsKey("REL"))
        {
            Title = Localizer.Localize("EditRelationPageTitle");
            relation = query["REL"] as Relation;
            NewRelation = new RelationsItems(relation);
            if (!String.IsNullOrEmpty(NewRelation.Relation_country))
            {
                // Matches ignoring case and surrounding spaces, so a stored " NL " finds the
                // country whose Alpha2Code is "nl". With no match, SelectedCountry stays null and
                // the "nl" default below applies.
                SelectedCountry = CountryHelper.GetCountries().Select(s => new CountryModel(s)).ToList().Where(f => f.Alpha2Code.Trim().ToLower() == NewRelation.Relation_country.Trim().ToLower()).FirstOrDefault();
            }
            if (SelectedCountry != null)
            {
                IsCountrySelected = true;
            }

            // "3" means person and any other non-empty type means company. An empty type leaves
            // the type flags as the previous visit left them.
            if (!String.IsNullOrEmpty(NewRelation.Relation_Type))
            {
                if (NewRelation.Relation_Type == "3")
                {
                    IsPersonSelected = true;
                    IsRelationTypeSelected = true;
                    SelectedRelationType = Localizer.Localize("RelationTypesPopupPersonText");
                }
                else
                {
                    IsPersonSelected = false;
                    IsRelationTypeSelected = true;
                    SelectedRelationType = Localizer.Localize("RelationTypesPopupCompanyText");
                }
            }
        }
        else
        {
            // A new relation starts from an empty form, so it is neither saved over the relation
            // edited last nor filled with its fields.
            Title = Localizer.Localize("CreateRelationPageTitle");
            relation = null;
            NewRelation = new RelationsItems();
            NewRelation.InitializeId();
            // On later create visits the type flags keep their last values, while
            // NewRelation.Relation_Type starts empty until the picker sets it.
            if (First_run)
            {
                First_run = false;
                IsPersonSelected = false;
                IsRelationTypeSelected = true;
                SelectedRelationType = Localizer.Localize("RelationTypesPopupCompanyText");
            }
            // Waits 250 ms, then opens the relation type picker so the user chooses company or
            // person for the new relation.
            await Task.Delay(250);
            await SelectRelationType();
        }

        // Also reached when editing a relation whose country matched nothing. Its Relation_country
        // is then replaced with "nl".
        if (this.SelectedCountry is null)
        {
            IsCountrySelected = true;
            SelectedCountry = CountryHelper.GetCountries().Select(s => new CountryModel(s)).ToList().Where(d => d.Alpha2Code.ToLower().Trim() == "nl").FirstOrDefault();
            NewRelation.Relation_country = "nl";
        }

        if (First_run)
        {
            First_run = false;
        }
        base.ApplyQueryAttributes(query);
    }

    /// <summary>
    /// Replaces null or empty fields with "", and the type with "1". FirstName and LastName are
    /// settled before RelationName so the join never sees null. For example, FirstName "Ann" and
    /// LastName null give RelationName "Ann", and both empty give "".
    /// </summary>
    void validate_payload(Relation pl)
    {

        pl.Type = String.IsNullOrEmpty(pl.Type) ? "1" : pl.Type;
        pl.FirstName = String.IsNullOrEmpty(pl.FirstName) ? "" : pl.FirstName;
        pl.LastName = String.IsNullOrEmpty(pl.LastName) ? "" : pl.LastName;
        pl.RelationName = String.IsNullOrEmpty(pl.RelationName) ? string.Join(' ', pl.FirstName, pl.LastName).Trim() : pl.RelationName;
        pl.Email = String.IsNullOrEmpty(pl.Email) ? "" : pl.Email;
        pl.PhoneNumber = String.IsNullOrEmpty(pl.PhoneNumber) ? "" : pl.PhoneNumber;
        pl.Country = String.IsNullOrEmpty(pl.Country) ? "" : pl.Country;
        pl.City = String.IsNullOrEmpty(pl.City) ? "" : pl.City;
        pl.Address = String.IsNullOrEmpty(pl.Address) ? "" : pl.Address;
        pl.IbanNumber = String.IsNullOrEmpty(pl.IbanNumber) ? "" : pl.IbanNumber;
        pl.VatNumber = String.IsNullOrEmpty(pl.VatNumber) ? "" : pl.VatNumber;
        pl.KvkNumber = String.IsNullOrEmpty(pl.KvkNumber) ? "" : pl.KvkNumber;
        pl.Info = String.IsNullOrEmpty(pl.Info) ? "" : pl.Info;

    }


    [ObservableProperty]
    bool isCountrySelected;

    [ObservableProperty]
    bool isRelationTypeSelected;

    [ObservableProperty]
    string selectedRelationType;

    [ObservableProperty]
    bool isPersonSelected;

    [ObservableProperty]
    string title;

    /// <summary>
    /// The form state; replaced on every visit and read field by field by Save.
    /// </summary>
    [ObservableProperty]
    RelationsItems newRelation;

    [ObservableProperty]
    bool lableKvkIsVisable;

    /// <summary>
    /// The picked country; its Alpha2Code is what is copied into NewRelation.Relation_country.
    /// </summary>
    [ObservableProperty]
    CountryModel selectedCountry;

    [RelayCommand]
    async Task SearchCompany()
    {
        await BlockUserInputAndExecute(async () =>
        {
            // A blank Relation_kvk or a null lookup result returns quietly and leaves the form
            // unchanged.
            if (String.IsNullOrWhiteSpace(NewRelation.Relation_kvk))
            {
                return;
            }
            Basisprofiel comp = await ApiManager.GET_CCOMPANYBYKVK(newRelation.Relation_kvk);
            if (comp is null)
            {
                return;
            }
            // Fills the form from the returned company profile.
            NewRelation.Populate(comp);


        });
    }

    [RelayCommand]
    async Task SelectCountry()
    {
        await BlockUserInputAndExecute(async () =>
        {
            var popup = ServiceHelper.GetService<CountryListPopup>();
            // The callback receives the chosen country. A null choice clears IsCountrySelected but
            // leaves Relation_country at its previous value. The current selection is passed as
            // the second argument.
            popup.init((country) =>
            {
                SelectedCountry = country;
                IsCountrySelected = SelectedCountry != null;
                if (IsCountrySelected)
                {
                    NewRelation.Relation_country = SelectedCountry.Alpha2Code;
                }
            },
                SelectedCountry);

            await _popupNavigation.PushAsync(popup);
        });
    }

    [RelayCommand]
    async Task Save()
    {
        await BlockUserInputAndExecute(async () =>
        {

            Relation payload;
            // A new relation takes its type from IsPersonSelected ("3" or "1") and sends no Id. An
            // edited one sends Relation_Type and Relation_id as its Id. Both go to
            // Create_RELATION.
            if (object.Equals(relation, null))
            {
                payload = new Relation
                {
                    KvkNumber = NewRelation.Relation_kvk,
                    RelationName = newRelation.Relation_name,
                    FirstName = NewRelation.FirstName,
                    LastName = NewRelation.LastName,
                    Address = NewRelation.Relation_addres == null ? "" : NewRelation.Relation_addres,
                    City = NewRelation.Relation_city == null ? "" : NewRelation.Relation_city,
                    Country = NewRelation.Relation_country,
                    IbanNumber = NewRelation.Iban,
                    VatNumber = NewRelation.Vat,
                    Type = IsPersonSelected ? "3" : "1",
                    PhoneNumber = NewRelation.Relation_phone,
                    Email = NewRelation.Relation_email,
                    Info = NewRelation.Relation_extrainfo,
                    UserId = StorageService.GetValue<string>("Token","")
                };
                try
                {

                    // Without an internet connection, Save returns without sending anything or
                    // showing a dialog.
                    if (!await Helper.ConnectivityHelper.IsInternetAvailable())
                    {
                        return;
                    }

                    validate_payload(payload);
                    if (!(await ApiManager.Create_RELATION(payload)))
                    {
                        //print error
                        await DialogService.AlertAsync(isClose => { }, Localizer.Localize("StringError"), Localizer.Localize("CreateRelationErrorMessage"), "", "");
                        return;
                    }
                    // Only after the user closes the success alert does the page go back. Then
                    // RelationsViewModel, fetched from ServiceHelper, is marked not loaded and
                    // reloaded.
                    await DialogService.AlertAsync(async isClose =>
                    {
                        await GoBackAndReloadParentAsync();
                        RelationsViewModel vm = ServiceHelper.GetService<RelationsViewModel>();
                        vm.IsLoaded = false;
                        await vm.ReloadAsync();
                    }, Localizer.Localize("AlertText"), Localizer.Localize("CreateRelationSuccessMessage"), "", "");

                }
                catch (Exception)
                {
                    await DialogService.AlertAsync(async isClose =>
                    {

                    }, Localizer.Localize("StringError"), Localizer.Localize("CreateRelationErrorMessage"), "", "");
                }
            }
            else
            {
                payload = new Relation
                {
                    KvkNumber = NewRelation.Relation_kvk,
                    RelationName = NewRelation.Relation_name,
                    FirstName = NewRelation.FirstName,
                    LastName = NewRelation.LastName,
                    Address = NewRelation.Relation_addres == null ? "" : NewRelation.Relation_addres,
                    City = NewRelation.Relation_city == null ? "" : NewRelation.Relation_city,
                    Country = NewRelation.Relation_country,
                    IbanNumber = NewRelation.Iban,
                    VatNumber = NewRelation.Vat,
                    PhoneNumber = NewRelation.Relation_phone,
                    Email = NewRelation.Relation_email,
                    Info = NewRelation.Relation_extrainfo,
                    Type = NewRelation.Relation_Type,
                    Id = $"{NewRelation.Relation_id}",
                    UserId = StorageService.GetValue<string>("Token","")
                };
                if (!await Helper.ConnectivityHelper.IsInternetAvailable())
                {
                    return;
                }
                // Null or empty fields are filled here too before the update is sent. A type left
                // empty by the form becomes "1".
                validate_payload(payload);
                if (!(await ApiManager.Create_RELATION(payload)))
                {
                    //print error
                    await DialogService.AlertAsync(isClose => { }, Localizer.Localize("StringError"), Localizer.Localize("UpdateRelationErrorMessage"), "", "");
                    return;
                }
                await DialogService.AlertAsync(async isClose =>
                {
                    await GoBackAndReloadParentAsync();
                    RelationsViewModel vm = ServiceHelper.GetService<RelationsViewModel>();
                    vm.IsLoaded = false;
                    await vm.ReloadAsync();
                }, Localizer.Localize("AlertText"), Localizer.Localize("UpdateRelationSuccessMessage"), "", "");
            }









        });
    }

    [RelayCommand]
    async Task FillRelationInfo()
    {
        await BlockUserInputAndExecute(async () =>
        {
            await DialogService.AlertAsync(isOk =>
            {


            }, "Testing", "here filling relation info", "", "");
        });
    }

    [RelayCommand]
    async Task SelectRelationType()
    {
        // Shown as a modal on the main page's navigation stack, not through _popupNavigation. The
        // callback receives the chosen action text.
        await Application.Current.MainPage.Navigation.PushModalAsync(new RelationTypesPopup((action, actionId) =>
        {
            string company_string = Localizer.Localize("RelationTypesPopupCompanyText").Trim().ToLower();
            string person_string = Localizer.Localize("RelationTypesPopupPersonText").Trim().ToLower();
            // The action is compared as given against the localized texts lowered and trimmed. A
            // company text of "Company" therefore only matches the action "company". Any other
            // action changes nothing.
            if (action == company_string)
            {
                IsPersonSelected = false;
                IsRelationTypeSelected = true;
                SelectedRelationType = Localizer.Localize("RelationTypesPopupCompanyText");
                // "1" is stored for company and "3" for person, the same codes
                // ApplyQueryAttributes and Save use.
                this.NewRelation.Relation_Type = "1";
            }
            else if (action == person_string)
            {
                IsPersonSelected = true;
                IsRelationTypeSelected = true;
                SelectedRelationType = Localizer.Localize("RelationTypesPopupPersonText");
                this.NewRelation.Relation_Type = "3";
            }
        }));
    }





    readonly IMediator _mediator;
    /// <summary>
    /// Used to push the country picker popup.
    /// </summary>
    readonly IPopupNavigation _popupNavigation;


}
