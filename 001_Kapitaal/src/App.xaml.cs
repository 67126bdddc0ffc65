/*
 * Boots the MAUI app. The constructor puts the injected services into static slots on
 * BaseViewModel so every view model shares them, hooks global exception handlers, chooses the
 * first page and applies the "nl" culture with dot decimals. The first page depends on the stored
 * "Token" and "Pin" values. Constructor errors, unhandled exceptions and unobserved task
 * exceptions all go to ShowErrorDialog, which reports the message to the server, shows an alert
 * and rebuilds the start page. Deep links and notification payloads are kept in static fields and
 * passed on only when the main page is an AppShell.
 */
using CommunityToolkit.Maui.Storage;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.Resx;
using Kapitaal.Service;
using Kapitaal.ViewModels;
using Kapitaal.Views;
using Kapitaal.Views.Startup;
using Microsoft.Maui.ApplicationModel;
using System.Globalization;
using System.Threading;

namespace Kapitaal
{
    public partial class App : Microsoft.Maui.Controls.Application
    {

        /// <summary>
        /// Last deep-link URL received; it is set even when no shell exists to handle it.
        /// </summary>
        internal static string Url;
        private readonly IStorageService _storageService;


        /// <summary>
        /// Last notification payload; it is kept even when the main page is not an AppShell.
        /// </summary>
        internal static IDictionary<string, string> FcmNotificationResponse;


        public App(API_Manager apiManager,
                    IStorageService storageService,
                    ILocalizer localizer,
                    IDialogService dialogService,
                    IKeyboardHelper keyboardHelper,
                    ICultureService cultureService,
                    IUserService userService)
        {
            try
            {
                // These static slots must be filled before GetMainPage resolves any page, because
                // view models read the services from here.
                BaseViewModel.ApiManager = apiManager;
                BaseViewModel.StorageService = storageService;
                BaseViewModel.Localizer = localizer;
                BaseViewModel.DialogService = dialogService;
                BaseViewModel.KeyboardHelper = keyboardHelper;
                BaseViewModel.CultureService = cultureService;
                BaseViewModel.IUserService = userService;
                _storageService = storageService;



                // Loads the App.xaml resources, so it must run before the resource entry and the
                // main page are set.
                InitializeComponent();

                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
                TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;

                //Set default UserApptheme
                Application.Current!.UserAppTheme = AppTheme.Light;

                //Set Default String Resource.
                Resources["DefaultStringResources"] = new AppResources();

                //Sets a main page
                SetNavigationPageMainPage(GetMainPage());

                // Zet cultureInfo

                string UI_LANG = storageService.GetValue("UserLanguage", "");
                UI_LANG = "nl";

                if (UI_LANG != null && UI_LANG.Length > 0)
                {
                    // MainPage was set a few lines above, so it is not null here. The culture
                    // change runs later on the UI thread through its dispatcher.
                    IDispatcher dsp = (Application.Current as App).MainPage.Dispatcher;
                    dsp.Dispatch(() =>
                    {
                        CultureInfo ci = new CultureInfo(UI_LANG, false);
                        // These overrides of the "nl" separators make 1234.5 with format N2 come
                        // out as "1,234.50" rather than "1.234,50".
                        ci.NumberFormat.NumberDecimalSeparator = ".";
                        ci.NumberFormat.NumberGroupSeparator = ",";
                        ci.NumberFormat.CurrencyDecimalSeparator = ".";
                        ci.NumberFormat.CurrencyGroupSeparator = ",";

                        // The Default* properties cover threads created later. The two
                        // CurrentThread assignments cover the UI thread that runs this dispatch.
                        CultureInfo.DefaultThreadCurrentUICulture = ci;
                        CultureInfo.DefaultThreadCurrentCulture = ci;
                        Thread.CurrentThread.CurrentCulture = ci;
                        Thread.CurrentThread.CurrentUICulture = ci;

                    });

                }
                else
                {
                    storageService.SaveKeyValuePairAsync("UserLanguage", "nl");
                }


            }
            catch (Exception ex)
            {
                // A failure anywhere in the constructor takes the same path as runtime errors.
                ShowErrorDialog(ex.Message);
            }

        }

