/*
 * Runs a four-box PIN screen that either sets a new PIN through two matching entries or checks a
 * stored one, then replaces the app's main page with the shell. Init reads the saved PIN and picks
 * the mode, and each box's text change goes through Entry_TextChanged. That handler compares the
 * digits through the view model and, on success, calls MoveToAppShell. That method clears loaded
 * flags on many view models, saves the PIN, builds a new AppShell, starts a background fetch of
 * user and company data, and hands any pending notification and deep link to the shell.
 * Connectivity is checked in several places to switch between a no-internet view and the main
 * grid.
 */
using Kapitaal.Cells;
using Kapitaal.Helpers;
using Kapitaal.Helper;
using Kapitaal.Models;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Startup;
using System.Diagnostics.CodeAnalysis;
using Kapitaal.Service;
using System.Net.Http;
using Kapitaal.Resx;

namespace Kapitaal.Views.Startup;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PinCode : ContentPageBase, IQueryAttributable
{
    /// <summary>
    /// When true, the post-login background task first sends device info through the view model
    /// before fetching user data.
    /// </summary>
    public bool firstLogin = false;
    private PinVerificationState verificationState;
    private IStorageService storageService;
    private readonly ILocalizer _localizer;
    /// <summary>
    /// Set by Init; when true, every full entry is only compared with the stored PIN, with no
    /// confirming second entry.
    /// </summary>
    private bool _shouldMatchCodeOnly = false;

    public PinCode(PinCodeViewModel vm,IStorageService storageService,ILocalizer localizer): base(vm) {
        NavigationPage.SetHasNavigationBar(this, false);
        this.storageService = storageService;
        InitializeComponent();
        _localizer = localizer;
    }
    
    /// <summary>
    /// Reads the PIN saved under the "Pin" key into the view model. An empty or whitespace value
    /// leaves the verification state unchanged. A stored PIN sets the state to SecondEntry, so a
    /// full entry is verified against it rather than taken as a new first entry.
    /// </summary>
    public void Init(bool shouldMatchCodeOnly = false)   {
        NoInternetView.IsVisible = !ConnectivityHelper.IsInternetConnected();
        MainGrid.IsVisible = !NoInternetView.IsVisible;
        _shouldMatchCodeOnly = shouldMatchCodeOnly;
        viewModel.CorrectPin = storageService.GetValue<string>("Pin", "");
        if (string.IsNullOrWhiteSpace(viewModel.CorrectPin))
            return;    
        viewModel.VerificationState = PinVerificationState.SecondEntry;
    }
  
