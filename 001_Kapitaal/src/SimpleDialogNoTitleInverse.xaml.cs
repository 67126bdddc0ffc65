/*
 * Builds the dialog's XAML content and dismisses the topmost Mopups popup when the close handler
 * runs.
 */
using Mopups.Services;

namespace Kapitaal;

public partial class SimpleDialogNoTitleInverse 
{
    public SimpleDialogNoTitleInverse()
    {
        InitializeComponent();
    }

    private void OnClose(object sender, EventArgs e)
    {
        // The pop is not awaited, so the handler returns before the popup closes.
        _ = MopupService.Instance.PopAsync();
    }


}
