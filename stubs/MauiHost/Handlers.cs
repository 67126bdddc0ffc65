// Stand-in for the Android platform layer under MAUI Controls: handlers for the application, the window and its pages, and the system's alert dialogs.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace MauiHost;

// The app's services as the platform hands them to MAUI, plus the alert dialogs and UI-thread animations.
sealed class HostServices(IServiceProvider app) : IKeyedServiceProvider
{
    IAnimationManager animations;

    public object GetService(Type serviceType) =>
        serviceType == typeof(IAnimationManager) ? animations ??= new AnimationManager(new UiThread.Ticker(DeviceHost.Ui)) : app.GetService(serviceType);

    // Keys MAUI's AlertManager asks for before it falls back to the (absent) platform dialogs.
    public object GetKeyedService(Type serviceType, object serviceKey) => serviceKey switch
    {
        "Microsoft.Maui.Controls.DisplayAlert" => (Func<Page, AlertArguments, Task<bool>>)Dialogs.Alert,
        "Microsoft.Maui.Controls.DisplayActionSheet" => (Func<Page, ActionSheetArguments, Task<string>>)Dialogs.ActionSheet,
        "Microsoft.Maui.Controls.DisplayPrompt" => (Func<Page, PromptArguments, Task<string>>)Dialogs.Prompt,
        _ => (app as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey),
    };

    public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service {serviceType} for key {serviceKey}.");
}

// The user's answer: the next queued DeviceHost.AlertAnswers entry (a button text, a prompt's text, null = cancel),
// else accept / the first button / the prompt's initial text.
static class Dialogs
{
    static bool TryNextAnswer(out string answer)
    {
        lock (DeviceHost.AlertAnswers)
            return DeviceHost.AlertAnswers.TryDequeue(out answer);
    }

    static void Record(string title, string message, IEnumerable<string> buttons, string answer)
    {
        lock (DeviceHost.Alerts)
            DeviceHost.Alerts.Add(new Alert(title, message, buttons.Where(b => b != null).ToList(), answer));
    }

    public static Task<bool> Alert(Page page, AlertArguments a)
    {
        var answer = TryNextAnswer(out var given) ? given : a.Accept ?? a.Cancel;
        Record(a.Title, a.Message, [a.Accept, a.Cancel], answer);
        return Task.FromResult(answer != null && answer == a.Accept);
    }

    public static Task<string> ActionSheet(Page page, ActionSheetArguments a)
    {
        string[] buttons = [.. a.Buttons ?? [], a.Destruction, a.Cancel];
        var answer = TryNextAnswer(out var given) ? given : buttons.FirstOrDefault(b => b != null);
        Record(a.Title, null, buttons, answer);
        return Task.FromResult(answer);
    }

    public static Task<string> Prompt(Page page, PromptArguments a)
    {
        var answer = TryNextAnswer(out var given) ? given : a.InitialValue ?? "";
        Record(a.Title, a.Message, [a.Accept, a.Cancel], answer);
        return Task.FromResult(answer);
    }
}

// Application handler: Quit() ends up here as the Terminate command.
sealed class HostAppHandler() : ApplicationHandler(null, new CommandMapper<IApplication, ApplicationHandler>(CommandMapper)
{
    ["Terminate"] = (_, _, _) => DeviceHost.QuitRequested = true,
})
{
    protected override object CreatePlatformElement() => new();
}

// Window handler: gives the window the MauiContext its alerts, modals and navigation look for.
sealed class HostWindowHandler() : WindowHandler(null)
{
    protected override object CreatePlatformElement() => new();
}

// Handler for every page shown in the window: makes it platform-enabled (alerts go out at once) and
// finishes stack navigation (NavigationPage) the way the platform's navigation view does.
sealed class HostPageHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, HostPageHandler>(), new CommandMapper<IView, HostPageHandler>
{
    ["RequestNavigation"] = (_, view, request) =>
        DeviceHost.Ui.Dispatch(() => ((IStackNavigation)view).NavigationFinished(((NavigationRequest)request).NavigationStack)),
})
{
    protected override object CreatePlatformView() => new();
}

// The platform application Android's MauiApplication is: the app's services and the application.
sealed class HostPlatformApplication(IServiceProvider services, IApplication application) : IPlatformApplication
{
    public IServiceProvider Services => services;
    public IApplication Application => application;
}
