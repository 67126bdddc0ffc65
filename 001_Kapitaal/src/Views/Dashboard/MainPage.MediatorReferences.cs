/*
 * Builds the main dashboard page and connects it to the mediator layer. The constructor creates
 * three references, each pairing a reference kind with a request constant and a view-model value.
 * It adds them to the view model, passes the view model's reference collection to the reference
 * manager, and then subscribes to the application's company-prompt event.
 */
using CommunityToolkit.Maui.Views;
using HR.KvkConnector;
using Kapitaal.Authentication;
using Kapitaal.Database.Models.DatabaseTables;
using Kapitaal.Database.Models.RequestModels;
using Kapitaal.Database.Queries;
using Kapitaal.Helpers.Navigation;
using Kapitaal.Managers;
using Kapitaal.Mediator;
using Kapitaal.Models;
using Kapitaal.Services;
using Kapitaal.Views.Popups;
using Mopups.Services;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using UXDivers.Grial.Charts;
using static Kapitaal.Models.PushNotificationsModel;

namespace Kapitaal.Views.Dashboard;

public partial class MainPage : ContentPageBase
{
    public MainPage()
    {
        InitializeComponent();

        var subtotalReference = new MediatRReference(MediatRReference.ReferenceType.MainPageSubTotal,
            ApplicationConstants.MediatorConstants.MainPageSubTotalReqestGET,
            this.ViewModel.ModifySubTotalRequestModel);
        var totalReference = new MediatRReference(MediatRReference.ReferenceType.MainPageTotal,
            ApplicationConstants.MediatorConstants.MainPageTotalReqestGET,
            ViewModel.Total);
        // Unlike the subtotal and total references, the export reference carries no view-model
        // value.
        var exportReference = new MediatRReference(MediatRReference.ReferenceType.MainPageExportExcel,
            ApplicationConstants.MediatorConstants.MainPageExportExcelReqestGET,
            null);

        ViewModel.AddReferences(subtotalReference, totalReference, exportReference);

        // This runs after AddReferences, so the manager receives a collection that already holds
        // all three references.
        mediatorReferenceManager.SetupReferences(this.ViewModel.References);

        App.Current.PromptCompany += Current_PromptCompany;
    }

    private async void Current_PromptCompany(object sender, EventArgs e)
    {
 
    }
}
