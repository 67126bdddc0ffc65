namespace Kapitaal.Controls;

/// <summary>
/// Shows a PDF document; each platform's handler renders PdfStream.
/// </summary>
public class PdfView : View
{
    public static readonly BindableProperty PdfStreamProperty = BindableProperty.Create(nameof(PdfStream), typeof(Stream), typeof(PdfView));

    public Stream PdfStream
    {
        get => (Stream)GetValue(PdfStreamProperty);
        set => SetValue(PdfStreamProperty, value);
    }
}