        void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so a thrown value that is not an Exception is
            // ignored.
            if (e.ExceptionObject is Exception ex)
            {
                ShowErrorDialog(ex.Message);
            }
        }

        void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            ShowErrorDialog(e.Exception.Message);
            // Marks the exception as handled so the runtime does not escalate it.
            e.SetObserved();
        }
        void ShowErrorDialog(string error)
        {

            // The handlers can fire on background threads, so the UI work is moved to the main
            // thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                LogException(error);

                // After the alert is closed, the navigation stack is rebuilt from scratch, and the
                // choice between login and PIN is made again.
                await Current.MainPage.DisplayAlert("FOUT", "Er is iets misgegaan",
                   "OK");

                SetNavigationPageMainPage(GetMainPage());

            });

        }

        public async Task LogException(string error)
        {
            try
            {

                // Blocks the calling thread for 700 ms before the token is read.
                Thread.Sleep(700);
                string ac = ServiceHelper.Current.GetService<IStorageService>().GetValue("Token", "");

                // The report carries the stored token as UID and the error text as WHERE. UID is
                // an empty string when no token is saved.
                REQ req = new REQ()
                {
                    UID = ac,
                    WHERE = error
                };

                await BaseViewModel.ApiManager.POST_DEV_INFO(req);
            }

            catch (Exception ex)
            {

            }


        }


        /// <summary>
        /// These helpers act on the current MainPage. After SetNavigationPageMainPage, that page is
        /// a NavigationPage, so push and pop use its stack.
        /// </summary>
        public static Task PushAsync(Page page)
        {
            return Application.Current.MainPage.Navigation.PushAsync(page);
        }

        public static Task PopAsync()
        {
            return Application.Current.MainPage.Navigation.PopAsync();
        }

        public static Task PopToRootAsync()
        {
            return Application.Current.MainPage.Navigation.PopToRootAsync();
        }

        public static void SetMainPage(Page page)
        {
            Application.Current.MainPage = page;

        }

        public static void SetNavigationPageMainPage(Page page)
        {
            Application.Current.MainPage = new NavigationPage(page);
        }

        Page GetMainPage()
        {
            string ac = _storageService.GetValue("Token", "");
            string pincode = _storageService.GetValue("Pin", "");

            // A stored token and a stored PIN are both needed to skip login. For example, a token
            // with an empty PIN still leads to LoginPage.
            if (string.IsNullOrEmpty(ac) || string.IsNullOrEmpty(pincode))
            {
                LoginPage loginPage = ServiceHelper.Current.GetService<LoginPage>();
                return loginPage;
            }
            else
            {
                PinCode pin = ServiceHelper.Current.GetService<PinCode>();
                pin.Init(true);
                return pin;
            }




        }

        public void ToggleFlyOut()
        {
            // Flyout control works only when the main page is an AppShell. Otherwise toggling does
            // nothing and IsFlyOutToggle returns false.
            var shell = MainPage as AppShell;
            if (shell == null) return;
            shell.FlyoutIsPresented = !shell.FlyoutIsPresented;

        }

        public bool IsFlyOutToggle()
        {
            var shell = MainPage as AppShell;
            if (shell == null) return false;
            return shell.FlyoutIsPresented;
        }

        protected override async void OnResume()
        {
            base.OnResume();

            var appShell = Application.Current.MainPage as AppShell;
        }

        public static async void ExecuteAppLinkHhandleAsync(string url)
        {
            // Blank or whitespace-only URLs return before any state changes.
            if (string.IsNullOrWhiteSpace(url)) return;

            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                // The URL is stored before the shell check, so it is kept even when no AppShell is
                // showing.
                Url = url;

                var appShell = Application.Current.MainPage as AppShell;
                if (appShell != null)
                {
                    await appShell.HandleDeeplinkAsync(url);
                }
            });
        }



        protected override Window CreateWindow(IActivationState? activationState)
        {

            return base.CreateWindow(activationState);

        }


        internal static async Task ExecuteNotificationHandleAsync(IDictionary<string, string> data)
        {
            // The payload is stored before the shell check. Unlike the deep-link path, this method
            // does not switch to the main thread.
            FcmNotificationResponse = data;

            var appShell = Application.Current.MainPage as AppShell;
            if (appShell != null)
            {
                await appShell.HandleNotificationAsync(data);
            }

        }


    }
}
