using UXDivers.Grial;
using ContentPage = Microsoft.Maui.Controls.ContentPage;

namespace Kapitaal;

public partial class AlertPage : ContentPage
{
    /// <summary>
    /// Registered under "alert" in App; layout is defined in XAML.
    /// </summary>
    public AlertPage()
    {
        InitializeComponent();
    }
    
}
