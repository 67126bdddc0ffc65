// Stand-in for Mopups: the app builder hook; the app registers MopupService.Instance as IPopupNavigation itself.
namespace Mopups.Hosting;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder) => builder;
}
