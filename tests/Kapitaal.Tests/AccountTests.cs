using System.Windows.Input;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.ViewModels;
using Kapitaal.ViewModels.Dashboard;
using Kapitaal.ViewModels.Startup;
using Kapitaal.Views.Dashboard.MenuPages;
using Kapitaal.Views.Dashboard.MenuPages.SettingsSubPages;
using Kapitaal.Views.Popups;
using Kapitaal.Views.Startup;
using MauiHost;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Kapitaal.Tests;

/// <summary>Settings, account, password and company info.</summary>
public class AccountTests
{
    static async Task<AppHost> StartAsync()
    {
        var host = await AppHost.StartInShellAsync();
        await host.WaitUntilAsync(() => BaseViewModel.Company_Info != null && BaseViewModel.User_Info != null);
        return host;
    }

    /// <summary>Runs the command on the UI thread and waits until the app is at the page T.</summary>
    static async Task<T> RunAsync<T>(AppHost host, ICommand command, object parameter = null) where T : Page
    {
        DeviceHost.Run(() => command.Execute(parameter));
        return await host.ShownAsync<T>();
    }

    static async Task<AccountInfo> OpenAccountAsync(AppHost host)
    {
        var settings = (SettingsPageViewModel)(await host.OpenMenuAsync<SettingsPage>("Settings")).ViewModel;
        return await RunAsync<AccountInfo>(host, settings.SettingsSelectedCommand, settings.Items[0]);
    }

    /// <summary>The message of the alert popup on top; presses its OK button.</summary>
    static async Task<string> AnswerAlertAsync(AppHost host)
    {
        var popup = await host.PopupAsync<AlertPopup>();
        var message = DeviceHost.Run(() =>
        {
            ((IButton)popup.GetVisualTreeDescendants().OfType<Button>().Single()).Clicked();
            return popup.GetVisualTreeDescendants().OfType<Label>().Select(l => l.Text).Last(t => !string.IsNullOrEmpty(t));
        });
        await DeviceHost.IdleAsync();
        return message;
    }

    [Fact]
    public async Task SettingsEntriesOpenAccountAndCompanyPages()
    {
        await using var host = await StartAsync();
        var settings = (SettingsPageViewModel)(await host.OpenMenuAsync<SettingsPage>("Settings")).ViewModel;

        Assert.Equal(new[] { "Mijn account", "Bedrijfsgegevens" }, settings.Items.Select(i => i.LableMenu));
        await RunAsync<AccountInfo>(host, settings.SettingsSelectedCommand, settings.Items[0]);
        await RunAsync<SettingsPage>(host, host.Get<AccountInfoViewModel>().BackCommand);
        await RunAsync<CompanyInfoPage>(host, settings.SettingsSelectedCommand, settings.Items[1]);
    }

