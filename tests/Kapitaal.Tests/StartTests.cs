using System.Reflection;
using System.Runtime.CompilerServices;
using Kapitaal.Controls;
using Kapitaal.Service;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Startup;
using Kapitaal.Views;
using Kapitaal.Views.Helpers;
using Kapitaal.Views.Popups;
using Kapitaal.Views.Startup;
using MauiHost;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Mopups.Services;

namespace Kapitaal.Tests;

public class StartTests
{
    [Fact]
    public async Task StartShowsLoginWithNothingStoredAndPinCheckForReturningUser()
    {
        await using (var host = await AppHost.StartAsync())
        {
            var login = Assert.IsType<LoginPage>(host.CurrentPage);
            // The page's XAML loaded (its constructor hides a failed load behind a blank page).
            Assert.NotNull(DeviceHost.Run(() => login.FindByName<Entry>("email_entry")));
        }

        await using (var host = await AppHost.StartAsync(signedIn: true))
        {
            var pin = Assert.IsType<PinCode>(host.CurrentPage);
            Assert.Equal(AppHost.Pin, pin.viewModel.CorrectPin);
            Assert.Equal(PinVerificationState.SecondEntry, pin.viewModel.VerificationState);
        }
    }

    [Fact]
    public async Task NewerStoreVersionShowsUpdatePageThatOpensTheStoreOrQuits()
    {
        await using var host = await AppHost.StartAsync();
        host.Server.State.StoreVersion = 26;
        // The phone starts the app again, now that the store offers a newer version.
        var window = DeviceHost.StartApp(DeviceHost.Run(MauiProgram.CreateMauiApp));
        await DeviceHost.IdleAsync();

        var page = Assert.IsType<AppForceUpdatePage>(DeviceHost.Run(() => ((NavigationPage)window.Page).CurrentPage));
        DeviceHost.Run(() => ((IButton)Find<Button>(page).Single()).Clicked());
        await DeviceHost.IdleAsync();
        Assert.Equal("http://store.example/app/APK", Assert.Single(DeviceHost.OpenedUris).ToString());
        DeviceHost.Run(() => Tap(Find<Label>(page).Last()));
        Assert.True(DeviceHost.QuitRequested);
    }

    [Fact]
    public async Task SignInStoresTheTokenAndOpensPinSetup()
    {
        await using var host = await AppHost.StartAsync();
        await SignInAsync(host, AppHost.Password);

        var pin = Assert.IsType<PinCode>(host.CurrentPage);
        Assert.True(pin.firstLogin);
        Assert.Equal(PinVerificationState.FirstEntry, pin.viewModel.VerificationState);
        Assert.Equal("1", host.Server.State.Tokens[host.Token]);
    }

    [Theory]
    [InlineData(true, "Fout123!", "LoginErrorMessage")]
    [InlineData(false, AppHost.Password, "LoginAcceptTermsMessage")]
    public async Task RefusedSignInTellsTheUserWhy(bool agreed, string password, string message)
    {
        await using var host = await AppHost.StartAsync();
        await SignInAsync(host, password, agreed);

        Assert.IsType<LoginPage>(host.CurrentPage);
        Assert.Equal(host.Text(message), AlertMessage());
        Assert.Null(host.Token);
        Assert.Empty(host.Server.State.Tokens);
    }

    [Fact]
    public async Task TermsLinksShowTheirDocument()
    {
        await using var host = await AppHost.StartAsync();
        var links = DeviceHost.Run(() => Find<Label>(host.CurrentPage).Where(l => l.GestureRecognizers.Count > 0).ToList());
        string[] files = ["Algemene_Voorwaarden.pdf", "Aanvullende_algene_voorwaarden.pdf", "Privacyverklaring.pdf"];

        Assert.Equal(files.Length, links.Count);
        for (var i = 0; i < files.Length; i++)
        {
            DeviceHost.Run(() => Tap(links[i]));
            await host.WaitUntilAsync(() => host.CurrentPage is PdfPage);
            var shown = (MemoryStream)DeviceHost.Run(() => host.CurrentPage.FindByName<PdfView>("PDF_VIEW").PdfStream);
            Assert.Equal(host.Server.State.DocumentFiles[files[i]], shown.ToArray());
            await DeviceHost.RunAsync(() => host.CurrentPage.Navigation.PopAsync());
        }
    }

