// Stand-in for the phone and the host program around a MAUI app (what Android's MauiApplication and activity do): one call installs the device, StartApp starts the app.
using HarmonyLib;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace MauiHost;

/// <summary>An alert, action sheet or prompt the app showed, and the answer it got.</summary>
public sealed record Alert(string Title, string Message, IReadOnlyList<string> Buttons, string Answer);

public static class DeviceHost
{
    static readonly HostPreferences preferences = new();
    internal static UiThread Ui;

    /// <summary>The device's storage: preferences.json, cache/ and appdata/.</summary>
    public static string DataDirectory { get; private set; }

    /// <summary>What Connectivity reports: Internet when true, None when false.</summary>
    public static bool Online { get; set; } = true;

    /// <summary>Uris given to Browser and Launcher (a file Launcher opened as a file: uri).</summary>
    public static List<Uri> OpenedUris { get; } = [];
    /// <summary>Full paths of the files handed to Share.</summary>
    public static List<string> SharedFiles { get; } = [];
    /// <summary>E-mails handed to Email.ComposeAsync.</summary>
    public static List<EmailMessage> Emails { get; } = [];
    /// <summary>Alerts, action sheets and prompts, in the order shown.</summary>
    public static List<Alert> Alerts { get; } = [];
    /// <summary>Answers for the next dialogs: the button text to press or the text to type; null cancels.
    /// When empty: accept, the first button, the prompt's initial text.</summary>
    public static Queue<string> AlertAnswers { get; } = new();
    /// <summary>The file the next MediaPicker / FilePicker call returns (once); null means the user cancels.</summary>
    public static string NextPickedFile;
    /// <summary>Set when the app called Application.Quit().</summary>
    public static bool QuitRequested { get; set; }
    /// <summary>Exceptions no one caught on the UI thread (a phone would have closed the app).</summary>
    public static List<Exception> Errors { get; } = [];

    /// <summary>Installs the device with its storage in dataDirectory, before MauiProgram.CreateMauiApp().
    /// Each call starts a fresh device (records cleared, online) on the new folder; the UI thread stays.</summary>
    public static void Install(string dataDirectory)
    {
        lock (preferences)
        {
            DataDirectory = Directory.CreateDirectory(dataDirectory).FullName;
            preferences.Load(DataDirectory);
            Online = true;
            QuitRequested = false;
            NextPickedFile = null;
            OpenedUris.Clear();
            SharedFiles.Clear();
            Emails.Clear();
            Alerts.Clear();
            AlertAnswers.Clear();
            Errors.Clear();
            if (Ui != null)
                return;

            Ui = new UiThread();
            DispatcherProvider.SetCurrent(Ui);
            Internal(typeof(MainThread), "SetCustomImplementation", (Func<bool>)(() => Ui.IsCurrent), (Action<Action>)(action => Ui.Dispatch(action)));
            var device = new HostDevice();
            var app = new HostApp();
            var apps = new HostApps();
            var pickers = new HostPickers();
            Internal(typeof(Preferences), "SetDefault", preferences);
            Internal(typeof(FileSystem), "SetCurrent", new HostFileSystem());
            Internal(typeof(Connectivity), "SetCurrent", new HostConnectivity());
            Internal(typeof(DeviceInfo), "SetCurrent", device);
            Internal(typeof(DeviceDisplay), "SetCurrent", device);
            Internal(typeof(AppInfo), "SetCurrent", app);
            Internal(typeof(VersionTracking), "SetDefault", app);
            Internal(typeof(Browser), "SetDefault", apps);
            Internal(typeof(Launcher), "SetDefault", apps);
            Internal(typeof(Share), "SetDefault", apps);
            Internal(typeof(Email), "SetDefault", apps);
            Internal(typeof(MediaPicker), "SetDefault", pickers);
            Internal(typeof(FilePicker), "SetDefault", pickers);
#pragma warning disable CS0612, CS0618
            DependencyService.Register<Microsoft.Maui.Controls.Internals.IFontNamedSizeService, HostFontNamedSizes>();
#pragma warning restore CS0612, CS0618

            // A file's stream and content type are platform code in MAUI; on this device they come from disk.
            var harmony = new Harmony("MauiHost");
            harmony.Patch(AccessTools.Method(typeof(FileBase), "PlatformOpenReadAsync"), new HarmonyMethod(OpenRead));
            harmony.Patch(AccessTools.Method(typeof(FileBase), "PlatformGetContentType"), new HarmonyMethod(ContentType));
            // Permissions are platform code too; this device answers as a phone does once the user has allowed
            // (granted, no rationale to show).
            harmony.Patch(AccessTools.Method(typeof(Permissions.BasePlatformPermission), nameof(Permissions.BasePlatformPermission.CheckStatusAsync)), new HarmonyMethod(Granted));
            harmony.Patch(AccessTools.Method(typeof(Permissions.BasePlatformPermission), nameof(Permissions.BasePlatformPermission.RequestAsync)), new HarmonyMethod(Granted));
            harmony.Patch(AccessTools.Method(typeof(Permissions.BasePlatformPermission), nameof(Permissions.BasePlatformPermission.ShouldShowRationale)), new HarmonyMethod(NoRationale));
        }
    }