    protected async override void OnAppearing()
    {
        base.OnAppearing();
        // The short delay lets the page finish appearing before focus is requested; focus is
        // skipped while offline because the main grid is hidden then.
        await Task.Delay(100);
        if (ConnectivityHelper.IsInternetConnected())
        {
            Pin1.Focus();
        }
    }
    protected async override void OnDisappearing()
    {
        base.OnDisappearing();
        await Task.Delay(100);

        // All four boxes are disabled 100 ms after the page disappears.
        Pin1.IsEnabled = false;
        Pin2.IsEnabled = false;
        Pin3.IsEnabled = false;
        Pin4.IsEnabled = false;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query) {
        NoInternetView.IsVisible = !ConnectivityHelper.IsInternetConnected();
        MainGrid.IsVisible = !NoInternetView.IsVisible;
        // Without the key the toolbar keeps its current visibility; with it, the value is cast
        // straight to bool, so a value of any other type throws.
        if (query.ContainsKey("ShowBackButton"))
        {
            if ((bool)query["ShowBackButton"])
                PageToolbar.IsVisible = true;
            else
                PageToolbar.IsVisible = false;
        }
    }
    
    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        // Back navigation goes one level up the shell stack inside BlockUserInputAndExecute.
        await AsyncHelper.BlockUserInputAndExecute(async () =>
        {
            await Shell.Current.GoToAsync("..");
        });
    }
    
    private async void Button_Clicked(object sender, EventArgs e)
    {
        // Retry handler: while still offline nothing changes; once connected, the grid is shown
        // and focus returns to the first box after a short delay.
        if (ConnectivityHelper.IsInternetConnected())
        {
            NoInternetView.IsVisible = false;
            MainGrid.IsVisible = !NoInternetView.IsVisible;
            await Task.Delay(100);
            Pin1.Focus();
        }
    }

    public PinCodeViewModel viewModel => (PinCodeViewModel)ViewModel;
    
    private async void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is Entry entry && entry.BindingContext is PinCodeViewModel vm)
        {
            if (vm.AreAllDigitsEntered)
            {
                // Match-only mode: a correct PIN goes straight to the shell. A wrong one shows the
                // invalid-PIN text, empties all boxes, counts the attempt and puts focus back in
                // the first box.
                if (_shouldMatchCodeOnly)
                {
                    vm.showLoader();
                    var pin = vm.VerifyPin();
                    if (pin)
                    {
                        await Task.Delay(100);
                        MoveToAppShell();
                        return;
                    }
                    else
                    {
                        if (entry == Pin4)
                        {
                            Pin4.Unfocus();
                        }
                        PinsLabel.Text = _localizer.Localize($"{nameof(AppResources.InvalidPinCodeString)}");
                        await Task.Delay(100);
                        Pin1.Text = "";
                        Pin2.Text = "";
                        Pin3.Text = "";
                        Pin4.Text = "";
                        vm.IncrementIncorrectAttempts();
                        Pin1.Focus();
                    }
                }
                else if (vm.VerificationState == PinVerificationState.FirstEntry)
                {
                    // First entry of a new PIN: the four digits are joined in box order, so 1, 2,
                    // 3, 4 give "1234". The result is kept as CorrectPin before the boxes are
                    // cleared for the confirming entry.
                    viewModel.CorrectPin = viewModel.FirstPin + viewModel.SecondPin + viewModel.ThirdPin + viewModel.ForthPin;
                    PinsLabel.Text = _localizer.Localize($"{nameof(AppResources.VerifyYourPinCodeString)}");
                    vm.SaveFirstEntry();
                    Pin1.Text = "";
                    Pin2.Text = "";
                    Pin3.Text = "";
                    Pin4.Text = "";
                    if (entry == Pin4)
                    {
                        Pin4.Unfocus();
                    }
                }
                else if (vm.VerificationState == PinVerificationState.SecondEntry)
                {
                    var pin = vm.VerifyPin();
                    if (pin)
                    {
                        MoveToAppShell();
                        return;
                    }
                    else
                    {
                        // Confirmation failed: the view model's verification state is reset, the
                        // boxes are emptied and the attempt is counted.
                        PinsLabel.Text = _localizer.Localize(nameof(AppResources.PinMismatchString));
                        await Task.Delay(100);
                        vm.ResetVerificationState();
                        Pin1.Text = "";
                        Pin2.Text = "";
                        Pin3.Text = "";
                        Pin4.Text = "";
                        vm.IncrementIncorrectAttempts();
                    }
                }
            }

            // Clearing a box, including the clear-outs above, raises this handler with empty text;
            // returning here leaves focus where it is.
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                return;
            }

            // Focus moves forward one box per typed digit, and typing in the last box drops focus
            // from it.
            Pin1.Focus();
            if (entry == Pin1) 
                Pin2.Focus();
            else if (entry == Pin2) 
                Pin3.Focus();
            else if (entry == Pin3) 
                Pin4.Focus();
            else if (entry == Pin4) 
                Pin4.Unfocus();
            
            vm.HideLoader();
        }
    }

    /// <summary>
    /// ResetViewModels runs on a thread-pool thread and is awaited, so every flag is cleared before
    /// the new shell is created.
    /// </summary>
    private async void MoveToAppShell() {
        Pin4.Unfocus();
        (ServiceHelper.Current.GetService<IKeyboardHelper>()).HideKeyboard();
        await Task.Run(()=>
        {
            ResetViewModels();
        });
        // The save call is not awaited, so the page switch does not wait for it. The stored value
        // is CorrectPin, which holds either the PIN loaded in Init or the one just set.
        storageService.SaveKeyValuePairAsync("Pin", viewModel.CorrectPin);
        // Replacing MainPage discards this page and builds a new shell from its view model.
        Application.Current!.MainPage = new AppShell(ServiceHelper.GetService<AppShellViewModel>());
        await Action_afer_login();
        // The 500 ms wait gives the new shell time before the notification response and URL kept
        // on App are passed to it.
        await Task.Delay(500);
        if (Application.Current.MainPage is AppShell asppshell)
        {
            await asppshell.HandleNotificationAsync(App.FcmNotificationResponse);
            await asppshell.HandleDeeplinkAsync(App.Url);
        }
    }
    /// <summary>
    /// Starts the user and company fetch on a thread-pool task without awaiting it, so the returned
    /// task completes right away. Inside, the stored "Token" value is sent as the user id. The
    /// company info takes the first settings entry, or null if the list is empty. Any exception is
    /// caught and ignored.
    /// </summary>
    private async Task Action_afer_login()
    {
            _= Task.Run(async () =>
        {
            try
            {
                if(firstLogin) await viewModel.send_dev_info();
                var uid = storageService.GetValue<string>("Token", "");
                BaseViewModel.User_Info = await BaseViewModel.ApiManager.USER_DATA(new REQ() { UID = uid }); 
                BaseViewModel.Company_Info = (await BaseViewModel.ApiManager.GET_SETING(uid)).FirstOrDefault();
            }
            catch (Exception) { }
        });
    }
    /// <summary>
    /// Sets IsLoaded to false on each listed view model resolved from the service provider, so
    /// their pages see them as not loaded after this login.
    /// </summary>
    private void ResetViewModels() {
        ServiceHelper.GetService<SettingsPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.AccountInfoViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.CompanyInfoViewModel>().IsLoaded = false;
        ServiceHelper.GetService<CompanyInfoEditViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.VatPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.ChatPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.BankPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.RelationsViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.RelationViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.InvoicePageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.SubscriptionsPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.NotificationsPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<ForgotPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<ForgotPageWithCodeViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.TabsVM.ExpensePageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.Menus.BankTransactionPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<AppShellViewModel>().IsLoaded = false;
        ServiceHelper.GetService<Kapitaal.ViewModels.Dashboard.MainDashBoardPageViewModel>().IsLoaded = false;
        ServiceHelper.GetService<ActionsPageViewModel>().IsLoaded = false;
    }
}
