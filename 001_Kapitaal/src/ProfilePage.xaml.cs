using UXDivers.Grial;
using Core.Extections;
using Kapitaal.Common.ViewModels;
using Microsoft.Maui.Layouts;
using Kapitaal.Common.APICalls;
using Kapitaal.Common.Classes.Base;
using UXDivers.GrialMaps;

namespace Kapitaal;

public partial class ProfilePage
{
    /// <summary>
    /// Registered under "profile" in App; layout comes from XAML.
    /// </summary>
    public ProfilePage()
    {
        InitializeComponent();
    }
}
