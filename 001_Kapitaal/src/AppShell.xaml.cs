/*
 * Registers the app's named page routes, binds the shell to its view model and decides on each
 * navigation whether the flyout menu should reopen. Only the return to the dashboard page is acted
 * on, using the previous page's type name and a flag for the first dashboard arrival. The shell
 * also shows a version label when it appears and resets app-wide deep link and notification
 * values.
 */
using Kapitaal.Cells;
using Kapitaal.ViewModels;
using Kapitaal.Views;
using Kapitaal.Views.Dashboard;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;
using Kapitaal.Views.Dashboard.Tabs_Control;
using Kapitaal.Views.Startup;
using Microsoft.Extensions.Logging;

namespace Kapitaal;

public partial class AppShell : Shell
{
    /// <summary>
    /// Holds the ToString text of the page shown after the last navigation; it is matched against
    /// type names by substring.
    /// </summary>
    private string _previousPage;
    /// <summary>
    /// Stays true until the dashboard has been reached once; after that, returning to the dashboard
    /// from an unlisted page opens the flyout.
    /// </summary>
    private bool _isInitialNavigation = true;

    public AppShell(AppShellViewModel vm)
    {
        InitializeComponent();
        Routing.RegisterRoute(nameof(AddRevenue), typeof(AddRevenue));
        Routing.RegisterRoute(nameof(AddExpense), typeof(AddExpense));
        Routing.RegisterRoute(nameof(ExpensePage), typeof(ExpensePage));
        Routing.RegisterRoute(nameof(PdfPage), typeof(PdfPage));
        Routing.RegisterRoute(nameof(InvoicePage), typeof(InvoicePage));
        Routing.RegisterRoute(nameof(CreateInvoicePage), typeof(CreateInvoicePage));
        Routing.RegisterRoute(nameof(AddLineInvoice), typeof(AddLineInvoice));
        Routing.RegisterRoute(nameof(RelationPage), typeof(RelationPage));
        Routing.RegisterRoute(nameof(MessageboxPage), typeof(MessageboxPage));
        Routing.RegisterRoute(nameof(CreateRelationPage), typeof(CreateRelationPage));
        Routing.RegisterRoute(nameof(BankPage), typeof(BankPage));
        Routing.RegisterRoute(nameof(VatPage), typeof(VatPage));
        Routing.RegisterRoute(nameof(SubscriptionPage), typeof(SubscriptionPage));
        Routing.RegisterRoute(nameof(NotificationsPage), typeof(NotificationsPage));
        Routing.RegisterRoute(nameof(LinkLibraryPage), typeof(LinkLibraryPage));
        Routing.RegisterRoute(nameof(LinkDetailPage), typeof(LinkDetailPage));
        Routing.RegisterRoute(nameof(ChatPage), typeof(ChatPage));
        Routing.RegisterRoute(nameof(ReportPage), typeof(ReportPage));
        Routing.RegisterRoute(nameof(EmptyStatePage), typeof(EmptyStatePage));
        Routing.RegisterRoute(nameof(SettingsPage), typeof(SettingsPage));
        Routing.RegisterRoute(nameof(AccountInfo), typeof(AccountInfo));
        Routing.RegisterRoute(nameof(ChangePasswordPage), typeof(ChangePasswordPage));
        Routing.RegisterRoute(nameof(PinCode), typeof(PinCode));
        Routing.RegisterRoute(nameof(CompanyInfoPage), typeof(CompanyInfoPage));
        // Registered under a literal name rather than the class name, so navigation to this page
        // must use "EditCompanyInfo".
        Routing.RegisterRoute("EditCompanyInfo", typeof(CompanyInfoEditPage));
        BindingContext = vm;
    }

    protected override void OnNavigated(ShellNavigatedEventArgs args)

    #region // PAGE NAVIGATION & ONNAVIGATED

    {
        base.OnNavigated(args);

        var currentPage = Current.CurrentPage;
        var previousPage = _previousPage;
        // Updated before any branch, so the early returns below still leave the record pointing at
        // the page now shown.
        _previousPage = currentPage.ToString();

        if (currentPage is MainDashBoardPage)
        {
            if (previousPage != null)
            {
                // Coming back from login, PIN, add expense, add revenue or expense pages counts as
                // a plain return: the flyout stays closed and the first-arrival flag is cleared.
                if (previousPage.Contains(typeof(LoginPage).ToString()) ||
                    previousPage.Contains(typeof(Views.Startup.PinCode).ToString()) ||
                    previousPage.Contains(typeof(Views.Dashboard.Tabs_Control.AddExpense).ToString()) ||
                    previousPage.Contains(typeof(Views.Dashboard.Tabs_Control.AddRevenue).ToString()) ||
                    previousPage.Contains(typeof(Views.Dashboard.Tabs_Control.ExpensePage).ToString()))
                {
                    _isInitialNavigation = false;
                    return;
                }
            }

            if (!_isInitialNavigation)
            {
                if (previousPage != null)
                {
                    // Queued on the dispatcher so the flyout opens after this navigation handler
                    // has returned.
                    Dispatcher.Dispatch(() =>
                    {
                        FlyoutIsPresented = true;
                    });
                    return;
                }
            }

            // Reached on the first dashboard arrival, or when no previous page was recorded; only
            // the flag changes.
            _isInitialNavigation = false;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Combines the installed version from VersionTracking with the current year.
        this.VersionLabel.Text = $"V {VersionTracking.CurrentVersion} © {DateTime.Today.Year}";
    }
    #endregion
    #region // ON DEEP LINK
    public async Task HandleDeeplinkAsync(string url)
    {
        App.Url = null;
    }
    #endregion
    #region // ON NOTIFICATION

    public async Task HandleNotificationAsync(IDictionary<string, string> data)
    {
        // A null or empty payload replaces the stored response with a new empty dictionary rather
        // than null.
        if (data is null || data.Count is 0)
        {
            App.FcmNotificationResponse = new Dictionary<string, string>();
            return;
        }
    }
    #endregion
}
