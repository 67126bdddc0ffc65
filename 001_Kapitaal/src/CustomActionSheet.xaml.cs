/*
 * Popup sheet whose close handler dismisses the topmost popup through Mopups.
 */
using Mopups.Services;

namespace Kapitaal;

public partial class CustomActionSheet
{
    public CustomActionSheet()
    {
        InitializeComponent();
    }

    private void OnClose(object sender, EventArgs e)
    {
        // Pops whatever popup is on top of the stack, not specifically this instance.
        MopupService.Instance.PopAsync();
    }
}
