using UXDivers.Grial;
using Core.Extections;
using Kapitaal.Common.Database.AppDatabase;
using ContentPage = Microsoft.Maui.Controls.ContentPage;

namespace Kapitaal;

public partial class SplashPage : ContentPage
{
    public SplashPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Only in debug mode does a tap reset the table defaults, followed by the database defaults.
    /// </summary>
    private async void TapGestureRecognizer_OnTapped(object? sender, EventArgs e)
    {
        if (MainPageFactory.IsDebug)
        {
            TableDefaultData defData = new TableDefaultData();
            await defData.ResetDatabaseData();
            await DatabaseDefaultData.ResetDatabaseData();
        }
    }
}
