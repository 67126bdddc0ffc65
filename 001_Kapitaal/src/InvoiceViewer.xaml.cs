using UXDivers.Grial;

namespace Kapitaal;

public partial class InvoiceViewer : GrialPage
{
    public InvoiceViewer()
    {
        // System sounds stay off on this page, unlike on the walkthrough.
        UseSystemSounds = false;
        InitializeComponent();
    }
    
    private async void BackClicked(object sender, EventArgs e)
    {
        await Task.Run((() =>
        {
            MainThread.BeginInvokeOnMainThread((() =>
            {
                MainPageFactory
                    .Create("back")
                    .PresentAsync();
            }));
        }));
    }

    /// <summary>
    /// Keeps the blur over the document for about two seconds, then fades it over two more. Every
    /// change to BlurView is sent to the main thread.
    /// </summary>
    private void PDFReady(object? sender, EventArgs e)
    {
        Thread.Sleep(2000);
        MainThread.BeginInvokeOnMainThread((() => { _ = BlurView.FadeTo(0, easing: Easing.CubicOut, length: 2000); }));
        Thread.Sleep(2000);
        MainThread.BeginInvokeOnMainThread((() => { _ = BlurView.FadeOut(2000); }));

        Thread.Sleep(300);
        MainThread.BeginInvokeOnMainThread((() =>
        {
            // Hidden after the fade so it no longer covers the viewer.
            BlurView.IsVisible = false;
        }));

    }
}
