// Stand-in for the phone behind MAUI Essentials (storage, network, device, app, browser, share, e-mail, pickers): plain values, files under the data folder, requests recorded in DeviceHost.
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace MauiHost;

// Preferences kept in DataDirectory/preferences.json: read at install, written on each change.
sealed class HostPreferences : IPreferences
{
    Dictionary<string, Dictionary<string, string>> stores = new();
    string file;

    public void Load(string dataDirectory)
    {
        lock (this)
        {
            file = Path.Combine(dataDirectory, "preferences.json");
            stores = File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(file))
                : new();
        }
    }

    Dictionary<string, string> Store(string sharedName)
    {
        sharedName ??= "";
        if (!stores.TryGetValue(sharedName, out var store))
            stores[sharedName] = store = new();
        return store;
    }

    void Change(string sharedName, Action<Dictionary<string, string>> change)
    {
        lock (this)
        {
            change(Store(sharedName));
            File.WriteAllText(file, JsonSerializer.Serialize(stores));
        }
    }

    public bool ContainsKey(string key, string sharedName = null)
    {
        lock (this)
            return Store(sharedName).ContainsKey(key);
    }

    public void Remove(string key, string sharedName = null) => Change(sharedName, s => s.Remove(key));

    public void Clear(string sharedName = null) => Change(sharedName, s => s.Clear());

    public void Set<T>(string key, T value, string sharedName = null) => Change(sharedName, s =>
    {
        if (value is null)
            s.Remove(key);
        else
            s[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
    });

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        lock (this)
            return Store(sharedName).TryGetValue(key, out var value)
                ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
    }
}

sealed class HostFileSystem : IFileSystem
{
    public string CacheDirectory => Folder("cache");
    public string AppDataDirectory => Folder("appdata");

    static string Folder(string name) => Directory.CreateDirectory(Path.Combine(DeviceHost.DataDirectory, name)).FullName;

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) =>
        Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
}

sealed class HostConnectivity : IConnectivity
{
    public NetworkAccess NetworkAccess => DeviceHost.Online ? NetworkAccess.Internet : NetworkAccess.None;
    public IEnumerable<ConnectionProfile> ConnectionProfiles => DeviceHost.Online ? [ConnectionProfile.WiFi] : [];
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}

sealed class HostDevice : IDeviceInfo, IDeviceDisplay
{
    public string Model => "Headless phone";
    public string Manufacturer => "MauiHost";
    public string Name => "Kapitaal test device";
    public string VersionString => "14.0.0";
    public Version Version => new(14, 0, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Physical;

    public bool KeepScreenOn { get; set; }
    public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.625, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
}

sealed class HostApp : IAppInfo, IVersionTracking
{
    public string PackageName => "nl.kapitaal.app";
    public string Name => "Kapitaal";
    public string VersionString => "1.0";
    public Version Version => new(1, 0);
    public string BuildString => "1";
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    public void ShowSettingsUI() { }

    public bool IsFirstLaunchEver => false;
    public bool IsFirstLaunchForCurrentVersion => false;
    public bool IsFirstLaunchForCurrentBuild => false;
    public string CurrentVersion => VersionString;
    public string CurrentBuild => BuildString;
    public string PreviousVersion => null;
    public string PreviousBuild => null;
    public string FirstInstalledVersion => VersionString;
    public string FirstInstalledBuild => BuildString;
    public IReadOnlyList<string> VersionHistory => [VersionString];
    public IReadOnlyList<string> BuildHistory => [BuildString];
    public void Track() { }
    public bool IsFirstLaunchForVersion(string version) => false;
    public bool IsFirstLaunchForBuild(string build) => false;
}

// Browser, Launcher, Share and Email: each request is recorded in DeviceHost and reported as done.
sealed class HostApps : IBrowser, ILauncher, IShare, IEmail
{
    static Task<bool> Open(Uri uri)
    {
        lock (DeviceHost.OpenedUris)
            DeviceHost.OpenedUris.Add(uri);
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => Open(uri);
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> OpenAsync(Uri uri) => Open(uri);
    public Task<bool> OpenAsync(OpenFileRequest request) => Open(new Uri(request.File.FullPath));
    public Task<bool> TryOpenAsync(Uri uri) => Open(uri);

    public Task RequestAsync(ShareTextRequest request) => Task.CompletedTask;
    public Task RequestAsync(ShareFileRequest request) => Share(request.File);
    public Task RequestAsync(ShareMultipleFilesRequest request) => Share([.. request.Files]);

    static Task Share(params ShareFile[] files)
    {
        lock (DeviceHost.SharedFiles)
            DeviceHost.SharedFiles.AddRange(files.Select(f => f.FullPath));
        return Task.CompletedTask;
    }

    public bool IsComposeSupported => true;

    public Task ComposeAsync(EmailMessage message)
    {
        lock (DeviceHost.Emails)
            DeviceHost.Emails.Add(message);
        return Task.CompletedTask;
    }
}

// MediaPicker and FilePicker hand out DeviceHost.NextPickedFile once; none ready means the user cancelled.
sealed class HostPickers : IMediaPicker, IFilePicker
{
    static FileResult Take()
    {
        var path = Interlocked.Exchange(ref DeviceHost.NextPickedFile, null);
        return path == null ? null : new FileResult(path);
    }

    static Task<List<FileResult>> TakeAll() => Task.FromResult(Take() is { } file ? new List<FileResult> { file } : []);

    public bool IsCaptureSupported => true;
    public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Task.FromResult(Take());
    public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => TakeAll();
    public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => Task.FromResult(Take());
    public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => Task.FromResult(Take());
    public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => TakeAll();
    public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => Task.FromResult(Take());

    public Task<FileResult> PickAsync(PickOptions options = null) => Task.FromResult(Take());
    public async Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null) => await TakeAll();
}

#pragma warning disable CS0612, CS0618
// Android's text sizes for XAML's named font sizes (Micro, Small, Large ...).
sealed class HostFontNamedSizes : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10,
        NamedSize.Small => 14,
        NamedSize.Medium => 17,
        NamedSize.Large => 22,
        NamedSize.Caption => 12,
        NamedSize.Title => 24,
        NamedSize.Subtitle => 16,
        NamedSize.Header => 14,
        _ => 14,
    };
}
#pragma warning restore CS0612, CS0618
