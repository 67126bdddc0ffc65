/*
 * Popup page that takes a collection of companies and loads them into its view model as the
 * selectable list it shows.
 */
using CommunityToolkit.Maui.Views;
using Kapitaal.Database.Models.DatabaseTables;
using Kapitaal.Models;
using MediatR;

using Mopups.Services;
using System.Collections.ObjectModel;
using Kapitaal.Managers;
using Kapitaal.Mediator;
using Expense = Kapitaal.Database.Models.DatabaseTables.Expense;

namespace Kapitaal.Views.Popups;

public partial class PromptCompaniesPopUp : BasePopupPage
{

    public PromptCompaniesPopUp(ObservableCollection<Company> companies)
    {
        InitializeComponent();

        // Building a new collection copies the passed items, so later changes to the caller's
        // collection do not reach the view model's list.
        ViewModel.SelectableCompaniesForAmoutFlag = new ObservableCollection<SelectableCompanyForImportAmount>(companies);
    }
}
