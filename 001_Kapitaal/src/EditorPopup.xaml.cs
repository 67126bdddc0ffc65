using Mopups.Pages;
using Mopups.Services;
using UXDivers.Grial;

namespace Kapitaal;

public partial class EditorPopup : PopupPage
{
    public EditorPopup()
    {
        InitializeComponent();
    }
    
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // Focusing on appearing opens the keyboard on the entry without a tap.
        editorEntry.Focus();
    }
    
    private async void SaveClicked(object sender, EventArgs e)
    {
        await MopupService.Instance.PopAsync();
    }

    /// <summary>
    /// The nullable arguments allow a direct call as well as an event call.
    /// </summary>
    private async void BackClicked(object? sender, EventArgs? e)
    {
        await MopupService.Instance.PopAsync();
    }
}
