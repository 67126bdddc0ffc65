using ContentPage = Microsoft.Maui.Controls.ContentPage;

namespace Kapitaal;

public partial class SharePage : ContentPage
{
    /// <summary>
    /// Registered under "share" in App; layout comes from XAML.
    /// </summary>
    public SharePage()
    {
        InitializeComponent();
    }
}
