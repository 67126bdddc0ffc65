// Stand-in for UXDivers.Grial: xmlns mapping for XAML and the app-builder hook.
[assembly: XmlnsDefinition("http://uxdivers.com/grial", "UXDivers.Grial")]
[assembly: XmlnsDefinition("http://uxdivers.com/grial", "UXDivers.Grial.Charts")]

namespace UXDivers.Grial;

public static class GrialAppBuilderExtensions
{
    // Running this loads the assembly, so XAML parsed afterwards finds the grial xmlns types.
    public static MauiAppBuilder UseGrial(this MauiAppBuilder builder) => builder;
}

// Creates bindable properties typed by T, so default values always carry the property's type.
internal static class Bp
{
    public static BindableProperty Create<TOwner, T>(string name, T defaultValue = default, BindableProperty.BindingPropertyChangedDelegate changed = null) =>
        BindableProperty.Create(name, typeof(T), typeof(TOwner), defaultValue, propertyChanged: changed);

    public static BindableProperty Attached<T>(Type owner, string name, T defaultValue = default) =>
        BindableProperty.CreateAttached(name, typeof(T), owner, defaultValue);
}
