namespace PdfViewer;

public static class PdfViewerExtensions
{
    /// <summary>
    /// Registers the platform renderer of Kapitaal.Controls.PdfView; Android draws it with the
    /// PDF view binding, other targets have none.
    /// </summary>
    public static MauiAppBuilder UsePdfViewer(this MauiAppBuilder builder)
    {
#if ANDROID
        builder.ConfigureMauiHandlers(handlers => handlers.AddHandler<Kapitaal.Controls.PdfView, Kapitaal.Platforms.Android.Renderers.PdfViewHandler>());
#endif
        return builder;
    }
}
