using CommunityToolkit.Maui;
using UXDivers.Grial;
using Microsoft.Extensions.Logging;
using Mopups.Hosting;
using Mopups.Interfaces;
using Mopups.Services;
using PdfViewer;
using UXDivers.GrialMapsBindings;
using Kapitaal.Helpers;
using Kapitaal.Models;
using Kapitaal.Service;
using Kapitaal.Services;
using Kapitaal.ViewModels;
#if ANDROID
using CommunityToolkit.Maui.Core.Platform;
#endif

#if IOS
using CommunityToolkit.Maui.Core.Views;
#endif

#if MACCATALYST
using CommunityToolkit.Maui.Core.Platform;
#endif

#if WINDOWS || MACCATALYST
using CommunityToolkit.Maui;
#endif

namespace Kapitaal;

public static class MauiProgram
{
    /// <summary>
    /// Hard coded project name
    /// </summary>
    public const string ProjectName = "Kapitaal";

    public const bool UseDocumentation = true;

    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiCommunityToolkit()
            .UseMauiApp<App>()
            .UsePdfViewer()
            .UseGrial()
            .UseGrialMaps()
            .ConfigureMopups()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("GrialIconsLight.ttf", "GrialIconsLight");
                fonts.AddFont("GrialIconsRegular.ttf", "GrialIconsRegular");
                fonts.AddFont("GrialIconsMedium.ttf", "GrialIconsMedium");
                fonts.AddFont("GrialIconsBold.ttf", "GrialIconsBold");
                fonts.AddFont("GrialIconsFill.ttf", "GrialIconsFill");

                fonts.AddFont("RobotoMono-Light.ttf", "RobotoMonoLight");
                fonts.AddFont("RobotoMono-SemiBold.ttf", "RobotoMonoSemiBold");
                fonts.AddFont("RobotoMono-Bold.ttf", "RobotoMonoBold");
                fonts.AddFont("RobotoMono-Thin.ttf", "RobotoMonoThin");
                fonts.AddFont("RobotoMono-Medium.ttf", "RobotoMonoMedium");
                fonts.AddFont("RobotoMono-MediumItalic.ttf", "RobotoMonoMediumItalic");
                fonts.AddFont("RobotoMono-Italic.ttf", "RobotoMonoItalic");
                fonts.AddFont("RobotoMono-ExtraLight.ttf", "RobotoMonoExtraLight");
                fonts.AddFont("RobotoMono-ExtraLightItalic.ttf", "RobotoMonoExtraLightItalic");
                fonts.AddFont("RobotoMono-BoldItalic.ttf", "RobotoMonoBoldItalic");

                fonts.AddFont("SpaceMono-Regular.ttf", "SpaceMono");
                fonts.AddFont("SpaceMono-Bold.ttf", "SpaceMonoBold");
                fonts.AddFont("SpaceMono-BoldItalic.ttf", "SpaceMonoBoldItalic");
                fonts.AddFont("SpaceMono-Italic.ttf", "SpaceMonoItalic");

#if WINDOWS
				fonts.AddFont("MaterialIcons-Regular.ttf", "Material");
				fonts.AddFont("segmdl2.ttf", "Segoe");
#endif
            });

        builder.Services.AddSingleton<API_Manager>();
        builder.Services.AddSingleton<IStorageService, StorageService>();
        builder.Services.AddSingleton<ILocalizer, Localizer>();
        builder.Services.AddSingleton<IDialogService, DialogService>();
        builder.Services.AddSingleton<IPopupNavigation>(MopupService.Instance);
        builder.Services.AddSingleton<ICultureService, CultureService>();
        builder.Services.AddSingleton<IUserService, UserService>();
        builder.Services.AddSingleton<AudioService>();
        builder.Services.AddSingleton<AudioPlaybackService>();
#if ANDROID
        builder.Services.AddSingleton<IKeyboardHelper, Platforms.Android.KeyboardHelperAndroid>();
        builder.Services.AddSingleton<IImageResizer, Platforms.Android.Renderers.ImageResizer>();
#else
        builder.Services.AddSingleton<IKeyboardHelper, KeyboardHelper>();
        builder.Services.AddSingleton<IImageResizer, ImageResizer>();
#endif
        builder.Services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(App).Assembly));

        // View models are single instances, reset through IsLoaded; pages and popups are made anew,
        // and so are the view models of the forms each page fills afresh: a PIN page no longer shown
        // must not act on digits typed into the next one, an invoice lets go of its messages on Back,
        // an add revenue / expense page holds its own document and amount, a change-password page
        // keeps no passwords typed before.
        Type[] perPage = [typeof(Kapitaal.ViewModels.Startup.PinCodeViewModel), typeof(Kapitaal.ViewModels.Dashboard.Menus.CreateInvoiceViewModel), typeof(Kapitaal.ViewModels.Dashboard.TabsVM.AddOperationViewModel), typeof(Kapitaal.ViewModels.Startup.ChangePasswordPageViewModel)];
        foreach (var type in typeof(App).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsNested))
        {
            if (typeof(Page).IsAssignableFrom(type) || perPage.Contains(type))
                builder.Services.AddTransient(type);
            else if (typeof(BaseViewModel).IsAssignableFrom(type))
                builder.Services.AddSingleton(type);
        }

        var app = builder.Build();
        ServiceHelper.Initialize(app.Services);
        return app;
    }
}