    [Fact]
    public async Task AccountShowsUserAndLogoChangesPinAndLogsOut()
    {
        await using var host = await StartAsync();
        var user = host.Server.State.Users[0];
        lock (host.Server.State)
            user.Logo = new BookkeepingServer.Data.INPUT { UID = user.User.ID, FILE_NA = "logo.png", FILE_CONTENT = [1, 2, 3] };
        await OpenAccountAsync(host);
        var vm = host.Get<AccountInfoViewModel>();
        Assert.Equal((user.User.NAME, user.User.EMAIL), (vm.UserName, vm.Email));
        Assert.NotNull(vm.CompanyLogo);

        // The logo options: remove the logo, then a picture from the gallery becomes the logo.
        async Task ChooseLogoOptionAsync(int id)
        {
            var popup = await RunAsync<LogoOptionsPopup>(host, vm.LogoTappedCommand);
            DeviceHost.Run(() =>
            {
                var option = popup.GetVisualTreeDescendants().OfType<View>().SelectMany(v => v.GestureRecognizers).OfType<TapGestureRecognizer>()
                    .Single(t => t.CommandParameter is ActionsItems item && item.ActionId == id);
                option.Command.Execute(option.CommandParameter);
            });
        }
        await ChooseLogoOptionAsync(2);
        await host.WaitUntilAsync(() => host.CurrentPage is AccountInfo && vm.CompanyLogo == null);
        Assert.Null(user.Logo);

        AppHost.PickNext("nieuw.png", [4, 5, 6]);
        await ChooseLogoOptionAsync(1);
        await host.WaitUntilAsync(() => host.CurrentPage is AccountInfo && vm.CompanyLogo != null);
        Assert.Equal(new byte[] { 4, 5, 6 }, user.Logo.FILE_CONTENT);

        // Change PIN: the PIN page with its back button, the new PIN twice.
        var pin = await RunAsync<PinCode>(host, vm.SecurityCommand, vm.Items.Single(i => i.Route == nameof(PinCode)));
        Assert.True(DeviceHost.Run(() => pin.FindByName<View>("PageToolbar").IsVisible));
        await host.EnterPinAsync("5678");
        await host.EnterPinAsync("5678");
        await host.WaitUntilAsync(() => host.Get<IStorageService>().GetValue<string>("Pin") == "5678");

        await OpenAccountAsync(host);
        await RunAsync<LoginPage>(host, vm.LogoutCommand);
        Assert.Equal("", host.Token ?? "");
        Assert.Equal("", host.Get<IStorageService>().GetValue<string>("Pin") ?? "");
    }

    [Fact]
    public async Task ChangedPasswordSignsIn()
    {
        await using var host = await StartAsync();
        var account = host.Get<AccountInfoViewModel>();
        await OpenAccountAsync(host);
        var page = await RunAsync<ChangePasswordPage>(host, account.SecurityCommand, account.Items.Single(i => i.Route == nameof(ChangePasswordPage)));
        var vm = (ChangePasswordPageViewModel)page.BindingContext;
        DeviceHost.Run(() => (vm.OldPassword, vm.NewPassword, vm.ConfirmPassword) = (AppHost.Password, "Nieuw456!", "Nieuw456!"));

        DeviceHost.Run(() => vm.SaveCommand.Execute(null));
        Assert.Equal(host.Text("ChangePasswordSuccessMessage"), await AnswerAlertAsync(host));
        await host.WaitUntilAsync(() => host.CurrentPage is AccountInfo);
        Assert.NotNull(host.Server.State.Login(AppHost.Email, "Nieuw456!"));
        Assert.Null(host.Server.State.Login(AppHost.Email, AppHost.Password));

        // Opened again, the page has its fields empty.
        page = await RunAsync<ChangePasswordPage>(host, account.SecurityCommand, account.Items.Single(i => i.Route == nameof(ChangePasswordPage)));
        vm = (ChangePasswordPageViewModel)page.BindingContext;
        Assert.All([vm.OldPassword, vm.NewPassword, vm.ConfirmPassword], Assert.Null);
    }

    [Theory]
    [InlineData(AppHost.Password, "Nieuw456!", "nieuw456!", "ChangePasswordPagePasswordDoesNotMatchedMessage")]
    [InlineData(AppHost.Password, "Nieuw456!", "Nieuw456! ", "ChangePasswordPagePasswordDoesNotMatchedMessage")]
    [InlineData("Fout123!", "Nieuw456!", "Nieuw456!", "ChangePasswordErrorMessage")]
    public async Task PasswordIsKeptWhenConfirmationOrOldPasswordIsWrong(string old, string password, string confirm, string messageKey)
    {
        await using var host = await StartAsync();
        var page = await RunAsync<ChangePasswordPage>(host, new Command(() => Shell.Current.GoToAsync(nameof(ChangePasswordPage))));
        var vm = (ChangePasswordPageViewModel)page.BindingContext;
        DeviceHost.Run(() => (vm.OldPassword, vm.NewPassword, vm.ConfirmPassword) = (old, password, confirm));

        DeviceHost.Run(() => vm.SaveCommand.Execute(null));
        Assert.Equal(host.Text(messageKey), await AnswerAlertAsync(host));
        Assert.NotNull(host.Server.State.Login(AppHost.Email, AppHost.Password));
    }

