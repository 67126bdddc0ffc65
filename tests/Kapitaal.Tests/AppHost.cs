using BookkeepingServer;
using Kapitaal.Service;
using Kapitaal.ViewModels;
using Kapitaal.Views.Startup;
using MauiHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Mopups.Pages;
using Mopups.Services;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kapitaal.Tests;

/// <summary>
/// One run of the app as the host starts it: the stand-in server on a free loopback port, the
/// app's settings pointed at it, a fresh device, MauiProgram.CreateMauiApp and the window.
/// </summary>
public sealed class AppHost : IAsyncDisposable
{
    public const string Email = "jan@devries-advies.nl";
    public const string Password = "Welkom123!";
    public const string Pin = "1234";

    public ServerHost Server { get; private set; }
    public MauiApp App { get; private set; }
    public Window Window { get; private set; }

    /// <summary>
    /// Starts the app; signedIn stores a server token and the PIN first, as a returning user has.
    /// </summary>
    public static async Task<AppHost> StartAsync(bool signedIn = false)
    {
        var host = new AppHost { Server = await ServerHost.StartAsync() };
        var url = host.Server.BaseAddress.ToString().TrimEnd('/');
        Environment.SetEnvironmentVariable("KAPITAAL_API_URL", url);
        Environment.SetEnvironmentVariable("KAPITAAL_KVK_URL", url + "/kvk");
        Environment.SetEnvironmentVariable("KAPITAAL_STORE_URL", url + "/store");
        Environment.SetEnvironmentVariable("KAPITAAL_DOCS_URL", url + "/docs");
        DeviceHost.Install(Path.Combine(Path.GetTempPath(), "kapitaal-tests", Guid.NewGuid().ToString("N")));
        BaseViewModel.User_Info = null;
        BaseViewModel.Company_Info = null;

        host.App = DeviceHost.Run(MauiProgram.CreateMauiApp);
        if (signedIn)
        {
            var storage = host.Get<IStorageService>();
            storage.SaveKeyValuePairAsync("Token", host.Server.State.Login(Email, Password));
            storage.SaveKeyValuePairAsync("Pin", Pin);
        }
        host.Window = DeviceHost.StartApp(host.App);
        await DeviceHost.IdleAsync();
        return host;
    }

    /// <summary>
    /// Starts as a returning user and types the PIN, which opens the shell with the dashboard.
    /// </summary>
    public static async Task<AppHost> StartInShellAsync()
    {
        var host = await StartAsync(signedIn: true);
        await host.EnterPinAsync(Pin);
        await host.WaitUntilAsync(() => host.Window.Page is Shell { CurrentPage: not null });
        return host;
    }

    /// <summary>Types the four digits into the PIN page that is showing.</summary>
    public async Task EnterPinAsync(string pin)
    {
        DeviceHost.Run(() =>
        {
            var vm = ((PinCode)CurrentPage).viewModel;
            vm.FirstPin = pin[0].ToString();
            vm.SecondPin = pin[1].ToString();
            vm.ThirdPin = pin[2].ToString();
            vm.ForthPin = pin[3].ToString();
        });
        await DeviceHost.IdleAsync();
    }

    /// <summary>Waits (up to 10 s) until the condition, checked on the UI thread, holds.</summary>
    public async Task WaitUntilAsync(Func<bool> condition)
    {
        for (var waited = 0; !DeviceHost.Run(condition); waited += 20)
        {
            if (waited > 10000)
                throw new TimeoutException("The app did not reach the expected state.");
            await Task.Delay(20);
        }
        await DeviceHost.IdleAsync();
    }

    /// <summary>Runs the menu entry of that type, as a tap in the flyout does, and waits for its page.</summary>
    public async Task<T> OpenMenuAsync<T>(string type) where T : Page
    {
        var menu = Get<AppShellViewModel>();
        await DeviceHost.RunAsync(() => menu.OpenPageCommand.ExecuteAsync(menu.MenuItems.Single(m => m.Type == type)));
        return await ShownAsync<T>();
    }

    /// <summary>Waits until the page the user sees is a T.</summary>
    public async Task<T> ShownAsync<T>() where T : Page
    {
        await WaitUntilAsync(() => CurrentPage is T);
        return (T)CurrentPage;
    }

    /// <summary>Waits until the popup on top is a T.</summary>
    public async Task<T> PopupAsync<T>() where T : PopupPage
    {
        await WaitUntilAsync(() => MopupService.Instance.PopupStack.LastOrDefault() is T);
        return (T)MopupService.Instance.PopupStack[^1];
    }

    public T Get<T>() => App.Services.GetRequiredService<T>();

    /// <summary>The app's text for the key.</summary>
    public string Text(string key) => Get<ILocalizer>().Localize(key);

    /// <summary>Puts a file on the device for the next picker or camera to hand out.</summary>
    public static void PickNext(string name, byte[] content)
    {
        var path = Path.Combine(DeviceHost.DataDirectory, name);
        File.WriteAllBytes(path, content);
        DeviceHost.NextPickedFile = path;
    }

    /// <summary>The token the app holds.</summary>
    public string Token => Get<IStorageService>().GetValue<string>("Token");

    /// <summary>The page the user sees: the top modal page, else the current page of the navigation.</summary>
    public Page CurrentPage => DeviceHost.Run(() =>
    {
        var page = Window.Page;
        if (page.Navigation.ModalStack.Count > 0)
            page = page.Navigation.ModalStack[^1];
        return page switch
        {
            Shell shell => shell.CurrentPage,
            NavigationPage navigation => navigation.CurrentPage,
            _ => page
        };
    });

    public async ValueTask DisposeAsync()
    {
        await DeviceHost.RunAsync(async () =>
        {
            while (MopupService.Instance.PopupStack.Count > 0)
                await MopupService.Instance.PopAsync();
        });
        await Server.StopAsync();
    }
}
