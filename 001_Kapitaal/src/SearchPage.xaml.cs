using Grial.Models.PathsAndFilenames;
using FileSaveResult = Grial.Models.PathsAndFilenames.FileSaveResult;
using System.Web;
using UXDivers.Grial;
using ContentPage = Microsoft.Maui.Controls.ContentPage;
using Core.Extections;
using Kapitaal.Common.Classes.Base;
using Kapitaal.Common.ViewModels;
using Microsoft.Maui.Layouts;
using Kapitaal.Common.APICalls;
using Kapitaal.Common.Classes.Base.Search;
using Plugin.Maui.Audio;
using Kapitaal.Common.Database.ResultDatabase;

namespace Kapitaal;

public partial class SearchPage : ContentPage
{
    /// <summary>
    /// Registered under "search" in App and built through MainPageFactory by that key.
    /// </summary>
    public SearchPage()
    {
        InitializeComponent();
    }
}