    [Fact]
    public async Task ForgotPasswordSetsANewPasswordThatSignsIn()
    {
        await using var host = await AppHost.StartAsync();
        await DeviceHost.RunAsync(() => ((LoginPageViewModel)((LoginPage)host.CurrentPage).ViewModel).ForgotCommand.ExecuteAsync(null));
        var forgot = (ForgotPageViewModel)Assert.IsType<ForgotPage>(host.CurrentPage).ViewModel;
        DeviceHost.Run(() => forgot.Email = AppHost.Email);
        // The server writes the mail with the code on its console.
        var console = Console.Out;
        var mail = new StringWriter();
        Console.SetOut(mail);
        await DeviceHost.RunAsync(() => forgot.ForgotCommand.ExecuteAsync(null));
        await DeviceHost.IdleAsync();
        Console.SetOut(console);
        Assert.StartsWith($"Mail to {AppHost.Email}: reset code ", mail.ToString());

        var withCode = (ForgotPageWithCodeViewModel)Assert.IsType<ForgotPageWithCode>(host.CurrentPage).ViewModel;
        Assert.Equal(AppHost.Email, withCode.Email);
        DeviceHost.Run(() =>
        {
            withCode.Code = mail.ToString().Trim().Split(' ')[^1];
            withCode.Password = "Nieuw456!";
        });
        await DeviceHost.RunAsync(() => withCode.VerifyCommand.ExecuteAsync(null));
        await DeviceHost.IdleAsync();

        Assert.IsType<LoginPage>(host.CurrentPage);
        await SignInAsync(host, "Nieuw456!");
        Assert.IsType<PinCode>(host.CurrentPage);
    }

    [Fact]
    public async Task WrongPinAtStartIsRefusedAndThreeWrongSignOutWithTheAlert()
    {
        await using var host = await AppHost.StartAsync(signedIn: true);
        var pin = (PinCode)host.CurrentPage;

        await host.EnterPinAsync("9999");
        Assert.Same(pin, host.CurrentPage);
        Assert.Equal(host.Text("InvalidPinCodeString"), PinLabel(pin));
        Assert.Empty(pin.viewModel.FirstPin);
        Assert.Empty(MopupService.Instance.PopupStack);

        await host.EnterPinAsync("9999");
        await host.EnterPinAsync("9999");
        Assert.Equal(host.Text("PinCodePageViewModelPleaseResetYourPinCodeString"), AlertMessage());
        Assert.IsType<LoginPage>(host.CurrentPage);
        Assert.Null(host.Token);
    }

    [Fact]
    public async Task ResetPinThenSignInAndSetANewPinOpensTheShell()
    {
        await using var host = await AppHost.StartAsync(signedIn: true);
        await DeviceHost.RunAsync(() => ((PinCode)host.CurrentPage).viewModel.ForgetPinCodeCommand.ExecuteAsync(null));
        Assert.IsType<LoginPage>(host.CurrentPage);
        Assert.Null(host.Token);
        Assert.Null(host.Get<IStorageService>().GetValue<string>("Pin"));

        await SignInAsync(host, AppHost.Password);
        var pin = (PinCode)host.CurrentPage;
        await host.EnterPinAsync("4321");
        Assert.Equal(host.Text("VerifyYourPinCodeString"), PinLabel(pin));
        await host.EnterPinAsync("1111");
        Assert.Equal(host.Text("PinMismatchString"), PinLabel(pin));
        // The page starts over after a short pause, as a user's next digits find it.
        await host.WaitUntilAsync(() => pin.viewModel.VerificationState == PinVerificationState.FirstEntry);
        await host.EnterPinAsync("4321");
        await host.EnterPinAsync("4321");

        await host.WaitUntilAsync(() => host.Window.Page is Shell { CurrentPage: not null } && BaseViewModel.Company_Info != null);
        Assert.Empty(DeviceHost.Errors);
        Assert.Equal("4321", host.Get<IStorageService>().GetValue<string>("Pin"));
        Assert.Equal("Jan de Vries", BaseViewModel.User_Info.NAME);
        Assert.Equal("De Vries Advies", BaseViewModel.Company_Info.NAME);
        var report = Assert.Single(host.Server.State.DeviceReports);
        Assert.Equal(host.Token, report.UID);
        Assert.Contains("\"platform\": \"Android\"", report.WHERE);
    }