    [Fact]
    public async Task EditedCompanyInfoShowsAndIsKeptForInvoices()
    {
        await using var host = await StartAsync();
        var view = host.Get<CompanyInfoViewModel>();
        await RunAsync<CompanyInfoPage>(host, new Command(() => Shell.Current.GoToAsync(nameof(CompanyInfoPage))));
        Assert.Equal(host.Server.State.Users[0].Setting.NAME, view.OriginalCompanyInfo.CompanyName);

        var edit = (CompanyInfoEditViewModel)(await RunAsync<CompanyInfoEditPage>(host, view.EditCommand)).ViewModel;
        DeviceHost.Run(() => { edit.EditedCompanyInfo.CompanyName = "Nieuwe Naam BV"; edit.EditedCompanyInfo.City = "Utrecht"; });
        DeviceHost.Run(() => edit.SaveCompanyInfoCommand.Execute(null));
        Assert.Equal(host.Text("CompanyUpdateSuccessMessage"), await AnswerAlertAsync(host));

        await host.WaitUntilAsync(() => host.CurrentPage is CompanyInfoPage && view.OriginalCompanyInfo.CompanyName == "Nieuwe Naam BV");
        Assert.Equal("Utrecht", view.OriginalCompanyInfo.City);
        Assert.Equal(("Nieuwe Naam BV", "Utrecht"), (host.Server.State.Users[0].Setting.NAME, host.Server.State.Users[0].Setting.CITY));
        // What the next invoice carries as UserCompanyInfo.
        Assert.Equal(("Nieuwe Naam BV", "Utrecht"), (BaseViewModel.Company_Info.NAME, BaseViewModel.Company_Info.CITY));
    }

    [Fact]
    public async Task FailedCompanySaveKeepsTheSavedValues()
    {
        await using var host = await StartAsync();
        var view = host.Get<CompanyInfoViewModel>();
        await RunAsync<CompanyInfoPage>(host, new Command(() => Shell.Current.GoToAsync(nameof(CompanyInfoPage))));
        var name = view.OriginalCompanyInfo.CompanyName;
        var edit = (CompanyInfoEditViewModel)(await RunAsync<CompanyInfoEditPage>(host, view.EditCommand)).ViewModel;
        DeviceHost.Run(() => edit.EditedCompanyInfo.CompanyName = "Niet Opgeslagen BV");
        host.Get<IStorageService>().SaveKeyValuePairAsync("Token", "verlopen");

        DeviceHost.Run(() => edit.SaveCompanyInfoCommand.Execute(null));
        Assert.Equal(host.Text("CompanyUpdateErrorSuccessMessage"), await AnswerAlertAsync(host));
        Assert.Equal(name, BaseViewModel.Company_Info.NAME);
        Assert.Equal(name, host.Server.State.Users[0].Setting.NAME);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task FailedCompanyLoadIsTriedAgain(bool offline)
    {
        await using var host = await StartAsync();
        var storage = host.Get<IStorageService>();
        var token = host.Token;
        BaseViewModel.Company_Info = null;
        if (offline)
            DeviceHost.Online = false;
        else
            storage.SaveKeyValuePairAsync("Token", "verlopen");
        var view = host.Get<CompanyInfoViewModel>();
        await RunAsync<CompanyInfoPage>(host, new Command(() => Shell.Current.GoToAsync(nameof(CompanyInfoPage))));
        Assert.Null(view.OriginalCompanyInfo);

        DeviceHost.Online = true;
        storage.SaveKeyValuePairAsync("Token", token);
        await RunAsync<Kapitaal.Views.Dashboard.MainDashBoardPage>(host, view.BackCommand);
        await RunAsync<CompanyInfoPage>(host, new Command(() => Shell.Current.GoToAsync(nameof(CompanyInfoPage))));
        await host.WaitUntilAsync(() => view.OriginalCompanyInfo != null);
        Assert.Equal(host.Server.State.Users[0].Setting.NAME, view.OriginalCompanyInfo.CompanyName);
    }
}
