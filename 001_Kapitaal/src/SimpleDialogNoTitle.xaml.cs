/*
 * A dialog without a title whose close handler pops the topmost popup off the Mopups stack.
 */
using Mopups.Services;

namespace Kapitaal;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SimpleDialogNoTitle
{
	public SimpleDialogNoTitle()
	{
		InitializeComponent();
	}

	void OnClose(object sender, EventArgs e)
	{
		MopupService.Instance.PopAsync();
	}
}
