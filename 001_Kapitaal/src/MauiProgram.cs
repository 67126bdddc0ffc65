using CommunityToolkit.Maui;
using Grial.Models.Diagnostics;
using UXDivers.Grial;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Mopups.Hosting;
using PdfViewer;
using UXDivers.GrialMapsBindings;
using Kapitaal.Common.Database.AppDatabase;
using Kapitaal.Common.Database.ResultDatabase;
using Kapitaal.Common.DataInterface.SystemSounds;
using Kapitaal.Common.Messaging;
using Kapitaal.Models;
using Kapitaal.Models.Voices;
using Kapitaal.Services;
using Newtonsoft.Json.Linq;
using Plugin.Maui.Audio;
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

        return builder.Build();
    }
}