    [Fact]
    public async Task MenuShowsItsEntriesAndOpensEachPage()
    {
        await using var host = await AppHost.StartInShellAsync();
        var shell = (AppShell)host.Window.Page;
        var vm = host.Get<AppShellViewModel>();
        var selector = (ShellMenuDataTemplateSelector)shell.Resources["ShellMenuDataTemplateSelector"];

        Assert.Superset(new HashSet<string> { "Home", "Tax", "Bank", "Invoice", "Relation", "Subscriptions", "Notifications", "Link", "Settings" }, vm.MenuItems.Select(i => i.Type).ToHashSet());
        foreach (var item in vm.MenuItems)
        {
            var icon = DeviceHost.Run(() =>
            {
                var cell = (View)selector.SelectTemplate(item, null).CreateContent();
                cell.BindingContext = item;
                return Find<RoundedIcon>(cell).Single().IconText;
            });
            Assert.False(string.IsNullOrEmpty(icon), item.Type);

            await DeviceHost.RunAsync(() => vm.OpenPageCommand.ExecuteAsync(item));
            await host.WaitUntilAsync(() => host.CurrentPage?.GetType() == item.CreatorPage);
            await DeviceHost.RunAsync(() => shell.Navigation.PopToRootAsync());
        }
        Assert.Equal($"V {VersionTracking.CurrentVersion} © {DateTime.Today.Year}", DeviceHost.Run(() => shell.FindByName<Label>("VersionLabel").Text));
    }

    [Fact]
    public async Task UnobservedTaskErrorShowsFoutReportsItAndRestartsAtMainPage()
    {
        await using var host = await AppHost.StartInShellAsync();
        // The apps of earlier tests in this process are still subscribed; a phone runs one app.
        var handlers = (Delegate)typeof(TaskScheduler).GetField(nameof(TaskScheduler.UnobservedTaskException), BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        foreach (var h in handlers.GetInvocationList().Where(h => h.Target is App && h.Target != DeviceHost.Run(() => Application.Current)))
            TaskScheduler.UnobservedTaskException -= (EventHandler<UnobservedTaskExceptionEventArgs>)h;

        LeaveFaultedTask("Kapotte taak");

        // The task is finalized, and its error raised, once no thread holds it any more.
        await host.WaitUntilAsync(() => { GC.Collect(); return host.Window.Page is NavigationPage && host.Server.State.DeviceReports.Count > 0; });
        Assert.Contains(DeviceHost.Alerts, a => a.Title == "FOUT");
        Assert.IsType<PinCode>(host.CurrentPage);
        var report = Assert.Single(host.Server.State.DeviceReports);
        Assert.Equal(host.Token, report.UID);
        Assert.Contains("Kapotte taak", report.WHERE);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void LeaveFaultedTask(string message) =>
        ((IAsyncResult)Task.Run(() => throw new InvalidOperationException(message))).AsyncWaitHandle.WaitOne();

    /// <summary>Types the credentials, sets both agreements and taps Login.</summary>
    static async Task SignInAsync(AppHost host, string password, bool agreed = true)
    {
        var vm = (LoginPageViewModel)((LoginPage)host.CurrentPage).ViewModel;
        DeviceHost.Run(() =>
        {
            vm.Email = AppHost.Email;
            vm.Password = password;
            vm.AreTermsAndConditionsChecked = vm.IsPrivacyChecked = agreed;
        });
        await DeviceHost.RunAsync(() => vm.LoginCommand.ExecuteAsync(null));
        await DeviceHost.IdleAsync();
    }

    static string PinLabel(PinCode pin) => DeviceHost.Run(() => pin.FindByName<Label>("PinsLabel").Text);

    /// <summary>The message of the alert popup on top.</summary>
    static string AlertMessage() =>
        DeviceHost.Run(() => ((AlertPopup)MopupService.Instance.PopupStack[^1]).FindByName<Label>("MessageLabel").Text);

    static IEnumerable<T> Find<T>(Element root) => root.GetVisualTreeDescendants().OfType<T>();

    static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance);

    /// <summary>Taps the view: runs its tap gestures as the platform does.</summary>
    static void Tap(View view)
    {
        foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
            SendTapped.Invoke(tap, [view, null]);
    }
}
