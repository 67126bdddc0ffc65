// Stand-in for UXDivers.Grial: the maps app-builder hook (no maps here).
namespace UXDivers.GrialMapsBindings;

public static class GrialMapsAppBuilderExtensions
{
    public static MauiAppBuilder UseGrialMaps(this MauiAppBuilder builder) => builder;
}
