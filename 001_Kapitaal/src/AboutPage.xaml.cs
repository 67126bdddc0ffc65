using Button = Microsoft.Maui.Controls.Button;
using ContentPage = Microsoft.Maui.Controls.ContentPage;
using Kapitaal.Common.Database.AppDatabase;
using Grial.Models.Images;
using UXDivers.Grial;
using Core.Extections;
using Kapitaal.Services;
using Kapitaal.Common.ViewModels;
using Kapitaal.Common.APICalls;

namespace Kapitaal;

public partial class AboutPage : ContentPage
{
    /// <summary>
    /// Registered under "about" in App; its content is defined in XAML.
    /// </summary>
    public AboutPage()
    {
        InitializeComponent();
    }
}
