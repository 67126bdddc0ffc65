namespace Kapitaal;

/// <summary>
/// The app's service provider, set once in MauiProgram after the build.
/// </summary>
public static class ServiceHelper
{
    public static IServiceProvider Current { get; private set; }

    public static void Initialize(IServiceProvider serviceProvider) => Current = serviceProvider;

    public static T GetService<T>() => Current.GetService<T>();
}
