/*
 * Popup page that loads its XAML layout, and whose OnClose handler pops the topmost Mopups popup
 * with animation.
 */
namespace Kapitaal;

public partial class IrregularDialog : Mopups.Pages.PopupPage
{
	public IrregularDialog()
	{
		InitializeComponent();
	}

    private void OnClose(object? sender, EventArgs e)
	{
		Mopups.Services.MopupService.Instance.PopAsync(true);
	}
}