    static void Internal(Type type, string method, params object[] args) =>
        type.GetMethod(method, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, args);

    static bool OpenRead(FileBase __instance, ref Task<Stream> __result)
    {
        __result = Task.FromResult<Stream>(File.OpenRead(__instance.FullPath));
        return false;
    }

    static bool Granted(ref Task<PermissionStatus> __result)
    {
        __result = Task.FromResult(PermissionStatus.Granted);
        return false;
    }

    static bool NoRationale(ref bool __result)
    {
        __result = false;
        return false;
    }

    static bool ContentType(string extension, ref string __result)
    {
        __result = extension.ToLowerInvariant() switch
        {
            ".pdf" => "application/pdf",
            ".png" => "image/png",
            ".jpg" or ".jpeg" => "image/jpeg",
            _ => "application/octet-stream",
        };
        return false;
    }

    /// <summary>Runs work on the UI thread and waits for it.</summary>
    public static void Run(Action work) => Run(() => { work(); return true; });

    /// <summary>Runs work on the UI thread and returns its result.</summary>
    public static T Run<T>(Func<T> work)
    {
        if (Ui.IsCurrent)
            return work();
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Ui.Enqueue(() =>
        {
            try { done.SetResult(work()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task.GetAwaiter().GetResult();
    }

    /// <summary>Starts work on the UI thread; its awaits continue there.</summary>
    public static Task RunAsync(Func<Task> work) => RunAsync(async () => { await work(); return true; });

    /// <summary>Starts work on the UI thread; its awaits continue there.</summary>
    public static Task<T> RunAsync<T>(Func<Task<T>> work)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Ui.Enqueue(async () =>
        {
            try { done.SetResult(await work()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task;
    }

    /// <summary>Completes once the UI thread has nothing queued, no async void method running and no delayed dispatch
    /// pending (for 30 ms). A Task nobody awaits, or Task.Run work, is not seen until it posts back.</summary>
    public static async Task IdleAsync()
    {
        for (var quiet = 0; quiet < 3; quiet = Ui.IsIdle ? quiet + 1 : 0)
            await Task.Delay(10);
    }

    /// <summary>Starts the app as Android does: application handler, CreateWindow, window handler, then the
    /// window's Created (Application.OnStart) and Activated (page appearing). Every page that enters the window
    /// gets a handler, so alerts and navigation complete; a Shell's current ShellContent gets its page.</summary>
    public static Window StartApp(MauiApp app) => Run(() =>
    {
        var context = new MauiContext(new HostServices(app.Services));
        var application = app.Services.GetRequiredService<IApplication>();
        IPlatformApplication.Current = new HostPlatformApplication(app.Services, application);
        Attach(new HostAppHandler(), application, context);

        var window = (Window)application.CreateWindow(new ActivationState(context));
        Attach(new HostWindowHandler(), window, context);
        window.DescendantAdded += (_, e) => Track(e.Element, context);
        foreach (var element in ((IElementController)window).Descendants().ToList())
            Track(element, context);

        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        return window;
    });

    static void Track(Element element, IMauiContext context)
    {
        if (element is Page { Handler: null } page)
            Attach(new HostPageHandler(), page, context);
        if (element is Shell shell)
            ShowShellContent(shell);
        if (element is Shell or ShellItem or ShellSection)
            element.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentItem))
                    ShowShellContent(element);
            };
    }

    // Android's shell renderer makes the page of the ShellContent it shows (Controls then sends it appearing):
    // here when a Shell enters the window and when a current item changes, so the page exists when Navigated fires.
    static void ShowShellContent(Element element)
    {
        var shell = element as Shell ?? element.Parent as Shell ?? element.Parent?.Parent as Shell;
        if (shell?.Parent is Window && shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
            content.GetOrCreateContent();
    }

    static void Attach(IElementHandler handler, IElement element, IMauiContext context)
    {
        handler.SetMauiContext(context);
        handler.SetVirtualView(element);
    }
}
