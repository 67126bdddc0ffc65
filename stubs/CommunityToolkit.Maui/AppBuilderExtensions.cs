// Stand-in for CommunityToolkit.Maui: the app builder hook (nothing to set up here).
namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
