// The host's part, as Android does it: install the device, build the app, create its window, start it
// and print the page it shows.
using Kapitaal;
using MauiHost;
using Microsoft.Maui.Controls;

var dataDirectory = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "kapitaal-device");
DeviceHost.Install(dataDirectory);
var app = DeviceHost.Run(MauiProgram.CreateMauiApp);
var window = DeviceHost.StartApp(app);
await DeviceHost.IdleAsync();

var page = DeviceHost.Run(() => window.Page is NavigationPage navigation ? navigation.CurrentPage : window.Page);
Console.WriteLine($"Kapitaal shows {page.GetType().Name}");
